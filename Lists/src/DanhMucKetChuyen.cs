/*
 * Exposes the KetChuyen table as a lazily created shared list whose default view is sorted by
 * SoTT. The indexer and the nested enumerator both read rows through that view, so positions and
 * iteration order follow SoTT, and each access wraps the row in a fresh KetChuyen object. Lookups
 * go through the base GetDataRows and return the first match or null. Failures other than
 * CustomException are rethrown as plain exceptions that carry only the message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Shared list of transfer pairs, enumerated in SoTT order.
    /// </summary>
    public class DanhMucKetChuyen : DanhMucDoiTuong, IEnumerable
    {
        /// <summary>
        /// Holds the one shared list and stays null until Instance is first read.
        /// </summary>
        private static DanhMucKetChuyen _Instance;
        public static DanhMucKetChuyen Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucKetChuyen();
                    // Binding the table's default view means later table changes show up in the
                    // view without rebuilding it.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // Sorting the view makes enumeration and the indexer follow SoTT.
                    _Instance.DataView.Sort = "SoTT";
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "KetChuyen"; }
        }

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public KetChuyen this[int index]
        {
            get
            {
                // Indexes outside 0..Count-1 return null.
                if (0 <= index && index < this.Count)
                {
                    // The position is taken in the sorted view, so index 0 is the row with the
                    // smallest SoTT, not the first row added.
                    return new KetChuyen(this.DataView[index].Row);
                }
                else return null;
            }
        }

        public KetChuyen NewDoiTuong()
        {
            // The new row has the table's columns and defaults but is not yet part of the table's
            // rows.
            return new KetChuyen(this.DataTable.NewRow());
        }

        public KetChuyen GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRows(property, value);
                // Only the first match is used; if several rows share the value, the rest are
                // ignored.
                if (rows.Length > 0) return new KetChuyen(rows[0]);
                return null;
            }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }

        public KetChuyen GetByID(Guid objID)
        {
            try
            {
                return GetByProperty("ID", objID);
            }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }

        public static DanhMucKetChuyen GetAll()
        {
            try
            {
                // Returns the shared instance, not a copy, so every caller sees the same view and
                // sort.
                return DanhMucKetChuyen.Instance;
            }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }

        #region Nested data
        /// <summary>
        /// Walks the list's view by position, starting before the first row; MoveNext stops once
        /// the position reaches Count - 1, so an empty view yields nothing.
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
                    // Reads the view at the current position, so changes to the view during
                    // iteration can shift which row is returned.
                    return new KetChuyen((_Dstk.DataView[_Position]).Row);
                }
            }
        }
        #endregion
    }
}
