/*
 * Keeps one shared, lazily built cache of login rows and hands out DangNhap wrappers over its
 * DataRows. The first read of Instance adds a unique constraint on Ma and a Ma sort, and every
 * later caller shares that setup. Lookups by property or ID return the first matching row wrapped,
 * or null. The indexer and the enumerator each build a fresh DangNhap per access over the same
 * underlying row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GeneralLibs;
using System.Data.SqlClient;
using System.Collections;

namespace Lists
{
    public class DanhMucDangNhap : DanhMucDoiTuong, IEnumerable
    {
        /// <summary>
        /// Built once by Instance and reused from then on; GetAll returns this same object.
        /// </summary>
        private static DanhMucDangNhap _Instance;
        public static DanhMucDangNhap Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucDangNhap();
                    // Ma must be unique among cached logins, so a lookup by Ma returns at most one
                    // row.
                    UniqueConstraint uc = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                    _Instance.DataTable.Constraints.Add(uc);
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // Enumeration is ordered by Ma; the indexer reads table order.
                    _Instance.DataView.Sort = "Ma";
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "DangNhap"; }
        }

        public IEnumerator GetEnumerator()
        {
            TokenEnumerator tokenEnumerator = new TokenEnumerator(this);
            return tokenEnumerator;
        }

        public DangNhap this[int index]
        {
            get
            {
                // An index outside 0..Count-1 gives null.
                if (0 <= index && index < Count)
                {
                    // Each call wraps the row anew, so two reads of one index give distinct
                    // DangNhap objects that edit the same DataRow.
                    return new DangNhap(DataTable.Rows[index]);
                }
                else
                    return null;
            }
        }

        public DangNhap NewDoiTuong()
        {
            // The new row is detached: it is not in DataTable, so the indexer, lookups and
            // enumeration do not see it until it is added.
            return new DangNhap(DataTable.NewRow());
        }

        /// <summary>
        /// Returns the first matching row or null. Errors other than CustomException are replaced
        /// by a plain Exception.
        /// </summary>
        public DangNhap GetByProperty(String property, Object value)
        {
            try
            {
                DataRow[] drow = GetDataRows(property, value);
                if (drow.Length > 0)
                    return new DangNhap(drow[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        public DangNhap GetByID(Guid objID)
        {
            // The Guid is passed boxed as Object to GetByProperty, which searches the column named
            // "ID".
            return GetByProperty("ID", objID);
        }

        public static DanhMucDangNhap GetAll()
        {
            return Instance;
        }

        /// <summary>
        /// Walks DataView, so login rows come in Ma order.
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
                // With an empty view Count - 1 is -1, so the first MoveNext already returns false.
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
                    // After Reset, or before the first MoveNext, the position is -1 and this read
                    // throws.
                    return new DangNhap(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
}
