/*
 * Wraps rows of the Clinic_DanhMucChung table as DanhMucChung objects and exposes them through one
 * shared catalogue that is built on first access. Instance creates that catalogue, points its view
 * at the table's default view, adds a unique constraint on Ma and sorts by Ma; GetAll returns the
 * same object. Indexing, enumeration, GetByID and GetByProperty wrap existing rows. NewDoiTuong
 * wraps a new row from the shared table, and Filter builds a separate catalogue whose view filters
 * that table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;

using GeneralLibs;

namespace Lists
{
    public class DanhMucChung : DoiTuong
    {
        #region Properties
        public string LoaiDanhMuc
        {
            // A DBNull or non-string value reads as an empty string, so callers never get null
            // here.
            get { if (_DataRow["LoaiDanhMuc"] is string) return (string)_DataRow["LoaiDanhMuc"]; else return ""; }
            set { _DataRow["LoaiDanhMuc"] = value; }
        }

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

        public string MoTa
        {
            get { if (_DataRow["MoTa"] is string) return (string)_DataRow["MoTa"]; else return ""; }
            set { _DataRow["MoTa"] = value; }
        }

        public bool TrangThai
        {
            // Any value not stored as a bool, including DBNull in a fresh row, reads as true.
            get { if (_DataRow["TrangThai"] is bool) return (bool)_DataRow["TrangThai"]; else return true; }
            set { _DataRow["TrangThai"] = value; }
        }

        #endregion

        public DanhMucChung(DataRow dataRow): base(dataRow)
        {}
    }

    public class DanhMucDanhMucChung : DanhMucDoiTuong, IEnumerable
    {
        #region Singleton Pattern.
        /// <summary>
        /// Set once on the first read of Instance and never cleared here, so every later read
        /// returns the same catalogue.
        /// </summary>
        private static DanhMucDanhMucChung _Instance;
        public static DanhMucDanhMucChung Instance
        {
           get
           {
               if (_Instance == null)
               {
                   _Instance = new DanhMucDanhMucChung();
                   // The singleton's view is the table's default view, so the Ma sort below also
                   // orders indexer and enumerator reads.
                   _Instance.DataView = _Instance.DataTable.DefaultView;
                   // The constraint and the sort share one try. If adding the constraint throws,
                   // for instance because Ma already holds duplicate values, the exception is
                   // swallowed and Sort is never set, so the view keeps table order.
                   try
                   {
                        UniqueConstraint uc = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        _Instance.DataTable.Constraints.Add(uc);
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
            get { return "Clinic_DanhMucChung"; }
        }
        #endregion

        #region Enumerator
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// Out-of-range indexes return null. Rows are read from the DataView, in view order.
        /// </summary>
        public DanhMucChung this[int index]
        {
            get
            {
                // Bounds come from the view, not the table, so a Filter result indexes only its
                // visible rows. With 3 visible rows, indexes 0 to 2 give a wrapper and 3 gives
                // null.
                if ((index >= 0) && (index < this.DataView.Count))
                {
                    // Trả về kết quả
                    return new DanhMucChung(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }
        #region Nested type: TokenEnumerator
        /// <summary>
        /// Walks the catalogue's view by position and re-reads its Count on every MoveNext, so rows
        /// added or removed during a loop change where it stops.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            /// <summary>
            /// -1 means before the first row, so Current is usable only after MoveNext has returned
            /// true.
            /// </summary>
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            #region IEnumerator Members

            public bool MoveNext()
            {
                // With an empty view the bound is -1, so the first call already returns false.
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
                // Builds a new wrapper on each read, so two reads of Current give distinct objects
                // over the same view row.
                get { return new DanhMucChung(_Dstk.DataView[_Position].Row); }
            }
            #endregion
        }
        #endregion
        #endregion

        #region Danh mục đối tượng với kiểu của nó
        public new DanhMucChung NewDoiTuong()
        {
           try
           {
               // Uses the singleton's table even when called on a Filter result. NewRow only
               // creates a detached row with the table's columns, so the caller must still add it
               // to a table.
               return new DanhMucChung(Instance.DataTable.NewRow());
           }
           catch (Exception ex)
           {
                // A CustomException passes through with its own type, and anything else becomes a
                // plain Exception that carries only the message; every method below follows the
                // same pattern.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// This hides the base method rather than overriding it, so a call made through a
        /// DanhMucDoiTuong reference runs the base version.
        /// </summary>
        public new DanhMucChung GetByProperty(string property, object value)
        {
           try
           {
               DataRow[] ds = GetDataRows(property, value);
               // Only the first matching row is wrapped, and no match gives null rather than an
               // exception.
               if (ds.Length > 0)
                   return new DanhMucChung(ds[0]);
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

        public DanhMucChung GetByID(Guid objID)
        {
           try
           {
               return (DanhMucChung)GetByProperty("ID", objID);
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

        public static DanhMucDanhMucChung GetAll()
        {
           try
           {
               // Returns the shared singleton itself, so row edits made through it are seen by
               // every other holder.
               return DanhMucDanhMucChung.Instance;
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
        public DanhMucDanhMucChung Filter(string filterExpression)
        {
            try
            {
                // The new catalogue is not stored in _Instance. Its view filters the singleton's
                // table over current rows with an empty sort, so the expression "TrangThai = true"
                // keeps matching rows in table order, not by Ma. An invalid expression throws from
                // the DataView constructor.
                DanhMucDanhMucChung newDmdmc = new DanhMucDanhMucChung();
                newDmdmc.DataView = new DataView(Instance.DataTable, filterExpression, "", 
                    DataViewRowState.CurrentRows);
                return newDmdmc;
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
