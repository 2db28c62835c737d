/*
 * Wraps the Clinic_LoaiPhieu table as one lazily created shared list of LoaiPhieu objects. Those
 * objects are reached by view position, enumeration, ID, Ma or any column through the base lookup.
 * Filter returns a separate list whose view reads the shared table, so no rows are copied.
 * Failures other than CustomException are rethrown as a plain Exception with only the message.
 */
using System;
using System.Data;
using System.Collections;
using GeneralLibs;

namespace Lists
{
    public class DanhMucLoaiPhieu: DanhMucDoiTuong, IEnumerable
    {
        /// <summary>
        /// Stays null until Instance is first read. Afterwards it always returns the same object.
        /// </summary>
        private static DanhMucLoaiPhieu _Instance = null;
        public static DanhMucLoaiPhieu Instance
        {
            get
            {
                // On first access, builds the list, then tries to make Ma unique and sort by it.
                // If the column is absent or codes already repeat, the empty catch leaves the list
                // without the constraint and unsorted.
                if(_Instance == null)
                {
                    _Instance = new DanhMucLoaiPhieu();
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
                return DanhMucLoaiPhieu._Instance;
            }
        }

        public override string TableName
        {
            get
            {
                return "Clinic_LoaiPhieu";
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        public LoaiPhieu this[int index]
        {
            get
            {
                if (0 <= index && index < Count)
                {
                    // The position is in the view, so index 0 is the smallest Ma once sorted.
                    // Indexes outside 0..Count-1 return null.
                    return new LoaiPhieu((DataRow)DataView[index].Row);
                }
                else
                {
                    return null;
                }						
            }
        }

        public LoaiPhieu NewDoiTuong()
        {
            try
            {
                // The row uses the shared schema but stays outside the table until the caller adds
                // it.
                return new LoaiPhieu(DanhMucLoaiPhieu.Instance.DataTable.NewRow());
            }
            catch(Exception ex)
            {
                if(ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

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
                // Ends after the last view index, so an empty view returns false at once. Current
                // wraps the row in a new object on each read.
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
                    return new LoaiPhieu(_Dstk.DataView[_Position].Row);
                }
            }
        }

        public LoaiPhieu GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRows(property, value);
			
                // Returns the first matching row only, or null when nothing matches.
                if (rows.Length > 0)
                    return new LoaiPhieu(rows[0]);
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

        public LoaiPhieu GetByID(Guid objID)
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

        public LoaiPhieu GetByMa(string ma)
        {
            try
            {
                // Searches the whole table, ignoring the view's filter. Null becomes empty and
                // quotes are doubled, so x'y becomes Ma = 'x''y'.
                DataRow[] rows = this.DataTable.Select(string.Format("Ma = '{0}'",(ma ?? "").Replace("'", "''")));
			
                if (rows.Length > 0)
                    return new LoaiPhieu(rows[0]);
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

        public static DanhMucLoaiPhieu GetAll()
        {
            try
            {
                // Gives back the shared instance itself.
                return DanhMucLoaiPhieu.Instance;
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public DanhMucLoaiPhieu Filter(string filterExpression)
        {
            try
            {
                DanhMucLoaiPhieu dmLoaiPhieu = new DanhMucLoaiPhieu();
                // The new list's view reads the shared table through the expression, unsorted and
                // limited to current rows.
                dmLoaiPhieu.DataView = new DataView(DanhMucLoaiPhieu.Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dmLoaiPhieu;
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
