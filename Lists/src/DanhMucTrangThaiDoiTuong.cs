/*
 * Keeps one shared in-memory table of object states and hands out TrangThaiDoiTuong wrappers over
 * its rows. The table is built on first use, with codes (Ma) held unique and a view sorted by Ma.
 * Lookups by property, ID or code wrap the first matching row, or return null when none match.
 * Enumeration walks the sorted view, but the integer indexer walks the table's own row order, so
 * the two can list rows in different orders.
 */
using System;
using System.Collections;
using System.Data;
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Danh mục Trạng thái đối tượng
    /// </summary>
    public class DanhMucTrangThaiDoiTuong : DanhMucDoiTuong, IEnumerable
    {
        private static DanhMucTrangThaiDoiTuong _Instance;

        public static DanhMucTrangThaiDoiTuong Instance
        {
            get
            {
                // The unique constraint on Ma is added here only, once, when the shared instance
                // is built; rows with duplicate codes would make adding it fail.
                if (_Instance == null)
                {
                    DanhMucTrangThaiDoiTuong instance = new DanhMucTrangThaiDoiTuong();
                    //add unique
                    UniqueConstraint uniqueConstraint = new UniqueConstraint(instance.DataTable.Columns["Ma"]);
                    instance.DataTable.Constraints.Add(uniqueConstraint);
                    instance.DataView = instance.DataTable.DefaultView;
                    //sắp xếp theo Mã
                    instance.DataView.Sort = "Ma";
                    _Instance = instance;
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "TrangThaiDoiTuong"; }
        }

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public TrangThaiDoiTuong this[int index]
        {
            get
            {
                // The index is checked against Count, and an index out of range gives null instead
                // of throwing; the index follows DataTable.Rows, not the view sorted by Ma.
                if (0 <= index && index < Count)
                {
                    return new TrangThaiDoiTuong(DataTable.Rows[index]);
                }

                return null;
            }
        }

        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            /// <summary>
            /// Starts before the first row; with 3 rows in the view, MoveNext yields positions 0, 1
            /// and 2, then returns false.
            /// </summary>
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
                // Each read builds a new wrapper over the row at the current view position, so
                // rows come out in Ma order.
                get { return new TrangThaiDoiTuong(_Dstk.DataView[_Position].Row); }
            }
        }

        public TrangThaiDoiTuong NewDoiTuong()
        {
            // The row comes from the shared instance's table and is only created, not added to it.
            return new TrangThaiDoiTuong(Instance.DataTable.NewRow());
        }

        public TrangThaiDoiTuong GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                    return new TrangThaiDoiTuong(rows[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                // A CustomException passes through; any other exception is replaced by a plain
                // Exception that keeps only its message.
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Trả về trạng thái dựa vào ID.
        /// </summary>
        /// <param name="objID"></param>
        /// <returns></returns>
        public TrangThaiDoiTuong GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        public TrangThaiDoiTuong GetByMa(string ma)
        {
            try
            {
                // Quotes are doubled so the code stays a literal in the filter, e.g. O'K becomes
                // Ma = 'O''K'; a null code searches for the empty code.
                DataRow[] rows = this.DataTable.Select(string.Format("Ma = '{0}'", (ma ?? "").Replace("'", "''")));
                if (rows.Length > 0)
                    return new TrangThaiDoiTuong(rows[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public static DanhMucTrangThaiDoiTuong GetAll()
        {
            return Instance;
        }
    }
}
