/*
 * Wraps rows of the DanhMucDungChung table as typed objects and exposes that table through one
 * lazily created shared collection. DanhMucDungChung reads and writes columns of its DataRow, and
 * its ValueText and ValueNumber getters substitute defaults when a value has the wrong type.
 * DanhMucDanhMucDungChung holds a DataView; enumeration, indexing and lookups build a fresh
 * wrapper over each row they return. Filter and GetByMa create new collections whose views cover
 * the shared instance's table, so they see the same rows but not its sort on Ma.
 */
using System;
using System.Collections.Generic;
using GeneralLibs;
using System.Data;
namespace Lists
{
    public class DanhMucDungChung : DoiTuong
    {
        //Properties
        public String Ma
        {
            get { return (string)_DataRow["Ma"]; }
            set { _DataRow["Ma"] = value; }
        }
        public String ValueText
        {
            // Anything that is not a string, such as DBNull for an empty cell, reads as an empty
            // string.
            get { if (_DataRow["ValueText"] is String)return (string)_DataRow["ValueText"]; else return ""; }
            set { _DataRow["ValueText"] = value; }
        }
        public Decimal ValueNumber
        {
            // A non-decimal cell, including DBNull, reads as 0.
            get { if (_DataRow["ValueNumber"] is Decimal){ return (decimal)_DataRow["ValueNumber"]; }else return 0; }
            set { _DataRow["ValueNumber"] = value; }
        }
        public DanhMucDungChung(DataRow dataRow)
            : base(dataRow)
        {
        }
    }
    public class DanhMucDanhMucDungChung : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        public override string TableName
        {
            get { return "DanhMucDungChung"; }
        }
        private static DanhMucDanhMucDungChung _Instance = null;
        public static DanhMucDanhMucDungChung Instance
        {
            get
            {
                // Built on first access only; the default view is sorted by Ma, so indexing and
                // enumeration of the shared instance follow that order.
                if (_Instance == null)
                {
                    _Instance = new DanhMucDanhMucDungChung();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    _Instance.DataView.Sort ="Ma";
                }
                return _Instance;
            }

        }
        private class TokenEnumerator : System.Collections.IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            /// <summary>
            /// Starts before the first row so the first MoveNext lands on index 0; with three rows
            /// in the view, MoveNext returns true three times and false after that.
            /// </summary>
            private int _Position = -1;
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }
            #region IEnumerator Members

            public bool MoveNext()
            {
                // The view's Count is read on every call, so rows added to or removed from the
                // view during enumeration change where it stops.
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
                    // Each read of Current creates a new wrapper around the same underlying row.
                    return new DanhMucDungChung(((DataRowView)_Dstk.DataView[_Position]).Row);
                }
            }
            #endregion
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DanhMucDanhMucDungChung.TokenEnumerator(this);
        }
        // Default Methods
        public DanhMucDungChung this[int index]
        {
            get
            {
                // An out-of-range index gives null rather than an exception.
                if (0 <= index && index < Count)
                {
                    return new DanhMucDungChung(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }          
        }
        public DanhMucDungChung NewDoiTuong()
        {
            // NewRow builds a row with the table's columns but does not add it to the table.
            return new DanhMucDungChung(DataTable.NewRow());
        }
        public DanhMucDungChung GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] list = GetDataRows(property, value);
                // Only the first matching row is returned; no match gives null.
                if (list.Length > 0) return new DanhMucDungChung(list[0]); else return null;
            }
            catch (Exception ex)
            {
                // CustomException passes through; any other error is rethrown as a plain Exception
                // carrying only the message.
                if (ex is CustomException) throw ex;else
                throw new Exception(ex.Message);
            }
        }
        public DanhMucDungChung GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }




        #region Get All
        public static DanhMucDanhMucDungChung GetAll()
        {
            // Returns the shared instance itself, so changes made through it are seen by every
            // caller.
            return DanhMucDanhMucDungChung.Instance;
        }
        #endregion


        #region Filter
        public static DanhMucDanhMucDungChung Filter(String filterExpression)
        {
            try
            {
                // The empty sort string leaves the filtered view in the table's row order, not
                // sorted by Ma.
                return new DanhMucDanhMucDungChung() { DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows) };

            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;else
                throw new Exception(ex.Message);
            }
        }
        
        #endregion


        #region GetByMa
        public static DanhMucDanhMucDungChung GetByMa(String ma)
        {
            try
            {
                // Null becomes an empty code, and each single quote is doubled so it stays inside
                // the literal: "A'B" gives the expression Ma = 'A''B'.
                string filterExpression="Ma = '"+(ma ?? "").Replace("'", "''")+"'";
                 return Filter(filterExpression) ;

            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;else
                throw new Exception(ex.Message);
            }
        }

        #endregion

    }
}
