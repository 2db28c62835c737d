/*
 * Wraps rows of the DinhDanhTaiKhoan table as typed objects, each naming an account through a
 * TaiKhoanID column, and keeps one shared list of them. The list is created on first use with a
 * unique Ma and a view sorted by Ma. Enumeration follows that view, while the indexer follows raw
 * table order. Lookups by ID or by any column wrap the first matching row.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{

    public class DinhDanhTaiKhoan : DoiTuong
    {
        #region Thuoc tinh

        public string Ma
        {
            get
            { return (string)_DataRow["Ma"]; }
            set
            { _DataRow["Ma"] = value; }
        }

        public string Ten
        {
            get
            { return (string)_DataRow["Ten"]; }
            set
            { _DataRow["Ten"] = value; }
        }

        public TaiKhoan TaiKhoan
        {
            get
            { return (_DataRow["TaiKhoanID"] is Guid) ? DanhMucTaiKhoan.Instance.GetByID((Guid)_DataRow["TaiKhoanID"]) : null; }
            set
            { if (value != null) _DataRow["TaiKhoanID"] = value.ID; else _DataRow["TaiKhoanID"] = DBNull.Value; }
        }

        #endregion Thuoc tinh

        #region Khoi tao

        public DinhDanhTaiKhoan(DataRow dataRow) : base(dataRow) { }

        #endregion Khoi tao

    }

    public class DanhMucDinhDanhTaiKhoan : DanhMucDoiTuong, IEnumerable
    {

        #region Members
        /// <summary>
        /// Holds the single list that Instance and GetAll hand out. It stays null until Instance is
        /// first read.
        /// </summary>
        private static DanhMucDinhDanhTaiKhoan _Instance;

        public static DanhMucDinhDanhTaiKhoan Instance
        {
            get
            {
                if (_Instance == null)
                {
                    DanhMucDinhDanhTaiKhoan instance = new DanhMucDinhDanhTaiKhoan();
                    // Ma must be unique within the table. A duplicate makes the DataTable throw a
                    // ConstraintException when the row is added or changed.
                    UniqueConstraint uc = new UniqueConstraint(instance.DataTable.Columns["Ma"]);
                    instance.DataTable.Constraints.Add(uc);
                    instance.DataView = instance.DataTable.DefaultView;
                    // Sorting the default view by Ma fixes the order that foreach sees over this
                    // list.
                    instance.DataView.Sort = "Ma";
                    _Instance = instance;
                }
                return _Instance;
            }
        }
        #endregion Members
        #region Properties

        public override string TableName
        {
            get { return "DinhDanhTaiKhoan"; }
        }
        #endregion Properties

        #region Methods

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        private class TokenEnumerator : IEnumerator
        {
            /// <summary>
            /// Starts at -1 so that the first MoveNext moves to row 0.
            /// </summary>
            int _Position = -1;
            DanhMucDoiTuong _Dstk;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }
            // Xét sang dòng tiếp theo
            public bool MoveNext()
            {
                // The view's Count is re-read on each step. Rows added during a loop are therefore
                // reached if they sort after the current position.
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

            // Khởi tạo về ban đầu
            public void Reset()
            {
                _Position = -1;
            }
            // Trả về dòng hiện tại
            public object Current
            {
                get
                {
                    // Builds a new DinhDanhTaiKhoan for the row at the current position of the
                    // sorted view.
                    return new DinhDanhTaiKhoan(_Dstk.DataView[_Position].Row);
                }
            }
        }
        public DinhDanhTaiKhoan this[int index]
        {
            get
            {
                // Count comes from the base class. The row is then taken from DataTable.Rows, not
                // from the sorted view, and any other index returns null.
                if (0 <= index && index < Count)
                {
                    return new DinhDanhTaiKhoan(DataTable.Rows[index]);
                }
                else return null;
            }
        }

        public DinhDanhTaiKhoan NewDoiTuong()
        {
            // The new row is detached from the table until something adds it.
            return new DinhDanhTaiKhoan(DataTable.NewRow());
        }

        public DinhDanhTaiKhoan GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] list = GetDataRows(property, value);
                // Returns the first match only, or null when GetDataRows finds none.
                if (list.Length > 0) return new DinhDanhTaiKhoan(list[0]);
                else return null;
            }
            catch (Exception ex)
            {
                // Lets a CustomException through as is. Other exceptions are rethrown as a plain
                // Exception holding only their message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public DinhDanhTaiKhoan GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }


        public static DanhMucDinhDanhTaiKhoan GetAll()
        {
            return Instance;
        }
        #endregion

    }
}
