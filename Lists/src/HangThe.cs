/*
 * Wraps one DataRow of the HangThe list and exposes its columns as typed properties that read and
 * write that row directly.
 */
using System;
using System.Data;
using GeneralLibs;

namespace Lists
{
    public class HangThe : DoiTuong
    {
        /// <summary>
        /// The row goes to the base class and is read by every property as _DataRow, so edits land
        /// in that row.
        /// </summary>
        public HangThe(DataRow dataRow) : base(dataRow) { }

        #region Properties
		public string Ma
		{
			// The getter checks the boxed cell's exact type and falls back to a default, so DBNull
			// or a value of another type reads as an empty string.
			get { return _DataRow["Ma"] is string ? (string)_DataRow["Ma"] : ""; }
			// The value is written straight into the row, so it must be convertible to the
			// column's type or DataRow raises an error.
			set { _DataRow["Ma"] = value; }
		}

		public string Ten
		{
			get { return _DataRow["Ten"] is string ? (string)_DataRow["Ten"] : ""; }
			set { _DataRow["Ten"] = value; }
		}

		public decimal PhanTramCK
		{
			// The cell must hold a boxed decimal; a column stored as double or int reads as 0
			// rather than being converted.
			get { return _DataRow["PhanTramCK"] is decimal ? (decimal)_DataRow["PhanTramCK"] : 0; }
			set { _DataRow["PhanTramCK"] = value; }
		}
        public int MucDiemDatDuoc
        {
            get { return _DataRow["MucDiemDatDuoc"] is int ? (int)_DataRow["MucDiemDatDuoc"] : 0; }
            set { _DataRow["MucDiemDatDuoc"] = value; }
        }
        public int MucDiemDatDuoc2
        {
            get { return _DataRow["MucDiemDatDuoc2"] is int ? (int)_DataRow["MucDiemDatDuoc2"] : 0; }
            set { _DataRow["MucDiemDatDuoc2"] = value; }
        }
        public int SoNgayDuyTri
        {
            get { return _DataRow["SoNgayDuyTri"] is int ? (int)_DataRow["SoNgayDuyTri"] : 0; }
            set { _DataRow["SoNgayDuyTri"] = value; }
        }
		public string MoTa
		{
			get { return _DataRow["MoTa"] is string ? (string)_DataRow["MoTa"] : ""; }
			set { _DataRow["MoTa"] = value; }
		}

        public Nullable<DateTime> InsertDate
		{
			// A DBNull or non-date cell reads as null, not as DateTime.MinValue.
			get { return _DataRow["InsertDate"] is DateTime ? (DateTime)_DataRow["InsertDate"] : (Nullable<DateTime>)null; }
			set { _DataRow["InsertDate"] = value; }
		}

		public Guid CreateByUser
		{
			// Guid.Empty is returned when the cell is DBNull or not a Guid.
			get { return _DataRow["CreateByUser"] is Guid ? (Guid)_DataRow["CreateByUser"] : Guid.Empty; }
			set { _DataRow["CreateByUser"] = value; }
		}

		public Guid UpdateByUser
		{
			get { return _DataRow["UpdateByUser"] is Guid ? (Guid)_DataRow["UpdateByUser"] : Guid.Empty; }
			set { _DataRow["UpdateByUser"] = value; }
		}
        #endregion
    }
}
