/*
 * Wraps one line item of an examination record as typed properties over a DataRow. Each line links
 * to its record, an order slip and an item by Guid, and carries the item's name, unit, quantity,
 * price, amount, usage instructions, note and position, plus three spare text fields and two spare
 * numeric fields. Reads go straight to the row and writes go straight back, so wrappers over the
 * same row share every change.
 */
using System;
using System.Data;
using GeneralLibs;


namespace Lists
{
    /// <summary>
    /// Getters return a default when the cell is DBNull or of another type: Guid.Empty for links,
    /// "" for text and 0 for numbers. Setters write without checks.
    /// </summary>
    public class KhoanMucHoSoKhamBenhThuyCham : DoiTuong
    {
        #region Properties ********************************
        /// <summary>
        /// Guid.Empty here means no linked record; nothing in this class checks that the link
        /// exists.
        /// </summary>
        public Guid HoSoKhamBenhID
        {
            get
            {
                if (this._DataRow["HoSoKhamBenhID"] is Guid) return (Guid)this._DataRow["HoSoKhamBenhID"]; else return Guid.Empty;
            }
            set
            {
                this._DataRow["HoSoKhamBenhID"] = value;
            }
        }
        public Guid PhieuCanlamSangID
        {
            get
            {
                if (this._DataRow["PhieuCanlamSangID"] is Guid) return (Guid)this._DataRow["PhieuCanlamSangID"]; else return Guid.Empty;
            }
            set
            {
                this._DataRow["PhieuCanlamSangID"] = value;
            }
        }
        public Guid VatTuHangHoa1ID
        {
            get
            {
                if (this._DataRow["VatTuHangHoa1ID"] is Guid) return (Guid)this._DataRow["VatTuHangHoa1ID"]; else return Guid.Empty;
            }
            set
            {
                this._DataRow["VatTuHangHoa1ID"] = value;
            }
        }
        public string TenThuoc
        {
            get
            {
                if (this._DataRow["TenThuoc"] is string) return (string)this._DataRow["TenThuoc"]; else return "";
            }
            set
            {
                this._DataRow["TenThuoc"] = value;
            }
        }
        public string DonViTinh
        {
            get
            {
                if (this._DataRow["DonViTinh"] is string) return (string)this._DataRow["DonViTinh"]; else return "";
            }
            set
            {
                this._DataRow["DonViTinh"] = value;
            }
        }
        /// <summary>
        /// SoLuong, GiaBan and ThanhTien are separate stored columns; nothing here works out
        /// ThanhTien from the other two, so a caller who changes one must update the others.
        /// </summary>
        public decimal SoLuong
        {
            get
            {
                // Only a cell whose runtime type is decimal is read; a cell of another numeric
                // type also returns 0.
                if (this._DataRow["SoLuong"] is decimal) return (decimal)this._DataRow["SoLuong"]; else return 0;
            }
            set
            {
                this._DataRow["SoLuong"] = value;
            }
        }
        public decimal GiaBan
        {
            get
            {
                if (this._DataRow["GiaBan"] is decimal) return (decimal)this._DataRow["GiaBan"]; else return 0;
            }
            set
            {
                this._DataRow["GiaBan"] = value;
            }
        }
        public decimal ThanhTien
        {
            get
            {
                if (this._DataRow["ThanhTien"] is decimal) return (decimal)this._DataRow["ThanhTien"]; else return 0;
            }
            set
            {
                this._DataRow["ThanhTien"] = value;
            }
        }
        public string HuongDanSuDung
        {
            get
            {
                if (this._DataRow["HuongDanSuDung"] is string) return (string)this._DataRow["HuongDanSuDung"]; else return "";
            }
            set
            {
                this._DataRow["HuongDanSuDung"] = value;
            }
        }
        public string GhiChu
        {
            get
            {
                if (this._DataRow["GhiChu"] is string) return (string)this._DataRow["GhiChu"]; else return "";
            }
            set
            {
                this._DataRow["GhiChu"] = value;
            }
        }
        /// <summary>
        /// Gives the line's position within its document; 0 is also what an unset cell returns, so
        /// 0 cannot be told apart from a missing value.
        /// </summary>
        public int ThuTuKhoanMucTrongChungTu
        {
            get
            {
                if (this._DataRow["ThuTuKhoanMucTrongChungTu"] is int) return (int)this._DataRow["ThuTuKhoanMucTrongChungTu"]; else return 0;
            }
            set
            {
                this._DataRow["ThuTuKhoanMucTrongChungTu"] = value;
            }
        }
        /// <summary>
        /// Text1 to Text3 and Value1 to Value2 are general-purpose columns with no meaning set in
        /// this class; like the rest, missing values read as "" or 0.
        /// </summary>
        public string Text1
        {
            get
            {
                if (this._DataRow["Text1"] is string) return (string)this._DataRow["Text1"]; else return "";
            }
            set
            {
                this._DataRow["Text1"] = value;
            }
        }
        public string Text2
        {
            get
            {
                if (this._DataRow["Text2"] is string) return (string)this._DataRow["Text2"]; else return "";
            }
            set
            {
                this._DataRow["Text2"] = value;
            }
        }
        public string Text3
        {
            get
            {
                if (this._DataRow["Text3"] is string) return (string)this._DataRow["Text3"]; else return "";
            }
            set
            {
                this._DataRow["Text3"] = value;
            }
        }
        public decimal Value1
        {
            get
            {
                if (this._DataRow["Value1"] is decimal) return (decimal)this._DataRow["Value1"]; else return 0;
            }
            set
            {
                this._DataRow["Value1"] = value;
            }
        }
        public decimal Value2
        {
            get
            {
                if (this._DataRow["Value2"] is decimal) return (decimal)this._DataRow["Value2"]; else return 0;
            }
            set
            {
                this._DataRow["Value2"] = value;
            }
        }
        #endregion ****************************************

        /// <summary>
        /// The row is used as given, so the caller must supply one whose table has every column
        /// these properties index, or access throws.
        /// </summary>
        public KhoanMucHoSoKhamBenhThuyCham(DataRow dataRow) : base(dataRow) { }
    }
}
