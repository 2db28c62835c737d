/*
 * Gives a typed view of one store row: every property reads or writes a column of _DataRow, so the
 * changes land in that row.
 */
using System;
using System.Data;

namespace Lists
{
	[Serializable]
	public class Kho : DoiTuong
	{		
		#region Attributes Access
		public string Ma
		{
			// A DBNull value in the column makes this string cast throw.
			get { return (string) _DataRow["Ma"]; }
			set { _DataRow["Ma"] = value; }
		}

        public string Ten
        {
            get { return (string)_DataRow["Ten"]; }
            set { _DataRow["Ten"] = value; }
        }

        public string DiaChi
        {
            get { return (string)_DataRow["DiaChi"]; }
            set { _DataRow["DiaChi"] = value; }
        }

        public ThuocTinhKho ThuocTinh
        {
            // The stored value must box an int for this cast to work; e.g. a stored 2 reads as
            // Quay.
            get { return (ThuocTinhKho)_DataRow["ThuocTinh"]; }
            set { _DataRow["ThuocTinh"] = value; }
        }

        public enum ThuocTinhKho
        {
            None = 0,
            Kho = 1,
            Quay = 2
        }

        #endregion Attributes Access

        #region Constructor
        public Kho(DataRow dataRow) : base(dataRow) {}
		#endregion Constructor		
	}
}
