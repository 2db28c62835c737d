/*
 * Gives typed read and write access to one stock row: VatTuHangHoaID and KhoID as Guids, and six
 * decimal columns for quantities and values. Each getter falls back to Guid.Empty or 0 when the
 * column holds anything other than that exact type. Each setter writes straight into _DataRow with
 * no validation. Nothing here computes one column from another.
 */
using System;
using System.Data;
using GeneralLibs;

namespace Lists
{
    public class NhapXuatTon : DoiTuong
    {
        #region Properties
        /// <summary>
        /// VatTuHangHoaID
        /// </summary>
        public Guid VatTuHangHoaID
        {
            get
            {
                // DBNull reads as Guid.Empty, so a row with no link and one holding an actual
                // empty Guid look the same to callers.
                if (_DataRow["VatTuHangHoaID"] is Guid)
                    return (Guid)_DataRow["VatTuHangHoaID"];
                else
                    return Guid.Empty;
            }
            set
            {
                _DataRow["VatTuHangHoaID"] = value;
            }
        }

        /// <summary>
        /// KhoID
        /// </summary>
        public Guid KhoID
        {
            get
            {
                // A row without a KhoID likewise reads as Guid.Empty.
                if (_DataRow["KhoID"] is Guid)
                    return (Guid)_DataRow["KhoID"];
                else
                    return Guid.Empty;
            }
            set
            {
                _DataRow["KhoID"] = value;
            }
        }

        /// <summary>
        /// TonDauKy
        /// </summary>
        public decimal TonDauKy
        {
            get
            {
                // The is-check matches only a boxed decimal, so a column of another numeric type
                // is not converted. For example, a 5 stored as Int32 reads as 0.
                if (_DataRow["TonDauKy"] is decimal)
                    return (decimal)_DataRow["TonDauKy"];
                else
                    return 0;
            }
            set
            {
                _DataRow["TonDauKy"] = value;
            }
        }

        /// <summary>
        /// SoLuongNhap
        /// </summary>
        public decimal SoLuongNhap
        {
            get
            {
                // As with TonDauKy, DBNull reads as 0, so a null quantity cannot be told apart
                // from zero.
                if (_DataRow["SoLuongNhap"] is decimal)
                    return (decimal)_DataRow["SoLuongNhap"];
                else
                    return 0;
            }
            set
            {
                _DataRow["SoLuongNhap"] = value;
            }
        }

        /// <summary>
        /// SoLuongXuat
        /// </summary>
        public decimal SoLuongXuat
        {
            get
            {
                if (_DataRow["SoLuongXuat"] is decimal)
                    return (decimal)_DataRow["SoLuongXuat"];
                else
                    return 0;
            }
            set
            {
                _DataRow["SoLuongXuat"] = value;
            }
        }

        /// <summary>
        /// SoLuongTon
        /// </summary>
        public decimal SoLuongTon
        {
            get
            {
                // This is a stored column, not a derived one. With TonDauKy 10, SoLuongNhap 5 and
                // SoLuongXuat 3, it reads 12 only if the row itself holds 12.
                if (_DataRow["SoLuongTon"] is decimal)
                    return (decimal)_DataRow["SoLuongTon"];
                else
                    return 0;
            }
            set
            {
                _DataRow["SoLuongTon"] = value;
            }
        }

        /// <summary>
        /// DonGiaTon
        /// </summary>
        public decimal DonGiaTon
        {
            get
            {
                if (_DataRow["DonGiaTon"] is decimal)
                    return (decimal)_DataRow["DonGiaTon"];
                else
                    return 0;
            }
            set
            {
                _DataRow["DonGiaTon"] = value;
            }
        }

        /// <summary>
        /// ThanhTienTon
        /// </summary>
        public decimal ThanhTienTon
        {
            get
            {
                // This is also read as stored and is not computed here as DonGiaTon times
                // SoLuongTon.
                if (_DataRow["ThanhTienTon"] is decimal)
                    return (decimal)_DataRow["ThanhTienTon"];
                else
                    return 0;
            }
            set
            {
                _DataRow["ThanhTienTon"] = value;
            }
        }
        #endregion

        /// <summary>
        /// Only passes the row to DoiTuong, which the property accessors then reach through
        /// _DataRow.
        /// </summary>
        public NhapXuatTon(DataRow dataRow)
            : base(dataRow)
        { 
        
        }
    }
}
