/*
 * Exposes the Clinic_Benh table as typed disease records: Benh reads and writes the columns of one
 * DataRow, and DanhMucBenh is the lazily built shared list that holds that table. The indexer,
 * GetByMa and enumeration all wrap rows of that one table in new Benh objects, so an edit made
 * through any wrapper changes the cached data. Filter builds a second list whose own DataView runs
 * over the same table. Indexing and enumeration both read whichever view a list holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GeneralLibs;


namespace Lists
{
    /// <summary>
    /// Wraps one row of Clinic_Benh; null columns read back as "" or Guid.Empty.
    /// </summary>
    public class Benh : DoiTuong
    {
        #region Properties  ********************************
        /// <summary>
        /// Setters write straight into the wrapped DataRow, so the change shows at once in every
        /// wrapper and view over the same row.
        /// </summary>
        public string Ma
        {
            get
            {
                if (this._DataRow["Ma"] is string) return (string)this._DataRow["Ma"]; else return "";
            }
            set
            {
                this._DataRow["Ma"] = value;
            }
        }
        public string Ten
        {
            get
            {
                if (this._DataRow["Ten"] is string) return (string)this._DataRow["Ten"]; else return "";
            }
            set
            {
                this._DataRow["Ten"] = value;
            }
        }
        public Guid PhongBanID
        {
            get
            {
                // A null column reads as Guid.Empty, but the setter stores whatever Guid it is
                // given, so writing Guid.Empty stores that value rather than DBNull.
                if (this._DataRow["PhongBanID"] is Guid) return (Guid)this._DataRow["PhongBanID"]; else return Guid.Empty;
            }
            set
            {
                this._DataRow["PhongBanID"] = value;
            }
        }
        public string MoTa
        {
            get
            {
                if (this._DataRow["MoTa"] is string) return (string)this._DataRow["MoTa"]; else return "";
            }
            set
            {
                this._DataRow["MoTa"] = value;
            }
        }
        #endregion ****************************************

        public Benh(DataRow dataRow) : base(dataRow) { }
    }
    /// <summary>
    /// Cached list of diseases sorted by Ma; filtered lists reuse its table.
    /// </summary>
    public class DanhMucBenh : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        #region Singleton ********************************
        private static DanhMucBenh _Instance;
        public static DanhMucBenh Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // The first read builds the list and points its DataView at the table's
                    // DefaultView, so the Ma sort set below also lands on that default view.
                    _Instance = new DanhMucBenh();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    try
                    {
                        // If Ma is missing or not unique, the constraint and sort are skipped
                        // silently.
                        UniqueConstraint PK = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        // Once added, any later add or edit that repeats an existing Ma throws a
                        // ConstraintException.
                        _Instance.DataTable.Constraints.Add(PK);
                        _Instance.DataView.Sort = "Ma";
                    }
                    catch (Exception) { }
                }
                return _Instance;
            }
        }
        #endregion ******************************************

        public override string TableName { get { return "Clinic_Benh"; } }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Each call returns a fresh enumerator positioned before the first row, so separate
            // foreach loops never share a position.
            return new TokenEnumerator(this);
        }


        public Benh this[int index]
        {
            get
            {
                // Indexes the DataView, in the same order as enumeration.
                if ((0 <= index) && (index < this.DataView.Count))
                {
                    return new Benh(this.DataView[index].Row);
                }
                else
                {
                    // Any negative index, or one at or past the view's count, gives null instead
                    // of throwing.
                    return null;
                }
            }
        }

        /// <summary>
        /// The row uses the cached table's schema but is not added to it; callers must add or save
        /// it.
        /// </summary>
        public Benh NewDoiTuong()
        {
            try
            {
                // NewRow fills column defaults from the table schema.
                return new Benh(Instance.DataTable.NewRow());
            }
            catch (System.Exception ex)
            {
                // A CustomException is rethrown as is; any other exception is replaced by a plain
                // Exception that carries only its message.
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        public Benh GetByProperty(string property, object value)
        {
            try
            {
                // Only the first matching row is returned, and no match gives null.
                DataRow[] rowList = this.GetDataRows(property, value);
                if (rowList.Length > 0)
                    return new Benh(rowList[0]);
                return null;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Searches the cached list only, unlike BenhNhan's database lookup; a row not yet loaded
        /// returns null.
        /// </summary>
        public Benh GetByID(Guid objID)
        {
            try
            {
                return GetByProperty("ID", objID);
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        public Benh GetByMa( string ma)
        {
            try
            {
                // Select runs over the whole table, so rows hidden by this list's filter still
                // match; for ma "A01" the expression is Ma = 'A01'.
                DataRow[] rowList = this.DataTable.Select(string.Format("Ma = '{0}'", ma));
                if (rowList.Length > 0)
                    return new Benh(rowList[0]);
                return null;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        public static DanhMucBenh GetAll()
        {
            try
            {
                // Returns the shared instance itself, so a change to its view's sort or filter
                // affects every caller.
                return Instance;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        public DanhMucBenh Filter(string filterExpression)
        {
            try
            {
                // The new list gets its own DataView, so the shared Instance's view and its Ma
                // sort are left unchanged.
                DanhMucBenh dstk = new DanhMucBenh();
                // An empty sort string leaves rows in table order, not sorted by Ma.
                dstk.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dstk;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        private class TokenEnumerator : System.Collections.IEnumerator
        {
            /// <summary>
            /// Starting at -1 means Current is meaningful only after MoveNext has returned true.
            /// </summary>
            private int _Position = -1;
            private DanhMucDoiTuong _Dstk;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                this._Dstk = dstk;
            }

            /// <summary>
            /// Enumeration follows the DataView, including the filter set by Filter.
            /// </summary>
            public bool MoveNext()
            {
                // With 3 rows, MoveNext moves to positions 0, 1 and 2 and then returns false; on
                // an empty view the first call returns false.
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
                    // Each read builds a new Benh from the live view, so rows added or removed
                    // during enumeration shift what this returns.
                    return new Benh(this._Dstk.DataView[this._Position].Row);
                }
            }
        }
    }
}
