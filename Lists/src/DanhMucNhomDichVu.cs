/*
 * Wraps rows of a shared DataTable as typed service-group records and exposes one lazily created
 * catalog over them. NhomDichVu reads and writes cells of its DataRow, falling back to an empty
 * string or Guid.Empty when a cell is not of the expected type, such as DBNull. DanhMucNhomDichVu
 * reads through a DataView: indexing, enumeration and Filter all use a view. GetByMa searches the
 * table itself. Errors other than CustomException are rethrown as a plain Exception that keeps
 * only the message.
 */
using System;
using System.Data;
using System.Collections;
using CustomSecurity;
using GeneralLibs;

namespace Lists
{
	public class NhomDichVu : DoiTuong
	{
		#region Properties
		public string Ma
		{
			get 
			{
				if (_DataRow["Ma"] is string)
					return (string)_DataRow["Ma"];
				else
					return "";
			}
			set {_DataRow["Ma"] = value;}
		}

		public string Ten
		{
			get 
			{
				if (_DataRow["Ten"] is string)
					return (string)_DataRow["Ten"];
				else
					return "";
			}
			set {_DataRow["Ten"] = value;}
		}

		public Guid PhongBanID
		{
			get 
			{
				// A DBNull or otherwise non-Guid cell reads as Guid.Empty, so callers cannot tell
				// an unset department from an empty one.
				if (_DataRow["PhongBanID"] is Guid)
					return (Guid)_DataRow["PhongBanID"];
				else
					return Guid.Empty;
			}
			set {_DataRow["PhongBanID"] = value;}
		}

		public string MoTa
		{
			get 
			{
				if (_DataRow["MoTa"] is string)
					return (string)_DataRow["MoTa"];
				else
					return "";
			}
			set {_DataRow["MoTa"] = value;}
		}
		#endregion

		public NhomDichVu(DataRow dataRow) : base (dataRow) {}
	}

	public class DanhMucNhomDichVu : DanhMucDoiTuong, IEnumerable
	{
		/// <summary>
		/// Singleton. Scope: Static var.
		/// </summary>
		#region Instance
		private static DanhMucNhomDichVu _Instance;
		public static DanhMucNhomDichVu Instance
		{
			get
			{
				// The unique constraint and the sort on Ma are set up only here, on first access.
				if (_Instance == null)
				{
					_Instance = new DanhMucNhomDichVu();
					_Instance.DataView = _Instance.DataTable.DefaultView;

					// If adding the constraint throws, for example because the table already holds
					// duplicate Ma values, the error is swallowed and the sort on the next lines
					// is skipped too, leaving the view in default order.
					try
					{
						UniqueConstraint constraint2 = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
						_Instance.DataTable.Constraints.Add(constraint2);
						_Instance.DataView.Sort = "Ma";
					}
					catch(Exception){}
				}
				return _Instance;
			}
		}
		#endregion

		#region DanhMucDoiTuong
		public override string TableName
		{
			get {return "Clinic_NhomDichVu";}
		}
		public IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}

		public NhomDichVu this[int index]
		{
			get
			{
				// An index outside the view's rows gives null rather than throwing. Rows are read from
				// the view, so index order follows its filter and sort.
				if (index >= 0 && index < this.DataView.Count)
				{
					return new NhomDichVu(this.DataView[index].Row);
				}
				else
					return null;
			}
		}
		#endregion


		#region NewDoiTuong
		public NhomDichVu NewDoiTuong()
		{
			try
			{
				// The new row is detached: it has the table's columns but is not in the table
				// until it is added.
				return new NhomDichVu(Instance.DataTable.NewRow());
			}
			catch(Exception ex)
			{
				// A CustomException passes through unchanged; any other exception is replaced, so
				// its type and inner details are lost.
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}
		#endregion

		#region GetByProperty
		public NhomDichVu GetByProperty(string property, object value)
		{
			try
			{
				DataRow[] rows = GetDataRows(property, value);
				// Only the first matching row is returned; no match gives null.
				if (rows.Length > 0)
					return new NhomDichVu(rows[0]);
				else
					return null;
			}
			catch(Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		public NhomDichVu GetByID(Guid objID)
		{
			try
			{
				return GetByProperty("ID", objID);
			}
			catch(Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		public NhomDichVu GetByMa(string ma)
		{
			try
			{
				// Quotes are doubled so a value like A'B becomes 'A''B' inside the expression;
				// null is searched as an empty string. The search covers the whole table and
				// ignores any filter on this object's view.
				DataRow[] rows = DataTable.Select(String.Format("Ma = '{0}'", (ma ?? "").Replace("'", "''")));
				if (rows.Length > 0)
					return new NhomDichVu(rows[0]);
				else
					return null;
			}
			catch(Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		#endregion

		#region GetAll
		public static DanhMucNhomDichVu GetAll()
		{
			try
			{
				return DanhMucNhomDichVu.Instance;
			}
			catch(Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}
		#endregion

        #region Filter
        // Filter a batch of records following the conditions given filterExpression.
        // Parameters:
        //		filterExpression: a datatable filter expression
        // Returns:
        //      A DanhMucDoiTuong. You can loop throw all the records using foreach loop
        public DanhMucNhomDichVu Filter(string filterExpression)
        {
            try
            {
                DanhMucNhomDichVu res = new DanhMucNhomDichVu();
                // The view is built on the singleton's table, not on this object's view, so
                // filtering an already filtered catalog does not narrow it further. Deleted rows
                // are left out, and the empty sort string means rows are not sorted.
                res.DataView = new System.Data.DataView(DanhMucNhomDichVu.Instance.DataTable, filterExpression, "", System.Data.DataViewRowState.CurrentRows);
                return res;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
		#endregion

		#region EnumeratorClass
		/// <summary>
		/// Enumerator class. Purpose: So that the clients can enumerate all over the elements of the collection
		/// </summary> 
		private class TokenEnumerator : IEnumerator
		{
			private DanhMucDoiTuong _Dstk;
			private int _Position = -1;


			public TokenEnumerator(DanhMucDoiTuong dstk)
			{
				this._Dstk = dstk;
			}

			public bool MoveNext()
			{
				// The count is read on every call, so rows added during enumeration are still
				// reached.
				if (_Position < _Dstk.DataView.Count - 1)
				{
					_Position++;
					return true;
				}
				else
					return false;
			}

			public void Reset()
			{
				_Position = -1;
			}

			public object Current
			{
				get 
				{
					// Valid only after MoveNext has returned true. Each read wraps the same row in
					// a new object, so edits through it change the shared table.
					return new NhomDichVu(_Dstk.DataView[_Position].Row);
				}
 			}
		}

		#endregion
	}
}
