/*
 * Holds a lazily created shared list of SuKienFinalSetup rows, and wraps a row of its DataView in
 * a new SuKienFinalSetup each time one is read through the indexer, the enumerator or a lookup.
 * The two LoadFromDB overloads build a query for one SuKienID that joins SuKienFinalSetup to
 * CongViec and orders by STT, then pass the text to the inherited string overload. Filter and
 * GetBySuKienID return new lists whose views sit over the shared Instance's DataTable, so they see
 * only rows already held there. NewDoiTuong and GetByIDFromDB query the database directly without
 * touching Instance.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using GeneralLibs;
using System.Windows.Forms;

namespace Lists
{
	public class DanhMucSuKienFinalSetup : DanhMucDoiTuong, System.Collections.IEnumerable
	{
	     #region " Singleton "
        /// <summary>
        /// Static copy of the table name for the static methods, which have no instance TableName
        /// to call. It is writable, so changing it redirects NewDoiTuong and GetByIDFromDB but not
        /// TableName.
        /// </summary>
        public static string TableNameFix = "SuKienFinalSetup";

        private static DanhMucSuKienFinalSetup _Instance;

        public static DanhMucSuKienFinalSetup Instance
        {
            get
            {
                // The instance is built on first read only. Its view is the table's DefaultView
                // sorted by ID, so the indexer and enumerator walk rows in ID order.
                if (_Instance == null)
                {
                    _Instance = new DanhMucSuKienFinalSetup();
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
			get { return "SuKienFinalSetup"; }	
		}
        
        #endregion

        #region " Custom Members "
        #region " Enumerator "
        /// <summary>
        /// Moves by position over the DataView of the list it was given and rereads Count on each
        /// MoveNext, so rows added or removed mid-loop change where it stops.
        /// </summary>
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
                // Starting at -1 with Count 3, the calls move to 0, 1 and 2, and the fourth
                // returns false because 2 < 2 fails. With Count 0 the first call returns false.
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
                    // Each read builds a new wrapper over the current row, so two reads give
                    // distinct objects that share one DataRow. It needs a prior MoveNext that
                    // returned true, since position -1 is not a valid view index.
                    return new SuKienFinalSetup(_Dstk.DataView[_Position].Row);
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
        public SuKienFinalSetup this[int index]
        {
            get
            {
                // Out-of-range indexes give null rather than an exception: with 5 rows, both -1
                // and 5 return null.
                if ((0 <= index) && (index < DataView.Count))
                {
                    return new SuKienFinalSetup(DataView[index].Row);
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
        public static SuKienFinalSetup NewDoiTuong()
        {
            try
            {
                // TOP 0 brings back no rows but carries the table's full column set, so NewRow
                // yields a row shaped like SuKienFinalSetup that is not yet added to any table.
                string strSql = string.Format( "SELECT TOP 0 * FROM [{0}]",TableNameFix);
                DataTable dataTable = CommonLib.GetDataBySql(strSql);
                dataTable.TableName = TableNameFix;

                return new SuKienFinalSetup(dataTable.NewRow());
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception that carries only the original message.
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
                string sql = "";
				// The INNER JOIN drops rows whose CongViecID has no CongViec match. Where CongViec
				// has a null CongViecChaID, ISNULL puts a fixed GUID literal in its place, so that
				// column is never null in the result.
				sql += "SELECT A.ID,SuKienID, A.STT, CongViecID, ISNULL(B.CongViecChaID, '00000000-0000-0000-0000-000000000000') CongViecChaID, TenCongViec, NoiDung,  " +
							   "\n\tUserID, NguonLucID, GhiChuTuAdmin, GhiChuTuNguoiThucHien, Deadline, NgayHoanThanh, LogUpdate, A.InsertedDate, A.Lastupdated " +
						    "\nFROM SuKienFinalSetup A INNER JOIN CongViec B ON A.CongViecID = B.ID " +
						    "\nWHERE SuKienID = '{0}' " +
						    "\nORDER BY A.STT " +
						"\n";
                sql = string.Format(sql, suKienID);		
                LoadFromDB(sql);
            }
            catch (SqlException sqlException)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
            }
            catch (Exception e)
            {
                // A CustomException raised inside the try passes through as is; any other
                // exception becomes a plain Exception with the same message.
                if (e is CustomException)
                    throw e;
                throw new Exception(e.Message);
            }           
            finally
            {
            }
        }

        /// <summary>
        /// lay toan bo danh muc doi tuong
        /// </summary>
        /// <returns></returns>
        public void LoadFromDB(Guid suKienID, Guid userID)
        {
            try
            {
                string sql = "";
				// Same query as the one-argument overload plus one condition. A row stays if its
				// UserID equals userID, or if its CongViecChaID is null or equal to that fixed
				// literal, so rows belonging to other users remain only in the second case.
				sql += "SELECT A.ID,SuKienID, A.STT, CongViecID, ISNULL(B.CongViecChaID, '00000000-0000-0000-0000-000000000000') CongViecChaID, TenCongViec, NoiDung,  " +
							   "\n\tUserID, NguonLucID, GhiChuTuAdmin, GhiChuTuNguoiThucHien, Deadline, NgayHoanThanh, LogUpdate, A.InsertedDate, A.Lastupdated " +
						    "\nFROM SuKienFinalSetup A INNER JOIN CongViec B ON A.CongViecID = B.ID " +
						    "\nWHERE SuKienID = '{0}' " +
						    "\n   AND (A.UserID = '{1}' OR ISNULL(B.CongViecChaID, '00000000-0000-0000-0000-000000000000') = '00000000-0000-0000-0000-000000000000') " +
						    "\nORDER BY A.STT " +
						"\n";
                sql = string.Format(sql, suKienID, userID);	
                LoadFromDB(sql);
            }
            catch (SqlException sqlException)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
            }
            catch (Exception e)
            {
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
        public SuKienFinalSetup GetByProperty(string property, object value)
        {
            try
            {
                // Searches through the inherited GetDataRows and wraps only the first match when
                // several rows match.
                DataRow[] listRow = GetDataRows(property, value);
                if (listRow.Length > 0)
                    return new SuKienFinalSetup(listRow[0]);
                return null;
            }
            catch (Exception)
            {
                // Any exception during the search returns null, the same result as no match.
                return null;
            }
        }

        /// <summary>
        ///  Lay doi tuong theo ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static SuKienFinalSetup GetByIDFromDB(Guid objID)
        {
            // Reads the database on every call, whereas GetByID searches only the rows already
            // loaded into this list.
            string strSql = string.Format("SELECT * FROM [{0}] WHERE ID = '{1}'", TableNameFix, objID);
            DataTable TempTable = CommonLib.GetDataBySql(strSql);
            TempTable.TableName = TableNameFix;
            if (TempTable != null && TempTable.Rows.Count > 0)
            {
                return new SuKienFinalSetup(TempTable.Rows[0]);
            }
            return null;
        }

        /// <summary>
        ///  Lay doi tuong theo ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public SuKienFinalSetup GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        /// <summary>
        /// loc danh muc doi tuong
        /// </summary>
        /// <param name="filterExpression"></param>
        /// <returns></returns>
        public static DanhMucSuKienFinalSetup Filter(string filterExpression)
        {
            try
            {
                DanhMucSuKienFinalSetup dstk = new DanhMucSuKienFinalSetup();
                // The view is built over the shared Instance's DataTable, not over this list's own
                // view. filterExpression uses DataView filter syntax, there is no sort, and
                // deleted rows are left out.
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
        /// Loc
        /// </summary>
        /// <param name="suKienID"></param>
        /// <returns></returns>
        public static DanhMucSuKienFinalSetup GetBySuKienID(Guid suKienID)
        {
            try
            {
                string filter = string.Format("SuKienID = '{0}'", suKienID);
                return Filter(filter);
            }
            catch (Exception)
            {
                // On any failure, the unfiltered shared list comes back in place of a filtered
                // one.
                return _Instance;
            }
        }

        /// <summary>
        /// lay toan bo danh muc doi tuong
        /// </summary>
        /// <returns></returns>
        public static DanhMucSuKienFinalSetup GetAll()
        {
            try
            {
                // Returns the same shared object on every call, holding whatever was last loaded
                // into it.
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
