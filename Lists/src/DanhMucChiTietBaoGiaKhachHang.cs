/*
 * Manages the in-memory A0_ChiTietBaoGiaKhachHang table through a lazily created shared instance
 * whose default view has no sort, so it keeps table order. Finders build DataColumn filter strings
 * from Guid keys and either wrap the first match in a new ChiTietBaoGiaKhachHang or return a
 * filtered DanhMucChiTietBaoGiaKhachHang over the shared table. Each delete comes as a pair: the
 * form without a command opens its own connection, calls the command form, then calls LoadFromDB
 * and closes the connection in finally. The command form runs one parameterized DELETE and then
 * removes the matching rows from this object's DataTable with Rows.Remove.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using GeneralLibs;
using System.Data;

namespace Lists
{
    public class DanhMucChiTietBaoGiaKhachHang : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        /// <summary>
        /// Null until Instance is first read; unlike the kitchen catalog, no unique constraint or
        /// sort is set here.
        /// </summary>
        static DanhMucChiTietBaoGiaKhachHang _Instance = null;
        public static DanhMucChiTietBaoGiaKhachHang Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucChiTietBaoGiaKhachHang();

                    // With no Sort set, the indexer and enumerator see rows in table order.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "A0_ChiTietBaoGiaKhachHang"; }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public ChiTietBaoGiaKhachHang this[int index]
        {
            get
            {
                // Accepts indexes from 0 to Count - 1, read through the view.
                if (0 <= index && index < Count)
                {
                    // Each call wraps the row anew, so repeated reads give distinct objects over
                    // one DataRow.
                    return new ChiTietBaoGiaKhachHang(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        public ChiTietBaoGiaKhachHang NewDoiTuong()
        {
            // NewRow yields a detached row with this table's columns; it stays out of the table
            // and its views until it is added.
            return new ChiTietBaoGiaKhachHang(DataTable.NewRow());
        }

        /// <summary>
        /// Returns the first row GetDataRows finds for the column and value, or null.
        /// </summary>
        public ChiTietBaoGiaKhachHang GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] dataRows = GetDataRows(property, value);
                if (dataRows.Length > 0) return new ChiTietBaoGiaKhachHang(dataRows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public ChiTietBaoGiaKhachHang GetByKey(Guid BaoGiaID, Guid vatTuHangHoaID)
        {
            return null;
        }

        public ChiTietBaoGiaKhachHang GetByKeys(Guid BaoGiaID, Guid vatTuHangHoaID, Guid doiTuongNghiepVuID)
        {
            try
            {
                // The Guids are written in their default text form inside quotes. All three keys
                // must match, so this picks one line where the two-key GetByIDs may see several
                // rows that differ only in DoiTuongNghiepVuID.
                string filter = string.Format("BaoGiaID = '{0}' AND VatTuHangHoaID = '{1}' AND DoiTuongNghiepVuID = '{2}'", BaoGiaID, vatTuHangHoaID, doiTuongNghiepVuID);
                DataRow[] dataRows = GetDataRows(filter);
                if (dataRows.Length > 0) return new ChiTietBaoGiaKhachHang(dataRows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary> Lấy danh mục chi tiết báo giá khách hàng </summary>
        public static DanhMucChiTietBaoGiaKhachHang GetAll()
        {
            // Returns the shared instance itself, not a copy.
            return Instance;
        }

        /// <summary> Lấy danh sách đối tượng phù hợp với điều kiện lọc </summary>
        public static DanhMucChiTietBaoGiaKhachHang Filter(string filterExpression)
        {
            try
            {
                // The result's view is a live, unsorted window over the shared table; CurrentRows
                // drops rows marked Deleted.
                DanhMucChiTietBaoGiaKhachHang DsBaoGia = new DanhMucChiTietBaoGiaKhachHang();
                DsBaoGia.DataView = new DataView(Instance.DataTable, filterExpression, ""
                    , DataViewRowState.CurrentRows);
                return DsBaoGia;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public DanhMucChiTietBaoGiaKhachHang GetByIDs(Guid baoGiaID)
        {
            try
            {
                // Filter is static, so this searches the shared table whichever instance calls it.
                string filter = string.Format("BaoGiaID = '{0}' ", baoGiaID);
                DanhMucChiTietBaoGiaKhachHang dsChiTietBaoGia = Filter(filter);
                // No match returns null rather than an empty list, so callers must check for null
                // before enumerating.
                if ((dsChiTietBaoGia.DataView != null) && (dsChiTietBaoGia.DataView.Count > 0))
                    return dsChiTietBaoGia;
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public ChiTietBaoGiaKhachHang GetByIDs(Guid baoGiaID, Guid vatTuHangHoaID)
        {
            try
            {
                string filter = string.Format("BaoGiaID = '{0}' AND VatTuHangHoaID = '{1}' ", baoGiaID, vatTuHangHoaID);
                // When several rows share both keys, for instance with different
                // DoiTuongNghiepVuID values, only the first row GetDataRows returns is used.
                DataRow[] dataRows = GetDataRows(filter);
                if (dataRows.Length > 0) return new ChiTietBaoGiaKhachHang(dataRows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public ChiTietBaoGiaKhachHang GetByID(Guid id)
        {
            try
            {
                // Looks up by the row's own ID and returns null when no row matches.
                string filter = string.Format("ID = '{0}' ", id);
                DataRow[] dataRows = GetDataRows(filter);
                if (dataRows.Length > 0) return new ChiTietBaoGiaKhachHang(dataRows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes every line with the given BaoGiaID on a connection opened here.
        /// </summary>
        public void DeleteChiTietBaoGiaKhachHangByBaoGiaIDFromDB(Guid baoGiaID)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                // LoadFromDB runs only after the command form has deleted in the database and
                // removed the rows from memory; if that throws, LoadFromDB is skipped and finally
                // still closes the connection.
                DeleteChiTietBaoGiaKhachHangByBaoGiaIDFromDB(cmd, baoGiaID);
                LoadFromDB();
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
            finally
            {
                conn.Close();
            }
        }

        public void DeleteChiTietBaoGiaKhachHangByBaoGiaIDFromDB(System.Data.SqlClient.SqlCommand cmd, Guid baoGiaID)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // Clearing first keeps parameters from an earlier statement on a shared command
                // from clashing with @BaoGiaID.
                cmd.Parameters.Clear();
                cmd.CommandText = "DELETE FROM A0_ChiTietBaoGiaKhachHang WHERE BaoGiaID = @BaoGiaID";
                cmd.Parameters.AddWithValue("@BaoGiaID", baoGiaID);
                cmd.ExecuteNonQuery();

                // Reached only if ExecuteNonQuery succeeds. For example, a BaoGiaID with three
                // lines deletes three rows in the database and then removes the three matching
                // DataRows. Rows.Remove drops them outright instead of marking them Deleted, so no
                // pending delete remains in the table.
                DataRow[] rows = DataTable.Select
                    (string.Format("BaoGiaID = '{0}'", baoGiaID));
                foreach (DataRow row in rows)
                    DataTable.Rows.Remove(row);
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

        /// <summary>
        /// Same connection-owning pattern as the BaoGiaID delete, but it targets one line by its
        /// ID.
        /// </summary>
        public void DeleteChiTietBaoGiaKhachHangByIDFromDB(Guid id)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                DeleteChiTietBaoGiaKhachHangByIDFromDB(cmd, id);
                LoadFromDB();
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
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Like the BaoGiaID form, it needs cmd on an open connection and replaces the command's
        /// text and parameters.
        /// </summary>
        public void DeleteChiTietBaoGiaKhachHangByIDFromDB(System.Data.SqlClient.SqlCommand cmd, Guid id)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cmd.Parameters.Clear();
                // When no row has this ID the DELETE affects nothing and no exception is raised;
                // the in-memory step below then finds nothing to remove.
                cmd.CommandText = "DELETE FROM A0_ChiTietBaoGiaKhachHang WHERE ID = @ID";
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.ExecuteNonQuery();

                // Select returns an array, so removing rows from the table inside the loop does
                // not disturb the iteration.
                DataRow[] rows = DataTable.Select
                    (string.Format("ID = '{0}'", id));
                foreach (DataRow row in rows)
                    DataTable.Rows.Remove(row);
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

        /// <summary>
        /// Deletes by the ID read from the given row, which need not belong to this table; any row
        /// here with that ID is removed.
        /// </summary>
        public void DeleteChiTietBaoGiaKhachHangFromDB(System.Data.DataRow row)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                DeleteChiTietBaoGiaKhachHangFromDB(cmd, row);
                LoadFromDB();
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
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// row["ID"] is read for both the parameter and the filter; a row without an ID column
        /// throws before the DELETE is sent.
        /// </summary>
        public void DeleteChiTietBaoGiaKhachHangFromDB(System.Data.SqlClient.SqlCommand cmd, DataRow row)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "DELETE FROM A0_ChiTietBaoGiaKhachHang WHERE ID = @ID";
                cmd.Parameters.AddWithValue("@ID", row["ID"]);
                cmd.ExecuteNonQuery();

                // If the passed row is itself in this table, it is among the matches and
                // Rows.Remove detaches it from the table.
                DataRow[] rows = DataTable.Select
                    (string.Format("ID = '{0}'", row["ID"]));
                foreach (DataRow rw in rows)
                    DataTable.Rows.Remove(rw);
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

        /// <summary>
        /// Walks the view by position and wraps each row in a new ChiTietBaoGiaKhachHang.
        /// </summary>
        class TokenEnumerator : System.Collections.IEnumerator
        {
            int _Position = -1;

            DanhMucDoiTuong _Dstk;
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }
            #region IEnumerator Members

            public bool MoveNext()
            {
                // Count is reread on each call, so the walk follows the view's current size.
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
                    // Reading before the first MoveNext indexes position -1 and throws; each read
                    // makes a new wrapper.
                    return new ChiTietBaoGiaKhachHang(_Dstk.DataView[_Position].Row);
                }
            }
            #endregion
        }
    }
}
