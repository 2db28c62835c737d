/*
 * Keeps a shared, lazily built list of daily quote detail rows from A0_ChiTietBaoGiaHangNgay,
 * keyed by quote, item and business object, and wraps them as ChiTietBaoGiaHangNgay. Lookups
 * filter the cached DataTable and return the first matching row or null. Filter and GetByIDs(Guid)
 * return a new list whose DataView is a live, filtered view over the shared table. Deletes come in
 * pairs: one version opens its own connection, calls the command version and then reloads with
 * LoadFromDB. The command version runs on the caller's connection or transaction, as
 * DeleteAllRelatedFromDB does, and removes the same rows from the cache.
 */
namespace Lists
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using GeneralLibs;
    
    #region DanhMucChiTietBaoGiaHangNgay
    /// <summary> 
    /// Summary description for DanhMucChiTietBaoGiaHangNgay.
    /// </summary>
    public class DanhMucChiTietBaoGiaHangNgay : DanhMucDoiTuong, IEnumerable
    {
        #region Instance	
        /// <summary>
        /// Backing field for Instance. Filter always builds on this instance's table, whichever
        /// list it is called from.
        /// </summary>
        private static DanhMucChiTietBaoGiaHangNgay _Instance;
        public static DanhMucChiTietBaoGiaHangNgay Instance
        {
            get 
            { 
                if (_Instance == null)
                {
                    _Instance = new DanhMucChiTietBaoGiaHangNgay();
                    // The DefaultView covers the whole table, so the shared list's index and
                    // enumerator see every current row.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }
        #endregion
        public override String TableName
        {
            get
            {
                return "A0_ChiTietBaoGiaHangNgay";
            }
        }

        public IEnumerator GetEnumerator()
        { 
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// The index counts rows of the DataView that the enumerator walks, so on a filtered
        /// list the two return the same items.
        /// </summary>
        public ChiTietBaoGiaHangNgay this[int index]
        {
            get
            { 
                // Indexes outside 0..Count-1 return null.
                if ((0 <= index) && (index < Count))
                {
                    return new ChiTietBaoGiaHangNgay(DataView[index].Row);
                }
                else 
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Walks the DataView of the list passed in: the position is -1 before the first call and
        /// moves one step per MoveNext until Count-1. On an empty view MoveNext returns false on
        /// the first call.
        /// </summary>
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
                    // Builds a new wrapper on each read. The row is fetched at read time, so edits
                    // to the view in the middle of a loop change what is returned.
                    return new ChiTietBaoGiaHangNgay(_Dstk.DataView[_Position].Row);
                }
            }
 
        }

        #region Methods
        // Tạo đối tượng mới
        public ChiTietBaoGiaHangNgay NewDoiTuong()
        {
            // NewRow gives a detached row: it carries the schema but is not in Rows, so the index,
            // enumerator and lookups ignore it until it is added.
            return new ChiTietBaoGiaHangNgay(DataTable.NewRow());
        }
        // Lấy đối tượng theo property và value của nó
        public ChiTietBaoGiaHangNgay GetByProperty(String property, Object value)
        {
            try
            {
                // GetDataRows receives the column name and the value; only the first row returned
                // is wrapped.
                DataRow[] rows = this.GetDataRows(property, value);
                if (rows.Length > 0)
                    return new ChiTietBaoGiaHangNgay(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public ChiTietBaoGiaHangNgay GetByKey(Guid BaoGiaID, Guid vatTuHangHoaID)
        {
            return null;
        }
        /// <summary>
        /// Uses the full key of a daily quote line: quote, item and business object. For example,
        /// if one item appears in the quote for two business objects, only this overload tells the
        /// two rows apart; GetByIDs(baoGiaID, vatTuHangHoaID) returns whichever matches first.
        /// </summary>
        public ChiTietBaoGiaHangNgay GetByKeys(Guid BaoGiaID, Guid vatTuHangHoaID, Guid doiTuongNghiepVuID)
        {
            try
            {
                String exprFilter = String.Format("BaoGiaID = '{0}' AND VatTuHangHoaID = '{1}' AND DoiTuongNghiepVuID = '{2}'", BaoGiaID, vatTuHangHoaID, doiTuongNghiepVuID);
                DataRow[] rows = this.GetDataRows(exprFilter);
                if (rows.Length > 0)
                    return new ChiTietBaoGiaHangNgay(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public static DanhMucChiTietBaoGiaHangNgay GetAll()
        {
            // Returns the shared list itself; edits made through it reach all other users.
            return Instance;
        }
        public static DanhMucChiTietBaoGiaHangNgay Filter(String filterExpression)
        {
            try
            {
                DanhMucChiTietBaoGiaHangNgay dm = new DanhMucChiTietBaoGiaHangNgay();
                // The empty sort string keeps the view in the table's row order. Only current rows
                // are included, and the view stays in step with the shared table.
                dm.DataView = new DataView(DanhMucChiTietBaoGiaHangNgay.Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dm;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Lay danh muc chi tiet bao gia hang ngay
        /// </summary>
        /// <param name="baoGiaID"></param>
        /// <returns></returns>
        public DanhMucChiTietBaoGiaHangNgay GetByIDs(Guid baoGiaID)
        {
            // Calls the static Filter, so it reads the shared table even when called on a filtered
            // list.
            try
            {
                String exprFilter = String.Format("BaoGiaID = '{0}' ", baoGiaID);
                DanhMucChiTietBaoGiaHangNgay dm = Filter(exprFilter);
                // An empty result gives null rather than an empty list, so callers must check for
                // null before enumerating.
                if (dm.DataView != null && dm.DataView.Count > 0)
                    return dm;
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Lấy chi tiet Bao gia hang ngay theo baoGiaID, vatTuHangHoaID
        /// </summary>
        /// <param name="baoGiaID"></param>
        /// <param name="vatTuHangHoaID"></param>
        /// <returns></returns>
        public ChiTietBaoGiaHangNgay GetByIDs(Guid baoGiaID, Guid vatTuHangHoaID)
        {
            try
            {
                // Without DoiTuongNghiepVuID in the filter, several rows can match; the first one
                // is taken.
                String exprFilter = String.Format("BaoGiaID = '{0}' AND VatTuHangHoaID = '{1}' ", baoGiaID, vatTuHangHoaID);
                DataRow[] rows = this.GetDataRows(exprFilter);
                if (rows.Length > 0)
                    return new ChiTietBaoGiaHangNgay(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public ChiTietBaoGiaHangNgay GetByID(Guid id)
        {
            try
            {
                // Looks up a single detail row by its own ID, not by the quote ID.
                String exprFilter = String.Format("ID = '{0}' ", id);
                DataRow[] rows = this.GetDataRows(exprFilter);
                if (rows.Length > 0)
                    return new ChiTietBaoGiaHangNgay(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Xóa đối tượng ChiTietBaoGiaHangNgay theo baoGiaID
        /// </summary>
        /// <param name="baoGiaID"></param>
        public void DeleteChiTietBaoGiaHangNgayByBaoGiaIDFromDB(Guid baoGiaID)
        {
            // Owns its connection, which is opened here and closed in finally. The delete runs
            // without a transaction, and LoadFromDB refreshes the cache only after the delete
            // succeeds.
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnect.Open();
                SqlCommand cmd = sqlConnect.CreateCommand();
                this.DeleteChiTietBaoGiaHangNgayByBaoGiaIDFromDB(cmd, baoGiaID);

                LoadFromDB();
            }
            catch (SqlException sqlEx) { throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx)); }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                sqlConnect.Close();
            }
        }
        /// <summary>
        /// Xóa đối tượng ChiTietBaoGiaHangNgay theo baoGiaID
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="baoGiaID"></param>
        public void DeleteChiTietBaoGiaHangNgayByBaoGiaIDFromDB(SqlCommand cmd, Guid baoGiaID)
        {
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // Deletes every detail line of the quote in one statement; the command's
                // connection and transaction come from the caller.
                cmd.CommandText = String.Format("DELETE FROM A0_ChiTietBaoGiaHangNgay WHERE BaoGiaID = '{0}'", baoGiaID);
                cmd.ExecuteNonQuery();

                // Drops the same rows from the cached table so it matches the database without a
                // reload. Rows.Remove takes them out entirely instead of marking them Deleted.
                DataRow[] rows = this.DataTable.Select(String.Format("BaoGiaID = '{0}'", baoGiaID));
                foreach (DataRow row in rows)
                    DataTable.Rows.Remove(row);
            }
            catch (SqlException sqlEx) { throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx)); }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Xóa đối tượng ChiTietBaoGiaHangNgay theo ID
        /// </summary>
        /// <param name="id"></param>
        public void DeleteChiTietBaoGiaHangNgayByIDFromDB(Guid id)
        {
            // Connection-owning form of the delete by detail ID, with the same open, delete,
            // reload and close sequence as the delete by quote ID.
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnect.Open();
                SqlCommand cmd = sqlConnect.CreateCommand();
                this.DeleteChiTietBaoGiaHangNgayByIDFromDB(cmd, id);

                LoadFromDB();
            }
            catch (SqlException sqlEx) { throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx)); }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                sqlConnect.Close();
            }
        }
        /// <summary>
        /// Xóa đối tượng ChiTietBaoGiaHangNgay theo ID
        /// </summary>
        /// <param name="id"></param>
        public void DeleteChiTietBaoGiaHangNgayByIDFromDB(SqlCommand cmd, Guid id)
        {
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // Deletes by the detail line's own ID; the caller's command supplies the
                // connection and any transaction.
                cmd.CommandText = String.Format("DELETE FROM A0_ChiTietBaoGiaHangNgay WHERE ID = '{0}'", id);
                cmd.ExecuteNonQuery();

                DataRow[] rows = this.DataTable.Select(String.Format("ID = '{0}'", id));
                foreach (DataRow row in rows)
                    DataTable.Rows.Remove(row);
            }
            catch (SqlException sqlEx) { throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx)); }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Xóa đối tượng ChiTietBaoGiaHangNgay khỏi xược CSDL
        /// </summary>
        /// <param name="row"></param>
        public void DeleteChiTietBaoGiaHangNgayFromDB(DataRow row)
        {
            // Takes the ID from the given row, so the row may come from any list over the shared
            // table. It follows the same open, delete, reload and close sequence as the other
            // connection-owning deletes.
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnect.Open();
                SqlCommand cmd = sqlConnect.CreateCommand();
                this.DeleteChiTietBaoGiaHangNgayFromDB(cmd, row);

                LoadFromDB();
            }
            catch (SqlException sqlEx) { throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx)); }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                sqlConnect.Close();
            }
        }
        /// <summary>
        /// Xóa đối tượng ChiTietBaoGiaHangNgay theo ID của row
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="row"></param>
        public void DeleteChiTietBaoGiaHangNgayFromDB(SqlCommand cmd, DataRow row)
        {
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cmd.CommandText = "DELETE FROM A0_ChiTietBaoGiaHangNgay WHERE ID = @ID";
                // Clearing first stops a command reused across calls from carrying an @ID added by
                // an earlier call, which would clash with the new one.
                cmd.Parameters.Clear();
                // The ID is passed as a parameter taken from the row's ID column rather than
                // formatted into the SQL text.
                cmd.Parameters.AddWithValue("@ID", row["ID"]);
                cmd.ExecuteNonQuery();

                // Matches cached rows by ID value, not by reference, so every cached row with that
                // ID is removed, including the passed row when it belongs to this table.
                DataRow[] rows = this.DataTable.Select(String.Format("ID = '{0}'", row["ID"]));
                foreach (DataRow r in rows)
                    DataTable.Rows.Remove(r);
            }
            catch (SqlException sqlEx) { throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx)); }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        #endregion
    }
    #endregion
}
