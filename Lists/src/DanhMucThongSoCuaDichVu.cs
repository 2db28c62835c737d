/*
 * Holds Clinic_ThongSoCuaDichVu rows, either as the shared cached Instance or as separate lists
 * loaded for one service. LoadFromDB replaces a list's rows with those whose DichVuID matches,
 * using either its own connection or a caller's command. GetByMa runs Select on the list's own
 * DataTable, while indexing, enumeration and Filter go through DataView. Each read wraps a row in
 * a new ThongSoCuaDichVu.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    #region "CLASS DANHMUC THONG SO CUA DICH VU"
    /// <summary>
    /// Danh mục thông số của dịch vụ
    /// </summary>
    public class DanhMucThongSoCuaDichVu : DanhMucDoiTuong, IEnumerable
    {
        #region UTILITIES
        private static DanhMucThongSoCuaDichVu _Instance;
        public static DanhMucThongSoCuaDichVu Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucThongSoCuaDichVu();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    try
                    {
                        System.Data.UniqueConstraint uc =
                            new System.Data.UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        _Instance.DataTable.Constraints.Add(uc);
                        _Instance.DataView.Sort = "Ma";
                    }
                    catch (Exception)
                    {
                    }
                }
                return _Instance;
            }
        }
        public override string TableName
        {
            get { return "Clinic_ThongSoCuaDichVu"; }
        }
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public ThongSoCuaDichVu this[int index]
        {
            get
            {
                if (0 <= index && index < Count)
                {
                    // A new wrapper is built per read around the view's row.
                    return new ThongSoCuaDichVu(DataView[index].Row);
                }
                return null;
            }
        }
        #endregion
        public ThongSoCuaDichVu NewDoiTuong()
        {
            try
            {
                // A detached row with the shared table's schema. The Ma uniqueness check applies
                // only once the row is added to Instance's Rows.
                return new ThongSoCuaDichVu(Instance.DataTable.NewRow());
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public ThongSoCuaDichVu GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0) return new ThongSoCuaDichVu(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Hàm lấy chi tiết thông tin thông số của dịch vụ
        /// </summary>
        public ThongSoCuaDichVu GetByID(Guid objID)
        {
            try
            {
                return GetByProperty("ID", objID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public ThongSoCuaDichVu GetByMa(string ma)
        {
            try
            {
                // Runs Select on DataTable itself, so view filters have no effect here. Quotes are
                // doubled for the filter syntax and null becomes an empty code; for example,
                // O'Hara becomes Ma = 'O''Hara'.
                DataRow[] rows = DataTable.Select(string.Format("Ma = '{0}'", (ma ?? "").Replace("'", "''")));
                if (rows.Length > 0) return new ThongSoCuaDichVu(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public static DanhMucThongSoCuaDichVu GetAll()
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
        public DanhMucThongSoCuaDichVu Filter(string filterExpression)
        {
            try
            {
                DanhMucThongSoCuaDichVu list = new DanhMucThongSoCuaDichVu();
                // An empty sort string keeps the table's row order. For Instance after LoadFromDB,
                // that is the ORDER BY Ten order of the query.
                list.DataView = new DataView(Instance.DataTable,
                                             filterExpression, "", DataViewRowState.CurrentRows);
                return list;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Hàm lấy danh sách thong so cua dich vu 
        /// </summary>
        public void LoadFromDB(Guid dichVuID)
        {
            // Owns the connection: it is opened here, handed to the overload through a command,
            // and closed in finally whether the load succeeds or fails.
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnect.Open();
                SqlCommand cmd = sqlConnect.CreateCommand();
                LoadFromDB(cmd, dichVuID);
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
                sqlConnect.Close();
            }
        }

        /// <summary>
        /// Hàm lấy danh sách thong so cua dich vu 
        /// </summary>
        public void LoadFromDB(SqlCommand cmd, Guid dichVuID)
        {
            try
            {
                // This overload neither opens nor closes the connection, so the caller's command
                // must already be on an open one. The Guid is written inside the quotes in its
                // hyphenated form.
                cmd.CommandText =
                    string.Format("SELECT * FROM [Clinic_ThongSoCuaDichVu] WHERE DichVuID = '{0}' ORDER BY Ten", dichVuID);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);
                // Clearing first means the list holds only this service's rows, not the union of
                // earlier loads. If Fill then fails, the table is left empty.
                DataTable.Rows.Clear();
                dataAdapter.Fill(DataTable);
                // AcceptChanges marks the loaded rows Unchanged, so later change tracking does not
                // treat them as new inserts.
                DataTable.AcceptChanges();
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
                // The count is read again each step. With 2 rows the positions are 0 and 1; with
                // none, the first call returns false.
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
                // A new ThongSoCuaDichVu is built on each read.
                get { return new ThongSoCuaDichVu(_Dstk.DataView[_Position].Row); }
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
