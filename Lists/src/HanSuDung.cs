/*
 * Wraps one DataRow with typed properties whose getters fall back to Guid.Empty, 0, null or an
 * empty string when the column holds DBNull or a value of another type. The two date properties go
 * through DataRow instead of _DataRow, and they turn a null assignment into DBNull.Value.
 */
using System;
using System.Data;

namespace Lists
{
    public class HanSuDung : DoiTuong
    {
        /// <summary>
        /// Explicit values fix the members' integers at 0, 1 and 2.
        /// </summary>
        public enum UpdateSoLuongTrongHanSuDung
        {
            KhongTangKhongGiam=0,
            Tang=1,
            Giam=2
        }

        public Guid VatTuHangHoaID 
        {
            get
            {
                // DBNull reads as Guid.Empty, so callers cannot tell an unset link from an empty
                // Guid.
                if (_DataRow["VatTuHangHoaID"] is Guid)
                    return (Guid)_DataRow["VatTuHangHoaID"];
                else
                    return Guid.Empty;
            }
            set { _DataRow["VatTuHangHoaID"] = value; }
        }  

        public string SoChungTu 
        {
            get
            {
                if (_DataRow["SoChungTu"] is string)
                    return (string)_DataRow["SoChungTu"];
                else
                    return "";
            }
            set { _DataRow["SoChungTu"] = value; }
        }  

        public DateTime? NgayChungTu 
        {
            get
            {
                if (DataRow["NgayChungTu"] is DateTime)
                    return (DateTime)(DataRow["NgayChungTu"]);
                else
                    return null;
            }
            set
            {
                // A null DateTime? fails the is-test, so clearing the date stores DBNull.Value; a
                // set value is stored unwrapped as a DateTime.
                if (value is DateTime)
                    DataRow["NgayChungTu"] = value.Value;
                else
                    DataRow["NgayChungTu"] = DBNull.Value;
            }
        }

        public DateTime? DateExpire 
        {
            get
            {
                if (DataRow["DateExpire"] is DateTime)
                    return (DateTime)(DataRow["DateExpire"]);
                else
                    return null;
            }
            set
            {
                if (value is DateTime)
                    DataRow["DateExpire"] = value.Value;
                else
                    DataRow["DateExpire"] = DBNull.Value;
            }
        }
        public decimal SoLuongTon 
        {
            get
            {
                // Only a boxed decimal passes this test; a column of another numeric type, such as
                // double, reads as 0.
                if (_DataRow["SoLuongTon"] is decimal)
                    return (decimal)_DataRow["SoLuongTon"];
                else
                    return 0;
            }
            set { _DataRow["SoLuongTon"] = value; }
        } 

        public string SoLuongTonTheoKhoDangText 
        {
            get
            {
                if (_DataRow["SoLuongTonTheoKhoDangText"] is string)
                    return (string)_DataRow["SoLuongTonTheoKhoDangText"];
                else
                    return "";
            }
            set { _DataRow["SoLuongTonTheoKhoDangText"] = value; }
        } 

        public decimal SoLuongNhap 
        {
            get
            {
                if (_DataRow["SoLuongNhap"] is decimal)
                    return (decimal)_DataRow["SoLuongNhap"];
                else
                    return 0;
            }
            set { _DataRow["SoLuongNhap"] = value; }
        }  

        public string SoLo 
        {
            get
            {
                if (_DataRow["SoLo"] is string)
                    return (string)_DataRow["SoLo"];
                else
                    return "";
            }
            set { _DataRow["SoLo"] = value; }
        } 

        public int NgayConLai 
        {
            get
            {
                // The same rule applies to int: a stored long or short also reads as 0.
                if (_DataRow["NgayConLai"] is int)
                    return (int)_DataRow["NgayConLai"];
                else
                    return 0;
            }
            set { _DataRow["NgayConLai"] = value; }
        }

        public HanSuDung(DataRow dataRow)
            : base(dataRow)
        {
        }
    }
}
