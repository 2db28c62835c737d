/*
 * Wraps rows of the SuKienLichMayBay table as typed objects and exposes a shared, cached
 * collection of them. The entity class reads and writes each column of its DataRow through
 * properties that return a default whenever the stored value is DBNull or of another type. The
 * collection class lazily builds one shared instance whose view is sorted by ID. It enumerates and
 * indexes that view by creating a new wrapper on each access. Lookups either run against the
 * in-memory view or send SQL through CommonLib.GetDataBySql; Filter works on the shared table,
 * while FilterFromDB and GetByIDFromDB query the database directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GeneralLibs;
namespace Lists
{
    /// <summary>
    /// Typed view over a single DataRow; no values are copied out, so every getter reads the row
    /// live and every setter writes straight into it.
    /// </summary>
    public class SuKienLichMayBay : DoiTuong
    {
        /// <summary>
        /// The "is Guid" test is false for DBNull, so an empty column reads as Guid.Empty; the
        /// setter stores the Guid as given, so Guid.Empty is written as a real value, not as
        /// DBNull.
        /// </summary>
        public Guid SuKienID { get { if (_DataRow["SuKienID"] is Guid) return (Guid)_DataRow["SuKienID"]; else return Guid.Empty; } set { _DataRow["SuKienID"] = value; } }
        
        /// <summary>
        /// Returns 0 both for DBNull and for any column not stored as int, so a long-typed STT
        /// column would also read as 0.
        /// </summary>
        public int STT { get { if (_DataRow["STT"] is int) return (int)_DataRow["STT"]; else return 0; } set { _DataRow["STT"] = value; } }
        /// <summary>
        /// String getters turn DBNull into "", so callers cannot tell an empty value from an unset
        /// one.
        /// </summary>
        public string HoTenKhach { get { if (_DataRow["HoTenKhach"] is string) return (string)_DataRow["HoTenKhach"]; else return ""; } set { _DataRow["HoTenKhach"] = value; } }
        public string HangHangKhong { get { if (_DataRow["HangHangKhong"] is string) return (string)_DataRow["HangHangKhong"]; else return ""; } set { _DataRow["HangHangKhong"] = value; } }
        public string LoaiVe { get { if (_DataRow["LoaiVe"] is string) return (string)_DataRow["LoaiVe"]; else return ""; } set { _DataRow["LoaiVe"] = value; } }
        public string CodeVe { get { if (_DataRow["CodeVe"] is string) return (string)_DataRow["CodeVe"]; else return ""; } set { _DataRow["CodeVe"] = value; } }

        //--Thông tin chuyến bay 1 ---------
        public string SoHieu1 { get { if (_DataRow["SoHieu1"] is string) return (string)_DataRow["SoHieu1"]; else return ""; } set { _DataRow["SoHieu1"] = value; } }
        public string ChangBayDi1 { get { if (_DataRow["ChangBayDi1"] is string) return (string)_DataRow["ChangBayDi1"]; else return ""; } set { _DataRow["ChangBayDi1"] = value; } }
        public string ChangBayDen1 { get { if (_DataRow["ChangBayDen1"] is string) return (string)_DataRow["ChangBayDen1"]; else return ""; } set { _DataRow["ChangBayDen1"] = value; } }
        /// <summary>
        /// The nullable setter maps null to DBNull.Value so the column becomes empty; the getter
        /// gives null for anything that is not a DateTime.
        /// </summary>
        public DateTime? NgayDi1 { get { if (_DataRow["NgayDi1"] is DateTime) return (DateTime?)_DataRow["NgayDi1"]; else return null; } set { _DataRow["NgayDi1"] = value.HasValue ? (object)value.Value : DBNull.Value; } }
        /// <summary>
        /// Times are kept as separate strings beside the date columns, so no parsing or combining
        /// with the date happens here.
        /// </summary>
        public string GioDi1 { get { if (_DataRow["GioDi1"] is string) return (string)_DataRow["GioDi1"]; else return ""; } set { _DataRow["GioDi1"] = value; } }
        public DateTime? NgayDen1 { get { if (_DataRow["NgayDen1"] is DateTime) return (DateTime?)_DataRow["NgayDen1"]; else return null; } set { _DataRow["NgayDen1"] = value.HasValue ? (object)value.Value : DBNull.Value; } }
        public string GioDen1 { get { if (_DataRow["GioDen1"] is string) return (string)_DataRow["GioDen1"]; else return ""; } set { _DataRow["GioDen1"] = value; } }
        public string TinhTrangVe1 { get { if (_DataRow["TinhTrangVe1"] is string) return (string)_DataRow["TinhTrangVe1"]; else return ""; } set { _DataRow["TinhTrangVe1"] = value; } }
        public DateTime? NgayXeTien1 { get { if (_DataRow["NgayXeTien1"] is DateTime) return (DateTime?)_DataRow["NgayXeTien1"]; else return null; } set { _DataRow["NgayXeTien1"] = value.HasValue ? (object)value.Value : DBNull.Value; } }
        public DateTime? NgayXeDon1 { get { if (_DataRow["NgayXeDon1"] is DateTime) return (DateTime?)_DataRow["NgayXeDon1"]; else return null; } set { _DataRow["NgayXeDon1"] = value.HasValue ? (object)value.Value : DBNull.Value; } }
        public string GioXeTien1 { get { if (_DataRow["GioXeTien1"] is string) return (string)_DataRow["GioXeTien1"]; else return ""; } set { _DataRow["GioXeTien1"] = value; } }
        public string GioXeDon1 { get { if (_DataRow["GioXeDon1"] is string) return (string)_DataRow["GioXeDon1"]; else return ""; } set { _DataRow["GioXeDon1"] = value; } }
        public string XeTienSanBay1 { get { if (_DataRow["XeTienSanBay1"] is string) return (string)_DataRow["XeTienSanBay1"]; else return ""; } set { _DataRow["XeTienSanBay1"] = value; } }
        public string XeDonSanBay1 { get { if (_DataRow["XeDonSanBay1"] is string) return (string)_DataRow["XeDonSanBay1"]; else return ""; } set { _DataRow["XeDonSanBay1"] = value; } }

        //--Thông tin chuyến bay 2 ---------
        public string SoHieu2 { get { if (_DataRow["SoHieu2"] is string) return (string)_DataRow["SoHieu2"]; else return ""; } set { _DataRow["SoHieu2"] = value; } }
        /// <summary>
        /// This second group mirrors the first one column for column, with the suffix 2 in place of
        /// 1, and follows the same default rules.
        /// </summary>
        public string ChangBayDi2 { get { if (_DataRow["ChangBayDi2"] is string) return (string)_DataRow["ChangBayDi2"]; else return ""; } set { _DataRow["ChangBayDi2"] = value; } }
        public string ChangBayDen2 { get { if (_DataRow["ChangBayDen2"] is string) return (string)_DataRow["ChangBayDen2"]; else return ""; } set { _DataRow["ChangBayDen2"] = value; } }
        public DateTime? NgayDi2 { get { if (_DataRow["NgayDi2"] is DateTime) return (DateTime?)_DataRow["NgayDi2"]; else return null; } set { _DataRow["NgayDi2"] = value.HasValue ? (object)value.Value : DBNull.Value; } }
        public string GioDi2 { get { if (_DataRow["GioDi2"] is string) return (string)_DataRow["GioDi2"]; else return ""; } set { _DataRow["GioDi2"] = value; } }
        public DateTime? NgayDen2 { get { if (_DataRow["NgayDen2"] is DateTime) return (DateTime?)_DataRow["NgayDen2"]; else return null; } set { _DataRow["NgayDen2"] = value.HasValue ? (object)value.Value : DBNull.Value; } }
        public string GioDen2 { get { if (_DataRow["GioDen2"] is string) return (string)_DataRow["GioDen2"]; else return ""; } set { _DataRow["GioDen2"] = value; } }
        public string TinhTrangVe2 { get { if (_DataRow["TinhTrangVe2"] is string) return (string)_DataRow["TinhTrangVe2"]; else return ""; } set { _DataRow["TinhTrangVe2"] = value; } }
        public DateTime? NgayXeTien2 { get { if (_DataRow["NgayXeTien2"] is DateTime) return (DateTime?)_DataRow["NgayXeTien2"]; else return null; } set { _DataRow["NgayXeTien2"] = value.HasValue ? (object)value.Value : DBNull.Value; } }
        public DateTime? NgayXeDon2 { get { if (_DataRow["NgayXeDon2"] is DateTime) return (DateTime?)_DataRow["NgayXeDon2"]; else return null; } set { _DataRow["NgayXeDon2"] = value.HasValue ? (object)value.Value : DBNull.Value; } }
        public string GioXeTien2 { get { if (_DataRow["GioXeTien2"] is string) return (string)_DataRow["GioXeTien2"]; else return ""; } set { _DataRow["GioXeTien2"] = value; } }
        public string GioXeDon2 { get { if (_DataRow["GioXeDon2"] is string) return (string)_DataRow["GioXeDon2"]; else return ""; } set { _DataRow["GioXeDon2"] = value; } }
        public string XeTienSanBay2 { get { if (_DataRow["XeTienSanBay2"] is string) return (string)_DataRow["XeTienSanBay2"]; else return ""; } set { _DataRow["XeTienSanBay2"] = value; } }
        public string XeDonSanBay2 { get { if (_DataRow["XeDonSanBay2"] is string) return (string)_DataRow["XeDonSanBay2"]; else return ""; } set { _DataRow["XeDonSanBay2"] = value; } }

        /// <summary>
        /// Boolean columns read as false when empty, so "unset" and "false" look the same to
        /// callers.
        /// </summary>
        public bool Visa { get { if (_DataRow["Visa"] is bool) return (bool)_DataRow["Visa"]; else return false; } set { _DataRow["Visa"] = value; } }
        public bool SB { get { if (_DataRow["SB"] is bool) return (bool)_DataRow["SB"]; else return false; } set { _DataRow["SB"] = value; } }
        public bool Phong { get { if (_DataRow["Phong"] is bool) return (bool)_DataRow["Phong"]; else return false; } set { _DataRow["Phong"] = value; } }
        public bool Khac { get { if (_DataRow["Khac"] is bool) return (bool)_DataRow["Khac"]; else return false; } set { _DataRow["Khac"] = value; } }
        public string GhiChu { get { if (_DataRow["GhiChu"] is string) return (string)_DataRow["GhiChu"]; else return ""; } set { _DataRow["GhiChu"] = value; } }
        public string NguonLuc { get { if (_DataRow["NguonLuc"] is string) return (string)_DataRow["NguonLuc"]; else return ""; } set { _DataRow["NguonLuc"] = value; } }
        /// <summary>
        /// Same Guid rule as SuKienID: an empty column yields Guid.Empty.
        /// </summary>
        public Guid DoiTuongNghiepVuID { get { if (_DataRow["DoiTuongNghiepVuID"] is Guid) return (Guid)_DataRow["DoiTuongNghiepVuID"]; else return Guid.Empty; } set { _DataRow["DoiTuongNghiepVuID"] = value; } }

        /// <summary>
        /// Money values read as 0 unless the column holds a boxed decimal; a double or int column
        /// would also read as 0.
        /// </summary>
        public decimal GiaMua { get { if (_DataRow["GiaMua"] is decimal) return (decimal)_DataRow["GiaMua"]; else return 0; } set { _DataRow["GiaMua"] = value; } }
        public decimal GiaBan { get { if (_DataRow["GiaBan"] is decimal) return (decimal)_DataRow["GiaBan"]; else return 0; } set { _DataRow["GiaBan"] = value; } }
        

        /// <summary>
        /// Hands the row to the base class; the properties above index _DataRow by column name, so
        /// the row must come from a table that has all of these columns.
        /// </summary>
        public SuKienLichMayBay(DataRow dataRow)
            : base(dataRow)
        {

        }

    }

    /// <summary>
    /// Collection over the SuKienLichMayBay table, backed by a DataView; enumeration and indexing
    /// wrap rows on demand.
    /// </summary>
    public class DanhMucSuKienLichMayBay : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        /// <summary>
        /// Static methods use this name because they have no instance to ask for TableName; it must
        /// stay equal to the literal returned by TableName.
        /// </summary>
        public static string TableNameFix = "SuKienLichMayBay";
        private static DanhMucSuKienLichMayBay _Instance;
        public static DanhMucSuKienLichMayBay Instance
        {
            get
            {
                // Built on first access and then reused for the life of the process; every later
                // call returns the same object.
                if (_Instance == null)
                {
                    _Instance = new DanhMucSuKienLichMayBay();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // Sorting by ID makes index positions and enumeration order follow ID order.
                    _Instance.DataView.Sort = "ID";
                }

                return _Instance;
            }
        }

        public override string TableName
        {
            get
            {
                return "SuKienLichMayBay";
            }
        }

        #region IEnumerable Members
        /// <summary>
        /// Walks the collection's DataView by position and wraps each row as it is read.
        /// </summary>
        private class TokenEnumerator : System.Collections.IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                // Count is re-read on every call, so rows added to or removed from the view during
                // a loop change how far it runs; with Count 3 it moves to 0, 1, 2 and then returns
                // false.
                if (_Position < _Dstk.DataView.Count - 1)
                {
                    _Position++;
                    return true;
                }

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
                    // Each read of Current creates a new wrapper, so two reads give distinct
                    // objects over the same row.
                    return new SuKienLichMayBay(_Dstk.DataView[_Position].Row);
                }
            }
        }
        #endregion
        /// <summary>
        /// Hides the base GetEnumerator with "new", so foreach picks this enumerator only when the
        /// variable's static type is this class.
        /// </summary>
        public new System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public SuKienLichMayBay this[int index]
        {
            get
            {
                // An index out of range returns null instead of throwing; with Count 5, index 5 or
                // -1 both give null.
                if (!(0 > index || index >= Count))
                {
                    return new SuKienLichMayBay(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// "TOP 0" returns the schema with no rows, so NewRow yields a row that has every column
        /// but is not yet added to any table.
        /// </summary>
        public static SuKienLichMayBay NewDoiTuong()
        {
            try
            {
                string sql = string.Format("SELECT TOP 0 * FROM [{0}]", TableNameFix);
                DataTable dataTable = CommonLib.GetDataBySql(sql);
                dataTable.TableName = TableNameFix;
                return new SuKienLichMayBay(dataTable.NewRow());
            }
            catch (Exception ex)
            {
                // Only the message is kept; the original exception type is not passed on.
                throw new Exception(ex.Message);
            }
        }

        public void LoadFromDB(Guid suKienID)
        {
            try
            {
                try
                {
                    // Filters on SuKienID, not ID, so every row sharing that SuKienID is loaded
                    // through the inherited string overload.
                    string sql = string.Format("SELECT * FROM [{0}] WHERE SuKienID = '{1}'", TableName, suKienID);
                    LoadFromDB(sql);
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    // SQL Server errors are turned into a CustomException carrying the translated
                    // message.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (System.Exception ex)
                {
                    // A CustomException is rethrown unchanged; any other exception is rewrapped
                    // with its message only.
                    if (ex is CustomException) throw ex;
                    throw new System.Exception(ex.Message);
                }
            }
            finally
            {
            }
        }

        public SuKienLichMayBay GetByProperty(string property, object value)
        {
            try
            {
                // Only the first match is used; if several rows share the value, which one is
                // returned depends on GetDataRows.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0) return new SuKienLichMayBay(rows[0]);
                return null;
            }
            catch (Exception)
            {
                // A failure and a miss both return null, so callers cannot tell them apart.
                return null;
            }
        }

        public SuKienLichMayBay GetByID(Guid objID)
        {
            // Searches the in-memory collection, so a row not yet loaded is not found even if it
            // exists in the database.
            return GetByProperty("ID", objID);
        }

        public static SuKienLichMayBay GetByIDFromDB(Guid objID)
        {
            // Goes to the database directly and bypasses the shared instance; the returned row
            // belongs to a fresh table of its own.
            string sql = string.Format("SELECT * FROM [{0}] WHERE ID = '{1}'", TableNameFix, objID);
            DataTable dataTable = CommonLib.GetDataBySql(sql);
            dataTable.TableName = TableNameFix;
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                return new SuKienLichMayBay(dataTable.Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// filterExpression is placed into the SQL WHERE clause as written, so it must be valid SQL
        /// for the server, not DataView filter syntax.
        /// </summary>
        public DanhMucSuKienLichMayBay FilterFromDB(string filterExpression)
        {
            try
            {
                DanhMucSuKienLichMayBay ret = new DanhMucSuKienLichMayBay();
                string sql = string.Format("SELECT * FROM [{0}] WHERE {1}", TableName, filterExpression);
                DataTable dataTable = CommonLib.GetDataBySql(sql);
                dataTable.TableName = TableName;
                // The new view has no filter or sort, so rows keep the order the query returned.
                ret.DataView = new DataView(dataTable, "", "", DataViewRowState.CurrentRows);
                return ret;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public DanhMucSuKienLichMayBay Filter(string filterExpression)
        {
            try
            {
                DanhMucSuKienLichMayBay ret = new DanhMucSuKienLichMayBay();
                // Always filters the shared instance's table, whatever object this is called on;
                // the expression uses DataView RowFilter syntax, and since the table is shared,
                // edits through the result are seen in the cache.
                ret.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return ret;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucSuKienLichMayBay GetAll()
        {
            try
            {
                // Returns the shared instance itself, not a copy, so changes made through the
                // result affect every caller.
                return Instance;

            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

    }
}
