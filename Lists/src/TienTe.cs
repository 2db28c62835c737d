/*
 * Gives a typed view of one currency row over _DataRow. PhuongPhapTinhGiaTonKhoID is the only
 * property that tolerates a missing value.
 */
using System;
using System.Data;

namespace Lists
{
	[Serializable]
	public class TienTe : DoiTuong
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

        public decimal TyGia
        {
            // There is no null check, so a DBNull value throws on read, as it does for the other
            // cast properties.
            get { return (decimal)_DataRow["TyGia"]; }
            set { _DataRow["TyGia"] = value; }
        }

        public bool LaTienHoachToan
        {
            get { return (bool)_DataRow["LaTienHoachToan"]; }
            set { _DataRow["LaTienHoachToan"] = value; }
        }

        public Guid PhuongPhapTinhGiaTonKhoID
        {
            // A DBNull or non-Guid value reads as Guid.Empty, while writing Guid.Empty stores that
            // Guid rather than DBNull.
            get { return _DataRow["PhuongPhapTinhGiaTonKhoID"] is Guid ? (Guid)_DataRow["PhuongPhapTinhGiaTonKhoID"] : Guid.Empty; }
            set { _DataRow["PhuongPhapTinhGiaTonKhoID"] = value; }
        }
		#endregion Attributes Access

		#region Constructor
        public TienTe(DataRow dataRow) : base(dataRow) {}
		#endregion Constructor		
	}
}
