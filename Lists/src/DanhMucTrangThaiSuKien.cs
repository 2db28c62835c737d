/*
 * Serves TrangThaiSuKien rows as one lazily created shared list sorted by ID, working only on rows
 * already in memory, with no queries of its own. The indexer, enumerator and GetByProperty wrap
 * existing DataRows in new TrangThaiSuKien objects. Filter returns a new list whose view sits on
 * the shared table, so edits through any returned object land in the same rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using CustomSecurity;

namespace Lists
{
    public class DanhMucTrangThaiSuKien : DanhMucDoiTuong, System.Collections.IEnumerable 
    {
        /// <summary>
        /// Set once by the Instance getter and returned by every later read.
        /// </summary>
        private static DanhMucTrangThaiSuKien _Instance;
        public static DanhMucTrangThaiSuKien Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucTrangThaiSuKien();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    _Instance.DataView.Sort = "ID";
                }
                return _Instance;
            }
        }
        public override string TableName
        {
            get
            {
                return "TrangThaiSuKien";
            }
        }
        /// <summary>
        /// Starts before the first row, advances while _Position is below DataView.Count - 1, and
        /// builds a new TrangThaiSuKien for each read of Current.
        /// </summary>
        private class TokenEnumerator : System.Collections.IEnumerator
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
                    return new TrangThaiSuKien(_Dstk.DataView[_Position].Row);
                }
            }
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DanhMucTrangThaiSuKien.TokenEnumerator(this);
        }
        public TrangThaiSuKien this[int index]
        {
            get
            {
                // Gives null for indexes outside 0 to Count - 1 rather than throwing.
                if (0 > index || index >= Count)
                {
                    return null;
                }
                else
                {
                    return new TrangThaiSuKien(DataView[index].Row);
                }
            }
        }

        /// <summary>
        /// The row comes from this list's DataTable and is detached until the caller adds it.
        /// </summary>
        public TrangThaiSuKien NewDoiTuong()
        {
            return new TrangThaiSuKien(DataTable.NewRow());
        }
        public TrangThaiSuKien GetByProperty(string property, Object value)
        {
            try
            {
                // Only the first match is used; any exception gives null, the same as no match.
                DataRow[] dataRows = GetDataRows(property, value);
                if (dataRows.Length > 0)
                    return new TrangThaiSuKien(dataRows[0]);
                else return null;

            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public TrangThaiSuKien GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        public DanhMucTrangThaiSuKien Filter(string filterExpression)
        {
            try
            {
                DanhMucTrangThaiSuKien dstk = new DanhMucTrangThaiSuKien();
                // Uses the shared Instance table whatever list it is called on; an empty sort
                // leaves table order, and an invalid expression throws and is rewrapped below.
                dstk.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dstk;

            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucTrangThaiSuKien GetAll()
        {
            try
            {
                // Returns the shared list, creating it on first use.
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
    }
}
