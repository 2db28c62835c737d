/*
 * Wraps rows that link a store, identified by an int StoreID, to an account and a warehouse, and
 * keeps one cached catalog of those links. DanhMucStore_TaiKhoan.Instance builds the catalog on
 * first use, with the table's default view in table order. Filter builds new catalog objects whose
 * views filter that same table. GetByStore_TaiKhoanID and GetByStore_KhoID build a filter from a
 * store and an account or warehouse ID, then return the first match through the indexer, or null
 * when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GeneralLibs;
using System.Data.SqlClient;
using System.Collections;

namespace Lists
{
    /// <summary>
    /// Row wrapper linking a store to an account and a warehouse. Its getters cast directly, so a
    /// DBNull column throws.
    /// </summary>
    public class Store_TaiKhoan : DoiTuong
    {
        #region Properties
        /// <summary>
        /// StoreID
        /// </summary>
        public int StoreID
        {
            // Casts straight to int, so the column must hold an Int32; a value of another integer
            // type throws just as DBNull does.
            get
            {
                return (int)_DataRow["StoreID"];
            }
            set
            {
                _DataRow["StoreID"] = value;
            }
        }
        /// <summary>
        /// TaiKhoanID
        /// </summary>
        public Guid TaiKhoanID
        {
            get
            {
                return (Guid)_DataRow["TaiKhoanID"];
            }
            set
            {
                _DataRow["TaiKhoanID"] = value;
            }
        }

        /// <summary>
        /// KhoID
        /// </summary>
        public Guid KhoID
        {
            get
            {
                return (Guid)_DataRow["KhoID"];
            }
            set
            {
                _DataRow["KhoID"] = value;
            }
        }
        #endregion

        /// <summary>
        /// Only hands the row to the base constructor; the properties read and write that row
        /// directly.
        /// </summary>
        public Store_TaiKhoan(DataRow dataRow)
            : base(dataRow)
        { 
        
        }
    }
    public class DanhMucStore_TaiKhoan : DanhMucDoiTuong, IEnumerable
    {
        #region Fields
        /// <summary>
        /// Backing field for Instance; null until first read, after which Filter builds its views
        /// over this catalog's table.
        /// </summary>
        private static DanhMucStore_TaiKhoan _Instance;
        #endregion

        #region Properties
        public static DanhMucStore_TaiKhoan Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucStore_TaiKhoan();
                    // No sort or constraint is set here, so Instance enumerates in table order.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get
            {
                return "Store_TaiKhoan";
            }
        }

        #endregion

        #region Iterator - Chỉ dùng lại khi cần duyệt qua danh mục
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            /// <summary>
            /// Moves on while the position is below the last index of the view; with an empty view
            /// the first call returns false.
            /// </summary>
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
                    // A new wrapper is built over the view's row on each read of Current.
                    return new Store_TaiKhoan(_Dstk.DataView[_Position].Row);
                }
            }
        }

        public Store_TaiKhoan this[int index]
        {
            get
            {

                // Reads through the view, so on a filtered list index 0 is the first match.
                if (0 <= index && index < Count)
                {
                    return new Store_TaiKhoan(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region NewDoiTuong
        public Store_TaiKhoan NewDoiTuong()
        {
            // The row is detached and belongs to the cached table only once the caller adds it.
            return new Store_TaiKhoan(DataTable.NewRow());
        }
        #endregion NewDoiTuong

        #region GetByProperty
        public Store_TaiKhoan GetByProperty(string property, object value)
        {
            // Has no try/catch, unlike Filter, so any exception from GetDataRows reaches the
            // caller unchanged.
            DataRow[] rows = GetDataRows(property, value);
            if (rows.Length > 0)
                return new Store_TaiKhoan(rows[0]);
            else return null;
        }
        #endregion GetByProperty
        #region GetByID
        public Store_TaiKhoan GetByID(Guid objID)
        {
            // An ID that matches no row gives null.
            return GetByProperty("ID", objID);
        }
        #endregion GetByID

        #region GetByStore_TaiKhoanID
        /// <summary>
        /// Lấy ra tài khoản đã gán cho cửa hàng
        /// </summary>
        public Store_TaiKhoan GetByStore_TaiKhoanID(int StoreID, Guid TaiKhoanID)
        {
            // GetByStore_TaiKhoanID uses this lookup through the indexer, which reads the filtered view.
            DanhMucStore_TaiKhoan store_TaiKhoanList = Filter(string.Format("StoreID = {0} AND TaiKhoanID = '{1}'", StoreID, TaiKhoanID));
            if (store_TaiKhoanList != null && store_TaiKhoanList.Count > 0)
                return store_TaiKhoanList[0];
            else
                return null;
        }
        #endregion GetByStore_TaiKhoanID
        
        #region GetByStore_KhoID
        /// <summary>
        /// Lấy ra kho đã gán cho cửa hàng
        /// </summary>
        public Store_TaiKhoan GetByStore_KhoID(int StoreID, Guid KhoID)
        {
            // StoreID goes in unquoted as a number and KhoID as a quoted string; for example,
            // StoreID 5 gives "StoreID = 5 AND KhoID = '<guid>'".
            DanhMucStore_TaiKhoan store_KhoList = Filter(string.Format("StoreID = {0} AND KhoID = '{1}'", StoreID, KhoID));
            // Filter either returns a list or throws. When several rows match, the first in table
            // order is returned, since the filter has no sort.
            if (store_KhoList != null && store_KhoList.Count > 0)
                return store_KhoList[0];
            else
                return null;
        }
        #endregion GetByStore_KhoID

        #region GetAll
        /// <summary>
        /// Hàm này dùng để lấy ra static danh mục
        /// </summary>
        public static DanhMucStore_TaiKhoan GetAll()
        {
            // Returns the shared Instance, not a copy.
            return Instance;
        }
        #endregion

        #region Filter - Thao tác lọc danh mục đối tượng
        public static DanhMucStore_TaiKhoan Filter(string filterExpression)
        {
            try
            {
                // The new object's own view is replaced right away by one over Instance's table.
                DanhMucStore_TaiKhoan dstk = new DanhMucStore_TaiKhoan();
                // Each filter returns a new view over the one shared table, so filtered lists stay
                // in step with Instance.
                dstk.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dstk;
            }
            catch (SqlException ex)
            {
                // A SqlException is turned into a CustomException with a readable message; errors
                // from a bad filter expression fall to the next catch and keep only their message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw (new Exception(ex.Message));
            }
        }
        #endregion Filter
    }
}
