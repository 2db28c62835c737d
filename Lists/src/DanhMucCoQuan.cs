/*
 * Wraps the Clinic_CoQuan table as one lazily created shared list whose rows are handed out as
 * CoQuan objects, by view position, by enumeration, or by lookup on ID, Ma or another column. The
 * shared instance owns the table. Filter builds a separate list object whose view reads that same
 * shared table, so filtered lists see the shared rows rather than copies of them. Any failure
 * other than CustomException is rethrown as a plain Exception that carries only the message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using GeneralLibs;

namespace Lists
{
    public class DanhMucCoQuan: DanhMucDoiTuong, IEnumerable
    {
         /// <summary>
         /// Holds the shared list. It stays null until Instance is first read and is never reset in
         /// this class.
         /// </summary>
         private static DanhMucCoQuan _Instance = null;
        public static DanhMucCoQuan Instance
        {
            get
            {
                // First access builds the list, points its view at the table's default view, then
                // adds a unique constraint on Ma and sorts by Ma. Both steps sit in one try with
                // an empty catch. If the Ma column is missing, or existing rows already repeat a
                // code, the instance is still returned, but without the constraint and unsorted.
                if(_Instance == null)
                {
                    _Instance = new DanhMucCoQuan();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    try
                    {
                        UniqueConstraint constraint = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        _Instance.DataTable.Constraints.Add(constraint);
                        _Instance.DataView.Sort = "Ma";
                    }
                    catch(Exception)
                    {

                    }
                }
                return DanhMucCoQuan._Instance;
            }
        }

        public override string TableName
        {
            get
            {
                return "Clinic_CoQuan";
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        public CoQuan this[int index]
        {
            get
            {
                // The index is a position in the view, so with the Ma sort index 0 is the row with
                // the smallest code. Out-of-range indexes, including negatives, give null instead
                // of throwing.
                if (0 <= index && index < Count)
                {
                    return new CoQuan((DataRow)DataView[index].Row);
                }
                else
                {
                    return null;
                }						
            }
        }

        public CoQuan NewDoiTuong()
        {
            try
            {
                // The row takes the shared table's schema but is not added to it. The caller must
                // add it before it appears in any list.
                return new CoQuan(DanhMucCoQuan.Instance.DataTable.NewRow());
            }
            catch(Exception ex)
            {
                // CustomException passes through unchanged. Anything else becomes a new Exception
                // with only the message, so the original type and inner details are lost to
                // callers.
                if(ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Walks the view by position. Every read of Current creates a fresh CoQuan wrapper, so two
        /// reads give two distinct objects over the same row.
        /// </summary>
        private class TokenEnumerator: IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;
			
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
			}

            public bool MoveNext()
            {
                // Stops at the last view index, so an empty view returns false on the first call.
                // Count is read again on each call.
                if(_Position < _Dstk.DataView.Count -1)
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
                    return new CoQuan(_Dstk.DataView[_Position].Row);
                }
            }
        }

        public CoQuan GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRows(property, value);
			
                // When several rows share the value, only the first match is returned. No match
                // gives null.
                if (rows.Length > 0)
                    return new CoQuan(rows[0]);
                else
                    return null;
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public CoQuan GetByID(Guid objID)
        {
            try
            {
                return GetByProperty("ID", objID);
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public CoQuan GetByMa(string ma)
        {
            try
            {
                // Searches the whole table, not the view, so rows hidden by a filter still match.
                // Null is treated as empty and single quotes are doubled for Select syntax: the
                // input a'b becomes Ma = 'a''b'.
                DataRow[] rows = this.DataTable.Select(string.Format("Ma = '{0}'",(ma ?? "").Replace("'", "''")));
			
                if (rows.Length > 0)
                    return new CoQuan(rows[0]);
                else
                    return null;
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public static DanhMucCoQuan GetAll()
        {
            try
            {
                // Returns the shared object itself, so any change made through it is seen by every
                // caller.
                return DanhMucCoQuan.Instance;
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public DanhMucCoQuan Filter(string filterExpression)
        {
            try
            {
                // Only the new list's view is set. It reads the shared table with the caller's
                // expression, no sort, and current rows only.
                DanhMucCoQuan dmCoQuan = new DanhMucCoQuan();
                dmCoQuan.DataView = new DataView(DanhMucCoQuan.Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dmCoQuan;
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

    }

}
