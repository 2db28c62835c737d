/*
 * Wraps one patient row of the Clinic_BenhNhan table as typed properties, and keeps a shared,
 * cached list of those rows with lookups, filtering and enumeration. Each BenhNhan reads and
 * writes straight through to its DataRow, so every wrapper over the same row sees the same values.
 * Before an insert or update, the BizflyCanDay flag may be set according to the store-name check,
 * the config flag and the customer ID. DanhMucBenhNhan.Instance loads the table once and sorts it
 * by Ma descending; Filter and the enumerator build views over that same table, and GetByID alone
 * queries the database directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GeneralLibs;
using System.Data.SqlClient;

namespace Lists
{
    /// <summary>
    /// Every getter returns a default ("" for text, 0 for numbers, Guid.Empty for IDs) when the
    /// cell is DBNull or of another type, so callers never see DBNull. Setters write the value as
    /// given, with no checks.
    /// </summary>
    public class BenhNhan : DoiTuong
    {
        #region Properties ********************************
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
        public string GioiTinh
        {
            get
            {
                if (this._DataRow["GioiTinh"] is string) return (string)this._DataRow["GioiTinh"]; else return "";
            }
            set
            {
                this._DataRow["GioiTinh"] = value;
            }
        }
        public string DanToc
        {
            get
            {
                if (this._DataRow["DanToc"] is string) return (string)this._DataRow["DanToc"]; else return "";
            }
            set
            {
                this._DataRow["DanToc"] = value;
            }
        }
        /// <summary>
        /// A DBNull or non-date cell gives an empty NullableDate; the setter stores whatever
        /// value.Date holds.
        /// </summary>
        public NullableDate NgaySinh
        {
            get
            {
                if (this.DataRow["NgaySinh"] is DateTime) return new NullableDate((DateTime)this.DataRow["NgaySinh"]); else return new NullableDate();
            }
            set
            {
                this.DataRow["NgaySinh"] = value.Date;
            }
        }
        public int Tuoi
        {
            get
            {
                if (this._DataRow["Tuoi"] is int) return (int)this._DataRow["Tuoi"]; else return 0;
            }
            set
            {
                this._DataRow["Tuoi"] = value;
            }
        }
        public int NamSinh
        {
            get
            {
                if (this._DataRow["NamSinh"] is int) return (int)this._DataRow["NamSinh"]; else return 0;
            }
            set
            {
                this._DataRow["NamSinh"] = value;
            }
        }
        public string DienThoai
        {
            get
            {
                if (this._DataRow["DienThoai"] is string) return (string)this._DataRow["DienThoai"]; else return "";
            }
            set
            {
                this._DataRow["DienThoai"] = value;
            }
        }
        public string Email
        {
            get
            {
                if (this._DataRow["Email"] is string) return (string)this._DataRow["Email"]; else return "";
            }
            set
            {
                this._DataRow["Email"] = value;
            }
        }
        public string NgheNghiep
        {
            get
            {
                if (this._DataRow["NgheNghiep"] is string) return (string)this._DataRow["NgheNghiep"]; else return "";
            }
            set
            {
                this._DataRow["NgheNghiep"] = value;
            }
        }
        public string NoiLamViec
        {
            get
            {
                if (this._DataRow["NoiLamViec"] is string) return (string)this._DataRow["NoiLamViec"]; else return "";
            }
            set
            {
                this._DataRow["NoiLamViec"] = value;
            }
        }
        public string NguoiThan
        {
            get
            {
                if (this._DataRow["NguoiThan"] is string) return (string)this._DataRow["NguoiThan"]; else return "";
            }
            set
            {
                this._DataRow["NguoiThan"] = value;
            }
        }
        public string DiaChi
        {
            get
            {
                if (this._DataRow["DiaChi"] is string) return (string)this._DataRow["DiaChi"]; else return "";
            }
            set
            {
                this._DataRow["DiaChi"] = value;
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
        public Guid CoQuanID
        {
            get
            {
                if (this._DataRow["CoQuanID"] is Guid) return (Guid)this._DataRow["CoQuanID"]; else return Guid.Empty;
            }
            set
            {
                this._DataRow["CoQuanID"] = value;
            }
        }
        /// <summary>
        /// Checks that the column exists, so rows from tables without MaSoThue still work: the
        /// getter returns "" and the setter does nothing.
        /// </summary>
        public string MaSoThue
        {
            get
            {
                if (this._DataRow.Table.Columns.Contains("MaSoThue") && this._DataRow["MaSoThue"] is string) return (string)this._DataRow["MaSoThue"]; else return "";
            }
            set
            {
                if (this._DataRow.Table.Columns.Contains("MaSoThue")) this._DataRow["MaSoThue"] = value;
            }
        }
        public string SoCMND
        {
            get
            {
                if (this._DataRow["SoCMND"] is string) return (string)this._DataRow["SoCMND"]; else return "";
            }
            set
            {
                this._DataRow["SoCMND"] = value;
            }
        }
        public string SoTheBHYT
        {
            get
            {
                if (this._DataRow["SoTheBHYT"] is string) return (string)this._DataRow["SoTheBHYT"]; else return "";
            }
            set
            {
                this._DataRow["SoTheBHYT"] = value;
            }
        }
        public string NhomMau
        {
            get
            {
                if (this._DataRow["NhomMau"] is string) return (string)this._DataRow["NhomMau"]; else return "";
            }
            set
            {
                this._DataRow["NhomMau"] = value;
            }
        }
        public string Zalo
        {
            get
            {
                if (this._DataRow["Zalo"] is string) return (string)this._DataRow["Zalo"]; else return "";
            }
            set
            {
                this._DataRow["Zalo"] = value;
            }
        }
        public string DienThoaiNguoiThan
        {
            get
            {
                if (this._DataRow["DienThoaiNguoiThan"] is string) return (string)this._DataRow["DienThoaiNguoiThan"]; else return "";
            }
            set
            {
                this._DataRow["DienThoaiNguoiThan"] = value;
            }
        }
        public string TonGiao
        {
            get
            {
                if (this._DataRow["TonGiao"] is string) return (string)this._DataRow["TonGiao"]; else return "";
            }
            set
            {
                this._DataRow["TonGiao"] = value;
            }
        }
        public string NguoiGioiThieu
        {
            get
            {
                if (this._DataRow["NguoiGioiThieu"] is string) return (string)this._DataRow["NguoiGioiThieu"]; else return "";
            }
            set
            {
                this._DataRow["NguoiGioiThieu"] = value;
            }
        }
        public string NguonDen
        {
            get
            {
                if (this._DataRow["NguonDen"] is string) return (string)this._DataRow["NguonDen"]; else return "";
            }
            set
            {
                this._DataRow["NguonDen"] = value;
            }
        }
		/// <summary>
		/// Unlike the other properties, this one maps a missing date to null, and the setter turns
		/// null back into DBNull.Value, so the column can be cleared.
		/// </summary>
		public DateTime? Lastupdated
        {
            get
            {
                if (this.DataRow["Lastupdated"] is DateTime) return (DateTime?)(DateTime)this.DataRow["Lastupdated"]; else return null;
            }
            set
            {
                if (value is DateTime) this.DataRow["Lastupdated"] = value.Value; else this.DataRow["Lastupdated"] = DBNull.Value;
            }
        }
        /// <summary>
        /// Same column-exists guard as MaSoThue; an empty result is what InsertToDB and UpdateToDB
        /// treat as no customer ID yet.
        /// </summary>
        public string BizflyCustomerID
        {
            get
            {
                if (this._DataRow.Table.Columns.Contains("BizflyCustomerID") && this._DataRow["BizflyCustomerID"] is string) return (string)this._DataRow["BizflyCustomerID"]; else return "";
            }
            set
            {
                if (this._DataRow.Table.Columns.Contains("BizflyCustomerID")) this._DataRow["BizflyCustomerID"] = value;
            }
        }
        #endregion ****************************************

        /// <summary>
        /// BizflyCanDay is set to true only when all four conditions hold: the column exists, the
        /// store-name check passes, BizflyCustomerID is empty and Config.DuocDayBenhNhanLenCRM is
        /// on. Otherwise the row is inserted with the flag as it already is.
        /// </summary>
        public override void InsertToDB(System.Data.SqlClient.SqlCommand cmd)
        {
            try
            {
                if (_DataRow.Table.Columns.Contains("BizflyCanDay") && DanhMucStore.CheckStoreName("BRIDEREX") && BizflyCustomerID == "" && Config.DuocDayBenhNhanLenCRM) _DataRow["BizflyCanDay"] = true;
                base.InsertToDB(cmd);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reuses the caller's command to read the stored Bizfly columns first, so the update
        /// writes back the database's values for them rather than any stale in-memory copies. It
        /// then decides BizflyCanDay before delegating to the base update.
        /// </summary>
        public override void UpdateToDB(System.Data.SqlClient.SqlCommand cmd)
        {
            try
            {
                if (_DataRow.Table.Columns.Contains("BizflyDoPelnovanTao") && DanhMucStore.CheckStoreName("BRIDEREX"))
                {
                    // Clears the parameters first, because the command may still carry parameters
                    // from earlier use and adding @BizflyBenhNhanID twice would fail.
                    cmd.Parameters.Clear();
                    cmd.CommandText = "SELECT BizflyCustomerID, BizflyDoPelnovanTao, BizflyCanDay FROM Clinic_BenhNhan WHERE ID = @BizflyBenhNhanID";
                    cmd.Parameters.AddWithValue("@BizflyBenhNhanID", ID);
                    using (SqlDataReader dt = cmd.ExecuteReader())
                    {
                        // If no row matches the ID, the in-memory values of the three columns are
                        // left unchanged.
                        if (dt.Read())
                        {
                            this._DataRow["BizflyCustomerID"] = dt[0];
                            this._DataRow["BizflyDoPelnovanTao"] = dt[1];
                            this._DataRow["BizflyCanDay"] = dt[2];
                        }
                    }
                    cmd.Parameters.Clear();

                    // Read on its own query, and only when the in-memory table has the column.
                    if (_DataRow.Table.Columns.Contains("BizflyCanGoNote"))
                    {
                        cmd.CommandText = "SELECT BizflyCanGoNote FROM Clinic_BenhNhan WHERE ID = @BizflyBenhNhanID";
                        cmd.Parameters.AddWithValue("@BizflyBenhNhanID", ID);
                        object canGo = cmd.ExecuteScalar();
                        // ExecuteScalar returns null when no row matches; storing DBNull.Value
                        // keeps the cell valid for the DataRow.
                        _DataRow["BizflyCanGoNote"] = canGo == null ? DBNull.Value : canGo;
                        cmd.Parameters.Clear();
                    }

                    // A true BizflyDoPelnovanTao takes priority; otherwise a patient still lacking
                    // a customer ID is also marked. Both branches need the config flag on, and
                    // neither ever sets the flag back to false.
                    if (this._DataRow["BizflyDoPelnovanTao"] is bool && (bool)this._DataRow["BizflyDoPelnovanTao"] == true && Config.DuocDayBenhNhanLenCRM) _DataRow["BizflyCanDay"] = true;
                    else if (BizflyCustomerID == "" && Config.DuocDayBenhNhanLenCRM) _DataRow["BizflyCanDay"] = true;
                }               

                // Both branches above end with the parameters cleared, so the base update starts
                // with an empty parameter list.
                base.UpdateToDB(cmd);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public BenhNhan(DataRow dataRow) : base(dataRow) { }
    }
    /// <summary>
    /// Enumerating yields a new BenhNhan for each row of the current DataView, in the view's sort
    /// and filter order.
    /// </summary>
    public class DanhMucBenhNhan : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        #region Singleton ********************************
        private static DanhMucBenhNhan _Instance;
        public static DanhMucBenhNhan Instance
        {
            get
            {
                // Created lazily on first access, with no locking.
                if (_Instance == null)
                {
                    _Instance = new DanhMucBenhNhan();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // If adding the unique constraint throws, for example when Ma already holds
                    // duplicates, the exception is swallowed and the sort line after it is skipped
                    // too, leaving the view unsorted.
                    try
                    {
                        UniqueConstraint PK = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        _Instance.DataTable.Constraints.Add(PK);
                        _Instance.DataView.Sort = "Ma DESC";
                    }
                    catch (Exception) { }
                }
                return _Instance;
            }
        }
        #endregion ******************************************
        public static string TableNameFix = "Clinic_BenhNhan";

		public override string TableName { get { return "Clinic_BenhNhan"; } }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }


        public BenhNhan this[int index]
        {
            get
            {
                // Indexes the DataView, so position here follows enumeration order and filter.
                if ((0 <= index) && (index < this.DataView.Count))
                {
                    // Each call returns a new wrapper over the same shared row, so edits through
                    // it change the cached table.
                    return new BenhNhan(this.DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns a detached row with the table's schema: TOP 0 fetches the columns but no data.
        /// The row is not added to any table and must be inserted by the caller.
        /// </summary>
        public static BenhNhan NewDoiTuong()
        {
            try
            {
                string commandText = string.Format("SELECT TOP 0 * FROM [{0}]",TableNameFix);
                DataTable newDataTable = CommonLib.GetDataBySql(commandText);
                newDataTable.TableName = TableNameFix;
                return new BenhNhan(newDataTable.NewRow());
            }
            catch (System.Exception ex)
            {
                // Rethrows as a plain Exception that carries only the original message.
                throw new System.Exception(ex.Message);
            }
        }

        public BenhNhan GetByProperty(string property, object value)
        {
            try
            {
                // Takes the first matching row, or returns null when none match; a CustomException
                // passes through unchanged.
                DataRow[] rowList = this.GetDataRows(property, value);
                if (rowList.Length > 0)
                    return new BenhNhan(rowList[0]);
                return null;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Queries the database rather than the cached Instance table, so the returned row belongs
        /// to a fresh table separate from the singleton list.
        /// </summary>
        public static BenhNhan GetByID(Guid objID)
        {
            try
            {
                string commandText = string.Format("SELECT * FROM [{1}] WHERE ID = '{0}'", objID,TableNameFix);
                DataTable dtCurrent = CommonLib.GetDataBySql(commandText);
                dtCurrent.TableName = TableNameFix;
                if (dtCurrent != null && dtCurrent.Rows.Count > 0)
                    return new BenhNhan(dtCurrent.Rows[0]);
                return null;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        public BenhNhan GetByMa( string ma)
        {
            try
            {
                // Searches the whole cached DataTable, not the view, so any view filter is
                // ignored. For example, ma "BN01" gives the expression Ma = 'BN01', and the first
                // match is returned.
                DataRow[] rowList = this.DataTable.Select(string.Format("Ma = '{0}'", ma));
                if (rowList.Length > 0)
                    return new BenhNhan(rowList[0]);
                return null;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        public BenhNhan GetByCCCD(string ma)
        {
            try
            {
                // Same lookup as GetByMa, but matched against the SoCMND column.
                DataRow[] rowList = this.DataTable.Select(string.Format("SoCMND = '{0}'", ma));
                if (rowList.Length > 0)
                    return new BenhNhan(rowList[0]);
                return null;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        public static DanhMucBenhNhan GetAll()
        {
            try
            {
                return Instance;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// The result's view always sits on the singleton's table, never on this instance's, and is
        /// sorted by Ma descending. Its rows are the cached rows, so edits through it show up in
        /// Instance.
        /// </summary>
        public DanhMucBenhNhan Filter(string filterExpression)
        {
            try
            {
                DanhMucBenhNhan dstk = new DanhMucBenhNhan();
                dstk.DataView = new DataView(Instance.DataTable, filterExpression, "Ma DESC", DataViewRowState.CurrentRows);
                return dstk;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Works over any DanhMucDoiTuong, but Current always wraps rows as BenhNhan. The position
        /// starts at -1, so MoveNext must be called before Current.
        /// </summary>
        private class TokenEnumerator : System.Collections.IEnumerator
        {
            private int _Position = -1;
            private DanhMucDoiTuong _Dstk;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                this._Dstk = dstk;
            }

            public bool MoveNext()
            {
                // Compares against the view's count on every call, so rows added or filtered out
                // during enumeration change where it stops. For example, with Count 3, positions
                // 0, 1 and 2 are returned, then it gives false.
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
                    // Builds a new wrapper on each read; reading before the first MoveNext or
                    // after Reset indexes position -1.
                    return new BenhNhan(this._Dstk.DataView[this._Position].Row);
                }
            }
        }
    }
}
