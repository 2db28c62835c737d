/*
 * Caches rows of the Function table in one lazily created shared list and wraps each DataRow in a
 * FunctionForEdit on demand. The shared instance shows its table in table order, while Filter
 * builds a separate list whose DataView selects rows of that same shared table and sorts them by
 * ID. The indexer and the enumerator both read through DataView, so for a given list they see the
 * same rows in the same order. GetByName and GetByFunctionForEditID are thin calls to
 * GetByProperty, which yields the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GeneralLibs;
using System.Windows.Forms;
using System.Collections;

namespace Lists
{
    public class DanhMucFunctionForEdit : DanhMucDoiTuong, IEnumerable
    {
        private static DanhMucFunctionForEdit _Instance;
        public static DanhMucFunctionForEdit Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucFunctionForEdit();
                    // No Sort is set here, so the shared instance lists rows in table order; only
                    // Filter results are sorted.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            // Maps to the table "Function" rather than one named after the class.
            get { return "Function"; }
        }

        public IEnumerator GetEnumerator()
        {
            TokenEnumerator tokenEnumerator = new TokenEnumerator(this);
            return tokenEnumerator;
        }

        public FunctionForEdit this[int index]
        {
            get
            {
                // An index outside 0..Count-1 gives null.
                if (0 <= index && index < Count)
                {
                    // Reads the view rather than DataTable.Rows, so on a Filter result the index
                    // counts rows of the filtered, ID-sorted view.
                    return new FunctionForEdit(DataView[index].Row);
                }
                else
                    return null;
            }
        }

        public FunctionForEdit NewDoiTuong()
        {
            // The row comes from this list's own DataTable and stays detached until it is added to
            // it.
            return new FunctionForEdit(DataTable.NewRow());
        }

        public FunctionForEdit GetByProperty(String property, Object value)
        {
            try
            {
                DataRow[] drow = GetDataRows(property, value);
                if (drow.Length > 0)
                    return new FunctionForEdit(drow[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        public FunctionForEdit GetByName(string name)
        {
            // Returns the first row with this Name, since no unique constraint is added.
            return GetByProperty("Name", name);
        }

        public FunctionForEdit GetByFunctionForEditID(Guid FunctionID)
        {
            // The column searched is "ID", not one named after the parameter.
            return GetByProperty("ID", FunctionID);
        }

        public static DanhMucFunctionForEdit GetAll()
        {
            return Instance;
        }

        /// <summary>
        /// The result shares rows with the cached table and is sorted by ID.
        /// </summary>
        public static DanhMucFunctionForEdit Filter(String filterExpression)
        {
            try
            {
                var kq = new DanhMucFunctionForEdit();
                // Reading Instance here creates the shared cache if it does not exist yet; the new
                // list's own DataTable is not used by this view. CurrentRows leaves deleted rows
                // out and shows modified rows with their current values.
                kq.DataView = new DataView(Instance.DataTable, filterExpression,
                                             "ID", DataViewRowState.CurrentRows);
                return kq;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // The SQL error text is turned into a CustomException message by
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Follows DataView, so Filter results come in ID order.
        /// </summary>
        private class TokenEnumerator : IEnumerator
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
                    // Position -1, before the first MoveNext or after Reset, makes this read
                    // throw.
                    return new FunctionForEdit(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
}
