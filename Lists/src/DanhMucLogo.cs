/*
 * Holds the Logo table as a lazily created shared list whose default view is sorted by ID.
 * Enumeration reads rows in view order, while the indexer reads the table's rows by position, so
 * the two can list rows in different orders. GetFirst checks the view count and then uses the
 * indexer; GetTienHoachToan returns the first row flagged LaTienHoachToan. Errors other than
 * CustomException are rethrown as plain exceptions that carry only the message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GeneralLibs;
using System.Collections;

namespace Lists {
    /// <summary>
    /// Shared logo list, enumerated sorted by ID.
    /// </summary>
    public class DanhMucLogo : DanhMucDoiTuong, IEnumerable
    {
        private static DanhMucLogo _Instance;
        public static DanhMucLogo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucLogo();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // Only enumeration follows this order; the indexer below reads the table
                    // directly.
                    _Instance.DataView.Sort = "ID";
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "Logo"; }
        }

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public Logo this[int index]
        {
            get
            {
                //Nếu index < 0, nhảy vào exception nữa không hay, nên return luôn cho rồi. 30/10/2014
                if (0 <= index && index < this.Count)
                {
                    // The index counts table rows in their stored order, not in the ID-sorted view
                    // order the enumerator uses.
                    return new Logo(this.DataTable.Rows[index]);
                }
                else return null;
            }
        }

        public Logo NewDoiTuong()
        {
            // The new row has the table's columns and defaults but is not yet part of the table's
            // rows.
            return new Logo(DataTable.NewRow());
        }

        public Logo GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRows(property, value);
                // Only the first match is used; any other rows with the same value are ignored.
                if (rows.Length > 0) return new Logo(rows[0]);
                return null;
            }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }

        public Logo GetByID(Guid objID)
        {
            // Lookup errors propagate through GetByProperty's rethrow rather than becoming null.
            return GetByProperty("ID", objID);
        }

        public Logo GetTienHoachToan()
        {
            try
            {
                // Throws when no row has LaTienHoachToan = 1, since the first element is read
                // without a count check.
                DataRow[] rows = DataTable.Select(String.Format("LaTienHoachToan = 1"));
                // Only the first selected row is wrapped, even when several rows carry the flag.
                return new Logo(rows[0]);
            }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }

        public static DanhMucLogo GetAll()
        {
            // Returns the shared instance, not a copy, so every caller sees the same view and
            // sort.
            return DanhMucLogo.Instance;
        }

        public static Logo GetFirst()
        {
            // The count comes from the view but the indexer reads the table; both hold the same
            // rows here since the view is unfiltered.
            if (DanhMucLogo.Instance.DataView.Count > 0)
                return DanhMucLogo.Instance[0];
            // Null stands for an empty list, so callers must check the result before use.
            return null;
        }

        #region Nested data
        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            /// <summary>
            /// Stops once the position reaches the last view index, so an empty view yields
            /// nothing.
            /// </summary>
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
                    // Unlike the indexer, this reads the sorted view, so iteration follows ID
                    // order.
                    return new Logo((_Dstk.DataView[_Position]).Row);
                }
            }
        }
        #endregion
    }
}
