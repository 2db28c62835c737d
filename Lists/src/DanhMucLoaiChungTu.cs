/*
 * Keeps the LoaiChungTu table as a lazily created shared list that, on first access, gains a
 * unique constraint on Ma and a default view sorted by Ma. The indexer and enumerator read through
 * the view, so order follows Ma. GetByProperty and GetByID swallow errors and return null, while
 * GetByMa and both Filter overloads rewrap errors other than CustomException. The Filter overloads
 * build views over the shared table from a caller's filter expression, returning either a new list
 * over that view or just its first row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GeneralLibs;
using System.Collections;

namespace Lists
{
    /// <summary>
    /// Shared document type list with unique Ma, enumerated sorted by Ma.
    /// </summary>
    public class DanhMucLoaiChungTu : DanhMucDoiTuong, IEnumerable
    {
        /// <summary>
        /// Holds the one shared list and stays null until Instance is first read.
        /// </summary>
        private static DanhMucLoaiChungTu _Instance;
        public static DanhMucLoaiChungTu Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucLoaiChungTu();
                    // Thêm constraint unique key cho trường Ma
                    UniqueConstraint myUniqueConstraint2 = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                    // From here on, adding a row whose Ma matches an existing row raises a
                    // ConstraintException, so the table holds each code once.
                    _Instance.DataTable.Constraints.Add(myUniqueConstraint2);
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    _Instance.DataView.Sort = "Ma";
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "LoaiChungTu"; }
        }

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public LoaiChungTu this[int index]
        {
            get
            {
                //Nếu index < 0, nhảy vào exception nữa không hay, nên return luôn cho rồi. 2014/10/30
                if (0 <= index && index < this.Count)
                {
                    // Index 0 is the row whose Ma sorts lowest in the view.
                    return new LoaiChungTu(this.DataView[index].Row);
                }
                else return null;
            }
        }

        public LoaiChungTu NewDoiTuong()
        {
            // The new row has the table's columns and defaults but is not yet part of the table's
            // rows.
            return new LoaiChungTu(DataTable.NewRow());
        }

        public LoaiChungTu GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0) return new LoaiChungTu(rows[0]);
                return null;
            }
            catch (Exception)
            {
                // Any failure yields null, the same as no match, so callers cannot tell the two
                // apart.
                return null;
            }
        }

        public LoaiChungTu GetByID(Guid loaiChungTuID)
        {
            // Takes on the null-on-error behaviour of GetByProperty, unlike GetByMa, which
            // rethrows.
            return GetByProperty("ID", loaiChungTuID);
        }

        public LoaiChungTu GetByMa(string ma)
        {
            try
            {
                // Single quotes are doubled so the code can be placed in the filter expression;
                // null is searched as an empty code.
                DataRow[] rows = DataTable.Select(String.Format("Ma = '{0}'", (ma ?? String.Empty).Replace("'", "''")));
                // The unique constraint on Ma means at most one row can match here.
                if (rows.Length > 0) return new LoaiChungTu(rows[0]);
                return null;
            }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }

        public static DanhMucLoaiChungTu GetAll()
        {
            // Returns the shared instance, not a copy, so every caller sees the same view and
            // sort.
            return DanhMucLoaiChungTu.Instance;
        }
        /// <summary>
        /// Tìm kiếm trong danh sách hiện tại
        /// </summary>
        /// <param name="filterExpression"></param>
        /// <returns></returns>
        public static DanhMucLoaiChungTu Filter(string filterExpression)
        {
            try
            {
                // The new list serves only as a holder for the filtered view set on the next line.
                DanhMucLoaiChungTu ds = new DanhMucLoaiChungTu();
                // The view reads the shared table and keeps only current rows, so deleted rows are
                // skipped. A malformed filter expression throws while the view is built, and the
                // catch below rethrows it as a plain exception.
                ds.DataView = new DataView(Instance.DataTable, filterExpression, "Ma", DataViewRowState.CurrentRows);
                return ds;
            }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }
        /// <summary>
        /// Returns the first row of the filtered view, or null when no row matches.
        /// </summary>
        public static LoaiChungTu Filter(string filterExpression, bool a)//Hàm trùng tham số
        {
            try
            {
                DanhMucLoaiChungTu ds = new DanhMucLoaiChungTu();
                // Same view construction as the list-returning overload; only the first row is
                // kept.
                ds.DataView = new DataView(Instance.DataTable, filterExpression, "Ma", DataViewRowState.CurrentRows);
                // Because the view is sorted by Ma, the row returned is the matching row with the
                // lowest-sorting Ma.
                if (ds.DataView.Count > 0) return new LoaiChungTu(ds.DataView[0].Row);
                return null;
            }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }

        #region Nested data
        /// <summary>
        /// Walks whichever list's view it was given, so on a Filter result it yields only the
        /// matching rows, in Ma order.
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
                else return false;
            }

            public void Reset()
            {
                _Position = -1;
            }

            public object Current
            {
                get
                {
                    // Each call wraps the current row in a new LoaiChungTu object.
                    return new LoaiChungTu((_Dstk.DataView[_Position]).Row);
                }
            }
        }
        #endregion
    }
}
