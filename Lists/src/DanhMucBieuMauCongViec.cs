/*
 * Serves the BieuMauCongViec rows as one lazily created shared list whose view is sorted by STT,
 * and hands out BieuMauCongViec wrappers over that view's rows. Enumeration, the indexer and the
 * lookups each build a new wrapper around an existing DataRow rather than keeping objects. Filter
 * and GetBieuMauCha return new list objects whose views sit on the shared instance's DataTable, so
 * every list returned here reads the same rows. The DataTable itself comes from the
 * DanhMucDoiTuong base, chosen through the TableName override.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using CustomSecurity;

namespace Lists
{
     public class DanhMucBieuMauCongViec : DanhMucDoiTuong, System.Collections.IEnumerable 
    {
        /// <summary>
        /// Set once by the Instance getter and returned by every later read.
        /// </summary>
        private static DanhMucBieuMauCongViec _Instance;
        public static DanhMucBieuMauCongViec Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucBieuMauCongViec();
                    // DefaultView is the one default view of that table, so setting Sort on it
                    // orders rows by STT for any other code that uses the table's DefaultView too.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    _Instance.DataView.Sort = "STT";
                }
                return _Instance;
            }
        }
        public override string TableName
        {
            get
            {
                return "BieuMauCongViec";
            }
        }
        /// <summary>
        /// Walks the list's DataView by position; Count is read afresh on each MoveNext, so rows
        /// added to or filtered out of the view during a loop change where the walk stops.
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
                // With 3 rows, positions go 0, 1, 2; once _Position is 2 the test 2 < 2 fails and
                // MoveNext returns false. An empty view returns false on the first call.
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
                    // Reading Current before the first MoveNext asks the DataView for index -1,
                    // which throws.
                    return new BieuMauCongViec(_Dstk.DataView[_Position].Row);
                }
            }
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DanhMucBieuMauCongViec.TokenEnumerator(this);
        }
        public BieuMauCongViec this[int index]
        {
            get
            {
                // Indexes outside 0 to Count - 1, such as -1 or Count itself, give null instead of
                // an exception, so callers must check for null.
                if (0 > index || index >= Count)
                {
                    return null;
                }
                else
                {
                    return new BieuMauCongViec(DataView[index].Row);
                }
            }
        }

        /// <summary>
        /// DataTable.NewRow gives a detached row with the table's columns; it is not in the table
        /// or the view until the caller adds it.
        /// </summary>
        public BieuMauCongViec NewDoiTuong()
        {
            return new BieuMauCongViec(DataTable.NewRow());
        }
        public BieuMauCongViec GetByProperty(string property, Object value)
        {
            try
            {
                // Only the first matching row is used; any further matches are ignored, and any
                // exception, a bad property name for one, gives null just as no match does.
                DataRow[] dataRows = GetDataRows(property, value);
                if (dataRows.Length > 0)
                    return new BieuMauCongViec(dataRows[0]);
                else return null;

            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public BieuMauCongViec GetByID(Guid objID)
        {
            // Looks up by the column named ID through GetByProperty, so it shares its
            // null-on-failure behavior.
            return GetByProperty("ID", objID);
        }
        public static DanhMucBieuMauCongViec Filter(string filterExpression)
        {
            try
            {
                DanhMucBieuMauCongViec dstk = new DanhMucBieuMauCongViec();
                // The empty sort string leaves rows in table order, not the STT order of Instance.
                // The filter text uses DataColumn expression syntax, and an invalid expression
                // throws when the view is built and is then rewrapped below.
                dstk.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dstk;

            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucBieuMauCongViec GetBieuMauCha()
        {
            try
            {
                // ISNULL(col,'') turns a null into an empty string, so a row with Ma or Ten null
                // or empty is left out; only rows with both set remain.
                string filter = string.Format("ISNULL(Ma,'') <> '' AND ISNULL(Ten,'') <> ''");
                return Filter(filter);

            }
            catch (Exception ex)
            {
                // Any failure returns the shared field as it stands, unfiltered, instead of
                // raising.
                return _Instance;
            }
        }
        public static DanhMucBieuMauCongViec GetAll()
        {
            try
            {
                // Returns the same object as Instance, so changing its DataView changes it for
                // every other holder.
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
