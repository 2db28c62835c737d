/*
 * Maps SuKienFinalSetupRestorePoint rows to typed objects and lists them for one SuKienID. Both
 * LoadFromDB overloads join the table with CongViec to bring in CongViecChaID, order the result by
 * STT, and pass the query to the inherited string overload. The two-argument form also narrows the
 * rows to one UserID, plus rows whose CongViecChaID is NULL or all-zero. NewDoiTuong,
 * GetByIDFromDB and CheckExistedBySuKienID query the database on their own tables. GetBySuKienID,
 * Filter and GetAll work on the lazily created singleton's in-memory table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using System.Windows.Forms;

namespace Lists
{
    /// <summary>
    /// Row wrapper. DBNull or wrongly typed cells read as Guid.Empty, 0, an empty string, or null
    /// for the DateTime? properties.
    /// </summary>
    public class SuKienFinalSetupRestorePoint : DoiTuong
    {
        public Guid SuKienID
        {
            get { if (_DataRow["SuKienID"] is Guid) return (Guid)_DataRow["SuKienID"]; else return Guid.Empty; }
            set { _DataRow["SuKienID"] = value; }
        }

        public int STT
        {
            get { if (_DataRow["STT"] is int) return (int)_DataRow["STT"]; else return 0; }
            set { _DataRow["STT"] = value; }
        }

        public Guid CongViecID
        {
            get { if (_DataRow["CongViecID"] is Guid) return (Guid)_DataRow["CongViecID"]; else return Guid.Empty; }
            set { _DataRow["CongViecID"] = value; }
        }

        /// <summary>
        /// In rows loaded through LoadFromDB, this value comes from the joined CongViec row
        /// (B.CongViecChaID), not from table A.
        /// </summary>
        public Guid CongViecChaID
        {
            get { if (_DataRow["CongViecChaID"] is Guid) return (Guid)_DataRow["CongViecChaID"]; else return Guid.Empty; }
            set { _DataRow["CongViecChaID"] = value; }
        }
        
        public string TenCongViec
        {
            get { if (_DataRow["TenCongViec"] is string) return (string)_DataRow["TenCongViec"]; else return ""; }
            set { _DataRow["TenCongViec"] = value; }
        }
        
        public string NoiDung
        {
            get { if (_DataRow["NoiDung"] is string) return (string)_DataRow["NoiDung"]; else return ""; }
            set { _DataRow["NoiDung"] = value; }
        }

        public Guid UserID
        {
            get { if (_DataRow["UserID"] is Guid) return (Guid)_DataRow["UserID"]; else return Guid.Empty; }
            set { _DataRow["UserID"] = value; }
        }

        public Guid NguonLucID
        {
            get { if (_DataRow["NguonLucID"] is Guid) return (Guid)_DataRow["NguonLucID"]; else return Guid.Empty; }
            set { _DataRow["NguonLucID"] = value; }
        }

        public string GhiChuTuAdmin
        {
            get { if (_DataRow["GhiChuTuAdmin"] is string) return (string)_DataRow["GhiChuTuAdmin"]; else return ""; }
            set { _DataRow["GhiChuTuAdmin"] = value; }
        }

        public string GhiChuTuNguoiThucHien
        {
            get { if (_DataRow["GhiChuTuNguoiThucHien"] is string) return (string)_DataRow["GhiChuTuNguoiThucHien"]; else return ""; }
            set { _DataRow["GhiChuTuNguoiThucHien"] = value; }
        }

        public DateTime? Deadline
        {
            get { if (_DataRow["Deadline"] is DateTime) return (DateTime?)_DataRow["Deadline"]; else return null; }
            // Boxing a null DateTime? gives null, so the ?? stores DBNull.Value in the cell. A
            // value is stored as a DateTime, which the getter then reads back.
            set { _DataRow["Deadline"] = (object)value ?? DBNull.Value; }
        }

        public DateTime? NgayHoanThanh
        {
            get { if (_DataRow["NgayHoanThanh"] is DateTime) return (DateTime?)_DataRow["NgayHoanThanh"]; else return null; }
            // Same null-to-DBNull rule as Deadline. A cleared NgayHoanThanh reads back as null.
            set { _DataRow["NgayHoanThanh"] = (object)value ?? DBNull.Value; }
        }

        public string LogUpdate
        {
            get { if (_DataRow["LogUpdate"] is string) return (string)_DataRow["LogUpdate"]; else return ""; }
            set { _DataRow["LogUpdate"] = value; }
        }
        
        public SuKienFinalSetupRestorePoint(DataRow dataRow) : base(dataRow) { }
    }

    public class DanhMucSuKienFinalSetupRestorePoint : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        public static string TableNameFix = "SuKienFinalSetupRestorePoint";

        /// <summary>
        /// The shared list, assigned only by the Instance getter on first access.
        /// </summary>
        private static DanhMucSuKienFinalSetupRestorePoint _Instance;
        public static DanhMucSuKienFinalSetupRestorePoint Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucSuKienFinalSetupRestorePoint();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // The indexer and the enumerator read this view, so positions follow ID order,
                    // not the STT order of the load query.
                    _Instance.DataView.Sort = "ID";
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "SuKienFinalSetupRestorePoint"; }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public SuKienFinalSetupRestorePoint this[int index]
        {
            get
            {
                // Out-of-range indexes return null rather than throwing.
                if ((0 <= index) && (index < Count))
                    return new SuKienFinalSetupRestorePoint(DataView[index].Row);
                else
                    return null;
            }
        }

        public static SuKienFinalSetupRestorePoint NewDoiTuong()
        {
            try
            {
                // TOP 0 fetches only the schema, so the new row has every column of the table but
                // no data.
                string strSql = string.Format("SELECT TOP 0 * FROM [{0}]", TableNameFix);
                DataTable objTable = CommonLib.GetDataBySql(strSql);
                // The row stays detached from this temporary table and from the singleton, so it
                // appears in no list.
                objTable.TableName = TableNameFix;
                return new SuKienFinalSetupRestorePoint(objTable.NewRow());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public void LoadFromDB(Guid suKienID)
        {
            try
            {
                // ID, STT, InsertedDate and Lastupdated are prefixed with A so they are taken from
                // table A rather than from CongViec. ISNULL replaces a NULL CongViecChaID with the
                // all-zero GUID, so that column is never NULL in the result. Because of the INNER
                // JOIN, any row whose CongViecID has no CongViec match is left out.
                string strSql = string.Format(
                    "SELECT A.ID,SuKienID, A.STT, CongViecID, ISNULL(B.CongViecChaID, '00000000-0000-0000-0000-000000000000') CongViecChaID, TenCongViec, NoiDung,  \n" +
                    "\tUserID, NguonLucID, GhiChuTuAdmin, GhiChuTuNguoiThucHien, Deadline, NgayHoanThanh, LogUpdate, A.InsertedDate, A.Lastupdated \n" +
                    "FROM SuKienFinalSetupRestorePoint A INNER JOIN CongViec B ON A.CongViecID = B.ID \n" +
                    "WHERE SuKienID = '{0}' \n" +
                    "ORDER BY A.STT \n"
, suKienID
                );

                LoadFromDB(strSql);
            }
            catch (SqlException se)
            {
                // A database error becomes a CustomException whose text comes from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(se));
            }
            catch (Exception ex)
            {
                // Any other CustomException is rethrown. Everything else is rewrapped with its
                // message only.
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
            }
        }

        public void LoadFromDB(Guid suKienID, Guid userID)
        {
            try
            {
                // This query adds one condition to the single-argument overload. A row is kept if
                // its UserID equals userID, or if its CongViecChaID is NULL or all-zero, whoever
                // its UserID is. ISNULL applies the same mapping on both sides of the comparison,
                // so NULL and the all-zero GUID take the same branch.
                string strSql = string.Format(
                    "SELECT A.ID,SuKienID, A.STT, CongViecID, ISNULL(B.CongViecChaID, '00000000-0000-0000-0000-000000000000') CongViecChaID, TenCongViec, NoiDung,  \n" +
                    "\tUserID, NguonLucID, GhiChuTuAdmin, GhiChuTuNguoiThucHien, Deadline, NgayHoanThanh, LogUpdate, A.InsertedDate, A.Lastupdated \n" +
                    "FROM SuKienFinalSetupRestorePoint A INNER JOIN CongViec B ON A.CongViecID = B.ID \n" +
                    "WHERE SuKienID = '{0}' \n" +
                    "   AND (A.UserID = '{1}' OR ISNULL(B.CongViecChaID, '00000000-0000-0000-0000-000000000000') = '00000000-0000-0000-0000-000000000000') \n" +
                    "ORDER BY A.STT \n"
, suKienID, userID
                );

                LoadFromDB(strSql);
            }
            catch (SqlException se)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(se));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
            }
        }

        public SuKienFinalSetupRestorePoint GetByProperty(string property, object value)
        {
            try
            {
                // Wraps only the first matching row. A miss or any exception returns null.
                DataRow[] drs = GetDataRows(property, value);
                if (drs.Length > 0)
                    return new SuKienFinalSetupRestorePoint(drs[0]);
                else
                    return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static SuKienFinalSetupRestorePoint GetByIDFromDB(Guid objID)
        {
            string strSql = string.Format(
                "SELECT * FROM [{0}] WHERE ID = '{1}'",
                TableNameFix, objID
            );

            DataTable objTable = CommonLib.GetDataBySql(strSql);
            objTable.TableName = TableNameFix;

            // Uses only the first row. With no matching ID, the result is null.
            if (objTable != null && objTable.Rows.Count > 0)
            {
                return new SuKienFinalSetupRestorePoint(objTable.Rows[0]);
            }
            else
                return null;
        }

        public SuKienFinalSetupRestorePoint GetByID(Guid objID)
        {
            // Looks up by the ID column through GetByProperty, so a miss returns null rather than
            // throwing.
            return this.GetByProperty("ID", objID);
        }

        public static DanhMucSuKienFinalSetupRestorePoint Filter(string filterExpression)
        {
            try
            {
                DanhMucSuKienFinalSetupRestorePoint dstk = new DanhMucSuKienFinalSetupRestorePoint();
                // The view filters the singleton's table, so the result shares its rows and uses
                // DataView RowFilter syntax.
                dstk.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dstk;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        public static DanhMucSuKienFinalSetupRestorePoint GetBySuKienID(Guid suKienID)
        {
            try
            {
                // This is a DataView RowFilter expression, not SQL, so it matches only rows
                // already held in the singleton's table.
                string filterExpression = string.Format("SuKienID = '{0}'", suKienID);
                
                return DanhMucSuKienFinalSetupRestorePoint.Filter(filterExpression);
            }
            catch (Exception)
            {
                // On failure, returns the unfiltered singleton field, so the caller gets every
                // cached row instead of an error.
                return DanhMucSuKienFinalSetupRestorePoint._Instance;
            }
        }

        public static bool CheckExistedBySuKienID(Guid suKienID)
        {
            try
            {
                string strSql =
                    string.Format(
@"SELECT * FROM SuKienFinalSetupRestorePoint WHERE SuKienID = '{0}'"
, suKienID);
                // Any returned row means true. A null table, zero rows or any exception all give
                // false, so a failed query reads the same as no match.
                DataTable dt = CommonLib.GetDataBySql(strSql);

                if (dt == null || dt.Rows.Count <= 0) return false;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static DanhMucSuKienFinalSetupRestorePoint GetAll()
        {
            try
            {
                // Only an exception raised while Instance is first created can reach the catch
                // below.
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        #region --- TokenEnumerator ---

        private class TokenEnumerator : System.Collections.IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            /// <summary>
            /// Starts before the first row, so Current is meaningful only after MoveNext has
            /// returned true.
            /// </summary>
            private int _Position = -1;
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                // With Count 3, the position moves -1→0→1→2, and the fourth call returns false.
                if (_Position < _Dstk.DataView.Count - 1)
                {
                    _Position++;
                    return true;
                }
                else
                    return false;
            }

            public void Reset()
            {
                // Moves the position back before the first row, so the next MoveNext starts again
                // at index 0.
                _Position = -1;
            }

            public object Current
            {
                get
                {
                    // Creates a new wrapper around the current row on each read.
                    return new SuKienFinalSetupRestorePoint(_Dstk.DataView[_Position].Row);
                }
            }
        }

        #endregion

    }

}
