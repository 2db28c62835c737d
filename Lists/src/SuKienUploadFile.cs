/*
 * Wraps rows of the SuKienUploadFile table and loads the uploads for one SuKienID, with uploader
 * names joined in from the User table. SuKienUploadFile maps each column to a typed property and
 * falls back to a default on DBNull. DanhMucSuKienUploadFile fills its table through the base
 * LoadFromDB and hands out wrappers by position, enumeration or lookup. It also keeps a lazily
 * built, ID-sorted singleton that Filter and GetAll read. The static NewDoiTuong and GetByIDFromDB
 * query the database directly under TableNameFix and return wrappers over standalone tables, not
 * over the singleton.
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
	public class SuKienUploadFile : DoiTuong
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

        public string TenCongViec
        {
        get { if (_DataRow["TenCongViec"] is string) return (string)_DataRow["TenCongViec"]; else return ""; }
        set { _DataRow["TenCongViec"] = value; }
        }

        public string TenFile
        {
        get { if (_DataRow["TenFile"] is string) return (string)_DataRow["TenFile"]; else return ""; }
        set { _DataRow["TenFile"] = value; }
        }

        public string MoTa
        {
        get { if (_DataRow["MoTa"] is string) return (string)_DataRow["MoTa"]; else return ""; }
        set { _DataRow["MoTa"] = value; }
        }

        public string LinkUpload
        {
        get { if (_DataRow["LinkUpload"] is string) return (string)_DataRow["LinkUpload"]; else return ""; }
        set { _DataRow["LinkUpload"] = value; }
        }

        public Guid UserID
        {
            get
            {
                if (_DataRow["UserID"] is Guid)
                    return (Guid)_DataRow["UserID"];
                else
                    return Guid.Empty;
            }
            set
            {
                _DataRow["UserID"] = value;
            }
        }

        /// <summary>
        /// LoadFromDB fills UserName and FullName from the joined User table. Uploads with no
        /// matching user get NULL there, which reads as an empty string.
        /// </summary>
        public string UserName
        {
        get { if (_DataRow["UserName"] is string) return (string)_DataRow["UserName"]; else return ""; }
        set { _DataRow["UserName"] = value; }
        }

        public string FullName
        {
        get { if (_DataRow["FullName"] is string) return (string)_DataRow["FullName"]; else return ""; }
        set { _DataRow["FullName"] = value; }
        }

        public bool DaKiemTra
        {
        // LoadFromDB already turns a NULL DaKiemTra into bit 0, and this getter also maps any
        // non-bool value to false.
        get { if (_DataRow["DaKiemTra"] is bool) return (bool)_DataRow["DaKiemTra"]; else return false; }
        set { _DataRow["DaKiemTra"] = value; }
        }


		public SuKienUploadFile(DataRow dataRow)
			: base(dataRow)
		{
		}

    }

    public class DanhMucSuKienUploadFile : DanhMucDoiTuong, IEnumerable
	{
        /// <summary>
        /// Holds the same name as the TableName override, for static methods that have no instance
        /// to ask.
        /// </summary>
        public static string TableNameFix = "SuKienUploadFile";

        #region singleton
        private static DanhMucSuKienUploadFile _Instance;
        public static DanhMucSuKienUploadFile Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucSuKienUploadFile();
                    // The default view is sorted by ID, which sets the order the indexer and
                    // enumerator follow.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    _Instance.DataView.Sort = "ID";
                }
                return _Instance;

            }
        }


        public override string TableName
        {
            get
            {
                return "SuKienUploadFile";
            }
        }

        #endregion

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        public SuKienUploadFile this[int index]
        {
            get
            {
                // An index outside 0 to Count - 1 returns null rather than throwing.
                if (0 > index || index >= Count)
                {
                    return null;
                }
                else
                {
                    return new SuKienUploadFile(DataView[index].Row);
                }
            }
        }



        public static SuKienUploadFile NewDoiTuong()
        {
            try
            {
                // TOP 0 returns no rows but the full column schema, so NewRow gets the right
                // columns. The new row belongs to this throwaway table, not to the singleton or
                // any loaded list.
                string strSQL = string.Format("SELECT TOP 0 * FROM [{0}]", TableNameFix);
                DataTable dt = CommonLib.GetDataBySql(strSQL);
                dt.TableName = TableNameFix;
                return new SuKienUploadFile(dt.NewRow());
            }
            catch (Exception ex)
            {
                // Every failure is rethrown as a plain Exception that carries only the message.
                throw new Exception(ex.Message);
            }
        }

        public void LoadFromDB(Guid suKienID)
        {
            try
            {
                // The LEFT JOIN keeps uploads whose UserID has no User row, and ISNULL makes
                // DaKiemTra a non-null bit. Only rows for the given event are selected.
                string strSQL = string.Format(@"SELECT A.ID, A.SuKienID, A.TenCongViec, A.TenFile, A.MoTa, ISNULL(A.DaKiemTra, CAST(0 AS BIT)) DaKiemTra, A.LinkUpload, A.UserID, B.UserName, B.FullName, A.InsertedDate, A.Lastupdated 
FROM SuKienUploadFile A LEFT JOIN [User] B ON A.UserID = B.ID 
WHERE SuKienID = '{0}'", suKienID);
                // Hands the built query to the base LoadFromDB overload that takes a SQL string.
                LoadFromDB(strSQL);
            }
            catch (SqlException ex)
            {
                // SQL Server errors become a CustomException carrying the text produced by
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public SuKienUploadFile GetByProperty(string property, object value)
        {
            try
            {
                // Searches rows already in memory without touching the database. Any error returns
                // null, the same as no match.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                    return new SuKienUploadFile(rows[0]);
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public SuKienUploadFile GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        public static SuKienUploadFile GetByIDFromDB(Guid objID)
        {
            // Reads straight from the database, bypassing any loaded list, and returns null when
            // no row has that ID.
            string strSQL = string.Format("SELECT * FROM [{0}] WHERE ID = '{1}'", TableNameFix, objID);
            DataTable dt = CommonLib.GetDataBySql(strSQL);
            dt.TableName = TableNameFix;
            if (dt != null && dt.Rows.Count > 0)
            {
                return new SuKienUploadFile(dt.Rows[0]);
            }
            return null;
        }

        public DanhMucSuKienUploadFile Filter(string filterExpression)
        {
            try
            {
                DanhMucSuKienUploadFile kq = new DanhMucSuKienUploadFile();
                // The new list gets its own object but views the singleton's table, so edits made
                // through either one show in both.
                kq.DataView = new DataView(DanhMucSuKienUploadFile.Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return kq;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucSuKienUploadFile GetAll()
        {
            try
            {
                return DanhMucSuKienUploadFile.Instance;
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
                // The row count is re-read on each step; with 2 rows, MoveNext returns true twice
                // and then false.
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
                    // A fresh wrapper is built on every read of Current, all over the same DataRow
                    // at that position.
                    return new SuKienUploadFile(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
}
