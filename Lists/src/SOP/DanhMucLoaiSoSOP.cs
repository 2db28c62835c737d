/*
 * Holds logbook types as LoaiSoSOP objects built over the rows of one DataTable. Instance creates
 * the shared collection on first use, puts a unique constraint on Ma and sorts its default view by
 * Ma. Filter builds new collections whose DataView sits over that same shared table. Enumeration
 * and the indexer read through DataView, so they follow a view's filter and order, while GetByMa
 * searches the whole table.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists.SOP
{
    /// <summary>
    /// Collection of logbook types over a shared DataTable, kept sorted by code.
    /// </summary>
    public class DanhMucLoaiSoSOP : DanhMucDoiTuong, IEnumerable
    {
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
                // Position starts at -1, so for a view of 3 rows MoveNext moves to 0, 1 and 2, and
                // returns false on the fourth call.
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
                // Each read of Current builds a new LoaiSoSOP from the row at the current view
                // position.
                get { return new LoaiSoSOP(_Dstk.DataView[_Position].Row); }
            }
        }

        static DanhMucLoaiSoSOP _Instance;
        public static DanhMucLoaiSoSOP Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucLoaiSoSOP();
                    //Set unique constraint for Ma
                    UniqueConstraint ucKeyRutGon = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                    // Once added, putting a row into the table with a Ma value it already holds
                    // throws ConstraintException. Adding the constraint also fails if duplicates
                    // are already loaded.
                    _Instance.DataTable.Constraints.Add(ucKeyRutGon);

                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // Setting the sort on the default view makes the indexer and enumeration of
                    // Instance follow Ma order.
                    _Instance.DataView.Sort = "Ma";
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "LoaiSoSOP"; }
        }
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public LoaiSoSOP this[int index]
        {
            get
            {
                // An out-of-range index gives null instead of an exception.
                if (0 <= index && index < Count)
                {
                    return new LoaiSoSOP(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        public LoaiSoSOP NewDoiTuong()
        {
            // NewRow gives a row with the table's columns that is not yet in the table, so views
            // do not show it until it is added.
            return new LoaiSoSOP(DataTable.NewRow());
        }
        public LoaiSoSOP GetByProperty(string property, object value)
        {
            // Any failure, such as an unknown column, is swallowed and returns null, the same as
            // no match. GetByMa rethrows instead.
            try
            {
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                    return new LoaiSoSOP(rows[0]);
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public LoaiSoSOP GetByID(Guid LoaiSoSOPID)
        {
            return GetByProperty("ID", LoaiSoSOPID);
        }
        public LoaiSoSOP GetByMa(string ma)
        {
            try
            {
                // The code is put straight into the filter string, so a quote inside ma breaks the
                // expression and ends in the rethrow below.
                DataRow[] rows = DataTable.Select(string.Format("Ma = '{0}'", ma));
                if (rows.Length > 0)
                    return new LoaiSoSOP(rows[0]);
                return null;
            }
            catch (Exception e)
            {
                // CustomException is rethrown unchanged. Any other exception is rethrown with only
                // its message, so its type and stack trace are lost.
                if (e is CustomException)
                    throw e;
                throw new Exception(e.Message);
            }
        }

        public static DanhMucLoaiSoSOP GetAll()
        {
            // Returns the shared collection itself, so changes through it affect every user of
            // Instance.
            return Instance;
        }
        public static DanhMucLoaiSoSOP Filter(string filterExpression)
        {
            try
            {
                DanhMucLoaiSoSOP dstk = new DanhMucLoaiSoSOP();
                // The view is built over the shared table, so edits made through the filtered
                // collection change the same rows as Instance. CurrentRows leaves out deleted
                // rows. A bad filter expression throws here and goes to the catch below.
                dstk.DataView = new DataView(Instance.DataTable, filterExpression,
                    "Ma", DataViewRowState.CurrentRows);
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
        /// The bool parameter only tells this overload apart from the other Filter. The first
        /// matching row in Ma order is returned.
        /// </summary>
        public static LoaiSoSOP Filter(string filterExpression, bool a)
        {
            try
            {
                DanhMucLoaiSoSOP dstk = new DanhMucLoaiSoSOP();
                dstk.DataView = new DataView(Instance.DataTable, filterExpression,
                    "Ma", DataViewRowState.CurrentRows);
                return dstk.DataView.Count > 0 ? new LoaiSoSOP(dstk.DataView[0].Row) : null;
            }
            catch (Exception e)
            {
                if (e is CustomException)
                    throw e;
                throw new Exception(e.Message);
            }
        }
    }
}
