/*
 * Wraps rows of the NganHangBIN table, with Ten, BIN and GhiChu columns, and serves them through
 * one shared list object built the same way as DanhMucA0_TheoDoiDiem. Instance is created once,
 * and its DataView is the table's default view sorted by ID. Enumeration walks that sorted view,
 * while the integer indexer reads the table's rows in their own order. Lookups by ID or BIN wrap
 * the first matching row in a new NganHangBIN, or return null.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GeneralLibs;
using CustomSecurity;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Lists
{
    /// <summary>
    /// Each getter returns an empty string when the column holds DBNull or a non-string value. An
    /// absent BIN and an empty BIN therefore read the same.
    /// </summary>
    public class NganHangBIN : DoiTuong
    {
        #region ===== Structure Members

        public string Ten
        {
            get
            {
                if (_DataRow["Ten"] is string) return (string)_DataRow["Ten"];
                return "";
            }
            set { _DataRow["Ten"] = value; }
        }
        public string BIN
        {
            get
            {
                if (_DataRow["BIN"] is string) return (string)_DataRow["BIN"];
                return "";
            }
            set { _DataRow["BIN"] = value; }
        }

        public string GhiChu
        {
            get
            {
                if (_DataRow["GhiChu"] is string) return (string)_DataRow["GhiChu"];
                return "";
            }
            set { _DataRow["GhiChu"] = value; }
        }

        #endregion ===== Structure Members

        #region ===== DATA INTERFACE METHODS =====

        public NganHangBIN(DataRow dataRow)
            : base(dataRow)
        {
        }

        #endregion ===== DATA INTERFACE METHODS =====

    }








    /// <summary>
    /// Danh mục này là singleton
    /// </summary>
    public class DanhMucNganHangBIN : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        #region ===== Check Singleton =====

        private static DanhMucNganHangBIN _Instance;
        public static DanhMucNganHangBIN Instance
        {
            get
            {
                if (DanhMucNganHangBIN._Instance == null) // nếu chưa được chứa giá trị
                {
                    // Khới tạo
                    _Instance = new DanhMucNganHangBIN();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // The sort belongs to the shared view, so enumeration follows the ID column.
                    // Any other code using this DataView sees the same order.
                    _Instance.DataView.Sort = "ID";
                }

                return _Instance;
            }
        }

        #endregion ===== Check Singleton =====

        public override string TableName
        {
            get
            {
                return "NganHangBIN";
            }
        }

        #region ===== Implement Ienumerator =====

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
                    return new NganHangBIN(_Dstk.DataView[_Position].Row);
                }
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        #endregion ===== Implement Ienumerator =====

        #region ===== DATA INTERFACE METHODS =====

        /// <summary>
        /// DataTable.Rows ignores the ID sort on DataView, so this[0] can be a different row from
        /// the first one foreach yields. An index out of range gives null.
        /// </summary>
        public NganHangBIN this[int index]
        {
            get
            {
                if ((0 <= index) && (index < this.Count))
                {
                    return new NganHangBIN(DataTable.Rows[index]);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Unlike DanhMucA0_TheoDoiDiem.NewDoiTuong, errors here are not wrapped. The new row is
        /// not in the table until it is added.
        /// </summary>
        public NganHangBIN NewDoiTuong()
        {
            return new NganHangBIN(Instance.DataTable.NewRow());
        }

        public NganHangBIN GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] kq = GetDataRows(property, value);

                if (kq.Length > 0)
                    return new NganHangBIN(kq[0]);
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

        public NganHangBIN GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        /// <summary>
        /// Returns the first row whose BIN equals the given string, or null. If several rows share
        /// a BIN, the others are never returned.
        /// </summary>
        public NganHangBIN GetByBIN(string BIN)
        {
            return GetByProperty("BIN", BIN);
        }

        /// <summary>
        /// Returns the singleton itself, so changes made through the result affect every other user
        /// of Instance.
        /// </summary>
        public static DanhMucNganHangBIN GetAll()
        {
            return Instance;
        }


      


        #endregion
    }
}
