/*
 * Manages Clinic_PhieuCanLamSang slips in two ways: a shared cached list with view-based filters,
 * and static methods that query SQL Server directly through CommonLib. NewDoiTuong and GetByID
 * never touch the cache, while GetByProperty, GetByMa and Filter work only on rows already loaded.
 * GetChuaXuatVatTu can first rewrite DaXuatVatTu in the database from ChungTu links and reload,
 * and then filter for slips with the flag 0 or NULL. Enumerating and indexing read DataView, so
 * filtered lists show only their own rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    #region "CLASS DANHMUC PHIEU CAN LAM SANG"
    /// <summary>
    /// Quản lý Phieu
    /// </summary>
    public class DanhMucPhieuCanLamSang : DanhMucDoiTuong, IEnumerable
    {
        /// <summary>
        /// Static so that the static NewDoiTuong and GetByID can build SQL and name their tables
        /// without an instance. TableName returns the same text.
        /// </summary>
        public static string TableNameFix = "Clinic_PhieuCanLamSang";

        #region UTILITIES
        private static DanhMucPhieuCanLamSang _Instance;
        public static DanhMucPhieuCanLamSang Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucPhieuCanLamSang();
                    // No key constraint or sort is set here, so Instance shows rows in table order
                    // until a view sort is applied.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }
        public override string TableName
        {
            get { return "Clinic_PhieuCanLamSang"; }
        }
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// Like enumeration, the indexer reads DataView, so it follows the view's filter and
        /// sort.
        /// </summary>
        public PhieuCanLamSang this[int index]
        {
            get
            {
                if (0 <= index && index < Count)
                {
                    // A new wrapper is built on each read, around the same DataRow as the view.
                    return new PhieuCanLamSang(DataView[index].Row);
                }
                return null;
            }
        }
       
        #endregion

        public static PhieuCanLamSang NewDoiTuong()
        {
            try
            {
                // TOP 0 returns no rows but the full column set. The new row therefore takes the
                // table's current schema from the database rather than from the cached Instance
                // table, at the cost of one query per call.
                string sql = string.Format("SELECT TOP 0 * FROM [{0}]", TableNameFix);
                DataTable dataTable = CommonLib.GetDataBySql(sql);
                // The throwaway table gets the real table's name. The new row is detached and
                // belongs to that table, not to Instance.
                dataTable.TableName = TableNameFix;
                return new PhieuCanLamSang(dataTable.NewRow());
            }
            catch (Exception ex)
            {
                // Here a CustomException is not passed through unchanged: every error, including
                // one from CommonLib, becomes a plain Exception with the same message.
                throw new Exception(ex.Message);
            }
        }
        public PhieuCanLamSang GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0) return new PhieuCanLamSang(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Hàm lấy chi tiết thông tin phiếu cận lâm sàng
        /// </summary>
        public static PhieuCanLamSang GetByID(Guid objID)
        {
            try
            {
                // Reads the database directly, so it can find a slip that the cache has not
                // loaded. The Guid goes into the quotes in its hyphenated text form.
                string sql = string.Format("SELECT * FROM [{1}] WHERE ID = '{0}'", objID, TableNameFix);
                DataTable dataTable = CommonLib.GetDataBySql(sql);
                dataTable.TableName = TableNameFix;
                if (dataTable != null && dataTable.Rows.Count > 0)
                    return new PhieuCanLamSang(dataTable.Rows[0]);
                // An empty result gives null rather than an exception.
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Hàm trả về thông tin phiếu cận lâm sàng theo mã
        /// </summary>
        public PhieuCanLamSang GetByMa(string ma)
        {
            try
            {
                // Searches only loaded rows through GetDataRows, so a slip that exists only in the
                // database returns null.
                return GetByProperty("Ma", ma);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Hàm trả về danh sách phiếu chưa xuất vật tư
        /// </summary>
        public DanhMucPhieuCanLamSang GetChuaXuatVatTu(bool sinhTuDong)
        {
            try
            {
                // When sinhTuDong is true, the database rewrite and reload are skipped and
                // whatever is already loaded is filtered. When it is false, the call first costs
                // two UPDATEs and a reload.
                if (!sinhTuDong)
                {
                    ChuanHoa_PhieuCanLamSangClinic_DaXuatVatTuByChungTu();
                    // The reload comes after the rewrite so the DaXuatVatTu values in memory match
                    // what the UPDATEs just stored.
                    LoadFromDB();
                }

                string filterExpression = "DaXuatVatTu = 0 OR DaXuatVatTu IS NULL";
                // Filter builds its view over Instance.DataTable, whichever object this method is
                // called on.
                return Filter(filterExpression);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public static DanhMucPhieuCanLamSang GetAll()
        {
            try
            {
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public DanhMucPhieuCanLamSang Filter(string filterExpression)
        {
            try
            {
                DanhMucPhieuCanLamSang list = new DanhMucPhieuCanLamSang();
                // Sorted by Ma in descending order, so codes 0001, 0003 and 0002 list as 0003,
                // 0002, 0001.
                list.DataView = new DataView(Instance.DataTable,
                                             filterExpression, "Ma DESC", DataViewRowState.CurrentRows);
                return list;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Hàm chuẩn hóa phiếu đã xuất chung từ danh sách chứng từ (thường đã xóa trực tiếp trên sql, hàm chỉ dùng khi có đồng nhất)
        /// </summary>
        public void ChuanHoa_PhieuCanLamSangClinic_DaXuatVatTuByChungTu()
        {
            // Opens its own connection, which the finally block closes even when an UPDATE throws.
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnect.Open();
                SqlCommand cmd = sqlConnect.CreateCommand();

                // Marks slips that have a ChungTu row. Rows currently 0 or NULL change.
                cmd.CommandText = string.Format(
                    @"UPDATE Clinic_PhieuCanLamSang SET DaXuatVatTu = 1 WHERE ID IN ( 
SELECT B.ID FROM ChungTu A INNER JOIN Clinic_PhieuCanLamSang B ON A.Clinic_PhieuCanLamSangID = B.ID ) 
AND (DaXuatVatTu = 0 OR DaXuatVatTu IS NULL) 
");
                // The two statements touch disjoint sets of slips, those with a ChungTu link and
                // those without, so running them in the other order gives the same end state.
                cmd.ExecuteNonQuery();

                // Clears the flag on slips with no ChungTu row. NULL flags are not touched by
                // this statement.
                cmd.CommandText = string.Format(
                    @"UPDATE Clinic_PhieuCanLamSang SET DaXuatVatTu = 0 WHERE ID NOT IN ( 
SELECT B.ID FROM ChungTu A INNER JOIN Clinic_PhieuCanLamSang B ON A.Clinic_PhieuCanLamSangID = B.ID ) 
AND DaXuatVatTu = 1 
");
                // Worked case: slip X has a ChungTu link and a NULL flag, so the first statement
                // sets it to 1. Slip Y has no link and flag 1, so it becomes 0 here. Slip Z has no
                // link and a NULL flag, so it stays NULL, and GetChuaXuatVatTu still lists it.
                cmd.ExecuteNonQuery();

            }
            catch (SqlException ex)
            {
                // SQL errors become a CustomException carrying the message from
                // GetSqlExceptionMessage. The catch blocks in this class pass that exception on
                // unchanged.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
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

        #region TOKEN ENUMERATOR

        private class TokenEnumerator : IEnumerator
        {
            #region CONSTRUCTOR
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }
            #endregion

            #region IEnumerator Members

            public bool MoveNext()
            {
                // The view count is read again on every step. An empty view gives -1 < -1, which
                // is false, so nothing is yielded.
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
                // A new PhieuCanLamSang is built on each read, around the row at the current
                // position.
                get { return new PhieuCanLamSang(_Dstk.DataView[_Position].Row); }
            }

            #endregion
            #region FIELDS
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;
            #endregion
        }

        #endregion
    }
    #endregion
}
