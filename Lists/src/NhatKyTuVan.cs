/*
 * Exposes the Clinic_NhatKyTuVan consultation log table as typed entries: NhatKyTuVan reads and
 * writes the columns of one DataRow, and DanhMucNhatKyTuVan is the lazily built shared list over
 * that table. The nullable date properties map DBNull to null in both directions. The text and
 * Guid properties fall back to "" and Guid.Empty on read. The indexer, GetByMa and enumeration
 * wrap rows of the one shared table in new NhatKyTuVan objects, so edits through any wrapper
 * change the cached data. Filter builds a separate list whose own DataView runs over that same
 * table, and enumeration follows whichever view a list holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GeneralLibs;


namespace Lists
{
    /// <summary>
    /// Wraps one row of Clinic_NhatKyTuVan, a consultation log entry.
    /// </summary>
    public class NhatKyTuVan : DoiTuong
    {
        #region Properties ********************************
        public DateTime? Ngay
        {
            get
            {
                // Date getters return null for DBNull; setters store null as DBNull.
                if (this._DataRow["Ngay"] is DateTime) return (DateTime?)this._DataRow["Ngay"]; else return null;
            }
            set
            {
                // Boxing a null DateTime? gives null, which ?? swaps for DBNull.Value; a set date
                // is boxed as a DateTime.
                this._DataRow["Ngay"] = (object)value ?? DBNull.Value;
            }
        }
        public string HoTen
        {
            get
            {
                // A number or any other non-string value stored in this column also reads as "",
                // not as its text.
                if (this._DataRow["HoTen"] is string) return (string)this._DataRow["HoTen"]; else return "";
            }
            set
            {
                this._DataRow["HoTen"] = value;
            }
        }
        public string SoDienThoai
        {
            get
            {
                if (this._DataRow["SoDienThoai"] is string) return (string)this._DataRow["SoDienThoai"]; else return "";
            }
            set
            {
                this._DataRow["SoDienThoai"] = value;
            }
        }
		/// <summary>
		/// KenhDangKyKham is text while KenhDangKyKham1 is a Guid; both columns exist and are set
		/// separately.
		/// </summary>
		public string KenhDangKyKham
        {
            get
            {
                if (this._DataRow["KenhDangKyKham"] is string) return (string)this._DataRow["KenhDangKyKham"]; else return "";
            }
            set
            {
                this._DataRow["KenhDangKyKham"] = value;
            }
        }
		/// <summary>
		/// Guid.Empty is returned when the column is null.
		/// </summary>
		public Guid KenhDangKyKham1
        {
            get
            {
                if (this._DataRow["KenhDangKyKham1"] is Guid) return (Guid)this._DataRow["KenhDangKyKham1"]; else return Guid.Empty;
            }
            set
            {
                // Writing Guid.Empty stores that Guid, not DBNull, so once it has been written the
                // column no longer holds a null.
                this._DataRow["KenhDangKyKham1"] = value;
            }
        }
        public string KhachDinhHuongKham
        {
            get
            {
                if (this._DataRow["KhachDinhHuongKham"] is string) return (string)this._DataRow["KhachDinhHuongKham"]; else return "";
            }
            set
            {
                this._DataRow["KhachDinhHuongKham"] = value;
            }
        }
        public string CuocGoiDen
        {
            get
            {
                if (this._DataRow["CuocGoiDen"] is string) return (string)this._DataRow["CuocGoiDen"]; else return "";
            }
            set
            {
                this._DataRow["CuocGoiDen"] = value;
            }
        }
        /// <summary>
        /// The booked time is kept as free text, separate from the DangKyNgayDen date.
        /// </summary>
        public string DangKyGioKham
        {
            get
            {
                if (this._DataRow["DangKyGioKham"] is string) return (string)this._DataRow["DangKyGioKham"]; else return "";
            }
            set
            {
                this._DataRow["DangKyGioKham"] = value;
            }
        }
        public DateTime? DangKyNgayDen
        {
            get
            {
                // The is DateTime test fails for DBNull, so an unset booking date returns null
                // rather than DateTime.MinValue.
                if (this._DataRow["DangKyNgayDen"] is DateTime) return (DateTime?)this._DataRow["DangKyNgayDen"]; else return null;
            }
            set
            {
                this._DataRow["DangKyNgayDen"] = (object)value ?? DBNull.Value;
            }
        }
        public string MucDichKham
        {
            get
            {
                if (this._DataRow["MucDichKham"] is string) return (string)this._DataRow["MucDichKham"]; else return "";
            }
            set
            {
                this._DataRow["MucDichKham"] = value;
            }
        }
        public string GhiChu
        {
            get
            {
                if (this._DataRow["GhiChu"] is string) return (string)this._DataRow["GhiChu"]; else return "";
            }
            set
            {
                this._DataRow["GhiChu"] = value;
            }
        }
        public DateTime? NgayDen
        {
            get
            {
                // This value is stored in its own column, separate from DangKyNgayDen; setting one
                // never changes the other.
                if (this._DataRow["NgayDen"] is DateTime) return (DateTime?)this._DataRow["NgayDen"]; else return null;
            }
            set
            {
                this._DataRow["NgayDen"] = (object)value ?? DBNull.Value;
            }
        }
        public DateTime? LastUpdated
        {
            get
            {
                // Nothing in this class sets LastUpdated, so it changes only when a caller writes
                // it.
                if (this._DataRow["LastUpdated"] is DateTime) return (DateTime?)this._DataRow["LastUpdated"]; else return null;
            }
            set
            {
                this._DataRow["LastUpdated"] = (object)value ?? DBNull.Value;
            }
        }
        #endregion ****************************************

        public NhatKyTuVan(DataRow dataRow) : base(dataRow) { }
    }
    /// <summary>
    /// Cached list of consultation logs; Filter returns views over the same table.
    /// </summary>
    public class DanhMucNhatKyTuVan : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        #region Singleton ********************************
        private static DanhMucNhatKyTuVan _Instance;
        public static DanhMucNhatKyTuVan Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // The first read creates the list and makes its DataView the table's
                    // DefaultView, so the Ma sort below also applies to that default view.
                    _Instance = new DanhMucNhatKyTuVan();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    try
                    {
                        // The constraint on Ma is attempted even though no Ma property is exposed;
                        // any failure is swallowed and the sort is skipped.
                        UniqueConstraint PK = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        // If this succeeds, any later row that repeats a Ma value throws a
                        // ConstraintException when it is added or edited.
                        _Instance.DataTable.Constraints.Add(PK);
                        // The sort is ascending by Ma, so the indexer and enumeration return rows
                        // in that order.
                        _Instance.DataView.Sort = "Ma";
                    }
                    catch (Exception) { }
                }
                return _Instance;
            }
        }
        #endregion ******************************************

        public override string TableName { get { return "Clinic_NhatKyTuVan"; } }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Each call returns a new enumerator that starts before the first row, so nested or
            // repeated loops do not interfere.
            return new TokenEnumerator(this);
        }


        public NhatKyTuVan this[int index]
        {
            get
            {
                // An index below 0, or one at or past Count, returns null instead of throwing; an
                // index in range reads the DataView, so positions follow its sort and filter.
                if ((0 <= index) && (index < this.Count))
                {
                    return new NhatKyTuVan(this.DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The new row is not added to the cached table; callers must add or save it.
        /// </summary>
        public NhatKyTuVan NewDoiTuong()
        {
            try
            {
                // NewRow fills column defaults from the schema, and the row stays detached from
                // the table until it is added.
                return new NhatKyTuVan(Instance.DataTable.NewRow());
            }
            catch (System.Exception ex)
            {
                // A CustomException passes through unchanged; any other exception becomes a plain
                // Exception with only its message.
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        public NhatKyTuVan GetByProperty(string property, object value)
        {
            try
            {
                // With several matches only the first row is wrapped; with none the result is
                // null.
                DataRow[] rowList = this.GetDataRows(property, value);
                if (rowList.Length > 0)
                    return new NhatKyTuVan(rowList[0]);
                return null;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Looks only in the cached list, so rows not loaded return null.
        /// </summary>
        public NhatKyTuVan GetByID(Guid objID)
        {
            try
            {
                // ID is passed as a Guid value, and a miss returns null.
                return GetByProperty("ID", objID);
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        public NhatKyTuVan GetByMa( string ma)
        {
            try
            {
                // Select throws if the table has no Ma column; the exception is rewrapped with
                // only its message.
                DataRow[] rowList = this.DataTable.Select(string.Format("Ma = '{0}'", ma));
                // For ma "K1" the filter is Ma = 'K1', and only the first of several matches is
                // used.
                if (rowList.Length > 0)
                    return new NhatKyTuVan(rowList[0]);
                return null;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        public static DanhMucNhatKyTuVan GetAll()
        {
            try
            {
                // The shared instance itself is returned, so every caller sees the same view and
                // rows.
                return Instance;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        public DanhMucNhatKyTuVan Filter(string filterExpression)
        {
            try
            {
                // The new list keeps its own DataView, leaving the shared Instance's view and Ma
                // sort unchanged. CurrentRows leaves out deleted rows and shows edited rows with
                // their new values.
                DanhMucNhatKyTuVan dstk = new DanhMucNhatKyTuVan();
                // Filtered rows keep table order because the sort string is empty.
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
            /// The position starts at -1, one before the first row, and MoveNext advances it before
            /// Current is read.
            /// </summary>
            private int _Position = -1;
            private DanhMucDoiTuong _Dstk;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                this._Dstk = dstk;
            }

            /// <summary>
            /// Enumeration follows the DataView and its filter.
            /// </summary>
            public bool MoveNext()
            {
                // With 2 rows in the view, the calls move to positions 0 and 1 and then return
                // false; an empty view returns false on the first call.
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
                // Going back to -1 lets the same enumerator walk the view again from the first
                // row.
                _Position = -1;
            }

            public object Current
            {
                get
                {
                    // Current reads the live view at the current position, so it must be read only
                    // after MoveNext has returned true.
                    return new NhatKyTuVan(this._Dstk.DataView[this._Position].Row);
                }
            }
        }
    }
}
