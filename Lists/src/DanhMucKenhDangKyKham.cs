/*
 * Maps rows of Clinic_KenhDangKyKham, each holding Ma, Ten, DiaChi and GhiChu text, and serves
 * them from one lazily built shared collection. Lookups by ID or Ten go through GetByProperty on
 * in-memory rows and return the first match or null. Filter and the enumerator read a DataView
 * over the shared table. Errors other than CustomException come back as a plain Exception carrying
 * only the message.
 */
using System;
using System.Collections;
using System.Data;
using GeneralLibs;

namespace Lists
{
	#region KenhDangKyKham
	public class KenhDangKyKham : DoiTuong
	{
		public KenhDangKyKham(DataRow dataRow): base(dataRow) { }

		/// <summary>
		/// Ma
		/// </summary>
		public string Ma
		{
			// Values that are not strings, including DBNull, read as an empty string.
			get { if (_DataRow["Ma"] is string) return (string)_DataRow["Ma"]; else return ""; }
			set { _DataRow["Ma"] = value; }
		}

		/// <summary>
		/// Ten
		/// </summary>
		public string Ten
		{
			get { if (_DataRow["Ten"] is string) return (string)_DataRow["Ten"]; else return ""; }
			set { _DataRow["Ten"] = value; }
		}

		/// <summary>
		/// DiaChi
		/// </summary>
		public string DiaChi
		{
			get { if (_DataRow["DiaChi"] is string) return (string)_DataRow["DiaChi"]; else return ""; }
			set { _DataRow["DiaChi"] = value; }
		}

		/// <summary>
		/// GhiChu
		/// </summary>
		public string GhiChu
		{
			get { if (_DataRow["GhiChu"] is string) return (string)_DataRow["GhiChu"]; else return ""; }
			set { _DataRow["GhiChu"] = value; }
		}
	}
	#endregion

	#region DanhMucKenhDangKyKham
	public class DanhMucKenhDangKyKham : DanhMucDoiTuong, IEnumerable
	{
		private static DanhMucKenhDangKyKham _Instance;

		public static DanhMucKenhDangKyKham Instance
		{
			get
			{
				// The collection is created once on first access. If the unique constraint on Ma
				// cannot be added, the exception is ignored and the view is left unsorted.
				if (_Instance == null)
				{
					_Instance = new DanhMucKenhDangKyKham();
					_Instance.DataView = _Instance.DataTable.DefaultView;
					try
					{
						UniqueConstraint uniqueConstraint = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
						_Instance.DataTable.Constraints.Add(uniqueConstraint);
						_Instance.DataView.Sort = "Ma";
					}
					catch (Exception) { }
				}
				return _Instance;
			}
		}

		public override string TableName
		{
			get { return "Clinic_KenhDangKyKham"; }
		}

		public DanhMucKenhDangKyKham() { }

		public IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}

		public KenhDangKyKham this[int index]
		{
			get
			{
				// Outside 0 to Count - 1 the indexer returns null instead of throwing. With Count
				// 0, every index returns null.
				if (0 <= index && !(index >= Count)) return new KenhDangKyKham(DataView[index].Row);
				return null;
			}
		}

		public KenhDangKyKham NewDoiTuong()
		{
			try {
				// The row uses the shared table's schema, but NewRow does not add it to the table.
				return new KenhDangKyKham(Instance.DataTable.NewRow());
			} catch(Exception ex) {
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public KenhDangKyKham GetByProperty(string property, object value)
		{
			try {
				DataRow[] drs = GetDataRows(property, value);
				if (drs.Length > 0) return new KenhDangKyKham(drs[0]);
				return null;
			} catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public KenhDangKyKham GetByID(Guid objID)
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

		public KenhDangKyKham GetByTen(string ten)
		{
			try {
				// Returns only the first row that GetDataRows yields for this Ten, so duplicate
				// names give back a single object.
				return GetByProperty("Ten", ten);
			}
			catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public static DanhMucKenhDangKyKham GetAll()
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

		public DanhMucKenhDangKyKham Filter(string filterExpression)
		{
			try
			{
				DanhMucKenhDangKyKham danhMuc = new DanhMucKenhDangKyKham();
				// The filtered view shares the singleton's rows. An empty sort keeps table order,
				// and CurrentRows skips deleted rows.
				danhMuc.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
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
				// The bound is read on every call, so rows added or removed during enumeration
				// change where it stops.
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
				// Each access wraps the row in a new object, so two reads of Current give distinct
				// instances over the same DataRow.
				get { return new KenhDangKyKham(_Dstk.DataView[_Position].Row); }
			}
		}
	}
	#endregion
}
