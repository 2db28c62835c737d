/*
 * Gives typed access to the code, name and description of one slip-type row, reading DBNull or
 * non-string values as an empty string. Ma is the column that DanhMucLoaiPhieu sorts by, tries to
 * keep unique and searches in GetByMa.
 */
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    public class LoaiPhieu : DoiTuong
    {
        public string Ma
        {
            get
            {
                if (_DataRow["Ma"] is string)
                    return (string)_DataRow["Ma"];
                return "";
            }
            set
            {
                _DataRow["Ma"] = value;
            }
        }

        public string Ten
        {
            get
            {
                if (_DataRow["Ten"] is string)
                    return (string)_DataRow["Ten"];
                return "";
            }
            set
            {
                _DataRow["Ten"] = value;
            }
        }

        public string MoTa
        {
            get
            {
                if (_DataRow["MoTa"] is string)
                    return (string)_DataRow["MoTa"];
                return "";
            }
            set
            {
                _DataRow["MoTa"] = value;
            }
        }

        /// <summary>
        /// Depends on the base constructor to keep the row that the properties read.
        /// </summary>
        public LoaiPhieu(DataRow dataRow):base(dataRow)
        {
            ;
        }
    }
}
