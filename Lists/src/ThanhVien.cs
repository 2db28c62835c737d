/*
 * Wraps one DataRow as typed properties named after its columns. A read returns a default when the
 * column holds DBNull or another type: an empty string for text, Guid.Empty for identifiers and
 * null for the two dates. The nullable DateTime setters write DBNull for null. The Guid setters
 * store whatever they are given, including Guid.Empty.
 */
using System;
using System.Data;

using GeneralLibs;
using CustomSecurity;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace Lists
{
    public class ThanhVien : DoiTuong
    {
        #region ===== Structure Members

        /// <summary>
        /// Reads Guid.Empty when no tier is stored. Writing Guid.Empty stores that value, not
        /// DBNull.
        /// </summary>
        public Guid HangTheID
        {
            get
            {
                if (_DataRow["HangTheID"] is Guid) return (Guid)_DataRow["HangTheID"];
                return Guid.Empty;
            }
            set { _DataRow["HangTheID"] = value; }
        }
        public string MaThe
        {
            get
            {
                if (_DataRow["MaThe"] is string) return (string)_DataRow["MaThe"];
                return "";
            }
            set { _DataRow["MaThe"] = value; }
        }

        public string HoTen
        {
            get
            {
                if (_DataRow["HoTen"] is string) return (string)_DataRow["HoTen"];
                return "";
            }
            set { _DataRow["HoTen"] = value; }
        }

        /// <summary>
        /// Null means the column holds no DateTime, which keeps a missing date distinct from
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? NgaySinh
        {
            get
            {
                if (_DataRow["NgaySinh"] is DateTime) return (DateTime)_DataRow["NgaySinh"];
                return null;
            }
            // Assigning null stores DBNull into the DataRow.
            set { _DataRow["NgaySinh"] = value.HasValue ? (object)value.Value : DBNull.Value; }
        }

        public string DiaChi
        {
            get
            {
                if (_DataRow["DiaChi"] is string) return (string)_DataRow["DiaChi"];
                return "";
            }
            set { _DataRow["DiaChi"] = value; }
        }

        public string GioiTinh
        {
            get
            {
                if (_DataRow["GioiTinh"] is string) return (string)_DataRow["GioiTinh"];
                return "";
            }
            set { _DataRow["GioiTinh"] = value; }
        }

        public string DienThoai
        {
            get
            {
                if (_DataRow["DienThoai"] is string) return (string)_DataRow["DienThoai"];
                return "";
            }
            set { _DataRow["DienThoai"] = value; }
        }

        public string CMND
        {
            get
            {
                if (_DataRow["CMND"] is string) return (string)_DataRow["CMND"];
                return "";
            }
            set { _DataRow["CMND"] = value; }
        }

        public string Email
        {
            get
            {
                if (_DataRow["Email"] is string) return (string)_DataRow["Email"];
                return "";
            }
            set { _DataRow["Email"] = value; }
        }
        public string Facebook
        {
            get
            {
                if (_DataRow["Facebook"] is string) return (string)_DataRow["Facebook"];
                return "";
            }
            set { _DataRow["Facebook"] = value; }
        }
        public string SoHoaDonVuaMua
        {
            get
            {
                if (_DataRow["SoHoaDonVuaMua"] is string) return (string)_DataRow["SoHoaDonVuaMua"];
                return "";
            }
            set { _DataRow["SoHoaDonVuaMua"] = value; }
        }

        public string MoTa
        {
            get
            {
                if (_DataRow["MoTa"] is string) return (string)_DataRow["MoTa"];
                return "";
            }
            set { _DataRow["MoTa"] = value; }
        }

        /// <summary>
        /// Uses the same null and DBNull mapping as NgaySinh. In contrast,
        /// A0_TheoDoiDiem.InsertDate reads DateTime.MinValue when the column holds no date.
        /// </summary>
        public DateTime? InsertDate
        {
            get
            {
                if (_DataRow["InsertDate"] is DateTime) return (DateTime)_DataRow["InsertDate"];
                return null;
            }
            set { _DataRow["InsertDate"] = value.HasValue ? (object)value.Value : DBNull.Value; }
        }

        /// <summary>
        /// CreateByUser and UpdateByUser read Guid.Empty for DBNull. A row with no recorded user
        /// and one that stores Guid.Empty cannot be told apart through these properties.
        /// </summary>
        public Guid CreateByUser
        {
            get
            {
                if (_DataRow["CreateByUser"] is Guid) return (Guid)_DataRow["CreateByUser"];
                return Guid.Empty;
            }
            set { _DataRow["CreateByUser"] = value; }
        }

        public Guid UpdateByUser
        {
            get
            {
                if (_DataRow["UpdateByUser"] is Guid) return (Guid)_DataRow["UpdateByUser"];
                return Guid.Empty;
            }
            set { _DataRow["UpdateByUser"] = value; }
        }

        #endregion ===== Structure Members

        #region ===== DATA INTERFACE METHODS =====

        /// <summary>
        /// Does no work of its own beyond passing the row to DoiTuong. Every property reads and
        /// writes that row through _DataRow.
        /// </summary>
        public ThanhVien(DataRow dataRow)
            : base(dataRow)
        {
        }




        #endregion ===== DATA INTERFACE METHODS =====

    }
}
