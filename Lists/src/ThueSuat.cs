/*
 * Gives a typed view of one tax-rate row, reading and writing columns of _DataRow by name with
 * direct casts.
 */
using System;
using System.Data;

namespace Lists
{
	[Serializable]
	public class ThueSuat : DoiTuong
	{		
		#region Attributes Access
		public string Ma
		{
			get { return (string) _DataRow["Ma"]; }
			set { _DataRow["Ma"] = value; }
		}

        public string Ten
        {
            get { return (string)_DataRow["Ten"]; }
            set { _DataRow["Ten"] = value; }
        }

        public decimal MucThueSuat
        {
            // There is no null check, so a DBNull column throws InvalidCastException on read; the
            // bool properties below behave the same way.
            get { return (decimal)_DataRow["MucThueSuat"]; }
            set { _DataRow["MucThueSuat"] = value; }
        }

        public bool SuDungKhiBanHang
        {
            get { return (bool)_DataRow["SuDungKhiBanHang"]; }
            set { _DataRow["SuDungKhiBanHang"] = value; }
        }

        public bool SuDungKhiMuaHang
        {
            get { return (bool)_DataRow["SuDungKhiMuaHang"]; }
            set { _DataRow["SuDungKhiMuaHang"] = value; }
        }
		#endregion Attributes Access

		#region Constructor
        public ThueSuat(DataRow dataRow) : base(dataRow) {}
		#endregion Constructor		
	}
}
