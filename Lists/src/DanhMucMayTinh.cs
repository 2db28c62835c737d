/*
 * Keeps one shared DanhMucDoiTuong over the MayTinh table and hands out MayTinh wrappers for its
 * rows. Instance builds the object on first use and sorts its DataView by ID. Enumeration walks
 * that sorted view, while the indexer reads DataTable.Rows directly in table order. Lookups by ID,
 * order number or HardwareID return the first matching row wrapped in a new MayTinh, or null when
 * nothing matches. GetCurrent uses the HardwareID held in LocalSettings to find this machine's
 * row.
 */
using System;
using System.Collections;
using System.Data;
using GeneralLibs;

namespace Lists
{
    public class DanhMucMayTinh : DanhMucDoiTuong, IEnumerable
    {
        /// <summary>
        /// Created lazily by Instance, and every static helper goes through it.
        /// </summary>
        private static DanhMucMayTinh _Instance;

        public static DanhMucMayTinh Instance
        {
            get
            {
                // The view and its sort are set only when the object is first built, so later
                // callers share the same ID ordering.
                if (_Instance == null)
                {
                    _Instance = new DanhMucMayTinh();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    _Instance.DataView.Sort = "ID";
                }

                return _Instance;
            }
        }

        /// <summary>
        /// Gets the name of the table.
        /// </summary>
        /// <value>The name of the table.</value>
        public override string TableName => "MayTinh";

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        private class TokenEnumerator : IEnumerator
        {
            /// <summary>
            /// Starts before the first row, so Current is valid only after MoveNext has returned
            /// true.
            /// </summary>
            private int _Position = -1;
            private readonly DanhMucDoiTuong _Dstk;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            #region IEnumerator Members

            public bool MoveNext()
            {
                // With three rows in the view, MoveNext returns true for positions 0, 1 and 2,
                // then false.
                if (_Position < _Dstk.DataView.Count - 1)
                {
                    _Position++;
                    return true;
                }

                return false;
            }

            public void Reset()
            {
                _Position = -1;
            }

            /// <summary>
            /// Each read builds a fresh MayTinh around the row, so two reads give separate wrappers
            /// over the same row.
            /// </summary>
            public object Current => new MayTinh(_Dstk.DataView[_Position].Row);

            #endregion
        }

        #endregion

        /// <summary>
        /// An out-of-range index gives null instead of throwing.
        /// </summary>
        public MayTinh this[int index] =>
            0 <= index && index < Count
                ? new MayTinh(DataTable.Rows[index])
                : null;

        public MayTinh NewDoiTuong()
        {
            // NewRow gives a row with the table's columns that is not yet added to the table.
            var dataRow = Instance.DataTable.NewRow();
            return new MayTinh(dataRow);
        }

        public MayTinh GetByProperty(string property, object value)
        {
            try
            {
                var rows = GetDataRows(property, value);
                if (rows.Length > 0) return new MayTinh(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                // CustomException passes through unchanged, and any other error is rethrown as a
                // plain Exception carrying only its message.
                if (ex is CustomException)
                    throw;
                throw new Exception(ex.Message);
            }
        }

        public MayTinh GetByHardwareID(string cpuID)
        {
            try
            {
                // Single quotes are doubled so the value stays one literal in the filter, e.g.
                // ab'c becomes 'ab''c'; when nothing matches, [0] throws and the catch turns that
                // into null.
                return new MayTinh(DataTable.Select(string.Format("HardwareID = '{0}'", cpuID?.Replace("'", "''")))[0]);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public MayTinh GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        public MayTinh GetByOrderNumber(int orderNumber)
        {
            return GetByProperty("OrderNumber", orderNumber);
        }

        public MayTinh GetByOrderNumber(string orderNumber)
        {
            return GetByProperty("OrderNumber", orderNumber);
        }

        public static DanhMucMayTinh GetAll()
        {
            return Instance;
        }

        public static MayTinh GetCurrent()
        {
            var objTCD =
                Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
            return objTCD;
        }
    }
}
