/*
 * Exposes the Clinic_AlmeTia table as a lazily built shared collection whose rows are handed out
 * as AlmeTia wrappers. Instance builds the shared table view once. Filter, the indexer and the
 * enumerator read through a DataView, while NewDoiTuong and GetByID query the database directly.
 * Errors other than CustomException are rethrown as a plain Exception that carries only the
 * message.
 */
using System;
using System.Collections;
using System.Data;
using GeneralLibs;

namespace Lists
{
	#region DanhMucAlmeTia
	public class DanhMucAlmeTia : DanhMucDoiTuong, IEnumerable
	{
		public static string TableNameFix = "Clinic_AlmeTia";

		private static DanhMucAlmeTia _Instance;

		public static DanhMucAlmeTia Instance
		{
			get
			{
				// The collection is built on first access only. The constraint and the sort share
				// one try, so if the unique constraint on Ma throws, the error is dropped and the
				// view keeps its unsorted default order.
				if (_Instance == null)
				{
					_Instance = new DanhMucAlmeTia();
					_Instance.DataView = _Instance.DataTable.DefaultView;
					try
					{
						UniqueConstraint uniqueConstraint = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
						_Instance.DataTable.Constraints.Add(uniqueConstraint);
						_Instance.DataView.Sort = "Ma DESC";
					}
					catch (Exception) { }
				}
				return _Instance;
			}
		}

		public override string TableName
		{
			get { return "Clinic_AlmeTia"; }
		}

		public DanhMucAlmeTia() { }

		public IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}

		public AlmeTia this[int index]
		{
			get
			{
				// Valid indexes run from 0 to Count - 1. With Count 3, an index of 3 or -1 returns
				// null.
				if (0 <= index && !(index >= Count)) return new AlmeTia(DataView[index].Row);
				return null;
			}
		}

		public AlmeTia NewDoiTuong()
		{
			try {
				// TOP 0 returns no rows, only the column layout, so the new row gets the stored
				// table's schema. NewRow does not add the row to any table.
				string sqlCommand = string.Format("SELECT TOP 0 * FROM [{0}]", TableNameFix);
				DataTable dataTable = CommonLib.GetDataBySql(sqlCommand);
				dataTable.TableName = TableNameFix;
				return new AlmeTia(dataTable.NewRow());
			} catch(Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		public AlmeTia GetByProperty(string property, object value)
		{
			try {
				DataRow[] drs = GetDataRows(property, value);
				if (drs.Length > 0) return new AlmeTia(drs[0]);
				return null;
			} catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public AlmeTia GetByID(Guid objID)
		{
			try {
				// Reads from the database rather than from the cached table, so the result
				// reflects the stored row.
				string sqlCommand = string.Format("SELECT * FROM [{1}] WHERE ID = '{0}'", objID, TableNameFix);
				DataTable dataTable = CommonLib.GetDataBySql(sqlCommand);
				dataTable.TableName = TableNameFix;
				if ( dataTable != null && dataTable.Rows.Count > 0 )
				{
					return new AlmeTia(dataTable.Rows[0]);
				}
				return null;
			}
			catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public AlmeTia GetByMa(string ma)
		{
			try {
				// Single quotes are doubled for the Select expression and null becomes an empty
				// string, so a'b is matched as 'a''b'.
				DataRow[] drs = DataTable.Select(string.Format("Ma = '{0}'", (ma ?? "").Replace("'", "''")));
				if (drs.Length > 0) return new AlmeTia(drs[0]);
				return null;
			}
			catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public static DanhMucAlmeTia GetAll()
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

		public DanhMucAlmeTia Filter(string filterExpression)
		{
			try
			{
				DanhMucAlmeTia danhMuc = new DanhMucAlmeTia();
				// The new collection views the shared table's rows sorted Ma DESC, and CurrentRows
				// leaves out deleted rows.
				danhMuc.DataView = new DataView(Instance.DataTable, filterExpression, "Ma DESC", DataViewRowState.CurrentRows);
				return danhMuc;
			}
			catch(Exception ex)
			{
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
				// Position starts at -1, so the first MoveNext lands on 0. With 2 rows it returns
				// true twice and then false.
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
				get { return new AlmeTia(_Dstk.DataView[_Position].Row); }
			}
		}
	}
	#endregion
}
