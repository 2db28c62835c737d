/*
 * Keeps SuKienHoiDap rows in one lazily created shared list sorted by ID, with lookups in memory
 * and a few queries that go to the database. The indexer, enumeration, GetByProperty and Filter
 * read the rows of the shared DataTable and wrap them in new SuKienHoiDap objects. GetByIDFromDB
 * and FilterFromDB query through CommonLib.GetDataBySql into separate DataTables, and LoadFromDB
 * passes a SuKienID query to the base class. GetByIDFromDB is static and uses TableNameFix, since
 * a static method cannot reach the TableName override.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using CustomSecurity;

namespace Lists
{
    public class DanhMucSuKienHoiDap : DanhMucDoiTuong, System.Collections.IEnumerable 
    {
        /// <summary>
        /// Set once by the Instance getter and returned by every later read.
        /// </summary>
        private static DanhMucSuKienHoiDap _Instance;
        public static DanhMucSuKienHoiDap Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucSuKienHoiDap();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    _Instance.DataView.Sort = "ID";
                }
                return _Instance;
            }
        }
        public static string TableNameFix = "SuKienHoiDap";
        public override string TableName
        {
            get
            {
                return "SuKienHoiDap";
            }
        }
        /// <summary>
        /// Starts before the first row, advances while _Position is below DataView.Count - 1, and
        /// builds a new SuKienHoiDap for each read of Current.
        /// </summary>
        private class TokenEnumerator : System.Collections.IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }
            public bool MoveNext()
            {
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
                    return new SuKienHoiDap(_Dstk.DataView[_Position].Row);
                }
            }
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DanhMucSuKienHoiDap.TokenEnumerator(this);
        }
        public SuKienHoiDap this[int index]
        {
            get
            {
                // Gives null for indexes outside 0 to Count - 1 rather than throwing.
                if (0 > index || index >= Count)
                {
                    return null;
                }
                else
                {
                    return new SuKienHoiDap(DataView[index].Row);
                }
            }
        }

        /// <summary>
        /// Unlike the static NewDoiTuong in the SuKienBuaAn and SuKienNguonLuc lists, this takes
        /// its columns from this list's own DataTable; the row stays detached until the caller adds
        /// it.
        /// </summary>
        public SuKienHoiDap NewDoiTuong()
        {
            return new SuKienHoiDap(DataTable.NewRow());
        }
        public void LoadFromDB(Guid suKienID)
        {
            try
            {
                // The GUID is quoted into the query, and the base class's string overload of
                // LoadFromDB runs it.
                string query = string.Format("SELECT * FROM [{0}] WHERE SuKienID = '{1}'", TableName, suKienID);
                LoadFromDB(query);
            }
            catch (SqlException ex)
            {
                // A SqlException becomes a CustomException with text from GetSqlExceptionMessage;
                // a CustomException from LoadFromDB(query) passes through the next clause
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
            }
        }
        public SuKienHoiDap GetByProperty(string property, Object value)
        {
            try
            {
                // Only the first match is used; any exception gives null, the same as no match.
                DataRow[] dataRows = GetDataRows(property, value);
                if (dataRows.Length > 0)
                    return new SuKienHoiDap(dataRows[0]);
                else return null;

            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public SuKienHoiDap GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }
        /// <summary>
        /// Reads one row by ID straight from the database, returning null when none matches; the
        /// row belongs to a new DataTable, not to Instance.
        /// </summary>
        public static SuKienHoiDap GetByIDFromDB(Guid objID)
        {
            string spQuery = string.Format("SELECT * FROM [{0}] WHERE ID = '{1}'", TableNameFix, objID);
            DataTable dt = CommonLib.GetDataBySql(spQuery);
            dt.TableName = TableNameFix;
            if (dt != null && dt.Rows.Count > 0) return new SuKienHoiDap(dt.Rows[0]);
            return null;
        }


        public DanhMucSuKienHoiDap FilterFromDB(string filterExpression)
        {
            try
            {
                DanhMucSuKienHoiDap dstk = new DanhMucSuKienHoiDap();
                // filterExpression is placed as the SQL WHERE clause text, so it must be in SQL
                // syntax, unlike Filter below.
                string spQuery = string.Format("SELECT * FROM [{0}] WHERE {1}", TableName, filterExpression);

                DataTable dtMau = CommonLib.GetDataBySql(spQuery);
                dtMau.TableName = TableName;
                // No filter or sort on the view, so rows keep query order in a table separate from
                // Instance.
                dstk.DataView = new DataView(dtMau, "", "", DataViewRowState.CurrentRows);
                return dstk;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public DanhMucSuKienHoiDap Filter(string filterExpression)
        {
            try
            {
                DanhMucSuKienHoiDap dstk = new DanhMucSuKienHoiDap();
                // Filters the shared Instance table with a DataColumn expression, whatever rows
                // this list holds.
                dstk.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dstk;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucSuKienHoiDap GetAll()
        {
            try
            {
                // Returns the shared list, creating it on first use.
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
    }
}
