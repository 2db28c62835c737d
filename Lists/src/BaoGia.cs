/*
 * Wraps one quote header row in typed properties and keeps a shared, lazily built list of quote
 * headers that supports lookup, filtered views, enumeration, deletion and price lookup. BaoGia
 * reads and writes its columns directly on the underlying DataRow, so a change lands in the list's
 * DataTable at once. DanhMucBaoGia returns new BaoGia wrappers over rows of its DataView, whether
 * by index, enumerator or lookup. Deletion runs SQL against the database and then drops the
 * matching rows from the cached table. The price methods skip the cache and query the database,
 * taking the newest detail row whose quote period covers the given date.
 */
namespace Lists
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using GeneralLibs;
    using System.Collections.Generic;

    /// <summary> 
    /// Summary description for BaoGia.
    /// </summary>
    public class BaoGia : DoiTuong
    {
        #region Properties
        /// <summary>
        /// Returns an empty string when the column holds DBNull or any non-string value, so callers
        /// never see null; the setter stores the value as given.
        /// </summary>
        public String Ma
        {
            get
            {
                if (this._DataRow["Ma"] is String)
                    return (String)this._DataRow["Ma"];
                return "";
            }
            set
            {
                this._DataRow["Ma"] = value;
            }
        }
        public String DienGiai
        {
            get
            {
                if (this._DataRow["DienGiai"] is String)
                    return (String)this._DataRow["DienGiai"];
                return "";
            }
            set
            {
                this._DataRow["DienGiai"] = value;
            }
        }

        /// <summary>
        /// Any non-DateTime value, DBNull included, reads back as null.
        /// </summary>
        public DateTime? NgayTao
        {
            get
            {
                if (this._DataRow["NgayTao"] is DateTime)
                    return new DateTime?( (DateTime)this._DataRow["NgayTao"] );
                return null;
            }
            set
            {
                // A null value is stored as DBNull; reading it back gives null because the
                // is-check fails.
                this._DataRow["NgayTao"] = value.HasValue ? (object)value.Value : DBNull.Value;
            }
        }

        /// <summary>
        /// Start of the quote's validity period. The price lookups in DanhMucBaoGia test NgayBatDau
        /// &lt;= date &lt;= NgayKetThuc in SQL, so a quote whose start is null never matches there.
        /// </summary>
        public DateTime? NgayBatDau
        {
            get
            {
                if (this._DataRow["NgayBatDau"] is DateTime)
                    return new DateTime?((DateTime)this._DataRow["NgayBatDau"]);
                return null;
            }
            set
            {
                this._DataRow["NgayBatDau"] = value.HasValue ? (object)value.Value : DBNull.Value;
            }
        }

        /// <summary>
        /// End of the validity period, with the same null handling as NgayBatDau. Because the query
        /// uses &lt;= on both sides, a date equal to either bound still matches.
        /// </summary>
        public DateTime? NgayKetThuc
        {
            get
            {
                if (this._DataRow["NgayKetThuc"] is DateTime)
                    return new DateTime?((DateTime)this._DataRow["NgayKetThuc"]);
                return null;
            }
            set
            {
                this._DataRow["NgayKetThuc"] = value.HasValue ? (object)value.Value : DBNull.Value;
            }
        }

        private int _LoaiBaoGia;

        /// <summary>
        /// 0- Báo giá khách hàng
        /// 1- Báo giá nhà cung cấp
        /// </summary>
        public int LoaiBaoGia
        {
            // Unlike the other getters this one casts directly, so the column must already hold an
            // int; when it holds DBNull the cast throws.
            get { return (int)this._DataRow["LoaiBaoGia"]; }
            set {
                this._DataRow["LoaiBaoGia"] = value; 
            }
        }
        #endregion

        /// <summary>
        /// The row is passed to the base and is also stored in _DataRow here, which every property
        /// above reads and writes.
        /// </summary>
        public BaoGia(DataRow dataRow) : base(dataRow)
        {
            this._DataRow = dataRow;
        }
    }
    #region DanhMucBaoGia
    /// <summary> 
    /// Summary description for DanhMucBaoGia.
    /// </summary>
    public class DanhMucBaoGia : DanhMucDoiTuong, IEnumerable
    {
        #region Instance

        /// <summary>
        /// Shared instance behind Instance, GetAll, GetByMa and the Filter results, all of which
        /// read its DataTable.
        /// </summary>
        private static DanhMucBaoGia _Instance;
        /// <summary>
        /// Built on first access. Its DataView is set to the table's DefaultView, so indexing and
        /// enumeration cover every current row of the table rather than a filtered subset.
        /// </summary>
        public static DanhMucBaoGia Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucBaoGia();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        #endregion
        #region Properties
        /// <summary>
        /// Database table this list maps to; the delete statements below target the same table.
        /// </summary>
        public override String TableName
        {
            get
            {
                return "A0_BaoGia";
            }
        }
        #endregion
        
        /// <summary>
        /// Each call returns a fresh enumerator positioned before the first row, so nested or
        /// repeated foreach loops never share a position.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public BaoGia this[int index]
        {
            get
            {
                // Index and enumeration both run over DataView.
                if ((0 <= index) && (index < Count))
                {
                    // A new wrapper is built on every access. Two reads of the same index give
                    // different BaoGia objects over the same DataRow, so comparing them by
                    // reference fails.
                    return new BaoGia(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Walks the DataView of the list it was given and reads it again on each step, so rows
        /// added to or removed from the view during enumeration shift what comes next.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {

            private DanhMucDoiTuong _Dstk;
            /// <summary>
            /// -1 means before the first row; Current must not be read until MoveNext has returned
            /// true.
            /// </summary>
            private int _Position = -1;
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                // Advances only while a next row exists. With 3 rows the position goes 0, 1, 2; at
                // 2 the test 2 < 2 fails, so the fourth call returns false. On an empty view -1 <
                // -1 fails on the first call.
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
                    // Wraps whichever row sits at the position when Current is read, always as a
                    // BaoGia.
                    return new BaoGia(_Dstk.DataView[_Position].Row);
                }
            }

        }
        #region Methods
        // Tạo đối tượng mới
        public BaoGia NewDoiTuong()
        {
            // NewRow gives a row with the table's schema that is not yet in Rows, so the index,
            // enumerator and lookups ignore it until it is added to the table.
            return new BaoGia(DataTable.NewRow());
        }

        // Lấy đối tượng theo property và value của nó
        public BaoGia GetByProperty(String property, Object value)
        {
            try
            {
                // Only the first matching row is wrapped; other rows with the same value are
                // ignored, and no match returns null.
                DataRow[] rows = this.GetDataRows(property, value);
                if (rows.Length > 0)
                    return new BaoGia(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged. Any other exception is replaced by a
                // plain Exception that carries only its message, so the original type and inner
                // exception are not kept.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        // Lấy đối tượng theo ID
        public BaoGia GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }
        public static DanhMucBaoGia GetAll()
        {
            // Returns the shared list itself, not a copy; changes made through it affect every
            // other user of Instance.
            return Instance;
        }
        public static DanhMucBaoGia Filter(String filterExpression)
        {
            try
            {
                DanhMucBaoGia dm = new DanhMucBaoGia();
                // The new list gets its own DataView over the shared table, filtered by
                // filterExpression, sorted by Ma and limited to current rows. A DataView is live,
                // so later changes to the shared table show up in it. A malformed filter
                // expression surfaces as a plain Exception with the DataView's message.
                dm.DataView = new DataView(Instance.DataTable, filterExpression, "Ma", DataViewRowState.CurrentRows);
                return dm;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public static BaoGia GetByMa(String ma)
        {
            try
            {
                // Always searches the shared list, whichever filtered list the caller holds.
                return Instance.GetByProperty("Ma", ma);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Xóa đối tượng BaoGia theo baoGiaID
        /// </summary>
        /// <param name="baoGiaID"></param>
        public void DeleteBaoGiaByBaoGiaIDFromDB(Guid baoGiaID)
        {
            // Owns its connection: it opens it, runs the delete with a command on it outside any
            // transaction, reloads the list with LoadFromDB, and closes the connection in finally
            // even when the delete fails.
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnect.Open();
                SqlCommand cmd = sqlConnect.CreateCommand();
                this.DeleteBaoGiaByBaoGiaIDFromDB(cmd, baoGiaID);

                // The reload runs only after a successful delete; a failure skips it.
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
        /// Xóa đối tượng BaoGia theo baoGiaID
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="baoGiaID"></param>
        public void DeleteBaoGiaByBaoGiaIDFromDB(SqlCommand cmd, Guid baoGiaID)
        {
            try
            {
                // The caller supplies the command, and with it the connection and any transaction
                // it is enlisted in; this method only sets CommandText and executes it.
                cmd.CommandText = String.Format("DELETE FROM A0_BaoGia WHERE ID = '{0}'", baoGiaID);
                cmd.ExecuteNonQuery();

                // Drops the matching cached rows as well. Rows.Remove takes them out of the table
                // rather than marking them Deleted, so no pending change is left behind.
                DataRow[] rows = this.DataTable.Select(String.Format("ID = '{0}'", baoGiaID));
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
        /// Deletes a quote and its detail rows in one transaction: detail rows first, then the
        /// header, then commit; any exception rolls back. It does not call LoadFromDB; the cached
        /// rows are dropped by the command-based deletes it calls.
        /// </summary>
        public void DeleteAllRelatedFromDB(Guid baoGiaID)
        {
            SqlConnection sqlConnecter = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction tran = null;
            try
            {
                sqlConnecter.Open();
                tran = sqlConnecter.BeginTransaction();

                SqlCommand cmd = sqlConnecter.CreateCommand();
                cmd.Transaction = tran;

                // The quote type is read from the shared cache. When the ID is not there, no
                // detail table is touched and only the header delete runs.
                BaoGia baoGia = Instance.GetByID(baoGiaID);
                // Type 0 deletes customer quote details, type 1 deletes supplier quote details,
                // and the enum value NhaCungCap_HangNgay deletes daily quote details. Any other
                // type deletes only the header.
                if (baoGia != null && baoGia.LoaiBaoGia == 0)
                {
                    DanhMucChiTietBaoGiaKhachHang.Instance.DeleteChiTietBaoGiaKhachHangByBaoGiaIDFromDB(cmd, baoGiaID);
                }
                else if (baoGia != null && baoGia.LoaiBaoGia == 1)
                {
                    DanhMucChiTietBaoGiaNhaCungCap.Instance.DeleteChiTietBaoGiaNhaCungCapByBaoGiaIDFromDB(cmd, baoGiaID);
                }
                else if ( baoGia != null && baoGia.LoaiBaoGia == (int) LoaiBaoGia.NhaCungCap_HangNgay)
                {
                    DanhMucChiTietBaoGiaHangNgay.Instance.DeleteChiTietBaoGiaHangNgayByBaoGiaIDFromDB(cmd, baoGiaID);
                }

                // The header goes last, after the detail rows that point to it through BaoGiaID.
                Instance.DeleteBaoGiaByBaoGiaIDFromDB(cmd, baoGiaID);

                tran.Commit();
            }
            catch (SqlException sqlEx)
            {
                // tran is still null when Open or BeginTransaction failed, and then there is
                // nothing to roll back.
                if (tran != null) tran.Rollback();
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (tran != null) tran.Rollback();
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                sqlConnecter.Close();
            }

        }
        /// <summary>
        /// Finds the purchase price of an item from a supplier on a date. It searches the daily
        /// supplier quote details first and, only if none match, the supplier quote details. In
        /// each table the newest row by LastUpdated wins, among quotes of the right type whose
        /// NgayBatDau..NgayKetThuc covers the date.
        /// </summary>
        public static decimal GetGiaMuaTheoBaoGia(Guid vthhID, Guid nccID, DateTime ngay)
        {
            try
            {
                decimal gia = 0;
                // Lấy giá theo chung từ danh sách hàng hóa 
                string sql = @"SELECT TOP 1 Gia 
FROM A0_ChiTietBaoGiaHangNgay A LEFT JOIN A0_BaoGia B ON A.BaoGiaID = B.ID 
WHERE A.VatTuHangHoaID = '{0}'  
   AND A.DoiTuongNghiepVuID = '{3}' 
	AND NgayBatDau <= '{1}' AND '{1}' <= NgayKetThuc AND LoaiBaoGia = {2}   
ORDER BY A.LastUpdated DESC  
";
                // Placeholders: {0} is the item ID, {1} the date string used for both bounds, {2}
                // the quote type as an int, and {3} the supplier ID.
                sql = String.Format(sql,
                    vthhID, CommonLib.DateTimeRealDayForSQLToString(ngay), (int)LoaiBaoGia.NhaCungCap_HangNgay, nccID);
                System.Data.DataTable dt = CommonLib.GetDataBySql(sql);
                // A daily quote match ends the search; the supplier quote table is read only when
                // this query returns no row.
                if (dt != null && dt.Rows.Count > 0)
                {
                    gia = CommonLib.ConvertToDecimal(dt.Rows[0]["Gia"]);
                }
                else
                {
                    sql = @"SELECT TOP 1 Gia 
FROM A0_ChiTietBaoGiaNhaCungCap A LEFT JOIN A0_BaoGia B ON A.BaoGiaID = B.ID 
WHERE A.VatTuHangHoaID = '{0}'  
   AND A.DoiTuongNghiepVuID = '{3}' 
	AND NgayBatDau <= '{1}' AND '{1}' <= NgayKetThuc AND LoaiBaoGia = {2}   
ORDER BY A.LastUpdated DESC  
";
                    sql = String.Format(sql,
                        vthhID, CommonLib.DateTimeRealDayForSQLToString(ngay), (int)LoaiBaoGia.NhaCungCap, nccID);
                    dt = CommonLib.GetDataBySql(sql);
                    if (dt != null && dt.Rows.Count > 0)
                        gia = CommonLib.ConvertToDecimal(dt.Rows[0]["Gia"]);
                }
                return gia;
            }
            catch (Exception)
            {
                // Any failure, including a database error, yields 0, the same value returned when
                // no quote is found.
                return decimal.Zero;
            }
        }
        /// <summary>
        /// Finds the sale price of an item to a customer on a date, from customer quote details
        /// only, with no fallback table. It uses the same date test and newest-row rule as
        /// GetGiaMuaTheoBaoGia, and returns 0 on no match or on any error.
        /// </summary>
        public static decimal GetGiaBanTheoBaoGia(Guid vthhID, Guid khID, DateTime ngay)
        {
            try
            {
                decimal gia = 0;
                // Lấy giá theo chung từ danh sách hàng hóa 
                string sql = @"SELECT TOP 1 Gia 
FROM A0_ChiTietBaoGiaKhachHang A LEFT JOIN A0_BaoGia B ON A.BaoGiaID = B.ID 
WHERE A.VatTuHangHoaID = '{0}'  
   AND A.DoiTuongNghiepVuID = '{3}' 
	AND NgayBatDau <= '{1}' AND '{1}' <= NgayKetThuc AND LoaiBaoGia = {2}   
ORDER BY A.LastUpdated DESC  
";
                sql = String.Format(sql,
                    vthhID, CommonLib.DateTimeRealDayForSQLToString(ngay), (int)LoaiBaoGia.KhachHang, khID);
                System.Data.DataTable dt = CommonLib.GetDataBySql(sql);
                if (dt != null && dt.Rows.Count > 0)
                    gia = CommonLib.ConvertToDecimal(dt.Rows[0]["Gia"]);
                return gia;
            }
            catch (Exception)
            {
                return decimal.Zero;
            }
        }
        #endregion
    }
    #endregion
}
