/*
 * Wraps rows of the DoiTuongNghiepVuNhanVien table as typed objects and keeps one shared list of
 * them, sorted by ID. DoiTuongNghiepVuNhanVien reads and writes columns of the DataRow held by its
 * base class. When a cell is DBNull or of another type, it returns a default instead.
 * DanhMucDoiTuongNghiepVuNhanVien creates wrappers from its DataView on demand, so each indexer
 * read, enumeration step or lookup yields a new wrapper over the same row. Filter narrows the
 * singleton's table in memory, while the three static queries go to the database and return plain
 * DataTables.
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
	/// <summary>
	/// A DBNull cell reads as Guid.Empty, an empty string or false, depending on the property.
	/// Setters write straight into the shared DataRow, so every view holding that row sees the
	/// change.
	/// </summary>
	public class DoiTuongNghiepVuNhanVien : DoiTuong
	{
        public Guid DoiTuongNghiepVuID
        {
            get
            {
                if (_DataRow["DoiTuongNghiepVuID"] is Guid)
                    return (Guid)_DataRow["DoiTuongNghiepVuID"];
                else
                    return Guid.Empty;
            }
            set
            {
                _DataRow["DoiTuongNghiepVuID"] = value;
            }
        }

        public string Ten
        {
        get { if (_DataRow["Ten"] is string) return (string)_DataRow["Ten"]; else return ""; }
        set { _DataRow["Ten"] = value; }
        }

        public string YeuCauKhiLamViec
        {
        get { if (_DataRow["YeuCauKhiLamViec"] is string) return (string)_DataRow["YeuCauKhiLamViec"]; else return ""; }
        set { _DataRow["YeuCauKhiLamViec"] = value; }
        }

        public bool Disable
        {
            // A boxed bool passes the bool? test, so a stored true or false comes back unchanged.
            // DBNull fails the test and reads as false.
            get { if (_DataRow["Disable"] is bool?) return (bool)_DataRow["Disable"]; else return false; }
            set { _DataRow["Disable"] = value; }
        }

		public DoiTuongNghiepVuNhanVien(DataRow dataRow)
			: base(dataRow)
		{
		}

    }

    public class DanhMucDoiTuongNghiepVuNhanVien : DanhMucDoiTuong, IEnumerable
	{
        #region singleton
        /// <summary>
        /// Created on the first read of Instance and reused after that; Filter and GetAll both go
        /// through it.
        /// </summary>
        private static DanhMucDoiTuongNghiepVuNhanVien _Instance;
        public static DanhMucDoiTuongNghiepVuNhanVien Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucDoiTuongNghiepVuNhanVien();
                    // The singleton exposes the table's default view. A sort or filter set on that
                    // view later changes what every user of Instance sees.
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
                return "DoiTuongNghiepVuNhanVien";
            }
        }
        
        #endregion

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        public DoiTuongNghiepVuNhanVien this[int index]
        {
            get
            {
                // An index outside 0 to Count - 1 returns null instead of throwing. With Count 3,
                // both index 3 and index -1 give null.
                if (0 > index || index >= Count)
                {
                    return null;
                }
                else
                {
                    return new DoiTuongNghiepVuNhanVien(DataView[index].Row);
                }
            }
        }

        public DoiTuongNghiepVuNhanVien NewDoiTuong()
        {
            // NewRow gives a row with this table's columns but does not add it to the table, so it
            // stays out of the view until it is added.
            return new DoiTuongNghiepVuNhanVien(DataTable.NewRow());
        }

        public DoiTuongNghiepVuNhanVien GetByProperty(string property, object value)
        {
            // Any exception in the lookup, such as an unknown column name, also returns null. Null
            // can therefore mean either no match or a failed search.
            try
            {
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                    return new DoiTuongNghiepVuNhanVien(rows[0]);
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public DoiTuongNghiepVuNhanVien GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        public static DataTable GetDanhMucNhanVienDoiTacConLamViec()
        {
            try
            {
                // Disable is null OR Disable <> 1 keeps rows never flagged and rows set to 0; only
                // rows with Disable = 1 are dropped.
                string sql = string.Format(@"SELECT * FROM DoiTuongNghiepVuNhanVien WHERE (Disable is null OR Disable <> 1)");
                return CommonLib.GetDataBySql(sql);
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged. Any other exception is replaced by a
                // plain Exception with the same message, so callers lose the original type.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DataTable GetDanhMucNhanVienDoiTacConLamViecByDoiTuongNghiepVuID(Guid objID)
        {
            try
            {
                string sql = string.Format(@"SELECT * FROM DoiTuongNghiepVuNhanVien WHERE DoiTuongNghiepVuID = '{0}' AND (Disable is null OR Disable <> 1)", objID);
                return CommonLib.GetDataBySql(sql);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DataTable GetAllDanhMucNhanVienByDoiTuongNghiepVuID(Guid objID)
        {
            try
            {
                // Unlike the query above, this one also returns rows with Disable = 1.
                string sql = string.Format(@"SELECT * FROM DoiTuongNghiepVuNhanVien WHERE DoiTuongNghiepVuID = '{0}'", objID);
                return CommonLib.GetDataBySql(sql);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public DanhMucDoiTuongNghiepVuNhanVien Filter(string filterExpression)
        {
            try
            {
                DanhMucDoiTuongNghiepVuNhanVien kq = new DanhMucDoiTuongNghiepVuNhanVien();
                // The result is a separate list object, but its view reads the singleton's table,
                // so rows and edits are shared with Instance. filterExpression uses DataColumn
                // expression syntax, not SQL.
                kq.DataView = new DataView(DanhMucDoiTuongNghiepVuNhanVien.Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return kq;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucDoiTuongNghiepVuNhanVien GetAll()
        {
            try
            {
                return DanhMucDoiTuongNghiepVuNhanVien.Instance;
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
                // Count is read on every call, so rows added to or filtered out of the view during
                // a loop move the stopping point. With 3 rows, MoveNext succeeds at positions 0, 1
                // and 2, then returns false.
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
                    // Builds a new wrapper on each read, so two reads of Current give distinct
                    // objects over the same DataRow.
                    return new DoiTuongNghiepVuNhanVien(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
}
