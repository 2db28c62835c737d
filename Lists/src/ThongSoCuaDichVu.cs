/*
 * Wraps one row of Clinic_ThongSoCuaDichVu, exposing its code, name, owning DichVuID and two text
 * columns as properties that write straight to the row. Getters give "" or Guid.Empty when a cell
 * is DBNull or holds another type.
 */
using System;
using System.Data;
using GeneralLibs;

namespace Lists
{
	#region CLASS "THONG SO CUA DICH VU"

	/// <summary>
	/// Thông số của dịch vụ
	/// </summary>
	public class ThongSoCuaDichVu : DoiTuong
	{
        public string Ma
        {
            get
            {
                return _DataRow["Ma"] is string ? (string)_DataRow["Ma"] : "";
            }
            set { _DataRow["Ma"] = value; }
        }

        public string Ten
        {
            get
            {
                return _DataRow["Ten"] is string ? (string)_DataRow["Ten"] : "";
            }
            set { _DataRow["Ten"] = value; }
        }

        public Guid DichVuID
        {
            get
            {
                // This is the column that DanhMucThongSoCuaDichVu.LoadFromDB filters on when
                // loading one service's rows.
                return _DataRow["DichVuID"] is Guid ? (Guid)_DataRow["DichVuID"] : Guid.Empty;
            }
            set { _DataRow["DichVuID"] = value; }
        }

        public string ChiSoMacDinh
        {
            get
            {
                return _DataRow["ChiSoMacDinh"] is string ? (string)_DataRow["ChiSoMacDinh"] : "";
            }
            set { _DataRow["ChiSoMacDinh"] = value; }
        }

        public string MoTa
        {
            get
            {
                return _DataRow["MoTa"] is string ? (string)_DataRow["MoTa"] : "";
            }
            set { _DataRow["MoTa"] = value; }
        }
		#region CONSTRUCTOR
        /// <summary>
        /// CONSTRUCTOR:
        /// </summary>
        public ThongSoCuaDichVu(DataRow dataRow)
            : base(dataRow)
		{

		}
		#endregion
	}
	#endregion
}
