/*
 * Gives one lazily created shared catalog over the MainSOP table, plus filtered catalogs derived
 * from it. Filter builds a new catalog whose DataView filters the shared instance's DataTable, so
 * every filtered catalog reads the same underlying rows. The lookup methods wrap matching DataRows
 * in new MainSOP objects. Enumeration walks the DataView, while the indexer reads the view only
 * when it has rows.
 */
using System;

using System.Data;
using GeneralLibs;

namespace Lists.SOP
{
	public class DanhMucMainSOP : DanhMucDoiTuong, System.Collections.IEnumerable
	{
		#region Singleton

		private static DanhMucMainSOP _Instance;

		/// <summary>
		/// Created on first access; GetAll returns this same object.
		/// </summary>
		public static DanhMucMainSOP Instance
		{
			get
			{
				if (_Instance == null)
				{
					_Instance = new DanhMucMainSOP();
				}
				return _Instance;
			}
		}

		#endregion

		public override string TableName
		{
			get
			{
				return "MainSOP";
			}
		}

		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}

		#endregion

		#region Indexer

		public MainSOP this[int index]
		{
			get
			{
				if ((0 <= index) && (index < this.Count))
				{
					// A non-empty view is copied with ToTable, so the index follows the view's
					// filter and order; an empty view falls back to the full DataTable rows.
					if (this.DataView.Count > 0)
						return new MainSOP(this.DataView.ToTable().Rows[index]);
					else
						return new MainSOP(this.DataTable.Rows[index]);
				}
				else
				{
					// An out-of-range index yields null instead of throwing.
					return null;
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// NewRow only creates a row shaped like the table; it is not added to the table here.
		/// </summary>
		public MainSOP NewDoiTuong()
		{
			return new MainSOP(this.DataTable.NewRow());
		}

		public MainSOP GetByProperty(string property, object value)
		{
			try
			{
				DataRow[] drs = this.GetDataRows(property, value);
				if (drs.Length > 0)
					return new MainSOP(drs[0]);
				else
					return null;
			}
			catch (Exception)
			{
				// Any exception becomes null, so a failed lookup looks the same as no match.
				return null;
			}
		}

		public MainSOP GetByID(System.Guid MainSOPID)
		{
			return this.GetByProperty("ID", MainSOPID);
		}

		public MainSOP GetByMa(string ma)
		{
			try
			{
				// Quotes are doubled so a code like O'Ne stays one literal in the Select
				// expression.
				string safeMa = ma == null ? null : ma.Replace("'", "''");
				DataRow[] drs = this.DataTable.Select(string.Format("Ma = '{0}'", safeMa));
				if (drs.Length != 0)
					return new MainSOP(drs[0]);
				else
					return null;
			}
			catch (Exception ex)
			{
				// CustomException passes through; any other error is rethrown as a plain Exception
				// carrying only its message.
				if (ex is CustomException) throw ex;
				else throw new System.Exception(ex.Message);
			}
		}

		public static DanhMucMainSOP GetAll()
		{
			return Instance;
		}

		public DanhMucMainSOP GetByLoaiSoSOPID(Guid loaiSoSOPID)
		{
			return Filter(string.Format("LoaiSoSOPID = '{0}'", loaiSoSOPID));
		}

		public DanhMucMainSOP GetByLoaiSoSOPID_VatTuHangHoaID(Guid loaiSoSOPID, Guid vthhID)
		{
			string filerString = string.Format("LoaiSoSOPID = '{0}' AND VatTuHangHoaID = '{1}'",
				loaiSoSOPID, vthhID);
			return Filter(filerString);
		}

		/// <summary>
		/// This overload filters by month and year; the numbers are inserted unquoted.
		/// </summary>
		public DanhMucMainSOP GetByLoaiSoSOPID_VatTuHangHoaID(Guid loaiSoSOPID, int thang, int nam)
		{
			string filerString = string.Format("LoaiSoSOPID = '{0}' AND Thang = {1} AND Nam = {2}",
				loaiSoSOPID, thang, nam);
			return Filter(filerString);
		}

		public static DanhMucMainSOP Filter(string filterExpression)
		{
			try
			{
				DanhMucMainSOP dstk = new DanhMucMainSOP();
				// An invalid expression throws here. The view sits on Instance's table, so row
				// changes show in every filtered catalog.
				dstk.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
				return dstk;
			}
			catch (Exception ex)
			{
				if (ex is CustomException) throw ex;
				else throw new System.Exception(ex.Message);
			}
		}

		#endregion

		#region Nested type: TokenEnumerator

		private class TokenEnumerator : System.Collections.IEnumerator
		{
			private DanhMucDoiTuong _Dstk;
			private int _Position = -1;

			public TokenEnumerator(DanhMucDoiTuong dstk)
			{
				_Dstk = dstk;
			}

			#region IEnumerator Members

			public bool MoveNext()
			{
				// Stops at DataView.Count, so a view with no rows yields nothing.
				if (_Position < _Dstk.DataView.Count - 1)
				{
					_Position++;
					return true;
				}
				else
				{
					return false;
				}
			}

			public void Reset()
			{
				_Position = -1;
			}

			public object Current
			{
				get
				{
					// Each read builds a new MainSOP; reading before MoveNext uses index -1 and
					// fails.
					return new MainSOP(_Dstk.DataView[_Position].Row);
				}
			}

			#endregion
		}

		#endregion
	}
}
