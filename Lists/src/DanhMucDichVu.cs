/*
 * Holds the Clinic_DichVu catalogue as one shared list that is built on first use, and wraps its
 * rows in DichVu objects when they are read. Lookups take the first row that GetDataRows from
 * DanhMucDoiTuong returns and wrap it, or return null when nothing matches. The in-use filters
 * return a new list whose DataView reads the shared Instance table. Indexing and foreach both read
 * DataView, so a filtered list yields only its filtered rows. A new wrapper is built on every
 * read, each one around the same DataRow.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    #region "CLASS DANHMUC DICH VU"
    /// <summary>
    /// Danh mục dịch vụ
    /// </summary>
    public class DanhMucDichVu : DanhMucDoiTuong, IEnumerable
    {
        #region UTILITIES
        /// <summary>
        /// Shared catalogue object. It is created on the first read of Instance and reused after
        /// that.
        /// </summary>
        private static DanhMucDichVu _Instance;
        public static DanhMucDichVu Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucDichVu();
                    // Instance starts with the table's default view, so it shows every current row
                    // until a sort or filter is set.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    try
                    {
                        // A unique constraint on Ma makes adding a second row with the same code
                        // throw. If Add throws instead (for example when the loaded rows already
                        // repeat a code), the catch swallows the error. The view then stays
                        // unsorted, but Instance is still returned.
                        System.Data.UniqueConstraint uc =
                            new System.Data.UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        _Instance.DataTable.Constraints.Add(uc);
                        _Instance.DataView.Sort = "Ma";
                    }
                    catch (Exception)
                    {
                    }
                }
                return _Instance;
            }
        }
        public override string TableName
        {
            get { return "Clinic_DichVu"; }
        }
        public IEnumerator GetEnumerator()
        {
            // Each call returns a new enumerator that starts before the first row of this list's
            // DataView.
            return new TokenEnumerator(this);
        }

        public DichVu this[int index]
        {
            get
            {
                // Indexes the view, so any filter and sort on it apply.
                if (0 <= index && index < DataView.Count)
                {
                    // A new DichVu is built on every read around the shared DataRow, so edits
                    // through it change the table. Its child list fields are new objects each
                    // time.
                    return new DichVu(DataView[index].Row);
                }
                return null;
            }
        }
        #endregion
        public DichVu NewDoiTuong()
        {
            try
            {
                // NewRow gives a detached row with the shared table's columns. Lookups don't see
                // it, and the Ma constraint doesn't check it, until it is added to Rows.
                return new DichVu(Instance.DataTable.NewRow());
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged; any other error is rethrown as a
                // plain Exception that keeps only the message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public DichVu GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRows(property, value);
                // Only the first match is used. For a non-unique column such as Ten, that is
                // whichever matching row comes first.
                if (rows.Length > 0) return new DichVu(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public DanhMucDichVu GetDanhMucDichVuDangSuDung()
        {
            try
            {
                // A NULL TrangThai counts as in use here, while DichVu.TrangThai reads NULL as
                // false.
                return
                    Filter("TrangThai = 1 OR TrangThai IS NULL");
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public DanhMucDichVu GetDanhMucDichVuDangSuDungKhongApDungGoi()
        {
            try
            {
                // Adds a second rule to the in-use one: ApDungGoi must be 0 or NULL. For example,
                // a row with TrangThai NULL and ApDungGoi 1 is left out.
                return
                    Filter("(TrangThai = 1 OR TrangThai IS NULL)  AND (ApDungGoi = 0 OR ApDungGoi IS NULL) ");
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Hàm lấy chi tiết thông tin dịch vụ
        /// </summary>
        public DichVu GetByID(Guid objID)
        {
            try
            {
                // Looks up the ID column using the Guid value itself rather than a string.
                return GetByProperty("ID", objID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public DichVu GetByMa(string ma)
        {
            try
            {
                return GetByProperty("Ma", ma);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public DichVu GetByTen(string ten)
        {
            try
            {
                return GetByProperty("Ten", ten);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public DichVu GetByMaOrTen(string text)
        {
            try
            {
                DichVu outNhapXuat = null;
                // The code search wins over the name search. If text is one row's Ma and another
                // row's Ten, the Ma row is returned; the name search runs only when no code
                // matches.
                outNhapXuat = GetByProperty("Ma", text);
                if (outNhapXuat == null) outNhapXuat = GetByProperty("Ten", text);
                return outNhapXuat;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public static DanhMucDichVu GetAll()
        {
            try
            {
                // Returns the shared object itself, so a caller that changes its view or rows
                // changes them for everyone.
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public DanhMucDichVu Filter(string filterExpression)
        {
            try
            {
                DanhMucDichVu list = new DanhMucDichVu();
                // The new list's view sits on Instance.DataTable, not on its own table, and is
                // sorted by Ma. It therefore sees later edits to the shared rows. An invalid
                // filterExpression makes the DataView constructor throw, which reaches the caller
                // as a plain Exception.
                list.DataView = new DataView(Instance.DataTable,
                                             filterExpression, "Ma", DataViewRowState.CurrentRows);
                return list;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        #region TOKEN ENUMERATOR

        private class TokenEnumerator : IEnumerator
        {
            #region CONSTRUCTOR
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }
            #endregion

            #region IEnumerator Members

            public bool MoveNext()
            {
                // Count is read on every call, so rows entering or leaving the view mid-loop
                // change how far the loop goes. With 3 rows the positions are 0, 1 and 2, and the
                // fourth call returns false. With an empty view the test is -1 < -1, so it is
                // false at once.
                if (_Position < _Dstk.DataView.Count - 1)
                {
                    _Position++;
                    return true;
                }
                return false;
            }

            public void Reset()
            {
                _Position = -1;
            }

            public object Current
            {
                // Wraps the row at the current position. Read before the first MoveNext, the
                // position is -1, which is outside the view.
                get { return new DichVu(_Dstk.DataView[_Position].Row); }
            }

            #endregion
            #region FIELDS
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;
            #endregion
        }

        #endregion
    }
    #endregion
}
