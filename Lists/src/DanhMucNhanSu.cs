/*
 * Keeps the NhanSu table as a lazily created static DanhMucNhanSu list sorted by ID, and builds
 * NhanSu wrappers from its rows. LoadFromDB builds a query for one SuKienID and passes it to the
 * inherited string overload. The static NewDoiTuong and GetByIDFromDB query the database into
 * their own temporary tables and leave the singleton untouched. Filter always reads the
 * singleton's table, whichever list it is called on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using System.Windows.Forms;

namespace Lists
{
    public class DanhMucNhanSu : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        /// <summary>
        /// A static copy of the table name for the static methods, which cannot read the instance
        /// TableName override. It must match the value that TableName returns.
        /// </summary>
        public static string TableNameFix = "NhanSu";

        private static DanhMucNhanSu _Instance;
        public static DanhMucNhanSu Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucNhanSu();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // The indexer and the enumerator read this view, so positions count in ID
                    // order.
                    _Instance.DataView.Sort = "ID";
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "NhanSu"; }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public NhanSu this[int index]
        {
            get
            {
                // Out-of-range indexes return null rather than throwing.
                if ((0 <= index) && (index < Count))
                    return new NhanSu(DataView[index].Row);
                else
                    return null;
            }
        }

        public static NhanSu NewDoiTuong()
        {
            try
            {
                // TOP 0 returns no rows but still carries the column schema, so NewRow yields an
                // empty row with every NhanSu column.
                string strSql = string.Format("SELECT TOP 0 * FROM [{0}]", TableNameFix);
                DataTable objTable = CommonLib.GetDataBySql(strSql);
                // The new row belongs to this temporary table, not to the singleton's, and it is
                // not added to either one.
                objTable.TableName = TableNameFix;
                return new NhanSu(objTable.NewRow());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public void LoadFromDB(Guid suKienID)
        {
            try
            {
                // The SuKienID Guid is formatted into a quoted literal and compared with the
                // SuKienID column. The finished query goes to the inherited LoadFromDB(string).
                string strSql = string.Format(
                    "SELECT * FROM [{0}] WHERE SuKienID = '{1}'",
                    TableName, suKienID
                );

                LoadFromDB(strSql);
            }
            catch (SqlException se)
            {
                // A database error becomes a CustomException whose text comes from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(se));
            }
            catch (Exception ex)
            {
                // Any other CustomException is rethrown. Everything else is rewrapped with its
                // message only.
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
            }
        }

        public NhanSu GetByProperty(string property, object value)
        {
            try
            {
                // Wraps only the first matching row. A miss or any exception returns null.
                DataRow[] drs = GetDataRows(property, value);
                if (drs.Length > 0)
                    return new NhanSu(drs[0]);
                else
                    return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public NhanSu GetByID(Guid objID)
        {
            return this.GetByProperty("ID", objID);
        }

        public static NhanSu GetByIDFromDB(Guid objID)
        {
            string strSql = string.Format(
                "SELECT * FROM [{0}] WHERE ID = '{1}'", 
                TableNameFix, objID
            );
            
            DataTable objTable = CommonLib.GetDataBySql(strSql);
            objTable.TableName = TableNameFix;
            
            // Uses only the first row. With no matching ID, the result is null.
            if (objTable != null && objTable.Rows.Count > 0)
            {
                return new NhanSu(objTable.Rows[0]);
            }
            else
                return null;
        }

        public DanhMucNhanSu Filter(string filterExpression)
        {
            try
            {
                DanhMucNhanSu dstk = new DanhMucNhanSu();
                // Builds the view over Instance's table, not this list's, so the list it is called
                // on has no effect on the result.
                dstk.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dstk;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        public static DanhMucNhanSu GetAll()
        {
            try
            {
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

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
                // With Count 2, the position moves -1→0→1, and the third call returns false.
                if (_Position < _Dstk.DataView.Count - 1)
                {
                    _Position++;
                    return true;
                }
                else
                    return false;
            }

            public void Reset()
            {
                _Position = -1;
            }

            public object Current
            {
                get
                {
                    // Valid only after MoveNext has returned true. Each read creates a new NhanSu
                    // over the same row.
                    return new NhanSu(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
    
}
