/*
 * Holds a lazily created shared list of SuKienTrangThietBi rows, and wraps each row of its
 * DataView in a new SuKienTrangThietBi when it is read by index, by enumeration or by lookup.
 * LoadFromDB selects every column of the table for one SuKienID and hands the text to the
 * inherited string overload. Filter builds a new list whose view sits over the shared Instance's
 * DataTable. NewDoiTuong and GetByIDFromDB query the database without going through Instance.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using GeneralLibs;
using System.Windows.Forms;


namespace Lists
{
	/// <summary>
	/// A foreach over this list yields object-typed SuKienTrangThietBi items, a fresh one per step.
	/// </summary>
	public class DanhMucSuKienTrangThietBi : DanhMucDoiTuong, System.Collections.IEnumerable
	{
		#region " Singleton "
        /// <summary>
        /// Static table name for the static methods; TableName returns the same text for instance
        /// queries.
        /// </summary>
        public static string TableNameFix = "SuKienTrangThietBi";

        private static DanhMucSuKienTrangThietBi _Instance;

        public static DanhMucSuKienTrangThietBi Instance
        {
            get
            {
                // First access creates the instance and sorts its default view by ID; later reads
                // reuse it.
                if (_Instance == null)
                {
                    _Instance = new DanhMucSuKienTrangThietBi();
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
			get { return "SuKienTrangThietBi"; }	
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
                // Position starts at -1. With 4 rows, MoveNext returns true four times, ending at
                // 3, then returns false.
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
                    // Reading Current before a successful MoveNext indexes position -1 of the view
                    // and fails.
                    return new SuKienTrangThietBi(_Dstk.DataView[_Position].Row);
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
        public SuKienTrangThietBi this[int index]
        {
            get
            {
                // The range check uses the inherited Count, while the row is then taken from
                // DataView at that index; for example, with Count 4, index 4 or -1 gives null.
                if ((0 <= index) && (index < Count))
                {
                    return new SuKienTrangThietBi(DataView[index].Row);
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
        public static SuKienTrangThietBi NewDoiTuong()
        {
            try
            {
                // TOP 0 fetches the schema only, so the new row has every column but belongs to no
                // loaded list.
                string strSql = string.Format( "SELECT TOP 0 * FROM [{0}]",TableNameFix);
                DataTable dataTable = CommonLib.GetDataBySql(strSql);
                dataTable.TableName = TableNameFix;

                return new SuKienTrangThietBi(dataTable.NewRow());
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
                // The Guid fills {1} inside quotes. There is no ORDER BY, so row order is whatever
                // the server returns.
                string sql = string.Format("SELECT * FROM [{0}] WHERE SuKienID = '{1}'", TableName, suKienID);		
                LoadFromDB(sql);
            }
            catch (SqlException sqlException)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
            }
            catch (Exception e)
            {
                // A CustomException raised inside the try passes through; any other non-SQL
                // exception becomes a plain Exception with the message only.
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
        public SuKienTrangThietBi GetByProperty(string property, object value)
        {
            try
            {
                // Only the first match is wrapped, and an exception in the search returns null,
                // just as no match does.
                DataRow[] listRow = GetDataRows(property, value);
                if (listRow.Length > 0)
                    return new SuKienTrangThietBi(listRow[0]);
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
        public SuKienTrangThietBi GetByID(Guid objID)
        {
            // Looks only among the rows already loaded in this list.
            return GetByProperty("ID", objID);
        }

        /// <summary>
        ///  Lay doi tuong theo ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static SuKienTrangThietBi GetByIDFromDB(Guid objID)
        {
            // Always makes a database round trip; the first row found is wrapped, and no row gives
            // null.
            string strSql = string.Format("SELECT * FROM [{0}] WHERE ID = '{1}'", TableNameFix, objID);
            DataTable TempTable = CommonLib.GetDataBySql(strSql);
            TempTable.TableName = TableNameFix;
            if (TempTable != null && TempTable.Rows.Count > 0)
            {
                return new SuKienTrangThietBi(TempTable.Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// loc danh muc doi tuong
        /// </summary>
        /// <param name="filterExpression"></param>
        /// <returns></returns>
        public DanhMucSuKienTrangThietBi Filter(string filterExpression)
        {
            try
            {
                DanhMucSuKienTrangThietBi dstk = new DanhMucSuKienTrangThietBi();
                // Filters the shared Instance's table whichever list the method is called on,
                // keeping current rows only and applying no sort.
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
        public static DanhMucSuKienTrangThietBi GetAll()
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
