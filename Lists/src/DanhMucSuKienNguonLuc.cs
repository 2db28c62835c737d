/*
 * Keeps SuKienNguonLuc rows in one lazily created shared list sorted by ID, with lookups in memory
 * and a few queries that go to the database. The indexer, enumeration, GetByProperty and Filter
 * work on the shared DataTable and wrap its rows in new SuKienNguonLuc objects. NewDoiTuong and
 * GetByIDFromDB are static, use TableNameFix and query through CommonLib.GetDataBySql. LoadFromDB
 * passes a SuKienID query to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using CustomSecurity;

namespace Lists
{
     public class DanhMucSuKienNguonLuc : DanhMucDoiTuong, System.Collections.IEnumerable 
    {
        private static DanhMucSuKienNguonLuc _Instance;
        public static DanhMucSuKienNguonLuc Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucSuKienNguonLuc();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    _Instance.DataView.Sort = "ID";
                }
                return _Instance;
            }
        }
        /// <summary>
        /// Public and writable; the static queries use it, while TableName keeps returning its
        /// literal.
        /// </summary>
        public static string TableNameFix = "SuKienNguonLuc";
        public override string TableName
        {
            get
            {
                return "SuKienNguonLuc";
            }
        }
        /// <summary>
        /// Starts before the first row, advances while _Position is below DataView.Count - 1, and
        /// builds a new SuKienNguonLuc for each read of Current.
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
                    return new SuKienNguonLuc(_Dstk.DataView[_Position].Row);
                }
            }
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DanhMucSuKienNguonLuc.TokenEnumerator(this);
        }
        public SuKienNguonLuc this[int index]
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
                    return new SuKienNguonLuc(DataView[index].Row);
                }
            }
        }

        public static SuKienNguonLuc NewDoiTuong()
        {
            try
            {
                // TOP 0 returns the table's columns and no rows, so the new row matches the
                // database schema even before Instance is loaded.
                string spQuery = string.Format("SELECT TOP 0 * FROM [{0}]", TableNameFix); 
                DataTable dtMau = CommonLib.GetDataBySql(spQuery);
                dtMau.TableName = DanhMucSuKienNguonLuc.TableNameFix;

                // The row is detached: it is not added to dtMau or to Instance here.
                DataRow dataRow = dtMau.NewRow();

                SuKienNguonLuc obj = new SuKienNguonLuc(dataRow);

                return obj;
            }
            catch (Exception ex)
            {
                // Every exception, CustomException included, is rewrapped as a plain Exception
                // carrying only the message.
                throw new Exception(ex.Message);
            }
            finally
            {
            }

        }

        public void LoadFromDB(Guid suKienID)
        {
            try
            {
                // Rows are chosen by SuKienID; the query runs through the base class's string
                // overload of LoadFromDB.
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
        public SuKienNguonLuc GetByProperty(string property, Object value)
        {
            try
            {
                // Only the first match is used; any exception gives null, the same as no match.
                DataRow[] dataRows = GetDataRows(property, value);
                if (dataRows.Length > 0)
                    return new SuKienNguonLuc(dataRows[0]);
                else return null;

            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public SuKienNguonLuc GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }
        /// <summary>
        /// Reads one row by ID straight from the database, returning null when none matches; the
        /// row belongs to a new DataTable, not to Instance.
        /// </summary>
        public static SuKienNguonLuc GetByIDFromDB(Guid objID)
        {
            string spQuery = string.Format("SELECT * FROM [{0}] WHERE ID = '{1}'", TableNameFix, objID);
            DataTable dt = CommonLib.GetDataBySql(spQuery);
            dt.TableName = TableNameFix;
            if (dt != null && dt.Rows.Count > 0) return new SuKienNguonLuc(dt.Rows[0]);
            return null;
        }


        public DanhMucSuKienNguonLuc Filter(string filterExpression)
        {
            try
            {
                DanhMucSuKienNguonLuc dstk = new DanhMucSuKienNguonLuc();
                // Filters the shared Instance table with a DataColumn expression and no sort; an
                // invalid expression throws and is rewrapped below.
                dstk.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dstk;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucSuKienNguonLuc GetAll()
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
