using System;
using System.Data;
using GeneralLibs;
using System.Data.SqlClient;

namespace Lists
{
	/// <summary>
	/// Collection of reason groups backed by a DataTable and DataView from DanhMucDoiTuong;
	/// enumeration walks the DataView, not the raw table.
	/// </summary>
	public class DanhMucNhomLyDo: DanhMucDoiTuong, System.Collections.IEnumerable
	{
		#region " KHOI TAO BIEN "
		
		private static Lists.DanhMucNhomLyDo _Instance;

		public static DanhMucNhomLyDo Instance
		{
			get
			{
				// Created once on first access and never rebuilt, so every caller shares the same
				// table, view and sort.
				if (_Instance == null)
				{
					_Instance = new DanhMucNhomLyDo();
					_Instance.DataView = _Instance.DataTable.DefaultView;
					// If the "Ma" column is missing or its values already repeat, the constraint
					// fails and the empty catch leaves the instance unsorted and without
					// uniqueness on "Ma".
					try
					{
						UniqueConstraint cons = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
						_Instance.DataTable.Constraints.Add(cons);
						_Instance.DataView.Sort = "Ma";
					}
					catch (Exception){}
				}
				return _Instance;
			}
		}

		public override string TableName
		{
			get
			{
				return "Clinic_NhomLyDo";
			}
		}
		#endregion

		#region " CAC PHUONG THUC LAY DU LIEU "
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}

		/// <summary>
		/// Lấy một nhóm lý do theo số thứ tự xác định.
		/// </summary>
        /// <param name="index">Số thứ từ của dòng dữ liệu trong bảng</param>
        /// <returns>Dữ liệu của bản ghi (dòng) trong bảng NhomLyDo</returns>
		public NhomLyDo this[int index]
		{
			get
			{
				// Indexes the DataView, so position follows the view's sort and filter, matching
				// enumeration order; out-of-range gives null rather than an
				// exception.
				if (0<=index && index <Count)
					return new NhomLyDo(DataView[index].Row);
				else
					return null;
			}
		}

		public NhomLyDo NewDoiTuong()
		{
			try
			{
				// The new row is built from the shared instance's table and is not added to it;
				// the caller must add it to keep it.
				return new NhomLyDo(Instance.DataTable.NewRow());
			}
			catch(Exception exc)
			{
				// Non-custom exceptions are rethrown with only their message, dropping the
				// original type and stack trace.
				if(exc is CustomException) throw exc;
				else throw new Exception(exc.Message);
			}
		}

		public NhomLyDo GetByProperty(string property, object value)
		{
			try
			{
				DataRow[] arrDataRow = GetDataRows(property, value);
				// Only the first match is returned; further rows with the same value are ignored,
				// and no match gives null.
				if (arrDataRow.Length > 0) 
					return new NhomLyDo(arrDataRow[0]);
				else
					return null;
			}
			catch (Exception err)
			{
				if (err is CustomException) throw err;
				else throw new Exception(err.Message);
			}
		}
        /// <summary>
        /// Tìm bản ghi (dòng) có giá trị ID bằng với tham số objID
        /// </summary>
        /// <param name="objID">Mã ID cần tìm</param>
        /// <returns>Đối tượng là kiểu NhomLyDo</returns>
        public NhomLyDo GetByID(Guid objID)
        {
            try
            {
                return GetByProperty("ID", objID);
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Lấy toàn bộ danh mục các nhóm lý do
        /// </summary>
        /// <returns>Biến Instance mặc định</returns>
		public static DanhMucNhomLyDo GetAll()
		{
			try
			{
				return Instance;
			}
			catch (Exception exc)
			{
				if(exc is CustomException) throw exc;
				else throw new Exception(exc.Message);
			}
		}
						

		/// <summary>
		/// Lấy danh sách các đối tượng NhomLyDo mới tạo của class (chi tạo đủ các bản ghi) theo điều kiện tùy ý (truyền biến filterExpression vào)
		/// </summary>
		/// <param name="filterExpression">Điều kiện lọc (Như mệnh đề Where trong SQL)</param>
		/// <returns>Đối tượng DanhMucNhomLyDo</returns>
		public DanhMucNhomLyDo Filter(string filterExpression)
		{
			try
			{
				DanhMucNhomLyDo dsdmnl = new DanhMucNhomLyDo();
				// The result shares the singleton's DataTable, so edits through it change the
				// shared data; an invalid filterExpression throws here.
				dsdmnl.DataView = new DataView(DanhMucNhomLyDo.Instance.DataTable, filterExpression, "", System.Data.DataViewRowState.CurrentRows);
				return dsdmnl;
			}
			catch (Exception err)
			{
				if (err is CustomException) throw err;
				else throw new Exception(err.Message);
			}
		}

		#endregion
	
		/// <summary>
		/// Enumerator
		/// </summary>
		private class TokenEnumerator : System.Collections.IEnumerator
		{
			private DanhMucDoiTuong _Dstk;
			private int _Position = -1;
			public TokenEnumerator(DanhMucDoiTuong dstk)
			{
				_Dstk = dstk;
			}

			public bool MoveNext()
			{
				// Bounds come from DataView.Count, so filtered lists enumerate only their visible
				// rows, in the view's order.
				if (_Position < _Dstk.DataView.Count-1)
				{
					_Position ++;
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
					// A new wrapper is created on each read of Current; calling it before MoveNext
					// (position -1) throws.
					return new NhomLyDo(_Dstk.DataView[_Position].Row);
				}
			}
		}
	}
}
