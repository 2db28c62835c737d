/*
 * Wraps rows of the Clinic_TieuDeDonThuoc table as TieuDeDonThuoc objects with string accessors
 * that never return null, and serves them from one shared catalogue built on first access. On
 * first access the catalogue's view becomes the table's default view, Ma is made unique and the
 * view is sorted by Ma; GetAll returns that same object. Lookups by ID, Ten or any column return
 * the first matching row or null, and Filter gives a separate catalogue whose view filters the
 * shared table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;

using GeneralLibs;

namespace Lists
{
    public class TieuDeDonThuoc : DoiTuong
    {
        #region Properties

        public string Ma
        {
            // DBNull or a non-string value reads as "", and the setter writes straight into the
            // row.
            get { if (_DataRow["Ma"] is string) return (string)_DataRow["Ma"]; else return ""; }
            set { _DataRow["Ma"] = value; }
        }

        public string Ten
        {
            get { if (_DataRow["Ten"] is string) return (string)_DataRow["Ten"]; else return ""; }
            set { _DataRow["Ten"] = value; }
        }

        public string DiaChi
        {
            get { if (_DataRow["DiaChi"] is string) return (string)_DataRow["DiaChi"]; else return ""; }
            set { _DataRow["DiaChi"] = value; }
        }

        public string GhiChu
        {
            get { if (_DataRow["GhiChu"] is string) return (string)_DataRow["GhiChu"]; else return ""; }
            set { _DataRow["GhiChu"] = value; }
        }

        #endregion

        public TieuDeDonThuoc(DataRow dataRow): base(dataRow)
        {}
    }

    public class DanhMucTieuDeDonThuoc : DanhMucDoiTuong, IEnumerable
    {
        #region Singleton Pattern.
        /// <summary>
        /// Assigned on the first read of Instance and kept from then on, so all callers share one
        /// table and view.
        /// </summary>
        private static DanhMucTieuDeDonThuoc _Instance;
        public static DanhMucTieuDeDonThuoc Instance
        {
           get
           {
               if (_Instance == null)
               {
                   _Instance = new DanhMucTieuDeDonThuoc();
                   _Instance.DataView = _Instance.DataTable.DefaultView;
                   try
                   {
                        // Ma is the only column made unique here. Ten gets no constraint, which is
                        // why GetByTen can meet duplicates.
                        UniqueConstraint uc = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        _Instance.DataTable.Constraints.Add(uc);
                        // Runs only if the constraint was added without throwing; otherwise the
                        // view keeps table order.
                        _Instance.DataView.Sort = "Ma";
                   } catch (Exception){/* Unique Constraint already exists */}
               }
               return _Instance;
           }
        }
        #endregion

        #region DanhMucDoiTuong Members
        public override string TableName
        {
            get { return "Clinic_TieuDeDonThuoc"; }
        }
        #endregion

        #region Enumerator
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// Returns null outside 0 to Count - 1. Reads the view, like enumeration.
        /// </summary>
        public TieuDeDonThuoc this[int index]
        {
            get
            {
                // Checks against the inherited Count, then reads DataView at that index. With 4
                // rows, index 4 gives null.
                if ((index >= 0) && (index < this.Count))
                {
                    // Trả về kết quả
                    return new TieuDeDonThuoc(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }
        #region Nested type: TokenEnumerator
        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            #region IEnumerator Members

            public bool MoveNext()
            {
                // An empty view makes the bound -1, so the first MoveNext returns false. Count is
                // re-read on each call.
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
                // Every read of Current builds a new wrapper over the same view row.
                get { return new TieuDeDonThuoc(_Dstk.DataView[_Position].Row); }
            }
            #endregion
        }
        #endregion
        #endregion
        
        #region Danh mục đối tượng với kiểu của nó
        public new TieuDeDonThuoc NewDoiTuong()
        {
           try
           {
               // Takes the row from the singleton's table even on a Filter result. The row stays
               // detached until someone adds it to a table.
               return new TieuDeDonThuoc(Instance.DataTable.NewRow());
           }
           catch (Exception ex)
           {
                // A CustomException is rethrown as is, and other exceptions become a plain
                // Exception with only the message; the methods below repeat this.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Hides rather than overrides, so a call through a DanhMucDoiTuong reference uses the base
        /// method.
        /// </summary>
        public new TieuDeDonThuoc GetByProperty(string property, object value)
        {
           try
           {
               DataRow[] ds = GetDataRows(property, value);
               // Returns only the first row from GetDataRows, or null when nothing matches.
               if (ds.Length > 0)
                   return new TieuDeDonThuoc(ds[0]);
               else
                   return null;
           }
           catch (Exception ex)
           {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        
        public TieuDeDonThuoc GetByID(Guid objID)
        {
           try
           {
               return (TieuDeDonThuoc)GetByProperty("ID", objID);
           }
           catch (Exception ex)
           {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        
        public TieuDeDonThuoc GetByTen(string ten)
        {
            try
            {
                // Ten is not unique, so if several rows share a name only the first row
                // GetDataRows yields comes back, and an unknown name gives null.
                return (TieuDeDonThuoc)GetByProperty("Ten", ten);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        #region Static Methods
        /// <summary>
        /// Trả về toàn bộ danh sách đối tượng trong danh mục và cho phép thực hiện các chức năng lọc
        /// các đối tượng và thể hiện các đối tượng qua các View.
        /// </summary>
        /// <returns>Danh sách đối tượng</returns>

        public static DanhMucTieuDeDonThuoc GetAll()
        {
           try
           {
               // Returns the singleton itself, so all holders share its rows and its Ma-sorted
               // view.
               return DanhMucTieuDeDonThuoc.Instance;
           }
           catch (Exception ex)
           {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        #endregion
        #endregion
        #region Filter
        public DanhMucTieuDeDonThuoc Filter(string filterExpression)
        {
            try
            {
                DanhMucTieuDeDonThuoc newDstk = new DanhMucTieuDeDonThuoc();
                // Builds a view over the singleton's table with the given filter, an empty sort
                // and current rows only, so results follow table order rather than Ma. A malformed
                // expression throws here and is rethrown as a plain Exception.
                newDstk.DataView = new DataView(Instance.DataTable, filterExpression, "", 
                    DataViewRowState.CurrentRows);
                return newDstk;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        #endregion
    }
}
