/*
 * Holds the store list. Store wraps one DataRow of the Store table and reads or writes its StoreID
 * and Name columns. DanhMucStore is the shared in-memory catalogue, built once through Instance
 * with a unique StoreID constraint and a view sorted by StoreID. Enumeration, the indexer and
 * Filter all go through a DataView, while lookups by property go through GetDataRows; CurrentStore
 * and the name helpers find the store whose StoreID matches Config.StoreID. GetDanhSachCSDL
 * queries the connected server directly and returns its database names packed into an unsaved
 * Store.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    public class Store : DoiTuong
    {
        public string StoreID
        {
            // Direct casts: a DBNull in the column makes the getter throw InvalidCastException.
            get { return (string)_DataRow["StoreID"]; }
            set { _DataRow["StoreID"] = value; }
        }

        public string Ten
        {
            get { return (string)_DataRow["Name"]; }
            set { _DataRow["Name"] = value; }
        }

        /// <summary>
        /// Khởi tạo DataTable vì là DataTable riêng nên sẽ không tham chiếu đến dataSchema
        /// </summary>
        public Store(DataRow dataRow):base(dataRow)
        {
        }
    }

    public class DanhMucStore : DanhMucDoiTuong, IEnumerable
    {
        #region Instance
        private static DanhMucStore _Instance;
        /// <summary>
        /// Chỉ lấy phiên bản đầu tiên của class, không thay đổi gì vào instance
        /// </summary>
        public static DanhMucStore Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // The list is built in a local and published to _Instance only at the end, so
                    // if adding the constraint fails, for example because loaded rows share a
                    // StoreID, _Instance stays null and the next access tries again.
                    DanhMucStore instance = new DanhMucStore();
                    //Tạo ràng buộc
                    UniqueConstraint uniqueConstraint = new UniqueConstraint(instance.DataTable.Columns["StoreID"]);
                    instance.DataTable.Constraints.Add(uniqueConstraint);
                    //Tạo database view và tạo chỉ số
                    instance.DataView = instance.DataTable.DefaultView;
                    instance.DataView.Sort = "StoreID";
                    _Instance = instance;
                }

                return _Instance;
            }
        }
        #endregion
        
        /// <summary>
        /// Walks the owner's DataView by position, so the order is the view's sort and filter.
        /// Current builds a new Store over the row each time and may be read only after MoveNext
        /// has returned true.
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
                if (this._Position < _Dstk.DataView.Count - 1)
                {
                    this._Position++;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            public void Reset()
            {
                this._Position = -1;
            }
            public object Current
            {
                get { return new Store(_Dstk.DataView[this._Position].Row); }
            }
        }

        public override string TableName
        {
            get { return "Store"; }
        }

        public IEnumerator GetEnumerator()
        {
            return new DanhMucStore.TokenEnumerator(this);
        }

        /// <summary>
        /// Indexes the sorted view, as enumeration does. Out-of-range indexes return null.
        /// </summary>
        public Store this[int index]
        {
            get
            {
                if (0 <= index && index < this.Count)
                {
                    return new Store(this.DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The row comes from DataTable.NewRow and is not added to the table, so the Store stays
        /// detached until something else inserts it.
        /// </summary>
        public Store NewDoiTuong()
        {
            return new Store(this.DataTable.NewRow());
        }

        /// <summary>
        /// Danh sách các CSDL trên máy chủ đang kết nối: một Store (không lưu) có Ten là tên các CSDL, ngăn cách bởi '#'
        /// </summary>
        public Store GetDanhSachCSDL()
        {
            Store danhSach = NewDoiTuong();
            using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand("SELECT name FROM sys.databases WHERE name NOT IN (N'master', N'tempdb', N'model', N'msdb') ORDER BY name", cn);
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    string ten = "";
                    while (reader.Read()) ten += reader.GetString(0) + "#";
                    danhSach.Ten = ten;
                }
            }
            return danhSach;
        }

        /// <summary>
        /// Returns only the first matching row, or null when none matches.
        /// </summary>
        public Store GetByProperty(string property, object value)
        {
            DataRow[] dataRows = this.GetDataRows(property, value);
            if (dataRows.Length > 0)
                return new Store(dataRows[0]);
            else
                return null;
        }

        public Store GetByID(Guid objID)
        {
            return this.GetByProperty("ID", objID);
        }

        public Store GetByStoreID(int storeID)
        {
            return this.GetByProperty("StoreID", storeID);
        }

        /// <summary>
        /// Chuyển đến Instance
        /// </summary>
        /// <returns></returns>
        public static DanhMucStore GetAll()
        {
            return Instance;
        }

        /// <summary>
        /// Lọc danh mục theo biểu thức
        /// </summary>
        /// <returns></returns>
        public static DanhMucStore Filter(string filterExpression)
        {
            try
            {
                DanhMucStore ret = new DanhMucStore();
                // The new list reads Instance's table through a view that applies filterExpression
                // and sorts by StoreID, so its enumerator and indexer see only the matching
                // stores; an invalid expression is rethrown as a plain Exception.
                ret.DataView = new DataView(DanhMucStore.Instance.DataTable, filterExpression, "StoreID", DataViewRowState.CurrentRows);
                return ret;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Lấy cửa hàng hiện tại
        /// </summary>
        /// <returns></returns>
        public static Store CurrentStore()
        {
            // Returns null when no store has a StoreID equal to Config.StoreID.
            Store st = Instance.GetByStoreID(Config.StoreID);
            return st;
        }

        public string StoreNameUpper()
        {
            return CurrentStore().Ten.ToUpper();
        }

        public static string CurrentStoreNameUpper()
        {
            Store st = Instance.GetByStoreID(Config.StoreID);
            // Unlike StoreNameUpper, a missing current store here gives the fixed name DEMO-STORE
            // instead of failing.
            if (st == null) return "DEMO-STORE";
            return st.Ten.ToUpper();
        }

        /// <summary>
        /// Kiểm tra tên cửa hàng hiện tại 
        /// </summary>
        /// <returns></returns>
        public static bool CheckStoreName(string storeName)
        {
            try
            {
                // A case-insensitive substring test: with the current name "North Branch", the
                // argument "branch" gives true. Any exception, such as one from a null storeName,
                // gives false.
                if (CurrentStoreNameUpper().Contains(storeName.ToUpper())) return true;
                else return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
