/*
 * Keeps the ChuongTrinhKhuyenMai rows in its own DataTable, plus a Hashtable mapping each DataRow
 * to a single wrapper. Because of that cache, the indexer, GetByDataRow, GetFirstRow and the
 * enumerator all return the same object for the same row. The one instance is reached through
 * Instance. The LoadFromDB overloads empty the table and the cache, then fill the table with every
 * promotion or only those of one KieuKhuyenMai. Add, Remove and Clear change the table and the
 * cache together and touch only memory, and CreateNew builds unattached wrappers that the caller
 * must Add.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using GeneralLibs;
using Lists;

namespace KhuyenMai
{
    /// <summary>
    /// Lớp đối tượng Danh sách Chương Trình Khuyến Mại
    /// </summary>
    public class DanhSachChuongTrinhKhuyenMai
    {
        #region Singleton
        /// <summary>
        /// Created lazily on first use; the constructor is private, so Instance is the only way to
        /// get one.
        /// </summary>
        private static DanhSachChuongTrinhKhuyenMai _Instance;

        public static DanhSachChuongTrinhKhuyenMai Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhSachChuongTrinhKhuyenMai();
                }
                return _Instance;
            }
        }
        #endregion

        #region Constructors
        private DanhSachChuongTrinhKhuyenMai()
        {
            try
            {
                // Starts with an empty DataTable without columns; Fill in LoadFromDB adds them on
                // the first load.
                _DataTable = new DataTable();
                _htCacPhanTu = new Hashtable();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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

        #region Properties
        public DataTable DataTable
        {
            get { return _DataTable; }
            set { _DataTable = value; }
        }
        #endregion

        #region Fields
        public DataTable _DataTable = null;
        /// <summary>
        /// Row-to-wrapper cache keyed by DataRow reference, shared with TokenEnumerator; it is
        /// cleared together with the table's rows so it holds no wrappers of removed rows.
        /// </summary>
        public Hashtable _htCacPhanTu = null;
        #endregion

        private IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        #region Methods

        #region Primary custom methods
        /// <summary>
        /// Counts every row in the table whatever its RowState, and 0 when the table is null.
        /// </summary>
        public int Count
        {
            get
            {
                if (_DataTable != null)
                    return _DataTable.Rows.Count;
                else
                    return 0;
            }
        }

        public ChuongTrinhKhuyenMai this[int index]
        {
            get
            {
                // An index outside 0 to Count - 1 gives null; otherwise the row's wrapper is
                // created on first access and cached, so later reads of that row return the same
                // object.
                if (index >= 0 && index < Count)
                {
                    DataRow row = _DataTable.Rows[index];
                    if (!_htCacPhanTu.ContainsKey(row))
                        _htCacPhanTu.Add(row, new ChuongTrinhKhuyenMai(row));

                    return _htCacPhanTu[row] as ChuongTrinhKhuyenMai;
                }
                else
                {
                    return null;
                }
            }
        }

        #region Load from database
        public void LoadFromDB(KieuKhuyenMai kieuKhuyenMai)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // The connection is not opened here: SqlDataAdapter.Fill opens a closed connection
                // itself and closes it again afterwards, and finally closes it in any case.
                SqlCommand cmd = conn.CreateCommand();
                LoadFromDB(cmd, kieuKhuyenMai);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        public void LoadFromDB(SqlCommand cmd, KieuKhuyenMai kieuKhuyenMai)
        {
            try
            {
                // The table and cache are emptied before the query runs, so a failing query leaves
                // the list empty rather than holding the old rows.
                _DataTable.Clear();
                cmd.CommandText = "SELECT * FROM ChuongTrinhKhuyenMai WHERE KieuKhuyenMai = @KieuKhuyenMai";
                cmd.Parameters.Clear();
                // The enum is sent as its underlying int value to match the numeric KieuKhuyenMai
                // column.
                cmd.Parameters.AddWithValue("@KieuKhuyenMai", (int)kieuKhuyenMai);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                Clear();
                // Fill adds the columns on the first load and appends the result rows; it leaves a
                // connection that the caller opened still open.
                da.Fill(_DataTable);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public void LoadFromDB()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // As in the filtered overload, Fill opens and closes the connection itself.
                SqlCommand cmd = conn.CreateCommand();
                LoadFromDB(cmd);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        public void LoadFromDB(SqlCommand cmd)
        {
            try
            {
                // Same steps as the filtered load but selecting every promotion; the command's
                // parameters are not cleared, and this query does not use any.
                _DataTable.Clear();
                cmd.CommandText = string.Format(
                 "SELECT * FROM ChuongTrinhKhuyenMai");
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                Clear();
                da.Fill(_DataTable);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Counts every promotion in the database, regardless of KieuKhuyenMai or of what is loaded
        /// here.
        /// </summary>
        public static int GetNumOfPages(int itemPerPage)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = string.Format(
                "SELECT CAST(Count(*) AS int) AS SoLuongChuongTrinhKhuyenMai FROM ChuongTrinhKhuyenMai");
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    int totalItems = (int)reader["SoLuongChuongTrinhKhuyenMai"];
                    // Rounds up: 25 promotions at 10 per page gives 25 / 10 = 2 with remainder 5,
                    // so 3 pages; an itemPerPage of 0 throws DivideByZeroException, which the
                    // catch rethrows as a plain Exception.
                    int numOfpages = totalItems / itemPerPage;
                    if ((totalItems % itemPerPage) > 0)
                        numOfpages++;
                    // With 0 promotions the count is 0, and it is raised to 1 so the result is at
                    // least one page.
                    if (numOfpages == 0) numOfpages = 1;

                    return numOfpages;
                }
                else return 0;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }
        #endregion

        public void NewRow()
        {
            DataTable.NewRow();
        }

        public ChuongTrinhKhuyenMai CreateNew(KieuKhuyenMai kieuKhuyenMai)
        {
            try
            {
                ChuongTrinhKhuyenMai chuongTrinhKhuyenMai = null;
                // The wrapper gets a new row with this table's columns and is linked back to this
                // list with its type set, but neither the row nor the wrapper is added or cached;
                // Add does both.
                chuongTrinhKhuyenMai = new ChuongTrinhKhuyenMai(_DataTable.NewRow());
                chuongTrinhKhuyenMai.DanhSachChuongTrinhKhuyenMai = this;
                chuongTrinhKhuyenMai.KieuKhuyenMai = (int)kieuKhuyenMai;

                return chuongTrinhKhuyenMai;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public ChuongTrinhKhuyenMai GetByDataRow(DataRow row)
        {
            try
            {
                // IndexOf makes sure the row belongs to this table; a row from another table, or
                // one already removed, gives null.
                if (_DataTable.Rows.IndexOf(row) >= 0)
                {
                    if (!_htCacPhanTu.ContainsKey(row))
                        _htCacPhanTu.Add(row, new ChuongTrinhKhuyenMai(row));

                    return _htCacPhanTu[row] as ChuongTrinhKhuyenMai;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public ChuongTrinhKhuyenMai GetFirstRow()
        {
            try
            {
                // Takes the first row in table order, wrapped and cached like the indexer; an
                // empty table gives null.
                if (_DataTable.Rows.Count > 0)
                {
                    if (!_htCacPhanTu.ContainsKey(_DataTable.Rows[0]))
                        _htCacPhanTu.Add(_DataTable.Rows[0], new ChuongTrinhKhuyenMai(_DataTable.Rows[0]));

                    return _htCacPhanTu[_DataTable.Rows[0]] as ChuongTrinhKhuyenMai;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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

        #region Standard methods (DO NOT change)
        public ChuongTrinhKhuyenMai CreateNew()
        {
            try
            {
                ChuongTrinhKhuyenMai chuongTrinhKhuyenMai = null;
                // Unlike CreateNew(KieuKhuyenMai), this leaves the list link and the type unset.
                chuongTrinhKhuyenMai = new ChuongTrinhKhuyenMai(_DataTable.NewRow());

                return chuongTrinhKhuyenMai;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public bool Add(ChuongTrinhKhuyenMai chuongTrinhKhuyenMai)
        {
            try
            {
                // Returns false when the row is already in the table, so adding twice changes
                // nothing; otherwise the row and its wrapper are stored together so later lookups
                // return this same object.
                if (_DataTable.Rows.IndexOf(chuongTrinhKhuyenMai.DataRow) >= 0) return false;
                _DataTable.Rows.Add(chuongTrinhKhuyenMai.DataRow);
                _htCacPhanTu.Add(chuongTrinhKhuyenMai.DataRow, chuongTrinhKhuyenMai);
                return true;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public bool Remove(ChuongTrinhKhuyenMai chuongTrinhKhuyenMai)
        {
            try
            {
                if (_DataTable.Rows.IndexOf(chuongTrinhKhuyenMai.DataRow) >= 0)
                {
                    // Rows.Remove takes the row out of the table entirely instead of marking it
                    // Deleted, and nothing is sent to the database; false means the row was not in
                    // this table.
                    _DataTable.Rows.Remove(chuongTrinhKhuyenMai.DataRow);
                    if (_htCacPhanTu.ContainsKey(chuongTrinhKhuyenMai.DataRow)) _htCacPhanTu.Remove(chuongTrinhKhuyenMai.DataRow);
                    return true;
                }
                return false;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public void Clear()
        {
            try
            {
                // Empties memory only; the database is untouched.
                _DataTable.Rows.Clear();
                _htCacPhanTu.Clear();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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
        #endregion

        #region An iterator using C# 2.0 syntax

        /// <summary>
        /// Walks the table's Rows by position starting at -1, and Current goes through the shared
        /// cache, so it yields the same wrapper objects as the indexer; reading Current before the
        /// first MoveNext throws.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {
            private DanhSachChuongTrinhKhuyenMai _DanhSachChuongTrinhKhuyenMai;
            private int _Position = -1;
            public TokenEnumerator(DanhSachChuongTrinhKhuyenMai dsKhoanMuc)
            {
                _DanhSachChuongTrinhKhuyenMai = dsKhoanMuc;
            }

            public bool MoveNext()
            {
                if (_Position < _DanhSachChuongTrinhKhuyenMai.DataTable.Rows.Count - 1)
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
                    DataRow row = _DanhSachChuongTrinhKhuyenMai.DataTable.Rows[_Position];
                    if (!_DanhSachChuongTrinhKhuyenMai._htCacPhanTu.ContainsKey(row))
                        _DanhSachChuongTrinhKhuyenMai._htCacPhanTu.Add(row, new ChuongTrinhKhuyenMai(row));

                    return _DanhSachChuongTrinhKhuyenMai._htCacPhanTu[row];
                }
            }
        }
        #endregion
    }
}
