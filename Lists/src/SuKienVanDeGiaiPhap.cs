/*
 * Wraps rows of the SuKienVanDeGiaiPhap table, each tied to an event by SuKienID, and gathers them
 * into lists. SuKienVanDeGiaiPhap maps columns to typed properties over its base DataRow and falls
 * back to a default on DBNull. DanhMucSuKienVanDeGiaiPhap offers three ways to build a list: load
 * one event's rows through the base LoadFromDB, filter in memory against a lazily built, ID-sorted
 * singleton, or filter in SQL into a fresh table with FilterFromDB. Wrappers are created on each
 * access, so all wrappers for a row edit the same DataRow.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Lists;
using GeneralLibs;
using CustomSecurity;
namespace Lists
{
	public class SuKienVanDeGiaiPhap : DoiTuong
	{
        public Guid SuKienID
        {
            get
            {
                if (_DataRow["SuKienID"] is Guid)
                    return (Guid)_DataRow["SuKienID"];
                else
                    return Guid.Empty;
            }
            set
            {
                _DataRow["SuKienID"] = value;
            }
        }

        public string ChuDe
        {
        get { if (_DataRow["ChuDe"] is string) return (string)_DataRow["ChuDe"]; else return ""; }
        set { _DataRow["ChuDe"] = value; }
        }

        public string HienTuong
        {
        get { if (_DataRow["HienTuong"] is string) return (string)_DataRow["HienTuong"]; else return ""; }
        set { _DataRow["HienTuong"] = value; }
        }

        public string NguyenNhanGayRa
        {
        get { if (_DataRow["NguyenNhanGayRa"] is string) return (string)_DataRow["NguyenNhanGayRa"]; else return ""; }
        set { _DataRow["NguyenNhanGayRa"] = value; }
        }

        public string NguyenNhanCotLoi
        {
        get { if (_DataRow["NguyenNhanCotLoi"] is string) return (string)_DataRow["NguyenNhanCotLoi"]; else return ""; }
        set { _DataRow["NguyenNhanCotLoi"] = value; }
        }

        public string GiaiPhapTamThoi
        {
        get { if (_DataRow["GiaiPhapTamThoi"] is string) return (string)_DataRow["GiaiPhapTamThoi"]; else return ""; }
        set { _DataRow["GiaiPhapTamThoi"] = value; }
        }

        public string GiaiPhapTrietDe
        {
        get { if (_DataRow["GiaiPhapTrietDe"] is string) return (string)_DataRow["GiaiPhapTrietDe"]; else return ""; }
        set { _DataRow["GiaiPhapTrietDe"] = value; }
        }

        public bool HienThi
        {
        // Reads false both for DBNull and for a stored false.
        get { if (_DataRow["HienThi"] is bool) return (bool)_DataRow["HienThi"]; else return false; }
        set { _DataRow["HienThi"] = value; }
        }


		public SuKienVanDeGiaiPhap(DataRow dataRow)
			: base(dataRow)
		{
		}

    }

    public class DanhMucSuKienVanDeGiaiPhap : DanhMucDoiTuong, IEnumerable
	{
        /// <summary>
        /// Holds the same name as the TableName override, for the static GetByIDFromDB that has no
        /// instance.
        /// </summary>
        public static string TableNameFix = "SuKienVanDeGiaiPhap";

        #region singleton
        private static DanhMucSuKienVanDeGiaiPhap _Instance;
        public static DanhMucSuKienVanDeGiaiPhap Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucSuKienVanDeGiaiPhap();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // Sorting the shared default view by ID sets the order used by the indexer and
                    // enumerator.
                    _Instance.DataView.Sort = "ID";
                }
                return _Instance;

            }
        }


        public override string TableName
        {
            get
            {
                return "SuKienVanDeGiaiPhap";
            }
        }

        #endregion

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        public SuKienVanDeGiaiPhap this[int index]
        {
            get
            {
                // Out-of-range indexes, such as -1 or Count itself, return null.
                if (0 > index || index >= Count)
                {
                    return null;
                }
                else
                {
                    return new SuKienVanDeGiaiPhap(DataView[index].Row);
                }
            }
        }



        public SuKienVanDeGiaiPhap NewDoiTuong()
        {
            // The row takes this instance's table schema but is not added to the table, so the
            // list does not show it yet.
            return new SuKienVanDeGiaiPhap(DataTable.NewRow());
        }

        public void LoadFromDB(Guid suKienID)
        {
            try
            {
                // Uses the instance TableName and selects every column, but only for rows of the
                // given event.
                string strSQL = string.Format("SELECT * FROM [{0}] WHERE SuKienID = '{1}'", TableName, suKienID);
                LoadFromDB(strSQL);
            }
            catch (SqlException ex)
            {
                // SQL Server errors become a CustomException with the text from
                // GetSqlExceptionMessage. Other non-CustomException errors are rethrown as a plain
                // Exception carrying only the message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public SuKienVanDeGiaiPhap GetByProperty(string property, object value)
        {
            try
            {
                // Looks only at rows already in memory, and returns null on no match or on any
                // error.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                    return new SuKienVanDeGiaiPhap(rows[0]);
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public SuKienVanDeGiaiPhap GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        public static SuKienVanDeGiaiPhap GetByIDFromDB(Guid objID)
        {
            // Queries the database directly, ignoring any loaded list. It returns the first row
            // with that ID, or null when none exists.
            string strSQL = string.Format("SELECT * FROM [{0}] WHERE ID = '{1}'", TableNameFix, objID);
            DataTable dt = CommonLib.GetDataBySql(strSQL);
            dt.TableName = TableNameFix;
            if (dt != null && dt.Rows.Count > 0)
            {
                return new SuKienVanDeGiaiPhap(dt.Rows[0]);
            }
            return null;
        }

        public DanhMucSuKienVanDeGiaiPhap FilterFromDB(string filterExpression)
        {
            try
            {
                DanhMucSuKienVanDeGiaiPhap kq = new DanhMucSuKienVanDeGiaiPhap();

                // filterExpression is placed as-is after WHERE, so it must be SQL, for example
                // HienThi = 1. Filter, by contrast, takes DataColumn expression syntax.
                string strSQL = string.Format("SELECT * FROM [{0}] WHERE {1}",
                                    TableName,
                                    filterExpression
                                );
                DataTable dt = CommonLib.GetDataBySql(strSQL);
                dt.TableName = TableName;
                // The view covers only the newly fetched table, so the result shares no rows with
                // the singleton or with this instance.
                kq.DataView = new DataView(dt, "", "", DataViewRowState.CurrentRows);
                return kq;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public DanhMucSuKienVanDeGiaiPhap Filter(string filterExpression)
        {
            try
            {
                DanhMucSuKienVanDeGiaiPhap kq = new DanhMucSuKienVanDeGiaiPhap();
                // Works only on rows already held by the singleton; nothing is reread from the
                // database.
                kq.DataView = new DataView(DanhMucSuKienVanDeGiaiPhap.Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return kq;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucSuKienVanDeGiaiPhap GetAll()
        {
            try
            {
                return DanhMucSuKienVanDeGiaiPhap.Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                // Count is checked on each call, so iteration stops at whatever the view holds at
                // that moment.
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
                    return new SuKienVanDeGiaiPhap(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
}
