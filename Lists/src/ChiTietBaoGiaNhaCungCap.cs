/*
 * Maps rows of the A0_ChiTietBaoGiaNhaCungCap table to objects that wrap a cached DataRow, and
 * provides a shared list of those rows. The list class keeps one lazily created instance whose
 * DataTable serves as an in-memory cache, and lookups run DataTable filter expressions against it.
 * Filtered lists are new list objects whose DataView sits over that same shared table. Most
 * database operations come in pairs: one overload opens its own connection from
 * LocalSettings.ConnectString and passes a command to the other, which callers can also use
 * directly with a command they already hold. The paired operations turn SqlException into
 * CustomException with a translated message, let CustomException pass through, and rewrap every
 * other error as a plain Exception that carries only the message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Each property reads and writes the DataRow handed to the constructor, so a change only
    /// reaches the database when UpdateToDB is called.
    /// </summary>
    public class ChiTietBaoGiaNhaCungCap : DoiTuong
    {
        #region Thuộc tính (khai báo tự động bằng Visual Studio)

        public Guid BaoGiaID
        {
            get
            {
                // A DBNull or any value that is not a boxed Guid reads as Guid.Empty, and
                // UpdateToDB writes Guid.Empty back as NULL.
                if (_DataRow["BaoGiaID"] is Guid)
                    return (Guid)_DataRow["BaoGiaID"];
                else
                    return Guid.Empty;
            }
            set
            {
                _DataRow["BaoGiaID"] = value;
            }
        }
        public Guid VatTuHanghoaID
        {
            get
            {
                if (_DataRow["VatTuHanghoaID"] is Guid)
                    return (Guid)_DataRow["VatTuHanghoaID"];
                else
                    return Guid.Empty;
            }
            set
            {
                _DataRow["VatTuHanghoaID"] = value;
            }
        }
        public Guid DoiTuongNghiepVuID
        {
            get
            {
                if (DataRow["DoiTuongNghiepVuID"] is Guid)
                    return (Guid)DataRow["DoiTuongNghiepVuID"];
                else
                    return Guid.Empty;
            }
            set
            {
                DataRow["DoiTuongNghiepVuID"] = value;
            }
        }
        public string MaHangKH
        {
            get
            {
                // DBNull reads as "", so callers cannot tell an empty code from a missing one.
                if (_DataRow["MaHangKH"] is string)
                    return (string)_DataRow["MaHangKH"];
                else
                    return "";
            }
            set
            {
                _DataRow["MaHangKH"] = value;
            }
        }
        public string TenHangKH
        {
            get
            {
                if (_DataRow["TenHangKH"] is string)
                    return (string)_DataRow["TenHangKH"];
                else
                    return "";
            }
            set
            {
                _DataRow["TenHangKH"] = value;
            }
        }
        public decimal Gia
        {
            get
            {
                // Any value that is not a boxed decimal, DBNull included, reads as 0.
                if (_DataRow["Gia"] is decimal)
                    return (decimal)_DataRow["Gia"];
                else
                    return 0;
            }
            set
            {
                _DataRow["Gia"] = value;
            }
        }
#endregion
        /// <summary>
        /// Opens a connection only for this call and closes it in finally, whether or not the
        /// update succeeds.
        /// </summary>
        public override void UpdateToDB()
        {
            SqlConnection Conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                Conn.Open();
                SqlCommand Cmd = Conn.CreateCommand();
                UpdateToDB(Cmd);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                Conn.Close();
            }
        }
        public override void UpdateToDB(SqlCommand cmd)
        {
            if (cmd.Connection.State != ConnectionState.Open)
                throw new CustomException("Chưa mở connection");

            string strUpdate = "";
            // Clears parameters left on a reused command, since adding a parameter name that is
            // already present would make the statement fail.
            cmd.Parameters.Clear();
            foreach (DataColumn c in DataRow.Table.Columns)
            {
                strUpdate += string.Format("{0} = @{0}, ", c.ColumnName);
                // A Guid.Empty value, which is what the getters return for an unset id, is sent as
                // NULL and not as a Guid value.
                if (DataRow[c.ColumnName] is Guid && (Guid)DataRow[c.ColumnName] == Guid.Empty)
                {
                    cmd.Parameters.AddWithValue(c.ColumnName, DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue(c.ColumnName, DataRow[c.ColumnName]);
                }
            }
            // Cuts the separator after the last column that the loop left in place.
            if (strUpdate.EndsWith(", ")) strUpdate = strUpdate.Substring(0, strUpdate.Length - 2);
            cmd.CommandText = string.Format("UPDATE A0_ChiTietBaoGiaNhaCungCap SET {0} WHERE ID = @RowID ", strUpdate);
            // The key goes under its own name, RowID, because @ID is already taken by the ID
            // column in the SET list.
            cmd.Parameters.AddWithValue("RowID", DataRow["ID"]);
            // The affected-row count is not checked, so an ID that is missing from the table
            // changes nothing and raises no error.
            cmd.ExecuteNonQuery();
        }
        public override void DeleteFromDB()
        {
            SqlConnection Conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                Conn.Open();
                SqlCommand Cmd = Conn.CreateCommand();
                // Deletes by the row's ID, so only this line goes, matching the cached row marked
                // deleted below.
                Cmd.CommandText = "DELETE FROM A0_ChiTietBaoGiaNhaCungCap WHERE ID = @ID";
                Cmd.Parameters.AddWithValue("ID", DataRow["ID"]);
                Cmd.ExecuteNonQuery();
                // Runs only after the database delete succeeds. The cached row is only marked
                // Deleted, not removed, so it stays in the DataTable and views that show current
                // rows hide it.
                _DataRow.Delete();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                Conn.Close();
            }
        }
        /// <summary>
        /// Leaves an open caller connection open, so the command can be reused afterwards.
        /// </summary>
        public override void DeleteFromDB(SqlCommand cmd)
        {
            // The command is not opened here, so the caller must supply an open connection;
            // otherwise ExecuteNonQuery throws, and the error comes back as a plain Exception.
            ConnectionState stateBanDau = cmd.Connection.State;
            try
            {
                cmd.CommandText = "DELETE FROM A0_ChiTietBaoGiaNhaCungCap WHERE ID = @ID ";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ID", DataRow["ID"]);
                cmd.ExecuteNonQuery();
                _DataRow.Delete();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // The connection is closed only if it was not open on entry, so the caller's
                // connection state is kept.
                if (stateBanDau != ConnectionState.Open)
                    cmd.Connection.Close();
            }
        }
        public ChiTietBaoGiaNhaCungCap(DataRow dataRow)
            : base(dataRow)
        {
        }
    }

    /// <summary>
    /// A list of cached rows; indexing and enumeration go through DataView, so a filtered list only
    /// exposes the rows that pass its filter.
    /// </summary>
    public class DanhMucChiTietBaoGiaNhaCungCap : DanhMucDoiTuong, IEnumerable
    {
        private static DanhMucChiTietBaoGiaNhaCungCap _Instance;
        /// <summary>
        /// Created on first access, with no locking. Its DataView is the table's DefaultView, so a
        /// filter or sort set on it is seen by all code that uses Instance.
        /// </summary>
        public static DanhMucChiTietBaoGiaNhaCungCap Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucChiTietBaoGiaNhaCungCap();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }
        public override string TableName
        {
            get
            {
                // The same table name is also written out in the SQL statements in this file.
                return "A0_ChiTietBaoGiaNhaCungCap";
            }
        }
        public IEnumerator GetEnumerator()
        {

            // Each call returns a fresh enumerator placed before the first row.
            return new TokenEnumerator(this);
        }
        /// <summary>
        /// Holds only a position into the list's DataView. Count is read again on every MoveNext,
        /// so rows added or removed during a loop shift what the later positions point to.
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
                // With three rows, the first three calls move to positions 0, 1 and 2 and return
                // true; the fourth returns false and leaves the position at 2.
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
                    // Builds a new wrapper on each read, so two reads give different objects over
                    // the same row.
                    return new ChiTietBaoGiaNhaCungCap(_Dstk.DataView[_Position].Row);
                }
            }
        }
        public ChiTietBaoGiaNhaCungCap this[int index]
        {
            get
            {
                // Indexes the DataView, so on a filtered list the index refers to the filtered
                // rows; out of range gives null instead of throwing.
                if (0 <= index && index < DataView.Count)
                {
                    return new ChiTietBaoGiaNhaCungCap(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }
        public ChiTietBaoGiaNhaCungCap NewDoiTuong()
        {
            // NewRow gives a row that is not yet in DataTable.Rows, so edits made through the
            // wrapper are not part of the cache until the caller adds the row.
            return new ChiTietBaoGiaNhaCungCap(DataTable.NewRow());
        }
        public ChiTietBaoGiaNhaCungCap GetByProperty(string property, object value)
        {
            try
            {
                // When several rows match, only the first row that GetDataRows returns is used;
                // null means there is no match.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                    return new ChiTietBaoGiaNhaCungCap(rows[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }


        public ChiTietBaoGiaNhaCungCap GetByKey(Guid BaoGiaID, Guid vatTuHangHoaID)
        {
            return null;
        }
        public ChiTietBaoGiaNhaCungCap GetByKeys(Guid BaoGiaID, Guid vatTuHangHoaID, Guid doiTuongNghiepVuID)
        {
            try
            {
                // The Guids are quoted in their default hyphenated text form, which the DataTable
                // expression compares against the Guid columns. The first match is returned, or
                // null if there is none.
                string filter = string.Format("BaoGiaID = '{0}' AND VatTuHangHoaID = '{1}' AND DoiTuongNghiepVuID = '{2}'", BaoGiaID, vatTuHangHoaID, doiTuongNghiepVuID);
                DataRow[] rows = GetDataRows(filter);
                if (rows.Length > 0)
                    return new ChiTietBaoGiaNhaCungCap(rows[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        public static DanhMucChiTietBaoGiaNhaCungCap GetAll()
        {
            // Returns the shared instance itself, not a copy, so filters set on it affect all its
            // users.
            return Instance;
        }
        public static DanhMucChiTietBaoGiaNhaCungCap Filter(string filterExpression)
        {
            try
            {
                DanhMucChiTietBaoGiaNhaCungCap newFilter = new DanhMucChiTietBaoGiaNhaCungCap();
                // The view covers the shared table, so edits through the filtered list change the
                // shared cache. Rows marked Deleted are left out by CurrentRows, and a malformed
                // expression throws here and is rewrapped.
                newFilter.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return newFilter;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }

        }        public DanhMucChiTietBaoGiaNhaCungCap GetByIDs(Guid baoGiaID)
        {
            try
            {
                // Returns null when the quote has no lines, not an empty list, so callers must
                // check for null.
                string filter = string.Format("BaoGiaID = '{0}' ", baoGiaID);
                DanhMucChiTietBaoGiaNhaCungCap dstk = Filter(filter);
                if (dstk.DataView != null && dstk.DataView.Count > 0)
                    return dstk;
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        public ChiTietBaoGiaNhaCungCap GetByIDs(Guid baoGiaID, Guid vatTuHangHoaID)
        {
            try
            {
                // DoiTuongNghiepVuID is not part of this filter, so when several lines share a
                // quote and item, only the first match is returned.
                string filter = string.Format("BaoGiaID = '{0}' AND VatTuHangHoaID = '{1}' ", baoGiaID, vatTuHangHoaID);
                DataRow[] rows = GetDataRows(filter);
                if (rows.Length > 0)
                    return new ChiTietBaoGiaNhaCungCap(rows[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        public ChiTietBaoGiaNhaCungCap GetByID(Guid id)
        {
            try
            {
                // Finds the row by primary key in the cache only; a row in the database that has
                // not been loaded gives null.
                string filter = string.Format("ID = '{0}' ", id);
                DataRow[] rows = GetDataRows(filter);
                if (rows.Length > 0)
                    return new ChiTietBaoGiaNhaCungCap(rows[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// After the delete, LoadFromDB refreshes the cache from the database, on top of the row
        /// removal the overload already does.
        /// </summary>
        public void DeleteChiTietBaoGiaNhaCungCapByBaoGiaIDFromDB(Guid baoGiaID)
        {
            SqlConnection Conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                Conn.Open();
                SqlCommand Cmd = Conn.CreateCommand();
                DeleteChiTietBaoGiaNhaCungCapByBaoGiaIDFromDB(Cmd, baoGiaID);
                LoadFromDB();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                Conn.Close();
            }
        }
        /// <summary>
        /// The command's connection must already be open. All lines of the quote are deleted in the
        /// database first, and the cache is changed only if that succeeds.
        /// </summary>
        public void DeleteChiTietBaoGiaNhaCungCapByBaoGiaIDFromDB(SqlCommand cmd, Guid baoGiaID)
        {
            SqlConnection Conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cmd.CommandText = "DELETE FROM A0_ChiTietBaoGiaNhaCungCap WHERE BaoGiaID = @BaoGiaID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("BaoGiaID", baoGiaID);
                cmd.ExecuteNonQuery();
                // Select returns a separate array, so rows can be removed from Rows inside the
                // loop without breaking the iteration. Unlike DeleteFromDB, these rows are removed
                // outright, not marked Deleted.
                DataRow[] rows = DataTable.Select(string.Format("BaoGiaID = '{0}'", baoGiaID));
                foreach (DataRow r in rows)
                    DataTable.Rows.Remove(r);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Same flow as deleting by quote, but for one line chosen by its ID.
        /// </summary>
        public void DeleteChiTietBaoGiaNhaCungCapByIDFromDB(Guid id)
        {
            SqlConnection Conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                Conn.Open();
                SqlCommand Cmd = Conn.CreateCommand();
                DeleteChiTietBaoGiaNhaCungCapByIDFromDB(Cmd, id);
                LoadFromDB();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                Conn.Close();
            }
        }
        public void DeleteChiTietBaoGiaNhaCungCapByIDFromDB(SqlCommand cmd, Guid id)
        {
            SqlConnection Conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cmd.CommandText = "DELETE FROM A0_ChiTietBaoGiaNhaCungCap WHERE ID = @ID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ID", id);
                cmd.ExecuteNonQuery();
                // Matches the cached row by ID, so the cache loses the row even when the database
                // had none to delete.
                DataRow[] rows = DataTable.Select(string.Format("ID = '{0}'", id));
                foreach (DataRow r in rows)
                    DataTable.Rows.Remove(r);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Takes a DataRow that may come from another table or copy, because the delete is matched
        /// by that row's ID value.
        /// </summary>
        public void DeleteChiTietBaoGiaNhaCungCapFromDB(DataRow row)
        {
            SqlConnection Conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                Conn.Open();
                SqlCommand Cmd = Conn.CreateCommand();
                DeleteChiTietBaoGiaNhaCungCapFromDB(Cmd, row);
                LoadFromDB();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                Conn.Close();
            }
        }
        public void DeleteChiTietBaoGiaNhaCungCapFromDB(SqlCommand cmd, DataRow row)
        {
            SqlConnection Conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cmd.CommandText = "DELETE FROM A0_ChiTietBaoGiaNhaCungCap WHERE ID = @ID";
                cmd.Parameters.Clear();
                // The ID is read from the given row, so a row already marked Deleted throws here
                // before any SQL runs, and the error comes back as a plain Exception.
                cmd.Parameters.AddWithValue("ID", row["ID"]);
                cmd.ExecuteNonQuery();
                // The row passed in may not be the cached instance; every cached row with the same
                // ID is found and removed.
                DataRow[] rows = DataTable.Select(string.Format("ID = '{0}'", row["ID"]));
                foreach (DataRow r in rows)
                    DataTable.Rows.Remove(r);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
    }
}
