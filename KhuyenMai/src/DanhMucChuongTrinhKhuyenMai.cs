/*
 * Keeps the shared in-memory list of promotion programs and serves lookups by ID or Ma, returning
 * a new ChuongTrinhKhuyenMai wrapper for each hit. Instance views the table unsorted, while Filter
 * gives extra lists over the same table sorted by Ma. DeleteAllRelatedFromDB removes one program
 * with its dependent rows in a single transaction, calling the command overloads of the detail
 * lists, the target list and this class in a set order, and afterwards calls LoadFromDB on the
 * DanhSachChuongTrinhKhuyenMai list. ChiTietKhuyenMaiTheoTongTienTichLuy also resolves its program
 * through GetByID here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using Lists;
using GeneralLibs;


namespace KhuyenMai
{
    //============================================
    //Class DanhMucChuongTrinhKhuyenMai
    //============================================
    public class DanhMucChuongTrinhKhuyenMai : DanhMucDoiTuong, IEnumerable
    {
        #region Singleton instance variable
        //Singleton
        private static DanhMucChuongTrinhKhuyenMai _Instance = null;
        //Singleton instance property
        public static DanhMucChuongTrinhKhuyenMai Instance
        {
            // Created on first access and kept from then on; unlike the band list, its default
            // view is given no sort.
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucChuongTrinhKhuyenMai();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }
        #endregion

        #region Public methods
        //--------------------------------
        // TableName property
        //--------------------------------
        public override string TableName
        {
            get { return "ChuongTrinhKhuyenMai"; }
        }
        #endregion
        #region Enumerator
        //-----------------------
        //Enumerator inner class
        //-----------------------
        private class TokenEnumerator : IEnumerator
        {
            //-----------------------
            //Member variables
            //-----------------------
            private DanhMucDoiTuong _Dstk;
            /// <summary>
            /// Starts before the first row; Current is valid only after MoveNext returns true.
            /// </summary>
            int _Position = -1;
            //-----------------------
            //Constructor
            //-----------------------
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }
            //-----------------------
            //MoveNext
            //-----------------------
            public bool MoveNext()
            {
                // Reads the live view count on each call: with 2 programs MoveNext is true twice
                // and false on the third call.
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
            //-----------------------
            //Reset
            //-----------------------
            public void Reset()
            {
                _Position = -1;
            }
            //-----------------------
            //Current property
            //-----------------------
            public Object Current
            {
                // Each read makes a new ChuongTrinhKhuyenMai over the same row.
                get { return new ChuongTrinhKhuyenMai(_Dstk.DataView[_Position].Row); }
            }
        }
        //-----------------------
        //GetEnumerator public method
        //-----------------------
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        //Indexer property
        public ChuongTrinhKhuyenMai this[int index]
        {
            get
            {
                // Indices outside 0 to Count - 1 give null instead of throwing.
                if (0 <= index && index < Count)
                {
                    return new ChuongTrinhKhuyenMai(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion
        #region New Doi Tuong
        //--------------------------------
        //New Doi Tuong
        //--------------------------------
        public ChuongTrinhKhuyenMai NewDoiTuong()
        {
            // The new row is detached: it has the table's columns but is not in DataTable.Rows
            // until added.
            return new ChuongTrinhKhuyenMai(DataTable.NewRow());
        }
        #endregion
        #region Populate by property
        //--------------------------------
        //Populate data by property
        //--------------------------------
        public ChuongTrinhKhuyenMai GetByProperty(string property, object value)
        {
            try
            {
                // Returns only the first matching row, or null when none match.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0) return new ChuongTrinhKhuyenMai(rows[0]);
                else return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region Populate by key
        //--------------------------------
        //Get data by id
        //--------------------------------
        public ChuongTrinhKhuyenMai GetByID(Guid objID)
        {
            // Searches the ID column of the cached table; null means no cached row has that ID.
            return GetByProperty("ID", objID);
        }
        #endregion 
        #region GetAll, Filter
        //--------------------------------
        //Get all 
        //--------------------------------
        public static DanhMucChuongTrinhKhuyenMai GetAll()
        {
            return Instance;
        }
        //--------------------------------
        //Filter base on the condition
        //--------------------------------
        public static DanhMucChuongTrinhKhuyenMai Filter(string filterExpression)
        {
            try
            {
                DanhMucChuongTrinhKhuyenMai kq = new DanhMucChuongTrinhKhuyenMai();
                // The new list shares the singleton's DataTable and sorts its view by Ma; only
                // current rows pass, so rows marked Deleted are left out.
                kq.DataView = new DataView(Instance.DataTable, filterExpression, "Ma", DataViewRowState.CurrentRows);
                return kq;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            } 
        }
        #endregion
        #region Các hàm hỗ trợ cho datasource của repositoryitemlookupedit
        public static ChuongTrinhKhuyenMai GetByMa(string ma)
        {
            try
            {
                // Always searches the singleton and returns the first program whose Ma equals ma,
                // or null.
                return Instance.GetByProperty("Ma", ma);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region Database Operation Methods
        //--------------------------------
        //Delete ChuongTrinhKhuyenMai By ChuongTrinhKhuyenMaiID from database
        //--------------------------------
        public void DeleteChuongTrinhKhuyenMaiByChuongTrinhKhuyenMaiIDFromDB(Guid chuongTrinhKhuyenMaiID)
        {
            SqlConnection _conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                _conn.Open();
                SqlCommand _cmd = _conn.CreateCommand();
                DeleteChuongTrinhKhuyenMaiByChuongTrinhKhuyenMaiIDFromDB(_cmd,chuongTrinhKhuyenMaiID);
                // Runs after the delete, on the same open connection; errors are wrapped the same
                // way as in the other owning methods.
                base.LoadFromDB();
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
                _conn.Close();
            }
        }
        public void DeleteChuongTrinhKhuyenMaiByChuongTrinhKhuyenMaiIDFromDB(SqlCommand cmd, Guid chuongTrinhKhuyenMaiID)
        {
            try
            {
                // Deletes only the program row itself; dependent rows are handled by
                // DeleteAllRelatedFromDB.
                cmd.CommandText =
                    "DELETE FROM ChuongTrinhKhuyenMai WHERE ID = @ChuongTrinhKhuyenMaiID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChuongTrinhKhuyenMaiID", chuongTrinhKhuyenMaiID);
                cmd.ExecuteNonQuery();
                // The matching cached rows are taken out with Rows.Remove, and only after the SQL
                // delete succeeded.
                DataRow[] rows = DataTable.Select(string.Format(
                    "ID = '{0}'", chuongTrinhKhuyenMaiID));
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
        //--------------------------------
        //Delete all related from database
        //--------------------------------
        public void DeleteAllRelatedFromDB(Guid chuongTrinhKhuyenMaiID,GeneralLibs.KieuKhuyenMai kieuKhuyenMai)
        {
            // Every delete below runs on one connection and one transaction, so they are committed
            // or rolled back together.
            SqlConnection _conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction _tran = null;
            try
            {
                _conn.Open();
                _tran = _conn.BeginTransaction();
                SqlCommand _comm = _conn.CreateCommand();
                // The transaction must be set on the command: a SqlCommand executed on a
                // connection with a pending local transaction and no Transaction set fails.
                _comm.Transaction = _tran;
                // Nếu là kiểu khuyến mãi 0 -> Khuyến mãi theo thời gian
                ChuongTrinhKhuyenMai ctkm = Instance.GetByID(chuongTrinhKhuyenMaiID);
                // The detail table is chosen by the cached program's KieuKhuyenMai, not by the
                // kieuKhuyenMai argument, which is used only in finally. If the program is not in
                // the cache, no detail rows are deleted, but the target and program deletes still
                // run.
                if (ctkm != null && ctkm.KieuKhuyenMai == 0)
                {
                    DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.DeleteChiTietKhuyenMaiTheoThoiGianByChuongTrinhKhuyenMaiIDFromDB(_comm, chuongTrinhKhuyenMaiID);
                }
                // Nếu là kiểu khuyến mãi 1 -> Khuyến mãi theo tổng tiền tích lũy
                else if (ctkm != null && ctkm.KieuKhuyenMai == 1)
                {
                    DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.DeleteChiTietKhuyenMaiTheoTongTienTichLuyByChuongTrinhKhuyenMaiIDFromDB(_comm, chuongTrinhKhuyenMaiID);
                }
                // Xóa đối tượng khuyến mãi
                DanhMucDoiTuongKhuyenMai.Instance.DeleteDoiTuongKhuyenMaiByChuongTrinhKhuyenMaiIDFromDB(_comm, chuongTrinhKhuyenMaiID);
                // Xóa khuyến mãi
                Instance.DeleteChuongTrinhKhuyenMaiByChuongTrinhKhuyenMaiIDFromDB(_comm, chuongTrinhKhuyenMaiID);                
                // Reached only when every statement succeeded; any failure goes to a catch, which
                // rolls back and wraps the error as the other methods do.
                _tran.Commit();
            }
            catch (SqlException ex)
            {
                // _tran is null only if Open or BeginTransaction failed, and then there is nothing
                // to roll back.
                if (_tran != null) _tran.Rollback();
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (_tran != null) _tran.Rollback();
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs after a commit or a rollback alike, calling LoadFromDB on the
                // DanhSachChuongTrinhKhuyenMai singleton with the kieuKhuyenMai argument before
                // the connection is closed.
                DanhSachChuongTrinhKhuyenMai.Instance.LoadFromDB(kieuKhuyenMai);
                _conn.Close();
            }
        }
        #endregion
    }
}
