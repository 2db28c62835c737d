/*
 * Wraps one DataRow so its cells can be read and written through typed properties. Getters fall
 * back to Guid.Empty, an empty string, false or null when a cell doesn't hold the expected type.
 * The Ngay and NgaySinhKhach setters store DBNull for a null date, so the row can hold an empty
 * date.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Has no fields of its own: each property reads or writes _DataRow by column name, so a column
    /// missing from the row's table throws when first used.
    /// </summary>
    public class DatLich : DoiTuong
    {
        #region Properties
        
        public System.Guid BenhNhanID
		{
            get { if (_DataRow["BenhNhanID"] is System.Guid ) return (System.Guid)_DataRow["BenhNhanID"]; else return System.Guid.Empty; }
            set { _DataRow["BenhNhanID"] = value;}
        }
              
        public System.Guid AlmeTiaID
		{
            get { if (_DataRow["AlmeTiaID"] is System.Guid ) return (System.Guid)_DataRow["AlmeTiaID"]; else return System.Guid.Empty; }
            set { _DataRow["AlmeTiaID"] = value;}
        }
              
        public System.DateTime? Ngay
		{
            // Gives null when the cell holds DBNull or anything other than a DateTime, so callers
            // should check HasValue before using the date.
            get { if (_DataRow["Ngay"] is System.DateTime ) return (System.DateTime?)_DataRow["Ngay"]; else return null; }
            // Boxing the value and applying ?? stores DBNull.Value in place of null, because a
            // DataRow cell marks a missing value with DBNull rather than null.
            set { _DataRow["Ngay"] = (object)value ?? DBNull.Value;}
        }
              
        public System.String GhiChu1
		{
            get { if (_DataRow["GhiChu1"] is System.String ) return (System.String)_DataRow["GhiChu1"]; else return ""; }
            set { _DataRow["GhiChu1"] = value;}
        }
              
        public System.String GhiChu2
		{
            get { if (_DataRow["GhiChu2"] is System.String ) return (System.String)_DataRow["GhiChu2"]; else return ""; }
            set { _DataRow["GhiChu2"] = value;}
        }
              
        public System.String TrangThai
		{
            get { if (_DataRow["TrangThai"] is System.String ) return (System.String)_DataRow["TrangThai"]; else return ""; }
            set { _DataRow["TrangThai"] = value;}
        }
              
        public System.Boolean DaXuLy
		{
            // DBNull reads as false, so an unset flag looks the same as one stored as false.
            get { if (_DataRow["DaXuLy"] is System.Boolean ) return (System.Boolean)_DataRow["DaXuLy"]; else return false; }
            set { _DataRow["DaXuLy"] = value;}
        }
              
        public System.DateTime? Lastupdated
		{
            get { if (_DataRow["Lastupdated"] is System.DateTime ) return (System.DateTime?)_DataRow["Lastupdated"]; else return null; }
            set { _DataRow["Lastupdated"] = value;}
        }
              
        public System.String BizflyTaskID
		{
            get { if (_DataRow["BizflyTaskID"] is System.String ) return (System.String)_DataRow["BizflyTaskID"]; else return ""; }
            set { _DataRow["BizflyTaskID"] = value;}
        }
              
        public System.String BizflyCustomerID
		{
            get { if (_DataRow["BizflyCustomerID"] is System.String ) return (System.String)_DataRow["BizflyCustomerID"]; else return ""; }
            set { _DataRow["BizflyCustomerID"] = value;}
        }
              
        public System.String TenKhach
		{
            get { if (_DataRow["TenKhach"] is System.String ) return (System.String)_DataRow["TenKhach"]; else return ""; }
            set { _DataRow["TenKhach"] = value;}
        }
              
        public System.String DienThoaiKhach
		{
            get { if (_DataRow["DienThoaiKhach"] is System.String ) return (System.String)_DataRow["DienThoaiKhach"]; else return ""; }
            set { _DataRow["DienThoaiKhach"] = value;}
        }
              
        public System.String GioiTinhKhach
		{
            get { if (_DataRow["GioiTinhKhach"] is System.String ) return (System.String)_DataRow["GioiTinhKhach"]; else return ""; }
            set { _DataRow["GioiTinhKhach"] = value;}
        }
              
        public System.String DiaChiKhach
		{
            get { if (_DataRow["DiaChiKhach"] is System.String ) return (System.String)_DataRow["DiaChiKhach"]; else return ""; }
            set { _DataRow["DiaChiKhach"] = value;}
        }
              
        public System.DateTime? NgaySinhKhach
		{
            // A missing birth date reads as null rather than DateTime.MinValue, so age or display
            // code has to handle the null case.
            get { if (_DataRow["NgaySinhKhach"] is System.DateTime ) return (System.DateTime?)_DataRow["NgaySinhKhach"]; else return null; }
            set { _DataRow["NgaySinhKhach"] = (object)value ?? DBNull.Value;}
        }
        #endregion Properties
        /// <summary>
        /// The row is handed to the base constructor, and every property reads or writes it through
        /// _DataRow.
        /// </summary>
        public DatLich(DataRow dataRow) : base(dataRow)
		{

		}
    }
}
