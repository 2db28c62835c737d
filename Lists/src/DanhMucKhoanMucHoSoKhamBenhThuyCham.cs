/*
 * Manages rows of the Clinic_KhoanMucHoSoKhamBenhThuyCham table as KhoanMucHoSoKhamBenhThuyCham
 * objects through one shared catalogue, built on first access with a unique constraint and sort on
 * Ma, plus filtered catalogues from Filter. Besides lookup and enumeration, it builds queries that
 * pick the rows of one parent, by HoSoKhamBenhID or by PhieuCanlamSangID, ordered by
 * ThuTuKhoanMucTrongChungTu. It also deletes single rows from the database and from the in-memory
 * table. Each database operation has two overloads: the Guid-or-row one opens and closes a
 * connection and passes a command to the SqlCommand one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

using GeneralLibs;

namespace Lists
{
	public class DanhMucKhoanMucHoSoKhamBenhThuyCham : DanhMucDoiTuong, IEnumerable
	{
        #region Singleton Pattern.
        /// <summary>
        /// Filled on the first read of Instance and reused afterwards, so every caller shares one
        /// table and view.
        /// </summary>
        private static DanhMucKhoanMucHoSoKhamBenhThuyCham _Instance;
		public static DanhMucKhoanMucHoSoKhamBenhThuyCham Instance
		{
			get
			{
				if (_Instance == null)
				{
					_Instance = new DanhMucKhoanMucHoSoKhamBenhThuyCham();
					_Instance.DataView = _Instance.DataTable.DefaultView;
					// A failure while adding the Ma constraint is swallowed and also skips the
					// Sort, leaving the view in table order.
					try
					{
						UniqueConstraint uc = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
						_Instance.DataTable.Constraints.Add(uc);
						_Instance.DataView.Sort = "Ma";
					}
					catch (Exception) { /* Unique Constraint already exists */ }
				}
				return _Instance;
			}
		}
		#endregion

		#region DanhMucDoiTuong Members
		public override string TableName
		{
			get
			{ return "Clinic_KhoanMucHoSoKhamBenhThuyCham"; }
		}
		#endregion

		#region Enumerator
		public IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}

		/// <summary>
		/// Returns null rather than throwing when the index is negative or not below Count. The row
		/// comes from the view, so it follows its sort and filter.
		/// </summary>
		public KhoanMucHoSoKhamBenhThuyCham this[int index]
		{
			get
			{
                // Index -1, or any index from Count upward, falls to the null branch; otherwise
                // the row comes from DataView at that position.
                if ((index >= 0) && (index < this.Count))
                {
                    // Trả về kết quả
                    return new KhoanMucHoSoKhamBenhThuyCham(DataView[index].Row);
                }
                else
                {
                    return null;
                }
			}
		}
		#region Nested type: TokenEnumerator
		/// <summary>
		/// Steps through the catalogue's view by position, re-reading its Count on each MoveNext,
		/// and wraps the current row only when asked.
		/// </summary>
		private class TokenEnumerator : IEnumerator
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
				// On an empty view the bound is -1, so -1 < -1 is false and enumeration ends at
				// once.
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
				// Each read creates a new wrapper over the view row at _Position.
				get { return new KhoanMucHoSoKhamBenhThuyCham(_Dstk.DataView[_Position].Row); }
			}
			#endregion
		}
		#endregion
		#endregion
		#region Danh mục đối tượng với kiểu của nó
		public new KhoanMucHoSoKhamBenhThuyCham NewDoiTuong()
		{
			try
			{
				// Always draws the row from the singleton's table. NewRow leaves it detached, so
				// it is not in any view until it is added.
				return new KhoanMucHoSoKhamBenhThuyCham(Instance.DataTable.NewRow());
			}
			catch (Exception ex)
			{
                // A CustomException keeps its type; other exceptions are replaced by a plain
                // Exception with the same message.
                if (ex is CustomException) throw ex; throw new Exception(ex.Message);
            }
		}

		/// <summary>
		/// Declared with new, so callers holding a DanhMucDoiTuong reference reach the base
		/// GetByProperty instead.
		/// </summary>
		public new KhoanMucHoSoKhamBenhThuyCham GetByProperty(string property, object value)
		{
			try
			{
				DataRow[] ds = GetDataRows(property, value);
				// Several matches still yield only the first row, and none yields null.
				if (ds.Length > 0)
					return new KhoanMucHoSoKhamBenhThuyCham(ds[0]);
				else
					return null;
			}
			catch (Exception ex)
			{
                if (ex is CustomException) throw ex; throw new Exception(ex.Message);
            }
		}

        public KhoanMucHoSoKhamBenhThuyCham GetByID(Guid objID)
		{
			try
			{
				return (KhoanMucHoSoKhamBenhThuyCham)GetByProperty("ID", objID);
			}
			catch (Exception ex)
			{
                if (ex is CustomException) throw ex; throw new Exception(ex.Message);
            }
		}
		
		#region Static Methods
		/// <summary>
		/// Trả về toàn bộ danh sách đối tượng trong danh mục và cho phép thực hiện các chức năng lọc
		/// các đối tượng và thể hiện các đối tượng qua các View.
		/// </summary>
		/// <returns>Danh sách đối tượng</returns>

		public static DanhMucKhoanMucHoSoKhamBenhThuyCham GetAll()
		{
			try
			{
				// Hands back the singleton, not a fresh catalogue.
				return DanhMucKhoanMucHoSoKhamBenhThuyCham.Instance;
			}
			catch (Exception ex)
			{
                if (ex is CustomException) throw ex; throw new Exception(ex.Message);
            }
		}
		#endregion
		#endregion
		#region Filter
		public DanhMucKhoanMucHoSoKhamBenhThuyCham Filter(string filterExpression)
		{
			try
			{
				DanhMucKhoanMucHoSoKhamBenhThuyCham newDstk = new DanhMucKhoanMucHoSoKhamBenhThuyCham();
				// Filters the singleton's table over current rows with an empty sort, so the
				// result is in table order, not by Ma. The new object is not stored as the
				// singleton.
				newDstk.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
				return newDstk;
			}
			catch (Exception ex)
			{
                if (ex is CustomException) throw ex; throw new Exception(ex.Message);
            }
		}
		#endregion

        #region Database Operations
        public void DeleteSingleKhoanMucFromDB(DataRow rowKhoanMuc)
        {
            // The connection is closed in finally whether the delete succeeds or throws. A
            // SqlException reaches the caller as a CustomException holding the text from
            // GetSqlExceptionMessage.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                DeleteSingleKhoanMucFromDB(cmd, rowKhoanMuc);
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; throw new Exception(ex.Message); }
            finally
            {
                conn.Close();
            }
        }

        public void DeleteSingleKhoanMucFromDB(SqlCommand cmd, DataRow rowKhoanMuc)
        {
            try
            {
                // A row whose ID is DBNull or not a Guid skips the DELETE and is only removed from
                // the in-memory table.
                if (rowKhoanMuc["ID"] is Guid)
                {
                    // The Guid is written in quotes in its default hyphenated form, and the row's
                    // RowState is not consulted.
                    cmd.CommandText = string.Format("DELETE FROM Clinic_KhoanMucHoSoKhamBenhThuyCham WHERE ID = '{0}'", rowKhoanMuc["ID"]);
                    cmd.ExecuteNonQuery();
                }
                // Remove from Datatable whether or not the Row had ID.
                _DataTable.Rows.Remove(rowKhoanMuc);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // Bởi vì ở đây cho xóa Rows nhiều lần, nên bị lỗi này.
                if (!ex.Message.Contains("The given DataRow is not in the current DataRowCollection"))
                {
                    // A failure is ignored only when its message names a row missing from the
                    // DataRowCollection. On a second call for the same row, the DELETE runs again
                    // and matches nothing, then Remove raises that message and nothing is thrown.
                    if (ex is CustomException) throw ex; throw new Exception(ex.Message);
                }
            }
        }

        public void LoadFromDB(Guid phieuID)
        {
            // Same connection handling as the delete wrapper: open here, close in finally, and
            // SqlException turned into CustomException.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                LoadFromDB(cmd, phieuID);
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; throw new Exception(ex.Message); }
            finally
            {
                conn.Close();
            }
        }

        public void LoadFromDB(SqlCommand cmd, Guid phieuID)
        {
            try
            {
                // Selects every column of the rows for one HoSoKhamBenhID in
                // ThuTuKhoanMucTrongChungTu order and passes the text to the inherited
                // LoadFromDB(string). The Guid appears in quotes in its default hyphenated form.
                string loadSql = string.Format("SELECT * FROM Clinic_KhoanMucHoSoKhamBenhThuyCham WHERE HoSoKhamBenhID = '{0}' ORDER BY ThuTuKhoanMucTrongChungTu ASC", phieuID);
                LoadFromDB(loadSql);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public void LoadFromDBForKeDonCanLamSang(Guid clsID)
        {
            // Opens its own connection for the PhieuCanlamSangID variant and always closes it in
            // finally.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                LoadFromDBForKeDonCanLamSang(cmd, clsID);
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; throw new Exception(ex.Message); }
            finally
            {
                conn.Close();
            }
        }

        public void LoadFromDBForKeDonCanLamSang(SqlCommand cmd, Guid clsID)
        {
            try
            {
                // Same query shape as the HoSoKhamBenhID version, but rows are picked by
                // PhieuCanlamSangID.
                string loadSql = string.Format("SELECT * FROM Clinic_KhoanMucHoSoKhamBenhThuyCham WHERE PhieuCanlamSangID = '{0}' ORDER BY ThuTuKhoanMucTrongChungTu ASC", clsID);
                LoadFromDB(loadSql);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        #endregion
    }
}
