/*
 * Holds a lazily created shared list of SuKienLichKhachSan rows, and wraps a row of its DataView
 * in a new SuKienLichKhachSan each time one is read through the indexer, the enumerator or a
 * lookup. LoadFromDB selects every column for one SuKienID and passes the text to the inherited
 * string overload. Filter narrows the rows already held by the shared Instance's DataTable.
 * FilterFromDB instead runs a new query and returns a list over its own separate table, whose rows
 * are not those of Instance. NewDoiTuong and GetByIDFromDB also read the database directly.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using GeneralLibs;
using System.Windows.Forms;


namespace Lists
{
	public class DanhMucSuKienLichKhachSan : DanhMucDoiTuong, System.Collections.IEnumerable
	{
		#region " Singleton "
        /// <summary>
        /// Used by the static methods in place of the instance TableName. Both give the same name
        /// here, and they must match or static and instance queries reach different tables.
        /// </summary>
        public static string TableNameFix = "SuKienLichKhachSan";

        private static DanhMucSuKienLichKhachSan _Instance;

        public static DanhMucSuKienLichKhachSan Instance
        {
            get
            {
                // Created on first read. Its default view is sorted by ID, which sets the order
                // the indexer and enumerator follow.
                if (_Instance == null)
                {
                    _Instance = new DanhMucSuKienLichKhachSan();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    _Instance.DataView.Sort = "ID";
                }
                return _Instance;
            }
        }

        #endregion
        
        #region " DoiTuong "

		public override string TableName
		{
			get { return "SuKienLichKhachSan"; }	
		}
        #endregion

        #region " Custom Members "
        #region " Enumerator "
        private class TokenEnumerator : System.Collections.IEnumerator
        {
            private int _Position = -1;

            private DanhMucDoiTuong _Dstk;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                // Count is reread on every call; for example, with 2 rows the calls return true,
                // true, then false.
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

            public Object Current
            {
                get
                {
                    // Builds a new wrapper per read over the row at the current position.
                    return new SuKienLichKhachSan(_Dstk.DataView[_Position].Row);
                }
            }
        }

        #endregion

        #region " Methods "

		public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
		
        /// <summary>
        /// tra ve doi tuong 
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public SuKienLichKhachSan this[int index]
        {
            get
            {
                // With 3 rows, indexes 0 to 2 return objects and any other index returns null.
                if ((0 <= index) && (index < DataView.Count))
                {
                    return new SuKienLichKhachSan(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// Tao doi tuong moi
        /// </summary>
        /// <returns></returns>
        public static SuKienLichKhachSan NewDoiTuong()
        {
            try
            {
                // TOP 0 returns the column schema with no rows, so NewRow gives an empty, detached
                // row of this table.
                string strSql = string.Format( "SELECT TOP 0 * FROM [{0}]",TableNameFix);
                DataTable dataTable = CommonLib.GetDataBySql(strSql);
                dataTable.TableName = TableNameFix;

                return new SuKienLichKhachSan(dataTable.NewRow());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// lay toan bo danh muc doi tuong
        /// </summary>
        /// <returns></returns>
        public void LoadFromDB(Guid suKienID)
        {
            try
            {
                // Unlike DanhMucSuKienFinalSetup, there is no join and no ORDER BY: every column
                // is selected for one SuKienID, in whatever order the server returns.
                string sql = string.Format("SELECT * FROM [{0}] WHERE SuKienID = '{1}'", TableName, suKienID);		
                LoadFromDB(sql);
            }
            catch (SqlException sqlException)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
            }
            catch (Exception e)
            {
                // A CustomException passes through unchanged; other exceptions are rewrapped as a
                // plain Exception with the same message.
                if (e is CustomException)
                    throw e;
                throw new Exception(e.Message);
            }           
            finally
            {
            }
        }

        /// <summary>
        /// lay doi tuong theo thuoc tinh
        /// </summary>
        /// <param name="property"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public SuKienLichKhachSan GetByProperty(string property, object value)
        {
            try
            {
                // Only the first matching row is wrapped, and any exception gives null, just as no
                // match does.
                DataRow[] listRow = GetDataRows(property, value);
                if (listRow.Length > 0)
                    return new SuKienLichKhachSan(listRow[0]);
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        ///  Lay doi tuong theo ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public SuKienLichKhachSan GetByID(Guid objID)
        {
            // Searches loaded rows only; GetByIDFromDB below goes to the database.
            return GetByProperty("ID", objID);
        }

        /// <summary>
        ///  Lay doi tuong theo ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static SuKienLichKhachSan GetByIDFromDB(Guid objID)
        {
            string strSql = string.Format("SELECT * FROM [{0}] WHERE ID = '{1}'", TableNameFix, objID);
            DataTable TempTable = CommonLib.GetDataBySql(strSql);
            TempTable.TableName = TableNameFix;
            if (TempTable != null && TempTable.Rows.Count > 0)
            {
                return new SuKienLichKhachSan(TempTable.Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// tra ve danh sach theo dieu kien loc
        /// </summary>
        /// <param name="filterExpression"></param>
        /// <returns></returns>
        public DanhMucSuKienLichKhachSan FilterFromDB(string filterExpression)
        {
            try
            {
                DanhMucSuKienLichKhachSan dstk = new DanhMucSuKienLichKhachSan();
                // filterExpression goes after WHERE as SQL text, so it uses SQL syntax, unlike
                // Filter's DataView syntax. An empty string leaves a bare WHERE and the query
                // fails.
                string sql = string.Format("SELECT * FROM [{0}] WHERE {1}", TableName, filterExpression);
                DataTable TempTable = CommonLib.GetDataBySql(sql);
                TempTable.TableName = TableName;
                // The new view has no filter or sort, so rows stay in the order the query returned
                // them, and none belong to Instance's table.
                dstk.DataView = new DataView(TempTable, "", "", DataViewRowState.CurrentRows);
                return dstk;
            }
            catch (Exception e)
            {
                if (e is CustomException)
                    throw e;
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// loc danh muc doi tuong
        /// </summary>
        /// <param name="filterExpression"></param>
        /// <returns></returns>
        public DanhMucSuKienLichKhachSan Filter(string filterExpression)
        {
            try
            {
                DanhMucSuKienLichKhachSan dstk = new DanhMucSuKienLichKhachSan();
                // Although this is an instance method, it filters the shared Instance's table and
                // ignores this list's own view. Deleted rows are excluded.
                dstk.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dstk;
            }
            catch (Exception e)
            {
                if (e is CustomException)
                    throw e;
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// lay toan bo danh muc doi tuong
        /// </summary>
        /// <returns></returns>
        public static DanhMucSuKienLichKhachSan GetAll()
        {
            try
            {
                return Instance;
            }
            catch (Exception e)
            {
                if (e is CustomException)
                    throw e;
                throw new Exception(e.Message);
            }
        }

        #endregion

        #endregion
    }
}
