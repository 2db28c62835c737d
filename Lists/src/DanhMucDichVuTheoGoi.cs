/*
 * Maps rows of Clinic_DichVuTheoGoi, which pair a DichVuMasterID with a DichVuID, a price and a
 * display order, and keeps them in a shared collection. LoadFromDB refills a collection's table
 * from the database for one DichVuMasterID, and CheckExists then answers pair lookups against
 * those loaded rows. GetByID, GetByProperty and Filter read whatever rows are already in memory. A
 * SqlException becomes a CustomException, and other errors that are not CustomException are
 * rethrown as Exception with only the message.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
	#region DichVuTheoGoi
	public class DichVuTheoGoi : DoiTuong
	{
		public DichVuTheoGoi(DataRow dataRow): base(dataRow) { }

		/// <summary>
		/// DichVuMasterID
		/// </summary>
		public Guid DichVuMasterID
		{
			// Any value that is not a Guid, such as DBNull, reads as Guid.Empty.
			get { if (_DataRow["DichVuMasterID"] is Guid) return (Guid)_DataRow["DichVuMasterID"]; else return Guid.Empty; }
			set { _DataRow["DichVuMasterID"] = value; }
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
		/// GiaTien
		/// </summary>
		public decimal GiaTien
		{
			// A value that is not decimal, such as DBNull, reads as 0.
			get { if (_DataRow["GiaTien"] is decimal) return (decimal)_DataRow["GiaTien"]; else return 0; }
			set { _DataRow["GiaTien"] = value; }
		}

		/// <summary>
		/// ThuTuHienThi
		/// </summary>
		public int ThuTuHienThi
		{
			get { if (_DataRow["ThuTuHienThi"] is int) return (int)_DataRow["ThuTuHienThi"]; else return 0; }
			set { _DataRow["ThuTuHienThi"] = value; }
		}
	}
	#endregion

	#region DanhMucDichVuTheoGoi
	public class DanhMucDichVuTheoGoi : DanhMucDoiTuong, IEnumerable
	{
		private static DanhMucDichVuTheoGoi _Instance;

		public static DanhMucDichVuTheoGoi Instance
		{
			get
			{
				if (_Instance == null)
				{
					_Instance = new DanhMucDichVuTheoGoi();
					_Instance.DataView = _Instance.DataTable.DefaultView;
					try
					{
						UniqueConstraint uniqueConstraint = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
						_Instance.DataTable.Constraints.Add(uniqueConstraint);
						// The constraint and the sort share one try, so if the constraint on Ma
						// cannot be added, the sort is not set and the error is dropped.
						_Instance.DataView.Sort = "Ma";
					}
					catch (Exception) { }
				}
				return _Instance;
			}
		}

		public override string TableName
		{
			get { return "Clinic_DichVuTheoGoi"; }
		}

		public DanhMucDichVuTheoGoi() { }

		public IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}

		public DichVuTheoGoi this[int index]
		{
			get
			{
				if (0 <= index && !(index >= Count)) return new DichVuTheoGoi(DataView[index].Row);
				return null;
			}
		}

		public DichVuTheoGoi NewDoiTuong()
		{
			try {
				// The row takes the shared table's schema, but NewRow does not add it to that
				// table.
				return new DichVuTheoGoi(Instance.DataTable.NewRow());
			} catch(Exception ex) {
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public DichVuTheoGoi GetByProperty(string property, object value)
		{
			try {
				DataRow[] drs = GetDataRows(property, value);
				if (drs.Length > 0) return new DichVuTheoGoi(drs[0]);
				return null;
			} catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public DichVuTheoGoi GetByID(Guid objID)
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

		public static DanhMucDichVuTheoGoi GetAll()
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

		public DanhMucDichVuTheoGoi Filter(string filterExpression)
		{
			try
			{
				DanhMucDichVuTheoGoi danhMuc = new DanhMucDichVuTheoGoi();
				// An empty sort string leaves rows in table order. After Instance.LoadFromDB, that
				// order follows ThuTuHienThi ascending.
				danhMuc.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
				return danhMuc;
			}
			catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public bool CheckExists(Guid dvMasterID, Guid dvID)
		{
			// Searches this collection's table rather than its view, so a filtered view does not
			// narrow the check. Returns true when any row holds both IDs.
			DataRow[] drs = DataTable.Select(string.Format("DichVuMasterID = '{0}' AND DichVuID = '{1}'", dvMasterID, dvID));
			return drs.Length > 0;
		}

		public void LoadFromDB(Guid dichVuID)
		{
			// Opens a connection just for this load and closes it in finally, whether or not the
			// load succeeds.
			SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
			try {
				connection.Open();

				SqlCommand cmd = connection.CreateCommand();
				LoadFromDB(cmd, dichVuID);
			}
			catch(SqlException ex) {
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch(Exception ex) {
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
			finally {
				connection.Close();
			}
		}

		public void LoadFromDB(SqlCommand cmd, Guid dichVuID)
		{
			try {
				// Only rows whose joined Clinic_DichVu row has TrangThai 1 or null are kept,
				// ordered by ThuTuHienThi.
				cmd.CommandText = string.Format("SELECT A.* FROM [Clinic_DichVuTheoGoi] A INNER JOIN [Clinic_DichVu] B ON A.DichVuID = B.ID AND (B.TrangThai = 1 OR B.TrangThai IS NULL) \nWHERE A.DichVuMasterID = '{0}' ORDER BY A.ThuTuHienThi ASC", dichVuID);
				SqlDataAdapter adapter = new SqlDataAdapter(cmd);
				// Rows are cleared before Fill so a reload replaces the rows rather than appending
				// to them. AcceptChanges then marks the loaded rows as unchanged so they do not
				// count as pending inserts.
				DataTable.Rows.Clear();
				adapter.Fill(DataTable);
				DataTable.AcceptChanges();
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
				get { return new DichVuTheoGoi(_Dstk.DataView[_Position].Row); }
			}
		}
	}
	#endregion
}
