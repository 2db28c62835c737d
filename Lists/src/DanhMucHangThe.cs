/*
 * Exposes one shared list of HangThe records backed by the A0_DMHangThe table, with lookups,
 * enumeration and numbering over its rows. The lazily created Instance holds the table's default
 * view, and most static lookups go through it, so a sort set on that view changes what later
 * indexer, enumeration and GetNextSTT calls see. Each access wraps a DataRow in a fresh HangThe
 * rather than reusing objects. Filter builds a separate list whose own view reads the same shared
 * table. Errors other than CustomException are rethrown as a plain Exception carrying only the
 * message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using GeneralLibs;

namespace Lists
{
    public class DanhMucHangThe : DanhMucDoiTuong, IEnumerable
    {
        private static DanhMucHangThe _Instance;
        public static DanhMucHangThe Instance
        {
            get
            {
                // Created on first access. Its DataView is the table's default view, so a Sort or
                // RowFilter set on that view is seen by every caller of Instance.
                if (_Instance == null)
                {
                    _Instance = new DanhMucHangThe();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "A0_DMHangThe"; }
        }

        /// <summary>
        /// Hides the base enumerator so foreach yields HangThe objects over the current DataView,
        /// in that view's present sort and filter order.
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            // Enumerators are positioned before the first element
            // until the first MoveNext() call.
            int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            /// <summary>
            /// Advances only while another row exists. With 3 rows in the view the position goes 0,
            /// 1, 2, and the fourth call returns false. An empty view (Count 0) returns false at
            /// once, because -1 &lt; -1 fails.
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
                    // Builds a new HangThe on each read, so two reads of Current give different
                    // wrappers around the same DataRow.
                    return new HangThe(_Dstk.DataView[_Position].Row);
                }
            }
        }

        public HangThe this[int index]
        {
            get
            {
                // Out-of-range indexes, including negatives, give null instead of throwing, so
                // callers must check for null.
                if (0 <= index && index < Count)
                    return new HangThe(this.DataView[index].Row);
                else
                    return null;
            }
        }

        public HangThe NewDoiTuong()
        {
            try
            {
                // Uses the shared Instance table even when called on a Filter result. The row from
                // NewRow is detached and only joins a table once it is added.
                return new HangThe(Instance.DataTable.NewRow());
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            
        }

        public HangThe GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = this.GetDataRows(property, value);
                // When several rows match, only the first is returned. No match gives null.
                if (rows.Length > 0)
                    return new HangThe(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
           
        }

        public HangThe GetByID(Guid objID)
        {
            try
            {
                return GetByProperty("ID", objID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }

        }

        public static HangThe GetByMa(string ma)
        {
            try
            {
                return Instance.GetByProperty("Ma", ma);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }

        }

        public static HangThe GetByTen(string ten)
        {
            try
            {
                return Instance.GetByProperty("Ten", ten);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }

        }

        public static HangThe GetByMaORTen(string maORten)
        {
            try
            {
                HangThe hangthe = null;
                // Ma is tried first, so a row whose Ma equals the input wins over another row
                // whose Ten equals it.
                hangthe = GetByMa(maORten);
                if (hangthe == null) hangthe = GetByTen(maORten);
                return hangthe;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }

        }

        public static DanhMucHangThe GetAll()
        {
            try
            {
                return DanhMucHangThe.Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }

        }

        public static int GetNextSTT()
        {
            try
            {
                DataView dv = Instance.DataView;
                // Sorting the shared view in place leaves it ordered by STT descending afterwards.
                // This also changes the order that the indexer and enumeration on Instance see.
                dv.Sort = "STT DESC";
                int nextSTT = 0;
                try
                {
                    // An empty view makes dv[0] throw, and a non-numeric STT fails conversion.
                    // Both land in the catch below and give 1.
                    nextSTT = Convert.ToInt32(dv[0]["STT"].ToString());
                }
                catch (Exception ex)
                {
                    return 1;
                }
                // For STT values 3, 7 and 5, the top row holds 7 and the result is 8. A top value
                // of 0 or below yields 1.
                if (nextSTT > 0) return nextSTT + 1;
                return 1;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }

        }

        public static DanhMucHangThe Filter(string filterExpression)
        {
            try
            {
                // The new list gets its own DataView over the shared table, sorted by Ma and
                // limited to current rows. The indexer and enumeration of the result therefore see
                // only matching rows, and Instance's view is left as it was.
                return new DanhMucHangThe
                {
                    /// On Purpose coding here
                    DataView = new DataView(
                    Instance.DataTable, filterExpression,
                    "Ma", DataViewRowState.CurrentRows)
                };
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }

        }
    }
}
