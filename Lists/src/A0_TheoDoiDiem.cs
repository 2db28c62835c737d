/*
 * Wraps rows of the A0_TheoDoiDiem table as typed objects and serves them through one shared list
 * object. A0_TheoDoiDiem reads and writes columns of the DataRow it is given. On read, a DBNull or
 * a value of another type becomes a default. DanhMucA0_TheoDoiDiem is built on the first read of
 * Instance, which binds its DataView to the table's default view. Enumeration walks that view,
 * while the integer indexer reads the table's Rows. Every access builds a new wrapper over the
 * same row, so an edit made through any wrapper lands in that shared row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using GeneralLibs;
using CustomSecurity;
using System.Windows.Forms;

namespace Lists
{
    /// <summary>
    /// On read, each property checks the stored object's type and falls back to Guid.Empty, an
    /// empty string, 0, false or DateTime.MinValue. A DBNull column and a stored zero therefore
    /// read the same. Setters write straight into the row.
    /// </summary>
    public class A0_TheoDoiDiem : DoiTuong
    {

        #region ===== Structure Members

        public Guid ThanhVienID
        {
            get
            {
                if (_DataRow["ThanhVienID"] is Guid) return (Guid)_DataRow["ThanhVienID"];
                return Guid.Empty;
            }
            set { _DataRow["ThanhVienID"] = value; }
        }

        public Guid ChungTuID
        {
            get
            {
                if (_DataRow["ChungTuID"] is Guid) return (Guid)_DataRow["ChungTuID"];
                return Guid.Empty;
            }
            set { _DataRow["ChungTuID"] = value; }
        }

        public string SoChungTu
        {
            get
            {
                if (_DataRow["SoChungTu"] is string) return (string)_DataRow["SoChungTu"];
                return "";
            }
            set { _DataRow["SoChungTu"] = value; }
        }

        public Decimal SoTienNT
        {
            get
            {
                if (_DataRow["SoTienNT"] is Decimal) return (Decimal)_DataRow["SoTienNT"];
                return 0;
            }
            set { _DataRow["SoTienNT"] = value; }
        }

        public Decimal DiemCong
        {
            get
            {
                if (_DataRow["DiemCong"] is Decimal) return (Decimal)_DataRow["DiemCong"];
                return 0;
            }
            set { _DataRow["DiemCong"] = value; }
        }

        public Decimal DiemTruMuaHang
        {
            get
            {
                if (_DataRow["DiemTruMuaHang"] is Decimal) return (Decimal)_DataRow["DiemTruMuaHang"];
                return 0;
            }
            set { _DataRow["DiemTruMuaHang"] = value; }
        }

        public Decimal DiemTruTangQua
        {
            get
            {
                if (_DataRow["DiemTruTangQua"] is Decimal) return (Decimal)_DataRow["DiemTruTangQua"];
                return 0;
            }
            set { _DataRow["DiemTruTangQua"] = value; }
        }

        public bool DuocSuDung
        {
            get
            {
                if (_DataRow["DuocSuDung"] is bool) return (bool)_DataRow["DuocSuDung"];
                return false;
            }
            set { _DataRow["DuocSuDung"] = value; }
        }

        /// <summary>
        /// DateTime.MinValue here only means the column holds no DateTime value.
        /// </summary>
        public DateTime InsertDate
        {
            get
            {
                if (_DataRow["InsertDate"] is DateTime) return (DateTime)_DataRow["InsertDate"];
                return DateTime.MinValue;
            }
            set { _DataRow["InsertDate"] = value; }
        }

        #endregion ===== Structure Members




        #region ===== DATA INTERFACE METHODS =====

        public A0_TheoDoiDiem(DataRow dataRow)
            : base(dataRow)
        {
        }

        #endregion ===== DATA INTERFACE METHODS =====

    }








    /// <summary>
    /// Danh mục này là singleton
    /// </summary>
    public class DanhMucA0_TheoDoiDiem : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        #region ===== Check Singleton =====

        private static DanhMucA0_TheoDoiDiem _Instance;
        /// <summary>
        /// Builds the single instance on the first read and points its DataView at
        /// DataTable.DefaultView. Later reads return the same object, so a sort or filter set on
        /// that view affects every user of Instance.
        /// </summary>
        public static DanhMucA0_TheoDoiDiem Instance
        {
            get
            {
                if (DanhMucA0_TheoDoiDiem._Instance == null) // nếu chưa được chứa giá trị
                {
                    // Khới tạo
                    _Instance = new DanhMucA0_TheoDoiDiem();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }

                return _Instance;
            }
        }

        #endregion ===== Check Singleton =====

        public override string TableName
        {
            get
            {
                return "A0_TheoDoiDiem";
            }
        }

        #region ===== Implement Ienumerator =====

        /// <summary>
        /// Walks DataView by position. _Position starts at -1, MoveNext advances while a next row
        /// exists, and Current wraps the row at _Position. Reading Current before the first
        /// MoveNext, or after Reset, indexes the view at -1.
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
                // With 3 rows in the view, the first three calls move _Position to 0, 1 and 2 and
                // return true. The fourth call returns false and leaves _Position at 2.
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
                    // Builds a new wrapper on every read, so two reads of Current give two
                    // distinct objects over the same row.
                    return new A0_TheoDoiDiem(_Dstk.DataView[_Position].Row);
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
        /// Returns null instead of throwing when the index is out of range. It reads
        /// DataTable.Rows, not DataView, so the index follows the table's row order. That order can
        /// differ from the one enumeration yields once the view is sorted or filtered.
        /// </summary>
        public A0_TheoDoiDiem this[int index]
        {
            get
            {
                if ((0 <= index) && (index < this.Count))
                {
                    return new A0_TheoDoiDiem(DataTable.Rows[index]);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// NewRow gives a row with the table's schema that is not yet in Rows, so the indexer and
        /// enumeration cannot see it until it is added. A CustomException passes through unchanged.
        /// Any other error is replaced by a plain Exception that carries only its message.
        /// </summary>
        public A0_TheoDoiDiem NewDoiTuong()
        {
            try
            {
                return new A0_TheoDoiDiem(Instance.DataTable.NewRow());
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Wraps the first row GetDataRows returns for the column and value, or returns null when
        /// none match. If several rows match, the others are ignored.
        /// </summary>
        public A0_TheoDoiDiem GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] kq = GetDataRows(property, value);

                if (kq.Length > 0)
                    return new A0_TheoDoiDiem(kq[0]);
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

        public A0_TheoDoiDiem GetByID(Guid objID)
        {
            try
            {
                // Looks up the ID column through GetByProperty, so an unknown ID gives null.
                return GetByProperty("ID", objID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        #endregion
    }
}
