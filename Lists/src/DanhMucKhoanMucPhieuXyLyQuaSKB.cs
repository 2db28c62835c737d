/*
 * Maps rows of Clinic_KhoanMucPhieuXyLyQuaSKB, which hold HoSoKhamBenhID, PhieuID and DichVuID
 * together with SoPhieu, TenBN and TenDV text, and keeps them in a shared collection. Filter and
 * LoadFromDB fetch rows from the database by building SQL text. GetByID and GetByProperty search
 * rows already held in memory. The indexer reads the table by row position, while the enumerator
 * walks the DataView.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
	#region KhoanMucPhieuXyLyQuaSKB
	public class KhoanMucPhieuXyLyQuaSKB : DoiTuong
	{
		public KhoanMucPhieuXyLyQuaSKB(DataRow dataRow): base(dataRow) { }

		/// <summary>
		/// HoSoKhamBenhID
		/// </summary>
		public Guid HoSoKhamBenhID
		{
			// DBNull or any value that is not a Guid reads as Guid.Empty.
			get { if (_DataRow["HoSoKhamBenhID"] is Guid) return (Guid)_DataRow["HoSoKhamBenhID"]; else return Guid.Empty; }
			set { _DataRow["HoSoKhamBenhID"] = value; }
		}

		/// <summary>
		/// PhieuID
		/// </summary>
		public Guid PhieuID
		{
			get { if (_DataRow["PhieuID"] is Guid) return (Guid)_DataRow["PhieuID"]; else return Guid.Empty; }
			set { _DataRow["PhieuID"] = value; }
		}

		/// <summary>
		/// DichVuID
		/// </summary>
		public Guid DichVuID
		{
			get { if (_DataRow["DichVuID"] is Guid) return (Guid)_DataRow["DichVuID"]; else return Guid.Empty; }
			set { _DataRow["DichVuID"] = value; }
		}

		/// <summary>
		/// SoPhieu
		/// </summary>
		public string SoPhieu
		{
			get { if (_DataRow["SoPhieu"] is string) return (string)_DataRow["SoPhieu"]; else return ""; }
			set { _DataRow["SoPhieu"] = value; }
		}

		/// <summary>
		/// TenBN
		/// </summary>
		public string TenBN
		{
			get { if (_DataRow["TenBN"] is string) return (string)_DataRow["TenBN"]; else return ""; }
			set { _DataRow["TenBN"] = value; }
		}

		/// <summary>
		/// TenDV
		/// </summary>
		public string TenDV
		{
			get { if (_DataRow["TenDV"] is string) return (string)_DataRow["TenDV"]; else return ""; }
			set { _DataRow["TenDV"] = value; }
		}

		/// <summary>
		/// Lastupdated
		/// </summary>
		public DateTime? Lastupdated
		{
			// Setting null stores DBNull, and any value that is not a DateTime reads back as null.
			get { if (DataRow["Lastupdated"] is DateTime) return (DateTime)DataRow["Lastupdated"]; else return null; }
			set { if (value.HasValue) DataRow["Lastupdated"] = value.Value; else DataRow["Lastupdated"] = DBNull.Value; }
		}
	}
	#endregion

	#region DanhMucKhoanMucPhieuXyLyQuaSKB
	public class DanhMucKhoanMucPhieuXyLyQuaSKB : DanhMucDoiTuong, IEnumerable
	{
		private static DanhMucKhoanMucPhieuXyLyQuaSKB _Instance;

		public static DanhMucKhoanMucPhieuXyLyQuaSKB Instance
		{
			get
			{
				// No unique constraint or sort is set here, so the default view keeps the table's
				// row order.
				if (_Instance == null)
				{
					_Instance = new DanhMucKhoanMucPhieuXyLyQuaSKB();
					_Instance.DataView = _Instance.DataTable.DefaultView;
				}
				return _Instance;
			}
		}

		public override string TableName
		{
			get { return "Clinic_KhoanMucPhieuXyLyQuaSKB"; }
		}

		public DanhMucKhoanMucPhieuXyLyQuaSKB() { }

		public IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}

		public KhoanMucPhieuXyLyQuaSKB this[int index]
		{
			get
			{
				// Reads DataTable.Rows by position rather than through the DataView that the
				// enumerator and Filter use.
				if (0 <= index && !(index >= Count)) return new KhoanMucPhieuXyLyQuaSKB(DataTable.Rows[index]);
				return null;
			}
		}

		public KhoanMucPhieuXyLyQuaSKB NewDoiTuong()
		{
			try {
				return new KhoanMucPhieuXyLyQuaSKB(Instance.DataTable.NewRow());
			} catch(Exception ex) {
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public KhoanMucPhieuXyLyQuaSKB GetByProperty(string property, object value)
		{
			try {
				DataRow[] drs = GetDataRows(property, value);
				if (drs.Length > 0) return new KhoanMucPhieuXyLyQuaSKB(drs[0]);
				return null;
			} catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public KhoanMucPhieuXyLyQuaSKB GetByID(Guid objID)
		{
			try {
				return GetByProperty("ID", objID);
			}
			catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public static DanhMucKhoanMucPhieuXyLyQuaSKB GetAll()
		{
			try
			{
				return Instance;
			}
			catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public DanhMucKhoanMucPhieuXyLyQuaSKB Filter(string filterExpression)
		{
			try
			{
				DanhMucKhoanMucPhieuXyLyQuaSKB danhMuc = new DanhMucKhoanMucPhieuXyLyQuaSKB();
				// filterExpression is placed after WHERE as SQL text, so it must be written in SQL
				// syntax, not the DataView expression syntax that the other Filter methods take.
				string sqlCommand = string.Format("SELECT * FROM [{0}] WHERE {1}", TableName, filterExpression);
				// The query result is merged into the new collection's own emptied table, and a
				// fresh view is built over it, so the shared Instance rows are not used.
				danhMuc.DataTable.Clear();
				danhMuc.DataTable.Merge(CommonLib.GetDataBySql(sqlCommand));
				danhMuc.DataView = new DataView(danhMuc.DataTable);
				return danhMuc;
			}
			catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public void LoadFromDB(Guid phieuID)
		{
			try {
				// Selects every column for rows with the given PhieuID and hands the query text to
				// LoadFromDB(string). A SqlException from that call is turned into a
				// CustomException.
				string sqlCommand = string.Format("SELECT * FROM [{0}] WHERE PhieuID = '{1}' ", TableName, phieuID);
				LoadFromDB(sqlCommand);
			}
			catch(SqlException ex) {
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch(Exception ex) {
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		private class TokenEnumerator : IEnumerator
		{
			private DanhMucDoiTuong _Dstk;
			private int _Position = -1;

			public TokenEnumerator(DanhMucDoiTuong dstk)
			{
				_Dstk = dstk;
			}

			public bool MoveNext()
			{
				if (_Position < _Dstk.DataView.Count - 1)
				{
					_Position++;
					return true;
				}
				return false;
			}

			public void Reset()
			{
				_Position = -1;
			}

			public object Current
			{
				// Each read builds a new wrapper over the row at the current view position.
				get { return new KhoanMucPhieuXyLyQuaSKB(_Dstk.DataView[_Position].Row); }
			}
		}
	}
	#endregion
}
