/*
 * Keeps a shared, lazily built list of quote-to-business-object link rows from A0_BaoGiaDoiTuong
 * and returns them as BaoGiaDoiTuong wrappers. The index and the enumerator both read the list's
 * DataView. For the shared instance that view is the table's DefaultView; for a Filter result it
 * is a filtered view over the same shared table. Lookups take the first matching row or return
 * null. Errors other than CustomException are rethrown as a plain Exception with the same message.
 */
namespace Lists
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using GeneralLibs;

    /// <summary> 
    /// Summary description for DanhMucBaoGiaDoiTuong.
    /// </summary>
    public class DanhMucBaoGiaDoiTuong : DanhMucDoiTuong, IEnumerable
    {
        #region Instance

        private static DanhMucBaoGiaDoiTuong _Instance;
        /// <summary>
        /// Created on first access; later calls return the same object, so every caller shares one
        /// DataTable.
        /// </summary>
        public static DanhMucBaoGiaDoiTuong Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucBaoGiaDoiTuong();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        #endregion

        public override String TableName
        {
            get
            {
                return "A0_BaoGiaDoiTuong";
            }
        }

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public BaoGiaDoiTuong this[int index]
        {
            get
            {
                // An index outside 0..Count-1 returns null instead of throwing.
                if ((0 <= index) && (index < Count))
                {
                    return new BaoGiaDoiTuong((DataRow)DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Same walk as in the other lists: the position starts at -1, MoveNext stops at Count-1,
        /// and Current wraps the row at the position as a BaoGiaDoiTuong.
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
                    return new BaoGiaDoiTuong(_Dstk.DataView[_Position].Row);
                }
            }

        }

        #region Methods
        // Tạo đối tượng mới
        public BaoGiaDoiTuong NewDoiTuong()
        {
            // The new row is detached; lookups find it only after it is added to the table.
            return new BaoGiaDoiTuong(DataTable.NewRow());
        }

        // Lấy đối tượng theo property và value của nó
        public BaoGiaDoiTuong GetByProperty(String property, Object value)
        {
            try
            {
                DataRow[] rows = this.GetDataRows(property, value);
                if (rows.Length > 0)
                    return new BaoGiaDoiTuong(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        // Lấy đối tượng theo ID
        public BaoGiaDoiTuong GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }
        /// <summary>
        /// Finds the link for one quote and one business object. When several rows match, the first
        /// one returned by GetDataRows is used.
        /// </summary>
        public BaoGiaDoiTuong GetByIDs(Guid baoGiaiID, Guid doiTuongNghiepVuID)
        {
            try
            {
                String exprFilter = String.Format("BaoGiaID = '{0}' AND DoiTuongNghiepVuID = '{1}'", baoGiaiID, doiTuongNghiepVuID);
                DataRow[] rows = this.GetDataRows(exprFilter);
                if (rows.Length > 0)
                    return new BaoGiaDoiTuong(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public static DanhMucBaoGiaDoiTuong GetAll()
        {
            // Returns the shared instance itself, not a copy.
            return Instance;
        }
        public static DanhMucBaoGiaDoiTuong Filter(String filterExpression)
        {
            try
            {
                DanhMucBaoGiaDoiTuong dm = new DanhMucBaoGiaDoiTuong();
                // The view is live over the shared table, so rows added to that table later also
                // appear in the filtered list.
                dm.DataView = new DataView(Instance.DataTable, filterExpression, "Ma", DataViewRowState.CurrentRows);
                return dm;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        #endregion
    }
}
