/*
 * Wraps rows of the TrangThietBi table, with Ma, Ten, NgayMua and DiaDiemLuu columns, and keeps
 * one shared, ID-sorted list of them. TrangThietBi reads its columns from the base DataRow with
 * defaults on DBNull: an empty string, or null for NgayMua. DanhMucTrangThietBi builds the
 * singleton lazily and returns wrappers by index, by enumeration, by ID or by any column value.
 * Filter makes a new list whose view reads the singleton's table through a row filter, so both
 * lists see the same rows and edits.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Lists;
using GeneralLibs;
using CustomSecurity;
namespace Lists
{
	public class TrangThietBi : DoiTuong
	{
		public TrangThietBi(DataRow dataRow)
			: base(dataRow)
		{
		}

        #region field
        public string Ma
        {
            get { if (_DataRow["Ma"] is string) return (string)_DataRow["Ma"]; else return ""; }
            set { _DataRow["Ma"] = value; }
        }

        public string Ten
        {
            get { if (_DataRow["Ten"] is string) return (string)_DataRow["Ten"]; else return ""; }
            set { _DataRow["Ten"] = value; }
        }

        public DateTime? NgayMua
        {
            get { if (_DataRow["NgayMua"] is DateTime) return (DateTime)_DataRow["NgayMua"]; else return null; }
            // Casting the nullable to object gives null when it has no value. The ?? then stores
            // DBNull.Value in that case, and the boxed DateTime otherwise.
            set { _DataRow["NgayMua"] = (object)value ?? DBNull.Value; }
        }

        public string DiaDiemLuu
        {
            get { if (_DataRow["DiaDiemLuu"] is string) return (string)_DataRow["DiaDiemLuu"]; else return ""; }
            set { _DataRow["DiaDiemLuu"] = value; }
        }
        
        #endregion
    }

    public class DanhMucTrangThietBi : DanhMucDoiTuong, IEnumerable
    {
        #region singleton
        private static DanhMucTrangThietBi _Instance;
        public static DanhMucTrangThietBi Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucTrangThietBi();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // Sorting the shared default view by ID sets the order the indexer and
                    // enumerator follow for every caller.
                    _Instance.DataView.Sort = "ID";
                }
                return _Instance;
   
            }
        }


        public override string TableName
        {
            get
            {
                return "TrangThietBi";
            }
        }
        
        #endregion

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        public TrangThietBi this[int index]
        {
            get
            {
                // Any index below 0 or at or above Count returns null instead of throwing.
                if (0 > index || index >= Count)
                {
                    return null;
                }
                else
                {
                    return new TrangThietBi(DataView[index].Row);
                }
            }
        }

        public TrangThietBi NewDoiTuong()
        {
            // NewRow gives a row with this table's schema but does not add it to the table, so it
            // is not in the list yet.
            return new TrangThietBi(DataTable.NewRow());
        }

        public TrangThietBi GetByProperty(string property, object value)
        {
            try
            {
                // Only the first matching row is used. Errors in the lookup, such as an unknown
                // column, return null, the same as no match.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                    return new TrangThietBi(rows[0]);
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public TrangThietBi GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        public DanhMucTrangThietBi Filter(string filterExpression)
        {
            try
            {
                DanhMucTrangThietBi kq = new DanhMucTrangThietBi();
                // Builds a view over the singleton's table using DataColumn expression syntax, so
                // rows and edits are shared with Instance.
                kq.DataView = new DataView(DanhMucTrangThietBi.Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return kq;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucTrangThietBi GetAll()
        {
            try
            {
                // Returns the singleton itself, so changes to its view affect every caller.
                return DanhMucTrangThietBi.Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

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
                // Count is re-read on every step, so rows leaving or entering the view during a
                // loop change where it ends.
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
                    // Builds a new TrangThietBi on every read, all over the DataRow at the current
                    // position.
                    return new TrangThietBi(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
}
