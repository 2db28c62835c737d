/*
 * Exposes the columns of one SuKienLichKhachSan DataRow as typed properties that read and write
 * _DataRow in place. Each getter tests the stored value's type and falls back to Guid.Empty, 0, an
 * empty string, null or zero decimal when the value is DBNull or of another type, so a null column
 * and a stored default read alike. Only the two date setters turn a missing value into DBNull; the
 * other setters write the value they are given.
 */
using System;
using System.Data;
using GeneralLibs;

namespace Lists
{
    public class SuKienLichKhachSan:DoiTuong
    {
        #region " Properties "

        public Guid SuKienID
        {
            get
            {
                if (_DataRow["SuKienID"] is Guid)
                    return (Guid)_DataRow["SuKienID"];
                else
                    return Guid.Empty;
            }
            set { _DataRow["SuKienID"] = value; }
        }
				

        public int STT
        {
            get
            {
                // The type test is exact: a column returned as another integer type, such as short
                // or long, fails the int test and reads as 0.
                if (_DataRow["STT"] is int)
                    return (int)_DataRow["STT"];
                else
                    return 0;
            }
            set { _DataRow["STT"] = value; }
        }
				

        public string HoTen
        {
            get
            {
                if (_DataRow["HoTen"] is string)
                    return (string)_DataRow["HoTen"];
                else
                    return "";
            }
            // The is-string test in the getter makes a stored null or DBNull read as an empty
            // string.
            set { _DataRow["HoTen"] = value; }
        }
				

        public System.DateTime? CheckinNgay
        {
            get
            {
                // A boxed DateTime passes the nullable test and is returned; DBNull fails it and
                // gives null.
                if (_DataRow["CheckinNgay"] is System.DateTime?)
                    return (System.DateTime?)_DataRow["CheckinNgay"];
                else
                    return null;
            }
            set 
            { 
                // The cast to object gives both branches one type. A null value becomes
                // DBNull.Value, so the getter reads null again.
                _DataRow["CheckinNgay"] = value.HasValue ? (object)value.Value : DBNull.Value;
            }
        }



        public string CheckinGio
        {
            get
            {
                // CheckinGio is held as text, separate from the CheckinNgay date; DBNull reads as
                // an empty string.
                if (_DataRow["CheckinGio"] is string)
                    return (string)_DataRow["CheckinGio"];
                else
                    return "";
            }
            set { _DataRow["CheckinGio"] = value; }
        }

        public string CheckinSom
        {
            get
            {
                if (_DataRow["CheckinSom"] is string)
                    return (string)_DataRow["CheckinSom"];
                else
                    return "";
            }
            set { _DataRow["CheckinSom"] = value; }
        }

        public System.DateTime? CheckoutNgay
        {
            get
            {
                if (_DataRow["CheckoutNgay"] is System.DateTime?)
                    return (System.DateTime?)_DataRow["CheckoutNgay"];
                else
                    return null;
            }
            set
            {
                // Uses the same null-to-DBNull mapping as CheckinNgay.
                _DataRow["CheckoutNgay"] = value.HasValue ? (object)value.Value : DBNull.Value;
            }
        }

        public string CheckoutGio
        {
            get
            {
                if (_DataRow["CheckoutGio"] is string)
                    return (string)_DataRow["CheckoutGio"];
                else
                    return "";
            }
            set { _DataRow["CheckoutGio"] = value; }
        }

        public string CheckoutMuon
        {
            get
            {
                if (_DataRow["CheckoutMuon"] is string)
                    return (string)_DataRow["CheckoutMuon"];
                else
                    return "";
            }
            set { _DataRow["CheckoutMuon"] = value; }
        }

        public string KhachSan
        {
            get
            {
                if (_DataRow["KhachSan"] is string)
                    return (string)_DataRow["KhachSan"];
                else
                    return "";
            }
            set { _DataRow["KhachSan"] = value; }
        }

        public string LoaiPhong
        {
            get
            {
                if (_DataRow["LoaiPhong"] is string)
                    return (string)_DataRow["LoaiPhong"];
                else
                    return "";
            }
            set { _DataRow["LoaiPhong"] = value; }
        }

        public string GhiChu
        {
            get
            {
                if (_DataRow["GhiChu"] is string)
                    return (string)_DataRow["GhiChu"];
                else
                    return "";
            }
            set { _DataRow["GhiChu"] = value; }
        }

        public string NguonLuc
        {
            get
            {
                if (_DataRow["NguonLuc"] is string)
                    return (string)_DataRow["NguonLuc"];
                else
                    return "";
            }
            set { _DataRow["NguonLuc"] = value; }
        }

        public Guid DoiTuongNghiepVuID
        {
            get
            {
                // A non-Guid value, including DBNull, reads as Guid.Empty.
                if (_DataRow["DoiTuongNghiepVuID"] is Guid)
                    return (Guid)_DataRow["DoiTuongNghiepVuID"];
                else
                    return Guid.Empty;
            }
            set { _DataRow["DoiTuongNghiepVuID"] = value; }
        }

        public decimal GiaMua
        {
            get
            {
                // A value that comes back as double or float fails the decimal test and reads as
                // 0, as DBNull does.
                if (_DataRow["GiaMua"] is decimal)
                    return (decimal)_DataRow["GiaMua"];
                else
                    return new Decimal(0);
            }
            set { _DataRow["GiaMua"] = value; }
        }

        public decimal GiaBan
        {
            get
            {
                if (_DataRow["GiaBan"] is decimal)
                    return (decimal)_DataRow["GiaBan"];
                else
                    return new Decimal(0);
            }
            // Writes the decimal as given; there is no DBNull path, so GiaBan cannot be set back
            // to DBNull here.
            set { _DataRow["GiaBan"] = value; }
        }

        #endregion

        #region " Methods "

        /// <summary>
        /// Passes the row to the DoiTuong base; every property here then works on _DataRow.
        /// </summary>
        public SuKienLichKhachSan(DataRow dataRow) : base(dataRow) { }

        #endregion
    }
}
