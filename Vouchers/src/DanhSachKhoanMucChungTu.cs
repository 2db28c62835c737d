/*
 * Keeps the line items of one voucher in a DataTable loaded from the KhoanMucChungTu table, and
 * hands them out as KhoanMucChungTu wrappers that are created on first access and cached per
 * DataRow. Loading replaces all rows, ordered by ThuTuKhoanMucTrongChungTu, and accepts changes so
 * that later edits show up as modifications. New items come from CreateNew, which builds a row on
 * the table's schema, and they join the list only through Add. Each database operation has two
 * overloads: one opens and closes its own connection, and one runs on a SqlCommand the caller
 * supplies, so several steps can share one connection.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using Lists;

namespace Vouchers
{
    public class DanhSachKhoanMucChungTu : IEnumerable
    {
        #region Private methods

        #endregion

        #region Data members

        /// <summary>
        /// Holds the items' rows. The constructor builds this table with no columns, so its columns
        /// are created by the first Fill in LoadFromDB.
        /// </summary>
        protected DataTable _DataTable = null;
        /// <summary>
        /// Maps each DataRow to its KhoanMucChungTu wrapper, so every enumeration of the same row
        /// returns the same object. The enumerator fills it lazily and Add fills it directly.
        /// </summary>
        private Hashtable _htCacPhanTu = null;
        #endregion

        #region Properies

        /// <summary>
        /// DataTable chứa các khoản mục. Chú ý không được add hoặc remove
        /// một Row vào DataTable này, chỉ được update.
        /// </summary>
        public DataTable DataTable
        {
            get { return _DataTable; }
            set { _DataTable = value; }
        }

        /// <summary>
        /// Counts the rows currently in the table, including rows attached through Add that are not
        /// yet saved.
        /// </summary>
        public int Count
        {
            get { return _DataTable.Rows.Count; }
        }
        #endregion

        #region Interface IEnumerable members

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// Walks the rows by index and reads the DataTable property at each step, so it sees
        /// whichever table is currently assigned, including one replaced by SortAlphabetic.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {
            private DanhSachKhoanMucChungTu _DanhSachKhoanMuc;
            private int _Position = -1;

            public TokenEnumerator(DanhSachKhoanMucChungTu dsKhoanMuc)
            {
                _DanhSachKhoanMuc = dsKhoanMuc;
            }

            /// <summary>
            /// Advances while another row exists. With an empty table the first call returns false,
            /// because -1 &lt; 0 - 1 fails.
            /// </summary>
            public bool MoveNext()
            {
                if (_Position < _DanhSachKhoanMuc.DataTable.Rows.Count - 1)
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

            /// <summary>
            /// Fetches the row at the current index and creates its wrapper the first time, so
            /// objects returned by foreach persist between enumerations. Reading before the first
            /// MoveNext uses index -1, and Rows throws.
            /// </summary>
            public  object Current
            {
                get {
                    DataRow row = _DanhSachKhoanMuc.DataTable.Rows[_Position];
                    if (!_DanhSachKhoanMuc._htCacPhanTu.ContainsKey(row))
                        _DanhSachKhoanMuc._htCacPhanTu.Add(row, new KhoanMucChungTu(row)); 
                    return _DanhSachKhoanMuc._htCacPhanTu[row]; 
                }
            }
        }

        #endregion

        #region Methods

        public DanhSachKhoanMucChungTu()
        {
            _DataTable = new DataTable();
            _htCacPhanTu = new Hashtable();
        }

        /// <summary>
        /// Opens its own connection for the command overload and closes it in finally, even when
        /// loading fails. A SqlException becomes a CustomException built by GetSqlExceptionMessage,
        /// a CustomException passes through, and any other exception is rethrown as a plain
        /// Exception that carries only its message. Every method in this class follows this
        /// wrapping pattern.
        /// </summary>
        public void LoadFromDB(Guid chungTuID, Guid loaiChungTuID, bool uniqueVatTuHangHoaID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                LoadFromDB(cmd, chungTuID, loaiChungTuID, uniqueVatTuHangHoaID);
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                else
                    throw new Exception(e.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Replaces the list with the voucher's stored items. Clear runs first so no rows or cached
        /// wrappers from an earlier load survive, and AcceptChanges marks the fetched rows
        /// Unchanged so only later edits count as changes.
        /// </summary>
        public void LoadFromDB(SqlCommand cmd, Guid chungTuID, Guid loaiChungTuID, bool uniqueVatTuHangHoaID)
        {
            try
            {
                LoaiChungTu loaiChungTu = DanhMucLoaiChungTu.Instance.GetByID(loaiChungTuID);
                cmd.CommandText = string.Format(
@"SELECT * FROM KhoanMucChungTu WHERE ChungTuID = '{0}' ORDER BY ThuTuKhoanMucTrongChungTu ASC",
                    chungTuID);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);
                Clear();
                dataAdapter.Fill(_DataTable);
                _DataTable.AcceptChanges();
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                else
                    throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Wraps the command overload in the same open, close and exception handling as the
        /// self-contained loading overload.
        /// </summary>
        public void DeleteSingleKhoanMucFromDB(DataRow rowKhoanMuc)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                DeleteSingleKhoanMucFromDB(cmd, rowKhoanMuc);
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                else
                    throw new Exception(e.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        public void DeleteSingleKhoanMucFromDB(SqlCommand cmd, DataRow rowKhoanMuc)
        {
            try
            {
                // Only a row whose KhoanMucChungTuID holds a Guid is deleted in the database. A
                // new row whose ID is DBNull was never saved, so it is only removed from the
                // table.
                if (rowKhoanMuc["KhoanMucChungTuID"] is Guid)
                {
                    cmd.CommandText = string.Format(
    @"DELETE FROM KhoanMucChungTu WHERE KhoanMucChungTuID = '{0}'", rowKhoanMuc["KhoanMucChungTuID"]);
                    cmd.ExecuteNonQuery();
                }
                _DataTable.Rows.Remove(rowKhoanMuc);
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                // A removal error saying the row is not in the collection is swallowed. Removing a
                // row that was never added, or was already removed, therefore just returns.
                if (!e.Message.Contains("The given DataRow is not in the current DataRowCollection"))
                {
                    if (e is CustomException) throw e;
                    else
                        throw new Exception(e.Message);
                }
            }
        }

        /// <summary>
        /// Loads by voucher ID alone, opening and closing its own connection like the other
        /// self-contained overloads.
        /// </summary>
        public void LoadFromDB(Guid chungTuID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                LoadFromDB(cmd, chungTuID);
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                else
                    throw new Exception(e.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Runs the same query, Clear, Fill and AcceptChanges sequence as the overload that also
        /// takes a voucher type.
        /// </summary>
        public void LoadFromDB(SqlCommand cmd, Guid chungTuID)
        {
            try
            {
                cmd.CommandText = string.Format(
@"SELECT * FROM KhoanMucChungTu WHERE ChungTuID = '{0}' ORDER BY ThuTuKhoanMucTrongChungTu ASC",
                    chungTuID);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);
                Clear();
                dataAdapter.Fill(_DataTable);
                _DataTable.AcceptChanges();
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                else
                    throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Thêm khoản mục vào danh sách này nếu chưa có.
        /// </summary>
        public bool Add(KhoanMucChungTu khoanMuc)
        {
            try
            {
                // IndexOf returns -1 for a row not in this table. Adding an item a second time
                // therefore returns false and leaves both the table and the cache unchanged.
                if (_DataTable.Rows.IndexOf(khoanMuc.DataRow) < 0)
                {

                    _DataTable.Rows.Add(khoanMuc.DataRow);
                    // Registers the caller's wrapper, so enumeration returns this same object
                    // instead of building a new one for the row.
                    _htCacPhanTu.Add(khoanMuc.DataRow, khoanMuc);

                    return true;
                }
                else
                    return false;
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                else
                    throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Empties the rows and the wrapper cache together. The columns stay, so rows made by
        /// CreateNew still match the schema.
        /// </summary>
        public void Clear()
        {
            _DataTable.Rows.Clear();
            _htCacPhanTu.Clear();
        }

        /// <summary>
        /// Tạo ra một chứng từ hàng hóa mới và chưa được thêm vào danh sách này.
        /// Gọi Add() để thêm nó vào danh sách.
        /// </summary>
        public KhoanMucChungTu CreateNew()
        {
            try
            {
                KhoanMucChungTu khoanMucChungTu = null;
                // NewRow gives a detached row with this table's columns. It is neither counted nor
                // enumerated until Add attaches it.
                khoanMucChungTu = new KhoanMucChungTu(_DataTable.NewRow());
                return khoanMucChungTu;
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                else
                    throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Xắp xếp danh sách khoản mục hàng hóa tăng dần theo tên vật tư hàng hóa.
        /// </summary>
        public void SortAlphabetic()
        {
            try
            {
                // Adds a temporary name column and fills it from the DanhMucVatTuHangHoa catalog
                // by each row's VatTuHangHoa1ID, then sorts on it. Every row must hold a Guid in
                // VatTuHangHoa1ID, or the cast throws.
                _DataTable.Columns.Add("TenVatTuHangHoa", typeof(string));
                foreach (DataRow row in _DataTable.Rows)
                {
                    row["TenVatTuHangHoa"] = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                }

                _DataTable.DefaultView.Sort = "TenVatTuHangHoa ASC";
                // ToTable copies the sorted rows into a new DataTable, so the old DataRow objects
                // leave the list. The cache is cleared because its keys are those old rows. Anyone
                // still holding the previous DataTable keeps the unsorted copy.
                _DataTable = _DataTable.DefaultView.ToTable();
                _htCacPhanTu.Clear();
                // Drops the helper column from the new table so its columns match the database
                // columns again.
                _DataTable.Columns.Remove(_DataTable.Columns["TenVatTuHangHoa"]);
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                else
                    throw new Exception(e.Message);
            }
        }
        #endregion
    }
}
