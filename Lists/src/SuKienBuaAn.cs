/*
 * Exposes one row of the SuKienBuaAn table as typed properties over the DataRow held by the base
 * class. Getters turn DBNull or a mismatched type into a default: Guid.Empty, 0, an empty string,
 * or null for Ngay. Setters write back into the same row, so anything sharing that row sees the
 * change.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Lists;
using GeneralLibs;
using CustomSecurity;
namespace Lists
{
	public class SuKienBuaAn : DoiTuong
	{
        public Guid SuKienID
        {
            get
            {
                if (_DataRow["SuKienID"] is Guid)
                    return (Guid)_DataRow["SuKienID"];
                else
                    return Guid.Empty;
            }
            set
            {
                _DataRow["SuKienID"] = value;
            }
        }

        public int STT
        {
            // An empty cell and a stored 0 both read as 0, so STT and SoLuong cannot tell the two
            // apart.
            get { if (_DataRow["STT"] is int) return (int)_DataRow["STT"]; else return 0; }
            set { _DataRow["STT"] = value; }
        }

        public string Ma
        {
        get { if (_DataRow["Ma"] is string) return (string)_DataRow["Ma"]; else return ""; }
        set { _DataRow["Ma"] = value; }
        }

        public string Ten
        {
        get { if (_DataRow["Ten"] is string) return (string)_DataRow["Ten"]; else return ""; }
        set { _DataRow["Ten"] = value; }
        }

        public string NhaHang
        {
        get { if (_DataRow["NhaHang"] is string) return (string)_DataRow["NhaHang"]; else return ""; }
        set { _DataRow["NhaHang"] = value; }
        }

        public int SoLuong
        {
            get { if (_DataRow["SoLuong"] is int) return (int)_DataRow["SoLuong"]; else return 0; }
            set { _DataRow["SoLuong"] = value; }
        }

        public DateTime? Ngay
        {
            get { if (_DataRow["Ngay"] is DateTime) return (DateTime)_DataRow["Ngay"]; else return null; }
            // A null date is stored as DBNull.Value, the ADO.NET marker for an empty cell, which
            // the getter reads back as null. A date with a value is boxed as DateTime.
            set { _DataRow["Ngay"] = value.HasValue ? (object)value.Value : DBNull.Value; }
        }

        public string Menu
        {
        get { if (_DataRow["Menu"] is string) return (string)_DataRow["Menu"]; else return ""; }
        set { _DataRow["Menu"] = value; }
        }

        public string GhiChu
        {
        get { if (_DataRow["GhiChu"] is string) return (string)_DataRow["GhiChu"]; else return ""; }
        set { _DataRow["GhiChu"] = value; }
        }


		public SuKienBuaAn(DataRow dataRow)
			: base(dataRow)
		{
		}

    }
}
