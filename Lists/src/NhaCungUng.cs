/*
 * Defines NhaCungUng, a typed wrapper that reads and writes the supplier columns of one DataRow,
 * and DanhMucNhaCungUng, a lazily created shared list of those rows. Getters fall back to "", 0 or
 * null whenever a column's value is not of the expected type, which covers DBNull, so callers
 * never receive DBNull. The shared view is sorted by TenCongTy, and the indexer, the enumerator
 * and Filter results all read through a DataView, so they agree on order. Lookups return the first
 * matching row wrapped, and GetByProperty turns any error into null.
 */
using System;
using System.Collections;
using System.Data;
using GeneralLibs;

namespace Lists
{
    public class NhaCungUng : DoiTuong
    {
        public string TenCongTy
        {
            get
            {
                // DBNull or any non-string value reads as an empty string, so an empty result does
                // not tell a missing value from a stored "".
                if (_DataRow["TenCongTy"] is string)
                    return (string)_DataRow["TenCongTy"];
                else
                    return "";
            }
            set { _DataRow["TenCongTy"] = value; }
        }

        public string TenNguoiLienHe
        {
            get
            {
                if (_DataRow["TenNguoiLienHe"] is string)
                    return (string)_DataRow["TenNguoiLienHe"];
                else
                    return "";
            }
            set { _DataRow["TenNguoiLienHe"] = value; }
        }

        public string SDT
        {
            get
            {
                if (_DataRow["SDT"] is string)
                    return (string)_DataRow["SDT"];
                else
                    return "";
            }
            set { _DataRow["SDT"] = value; }
        }

        public string TenThuoc
        {
            get
            {
                if (_DataRow["TenThuoc"] is string)
                    return (string)_DataRow["TenThuoc"];
                else
                    return "";
            }
            set { _DataRow["TenThuoc"] = value; }
        }

        public decimal DonGia
        {
            get
            {
                // The value must be boxed as decimal; a column of another numeric type, such as
                // double, reads as 0 here, as does DBNull.
                if (_DataRow["DonGia"] is decimal)
                    return (decimal)_DataRow["DonGia"];
                else
                    return 0;
            }
            set { _DataRow["DonGia"] = value; }
        }

        public decimal PhanTramChietKhau
        {
            get
            {
                // Same fallback as DonGia: 0 for DBNull or non-decimal values. No range is
                // enforced on read or write.
                if (_DataRow["PhanTramChietKhau"] is decimal)
                    return (decimal)_DataRow["PhanTramChietKhau"];
                else
                    return 0;
            }
            set { _DataRow["PhanTramChietKhau"] = value; }
        }

        public string GhiChu
        {
            get
            {
                if (_DataRow["GhiChu"] is string)
                    return (string)_DataRow["GhiChu"];
                else
                    return "";
            }
            set { _DataRow["GhiChu"] = value; }
        }

        public DateTime? NgayNhap
        {
            get
            {
                // Goes through DataRow rather than _DataRow, which the other properties use.
                if (DataRow["NgayNhap"] is DateTime)
                    return (DateTime)(DataRow["NgayNhap"]);
                else
                    return null;
            }
            set
            {
                // A null value stores DBNull, so the getter then returns null.
                if (value is DateTime)
                    DataRow["NgayNhap"] = value.Value;
                else
                    DataRow["NgayNhap"] = DBNull.Value;
            }
        }

        public NhaCungUng(DataRow dataRow)
            : base(dataRow)
        {
        }
    }

    public class DanhMucNhaCungUng : DanhMucDoiTuong, IEnumerable
    {
        private static DanhMucNhaCungUng _Instance;

        public static DanhMucNhaCungUng Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucNhaCungUng();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // Enumeration and the indexer run in company-name order.
                    _Instance.DataView.Sort = "TenCongTy";
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "NhaCungUng"; }
        }

        public new IEnumerator GetEnumerator()
        {
            TokenEnumerator tokenEnumerator = new TokenEnumerator(this);
            return tokenEnumerator;
        }

        public new NhaCungUng this[int index]
        {
            get
            {
                // An index outside 0..Count-1 gives null.
                if (0 <= index && index < Count)
                {
                    // Reads the sorted view, so index 0 is the first supplier in TenCongTy order,
                    // not the first row inserted.
                    return new NhaCungUng(DataView[index].Row);
                }
                return null;
            }
        }

        public new NhaCungUng NewDoiTuong()
        {
            // The new row is detached and is not seen by the indexer, lookups or enumeration until
            // added to the table.
            return new NhaCungUng(DataTable.NewRow());
        }

        public new NhaCungUng GetByProperty(String property, Object value)
        {
            try
            {
                // Any failure, such as an unknown column name, gives null, the same as no match.
                DataRow[] drow = GetDataRows(property, value);
                if (drow.Length > 0)
                    return new NhaCungUng(drow[0]);
                return null;
            }
            catch (Exception)
            {
                // Exceptions are swallowed here, whereas the other methods of this list rethrow
                // them.
                return null;
            }
        }

        public NhaCungUng GetByID(Guid objID)
        {
            // Because GetByProperty also returns null on errors, a null here may mean no matching
            // ID or a failed lookup.
            return GetByProperty("ID", objID);
        }

        /// <summary>
        /// An instance method, yet it always filters the shared Instance table rather than the
        /// table of the list it is called on, so the result is the same whichever list is used.
        /// </summary>
        public DanhMucNhaCungUng Filter(String filterExpression)
        {
            try
            {
                var kq = new DanhMucNhaCungUng();
                // Sorts by "TenCongTy". A missing TenCongTy column makes the DataView constructor
                // throw, which is rethrown as a plain Exception.
                kq.DataView = new DataView(Instance.DataTable, filterExpression,
                                             "TenCongTy", DataViewRowState.CurrentRows);
                return kq;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }


        public static DanhMucNhaCungUng GetAll()
        {
            try
            {
                // The catch only sees errors raised while Instance is first built; later calls
                // return the cached list.
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Follows the DataView, so results honour the TenCongTy sort or the filter.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {
            private readonly DanhMucDoiTuong _Dstk;
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                // With an empty view Count - 1 is -1, so the first MoveNext returns false.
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

            public object Current
            {
                // Position -1, before the first MoveNext or after Reset, makes this read throw.
                get { return new NhaCungUng(_Dstk.DataView[_Position].Row); }
            }
        }
    }
}
