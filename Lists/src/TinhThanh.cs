/*
 * Wraps rows of the TinhThanh table, which has Ma and Ten columns, and keeps one shared list of
 * them sorted by ID. DanhMucTinhThanh builds its singleton on first use from its table's default
 * view. It then returns wrappers by index, by enumeration, by ID or by any column value. Filter
 * builds a new list over the singleton's table with a row filter, so edits made through either
 * list are seen by both.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using GeneralLibs;
using CustomSecurity;
namespace Lists
{
	public class TinhThanh : DoiTuong
	{
		public TinhThanh(DataRow dataRow)
			: base(dataRow)
		{
		}

        #region field
        public string Ma
        {
            // An empty cell and an empty string both read as "".
            get { if (_DataRow["Ma"] is string) return (string)_DataRow["Ma"]; else return ""; }
            set { _DataRow["Ma"] = value; }
        }

        public string Ten
        {
            get { if (_DataRow["Ten"] is string) return (string)_DataRow["Ten"]; else return ""; }
            set { _DataRow["Ten"] = value; }
        }
                

        #endregion
    }

    public class DanhMucTinhThanh : DanhMucDoiTuong, IEnumerable
    {
        #region singleton
        private static DanhMucTinhThanh _Instance;
        public static DanhMucTinhThanh Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucTinhThanh();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // Sorting the shared default view by ID sets the order seen by the indexer and
                    // enumerator; later users of Instance inherit it.
                    _Instance.DataView.Sort = "ID";
                }
                return _Instance;
   
            }
        }


        public override string TableName
        {
            get
            {
                return "TinhThanh";
            }
        }
        
        #endregion

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        public TinhThanh this[int index]
        {
            get
            {
                // Out-of-range indexes return null, so a loop over 0 to Count - 1 never gets null
                // for an existing row.
                if (0 > index || index >= Count)
                {
                    return null;
                }
                else
                {
                    return new TinhThanh(DataView[index].Row);
                }
            }
        }

        public TinhThanh NewDoiTuong()
        {
            // NewRow gives a row with this table's columns but does not add it, so it is not yet
            // in Instance or any filtered view.
            return new TinhThanh(DataTable.NewRow());
        }

        public TinhThanh GetByProperty(string property, object value)
        {
            try
            {
                // An unknown property name or any other error gives null, the same as when no row
                // matches.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                    return new TinhThanh(rows[0]);
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public TinhThanh GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        public DanhMucTinhThanh Filter(string filterExpression)
        {
            try
            {
                DanhMucTinhThanh kq = new DanhMucTinhThanh();
                // The expression uses DataColumn expression syntax, for example Ma = '01'. An
                // invalid expression raises an Exception carrying the original message.
                kq.DataView = new DataView(DanhMucTinhThanh.Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return kq;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucTinhThanh GetAll()
        {
            try
            {
                return DanhMucTinhThanh.Instance;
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
                // Position starts at -1; with 2 rows, MoveNext moves to 0 and then 1, and returns
                // false on the third call.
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
                    // Each read of Current wraps the row at the current position in a new
                    // TinhThanh.
                    return new TinhThanh(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
}
