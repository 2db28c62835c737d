/*
 * Wraps rows of the PhuongThucThanhToanBanHang table as typed objects, each optionally linked to a
 * default payment account, and keeps one shared list of them. The list enforces a unique Ma and
 * enumerates through a view sorted by Ma. New objects are always made from the shared list's
 * table, and lookups by ID, Ma or any column return the first matching row. Account links are
 * resolved through the shared DanhMucTaiKhoan list on every read.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
	public class PhuongThucThanhToanBanHang: DoiTuong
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


        public TaiKhoan TaiKhoanThanhToanMacDinh
        {
            // When the column holds a Guid, the account is found through DanhMucTaiKhoan by its ID
            // column. DBNull or any other value gives null.
            get { return (_DataRow["TaiKhoanThanhToanMacDinhID"] is Guid) ? DanhMucTaiKhoan.Instance.GetByProperty("ID", _DataRow["TaiKhoanThanhToanMacDinhID"]) : null; }
            // Stores the account's ID, or DBNull when given null, so clearing the link reads back
            // as null.
            set { if (value != null) _DataRow["TaiKhoanThanhToanMacDinhID"] = value.ID; else _DataRow["TaiKhoanThanhToanMacDinhID"] = DBNull.Value; }
        }

        #endregion Thuoc tinh

        #region Khoi tao

        public PhuongThucThanhToanBanHang(DataRow dataRow) : base(dataRow) { }
        #endregion Khoi tao
	}

	public class DanhMucPhuongThucThanhToanBanHang : DanhMucDoiTuong, IEnumerable
    {

        #region Members
        /// <summary>
        /// Single list behind Instance and GetAll. It is null until Instance is first read.
        /// </summary>
        private static DanhMucPhuongThucThanhToanBanHang _Instance;

        public static DanhMucPhuongThucThanhToanBanHang Instance
        {
            get
            {
                if (_Instance == null)
                {
                    DanhMucPhuongThucThanhToanBanHang instance = new DanhMucPhuongThucThanhToanBanHang();
                    // A unique Ma makes the DataTable throw a ConstraintException on a duplicate.
                    // The same constraint makes GetByMa's lookup unambiguous within the table.
                    UniqueConstraint uc = new UniqueConstraint(instance.DataTable.Columns["Ma"]);
                    instance.DataTable.Constraints.Add(uc);
                    instance.DataView = instance.DataTable.DefaultView;
                    // This Ma ordering is what foreach sees over the list.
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
            get { return "PhuongThucThanhToanBanHang"; }
        }
        #endregion Properties

        #region Methods

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        private class TokenEnumerator : IEnumerator
        {
            int _Position = -1;
            DanhMucDoiTuong _Dstk;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }
            // Xét sang dòng tiếp theo
            public bool MoveNext()
            {
                // Compares against the view's live Count each time. With 2 rows, MoveNext returns
                // true twice and then false.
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
                    // Wraps the current view row in a fresh object on every read.
                    return new PhuongThucThanhToanBanHang(_Dstk.DataView[_Position].Row);
                }
            }
        }
        public PhuongThucThanhToanBanHang this[int index]
        {
            get
            {
                // Takes rows from DataTable.Rows in stored order, not from the Ma-sorted view.
                // Out-of-range indexes return null.
                if (0 <= index && index < Count)
                {
                    return new PhuongThucThanhToanBanHang(DataTable.Rows[index]);
                }
                else return null;
            }
        }

        public PhuongThucThanhToanBanHang NewDoiTuong()
        {
            // Uses the singleton's table even when called on another instance, so the new detached
            // row always has the shared schema.
            return new PhuongThucThanhToanBanHang(Instance.DataTable.NewRow());
        }

        public PhuongThucThanhToanBanHang GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] list = GetDataRows(property, value);
                // Only the first match is wrapped. No match returns null.
                if (list.Length > 0) return new PhuongThucThanhToanBanHang(list[0]);
                else return null;
            }
            catch (Exception ex)
            {
                // CustomException propagates unchanged. Other failures are rethrown as a plain
                // Exception with just the message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public PhuongThucThanhToanBanHang GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        public PhuongThucThanhToanBanHang GetByMa(string ma)
        {
            // Because Ma is unique in the shared table, at most one row there can match.
            return GetByProperty("Ma", ma);
        }

        public static DanhMucPhuongThucThanhToanBanHang GetAll()
        {
            return Instance;
        }
        #endregion

    }
}
