/*
 * Wraps one goods-group row and exposes its columns as typed properties. Each reference property
 * stores only the referenced object's ID in an ...ID column. Reading it looks the object up again
 * in the shared list for that type, so every read is a fresh lookup. Setting a reference to null
 * writes DBNull. IsSach checks this group and then walks up through NhomVatTuHangHoaCha.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Lists
{
    public class NhomVatTuHangHoa : DoiTuong
    {
        #region Constructor

        /// <summary>
        /// Goes through DoiTuong(DataRow), so a row with no ID gets one when it is wrapped.
        /// </summary>
        public NhomVatTuHangHoa(DataRow dataRow)
            : base(dataRow)
        {
        }
        #endregion Constructor

        #region Properties

        public string Ma
        {
            set { _DataRow["Ma"] = value; }
            // The cast throws InvalidCastException when the column holds DBNull.
            get { return (string)_DataRow["Ma"]; }
        }
        public string Ten
        {
            set { _DataRow["Ten"] = value; }
            get { return (string)_DataRow["Ten"]; }
        }
        public TaiKhoan TaiKhoanKho
        {
            set
            {
                if (value != null)
                    _DataRow["TaiKhoanKhoID"] = value.ID;
                else
                    _DataRow["TaiKhoanKhoID"] = DBNull.Value;
            }
            get
            {
                // The lookup runs only for a Guid value; DBNull gives null. The account is looked
                // up in DanhMucTaiKhoan.Instance by its ID.
                if (_DataRow["TaiKhoanKhoID"] is Guid)
                    return (TaiKhoan)DanhMucTaiKhoan.Instance.GetByProperty("ID", _DataRow["TaiKhoanKhoID"]);

                return null;
            }
        }

        public TaiKhoan TaiKhoanGiaVon
        {
            set
            {
                if (value != null)
                    _DataRow["TaiKhoanGiaVonID"] = value.ID;
                else
                    _DataRow["TaiKhoanGiaVonID"] = DBNull.Value;
            }
            get
            {
                if (_DataRow["TaiKhoanGiaVonID"] is Guid)
                    return (TaiKhoan)DanhMucTaiKhoan.Instance.GetByProperty("ID", _DataRow["TaiKhoanGiaVonID"]);

                return null;
            }
        }

        public NhomVatTuHangHoa NhomVatTuHangHoaCha
        {
            set
            {
                if (value != null)
                    _DataRow["NhomVatTuHangHoaChaID"] = value.ID;
                else
                    _DataRow["NhomVatTuHangHoaChaID"] = DBNull.Value;
            }
            get
            {
                // Here Guid.Empty, as well as DBNull, reads as having no parent.
                if (_DataRow["NhomVatTuHangHoaChaID"] is Guid
                    && (Guid)_DataRow["NhomVatTuHangHoaChaID"] != System.Guid.Empty)
                    return DanhMucNhomVatTuHangHoa.Instance.GetByID((Guid)_DataRow["NhomVatTuHangHoaChaID"]);

                return null;
            }
        }

        public bool LienQuanDenKho
        {
            set { _DataRow["LienQuanDenKho"] = value; }
            // The cast throws when the column is DBNull.
            get { return (bool)_DataRow["LienQuanDenKho"]; }
        }

        public PhuongPhapTinhGiaTonKho PhuongPhapTinhGiaTonKho
        {
            set
            {
                if (value != null)
                    _DataRow["PhuongPhapTinhGiaTonKhoID"] = value.ID;
                else
                    _DataRow["PhuongPhapTinhGiaTonKhoID"] = DBNull.Value;
            }
            get
            {
                if (_DataRow["PhuongPhapTinhGiaTonKhoID"] is Guid)
                    return (PhuongPhapTinhGiaTonKho)DanhMucPhuongPhapTinhGiaTonKho.Instance.GetByProperty("ID", _DataRow["PhuongPhapTinhGiaTonKhoID"]);

                return null;
            }
        }

        public ThueSuat ThueSuat
        {
            set
            {
                if (value != null)
                    _DataRow["ThueSuatID"] = value.ID;
                else
                    _DataRow["ThueSuatID"] = DBNull.Value;
            }
            get
            {
                // The rate is found by matching its ThueSuatID column against the stored value.
                if (_DataRow["ThueSuatID"] is Guid)
                    return (ThueSuat)DanhMucThueSuat.Instance.GetByProperty("ThueSuatID", _DataRow["ThueSuatID"]);

                return null;
            }
        }

        public TaiKhoan TaiKhoanVatVao
        {
            set
            {
                if (value != null)
                    _DataRow["TaiKhoanVatVaoID"] = value.ID;
                else
                    _DataRow["TaiKhoanVatVaoID"] = DBNull.Value;
            }
            get
            {
                if (_DataRow["TaiKhoanVatVaoID"] is Guid)
                    return (TaiKhoan)DanhMucTaiKhoan.Instance.GetByProperty("ID", _DataRow["TaiKhoanVatVaoID"]);

                return null;
            }
        }

        public TaiKhoan TaiKhoanVatRa
        {
            set
            {
                if (value != null)
                    _DataRow["TaiKhoanVatRaID"] = value.ID;
                else
                    _DataRow["TaiKhoanVatRaID"] = DBNull.Value;
            }
            get
            {
                if (_DataRow["TaiKhoanVatRaID"] is Guid)
                    return (TaiKhoan)DanhMucTaiKhoan.Instance.GetByProperty("ID", _DataRow["TaiKhoanVatRaID"]);

                return null;
            }
        }

        public TaiKhoan TaiKhoanDoanhThu
        {
            set
            {
                if (value != null)
                    _DataRow["TaiKhoanDoanhThuID"] = value.ID;
                else
                    _DataRow["TaiKhoanDoanhThuID"] = DBNull.Value;
            }
            get
            {
                if (_DataRow["TaiKhoanDoanhThuID"] is Guid)
                    return (TaiKhoan)DanhMucTaiKhoan.Instance.GetByProperty("ID", _DataRow["TaiKhoanDoanhThuID"]);

                return null;
            }
        }

        public bool IsSach
        {
            get
            {
                // Matches when Ma or Ten, upper-cased with the current culture, equals SACH or
                // SÁCH. For example, Ten "sách" becomes "SÁCH" and matches.
                if (Ma.ToUpper() == "SACH" || Ma.ToUpper() == "SÁCH" || Ten.ToUpper() == "SACH" || Ten.ToUpper() == "SÁCH")
                    return true;
                else
                {
                    // Otherwise the parent is asked the same question, recursively up to the root,
                    // so any group below a matching group also counts. Each level does a new
                    // lookup in DanhMucNhomVatTuHangHoa.Instance.
                    if (NhomVatTuHangHoaCha == null)
                        return false;
                    else
                        return NhomVatTuHangHoaCha.IsSach;
                }
            }
        }
        #endregion
    }
}
