/*
 * Wraps rows of the "KhoanMucBangChamCong" table as typed objects and provides a collection type
 * over them. Each KhoanMucBangChamCong reads and writes columns of the row it was built from, and
 * each getter falls back to Guid.Empty, "" or 0 when the cell is DBNull or holds another type.
 * DanhMucKhoanMucBangChamCong keeps one lazily created shared instance whose view is its table's
 * default view; indexing, enumeration and lookups each build a new wrapper around a row of that
 * view or table. Filter gives a separate collection whose view filters the shared table, and
 * LoadFromDB(Guid) builds a query for one BangChamCongID and hands it to the string overload.
 * Failures come back as CustomException for SqlException, or as a plain Exception carrying only
 * the message.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Setters write straight into the wrapped row, so a change made through one wrapper shows in
    /// every other wrapper or view over the same row.
    /// </summary>
    public class KhoanMucBangChamCong : DoiTuong
    {
        public Guid BangChamCongID
        {
            // The is-check turns DBNull into Guid.Empty instead of throwing on the cast, so a row
            // with no value and a row holding Guid.Empty read the same.
            get { return _DataRow["BangChamCongID"] is Guid ? (Guid)_DataRow["BangChamCongID"] : Guid.Empty; }
            set { _DataRow["BangChamCongID"] = value; }
        }

        public Guid UserID
        {
            get { return _DataRow["UserID"] is Guid ? (Guid)_DataRow["UserID"] : Guid.Empty; }
            set { _DataRow["UserID"] = value; }
        }

        public string HoTen
        {
            // A DBNull cell reads as "", so an unset name and an empty one cannot be told apart
            // through this property.
            get { return _DataRow["HoTen"] is string ? (string)_DataRow["HoTen"] : ""; }
            set { _DataRow["HoTen"] = value; }
        }

        public string Buoi
        {
            get { return _DataRow["Buoi"] is string ? (string)_DataRow["Buoi"] : ""; }
            set { _DataRow["Buoi"] = value; }
        }

        /// <summary>
        /// Ngay1 through Ngay31 repeat this pattern, one string column per numbered day; DataRow's
        /// indexer throws if the table has no column with that name, so every day column from 1 to
        /// 31 must exist in the loaded table even for shorter months.
        /// </summary>
        public string Ngay1
        {
            get { return _DataRow["Ngay1"] is string ? (string)_DataRow["Ngay1"] : ""; }
            set { _DataRow["Ngay1"] = value; }
        }

        public string Ngay2
        {
            get { return _DataRow["Ngay2"] is string ? (string)_DataRow["Ngay2"] : ""; }
            set { _DataRow["Ngay2"] = value; }
        }

        public string Ngay3
        {
            get { return _DataRow["Ngay3"] is string ? (string)_DataRow["Ngay3"] : ""; }
            set { _DataRow["Ngay3"] = value; }
        }

        public string Ngay4
        {
            get { return _DataRow["Ngay4"] is string ? (string)_DataRow["Ngay4"] : ""; }
            set { _DataRow["Ngay4"] = value; }
        }

        public string Ngay5
        {
            get { return _DataRow["Ngay5"] is string ? (string)_DataRow["Ngay5"] : ""; }
            set { _DataRow["Ngay5"] = value; }
        }


        public string Ngay6
        {
            get { return _DataRow["Ngay6"] is string ? (string)_DataRow["Ngay6"] : ""; }
            set { _DataRow["Ngay6"] = value; }
        }

        public string Ngay7
        {
            get { return _DataRow["Ngay7"] is string ? (string)_DataRow["Ngay7"] : ""; }
            set { _DataRow["Ngay7"] = value; }
        }

        public string Ngay8
        {
            get { return _DataRow["Ngay8"] is string ? (string)_DataRow["Ngay8"] : ""; }
            set { _DataRow["Ngay8"] = value; }
        }

        public string Ngay9
        {
            get { return _DataRow["Ngay9"] is string ? (string)_DataRow["Ngay9"] : ""; }
            set { _DataRow["Ngay9"] = value; }
        }

        public string Ngay10
        {
            get { return _DataRow["Ngay10"] is string ? (string)_DataRow["Ngay10"] : ""; }
            set { _DataRow["Ngay10"] = value; }
        }

        public string Ngay11
        {
            get { return _DataRow["Ngay11"] is string ? (string)_DataRow["Ngay11"] : ""; }
            set { _DataRow["Ngay11"] = value; }
        }

        public string Ngay12
        {
            get { return _DataRow["Ngay12"] is string ? (string)_DataRow["Ngay12"] : ""; }
            set { _DataRow["Ngay12"] = value; }
        }

        public string Ngay13
        {
            get { return _DataRow["Ngay13"] is string ? (string)_DataRow["Ngay13"] : ""; }
            set { _DataRow["Ngay13"] = value; }
        }

        public string Ngay14
        {
            get { return _DataRow["Ngay14"] is string ? (string)_DataRow["Ngay14"] : ""; }
            set { _DataRow["Ngay14"] = value; }
        }

        public string Ngay15
        {
            get { return _DataRow["Ngay15"] is string ? (string)_DataRow["Ngay15"] : ""; }
            set { _DataRow["Ngay15"] = value; }
        }

        public string Ngay16
        {
            get { return _DataRow["Ngay16"] is string ? (string)_DataRow["Ngay16"] : ""; }
            set { _DataRow["Ngay16"] = value; }
        }

        public string Ngay17
        {
            get { return _DataRow["Ngay17"] is string ? (string)_DataRow["Ngay17"] : ""; }
            set { _DataRow["Ngay17"] = value; }
        }

        public string Ngay18
        {
            get { return _DataRow["Ngay18"] is string ? (string)_DataRow["Ngay18"] : ""; }
            set { _DataRow["Ngay18"] = value; }
        }

        public string Ngay19
        {
            get { return _DataRow["Ngay19"] is string ? (string)_DataRow["Ngay19"] : ""; }
            set { _DataRow["Ngay19"] = value; }
        }

        public string Ngay20
        {
            get { return _DataRow["Ngay20"] is string ? (string)_DataRow["Ngay20"] : ""; }
            set { _DataRow["Ngay20"] = value; }
        }

        public string Ngay21
        {
            get { return _DataRow["Ngay21"] is string ? (string)_DataRow["Ngay21"] : ""; }
            set { _DataRow["Ngay21"] = value; }
        }

        public string Ngay22
        {
            get { return _DataRow["Ngay22"] is string ? (string)_DataRow["Ngay22"] : ""; }
            set { _DataRow["Ngay22"] = value; }
        }

        public string Ngay23
        {
            get { return _DataRow["Ngay23"] is string ? (string)_DataRow["Ngay23"] : ""; }
            set { _DataRow["Ngay23"] = value; }
        }

        public string Ngay24
        {
            get { return _DataRow["Ngay24"] is string ? (string)_DataRow["Ngay24"] : ""; }
            set { _DataRow["Ngay24"] = value; }
        }

        public string Ngay25
        {
            get { return _DataRow["Ngay25"] is string ? (string)_DataRow["Ngay25"] : ""; }
            set { _DataRow["Ngay25"] = value; }
        }

        public string Ngay26
        {
            get { return _DataRow["Ngay26"] is string ? (string)_DataRow["Ngay26"] : ""; }
            set { _DataRow["Ngay26"] = value; }
        }

        public string Ngay27
        {
            get { return _DataRow["Ngay27"] is string ? (string)_DataRow["Ngay27"] : ""; }
            set { _DataRow["Ngay27"] = value; }
        }

        public string Ngay28
        {
            get { return _DataRow["Ngay28"] is string ? (string)_DataRow["Ngay28"] : ""; }
            set { _DataRow["Ngay28"] = value; }
        }
        public string Ngay29
        {
            get { return _DataRow["Ngay29"] is string ? (string)_DataRow["Ngay29"] : ""; }
            set { _DataRow["Ngay29"] = value; }
        }

        public string Ngay30
        {
            get { return _DataRow["Ngay30"] is string ? (string)_DataRow["Ngay30"] : ""; }
            set { _DataRow["Ngay30"] = value; }
        }

        public string Ngay31
        {
            get { return _DataRow["Ngay31"] is string ? (string)_DataRow["Ngay31"] : ""; }
            set { _DataRow["Ngay31"] = value; }
        }

        /// <summary>
        /// These totals return 0 unless the cell is boxed exactly as decimal; if the column were
        /// typed as int or double the is-check fails and 0 comes back instead of a converted value.
        /// </summary>
        public decimal TongNghiOm
        {
            get { return _DataRow["TongNghiOm"] is decimal ? (decimal)_DataRow["TongNghiOm"] : 0; }
            set { _DataRow["TongNghiOm"] = value; }
        }
        public decimal TongNghiDo
        {
            get { return _DataRow["TongNghiDo"] is decimal ? (decimal)_DataRow["TongNghiDo"] : 0; }
            set { _DataRow["TongNghiDo"] = value; }
        }
        public decimal TongNghiKhongLuong
        {
            get { return _DataRow["TongNghiKhongLuong"] is decimal ? (decimal)_DataRow["TongNghiKhongLuong"] : 0; }
            set { _DataRow["TongNghiKhongLuong"] = value; }
        }
        public decimal TongNghiLe
        {
            get { return _DataRow["TongNghiLe"] is decimal ? (decimal)_DataRow["TongNghiLe"] : 0; }
            set { _DataRow["TongNghiLe"] = value; }
        }
        public decimal TongNghiPhep
        {
            get { return _DataRow["TongNghiPhep"] is decimal ? (decimal)_DataRow["TongNghiPhep"] : 0; }
            set { _DataRow["TongNghiPhep"] = value; }
        }
        public decimal TongTruc
        {
            get { return _DataRow["TongTruc"] is decimal ? (decimal)_DataRow["TongTruc"] : 0; }
            set { _DataRow["TongTruc"] = value; }
        }
        public decimal TongNgayLamViec
        {
            get { return _DataRow["TongNgayLamViec"] is decimal ? (decimal)_DataRow["TongNgayLamViec"] : 0; }
            set { _DataRow["TongNgayLamViec"] = value; }
        }
        public decimal TongNghiCheDo
        {
            get { return _DataRow["TongNghiCheDo"] is decimal ? (decimal)_DataRow["TongNghiCheDo"] : 0; }
            set { _DataRow["TongNghiCheDo"] = value; }
        }

        /// <summary>
        /// The row is passed on unchanged; no column is read or checked here, so a missing column
        /// only shows up when its property is used.
        /// </summary>
        public KhoanMucBangChamCong(DataRow dataRow) : base(dataRow)
        {
        }

    }

    /// <summary>
    /// Collection over the KhoanMucBangChamCong rows; indexing and enumeration both go through
    /// DataView, so they see only what that view exposes.
    /// </summary>
    public class DanhMucKhoanMucBangChamCong : DanhMucDoiTuong, IEnumerable
    {
        private static DanhMucKhoanMucBangChamCong _Instance;

        public static DanhMucKhoanMucBangChamCong Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucKhoanMucBangChamCong();
                    // Pointing DataView at the default view lets the indexer and enumerator on the
                    // shared instance see every current row of the table.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get
            {
                // Used as the table name inside the brackets of the query built by
                // LoadFromDB(Guid).
                return "KhoanMucBangChamCong";
            }
        }


        //Return a TokenEnumerator
        public IEnumerator GetEnumerator()
        {
            // Each call creates a fresh enumerator positioned before the first row, so separate
            // foreach loops do not share a position.
            return new TokenEnumerator(this);
        }

        //When you implement IEnumerable, you must also implement IEnumerator.  
        private class TokenEnumerator : IEnumerator
        {
            /// <summary>
            /// -1 means before the first row; MoveNext must return true once before Current points
            /// at a row.
            /// </summary>
            int _Position = -1;
            DanhMucDoiTuong _Dstk = null;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            // Declare the MoveNext method required by IEnumerator:
            public bool MoveNext()
            {
                // Count is read again on every call, so with 3 rows the position goes 0, 1, 2 and
                // the fourth call returns false, leaving the position at 2; rows added to the view
                // meanwhile extend the walk.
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

            // Declare the Reset method required by IEnumerator:
            public void Reset()
            {
                _Position = -1;
            }

            // Declare the Current property required by IEnumerator:
            public object Current
            {
                get
                {
                    // A new wrapper is built on each read, so two reads give different objects
                    // over the same row; after MoveNext returns false the position still sits on
                    // the last row, and Current returns that row again.
                    return new KhoanMucBangChamCong(_Dstk.DataView[_Position].Row);
                }
            }

        }

        public KhoanMucBangChamCong this[int index]
        {
            get
            {
                // Out-of-range indexes return null instead of throwing. The index counts rows of
                // the view, in the same order as enumeration.
                if (index >= 0 && index < this.DataView.Count)
                {
                    // With 2 rows in the view, index 1 gives the second row and index 2 falls to
                    // the null branch.
                    return new KhoanMucBangChamCong(this.DataView[index].Row);
                }
                else
                    return null;
            }
        }

        public KhoanMucBangChamCong NewDoiTuong()
        {
            // NewRow gives a row with the table's columns, all DBNull or default, but this method
            // does not add it to the table.
            return new KhoanMucBangChamCong(this.DataTable.NewRow());
        }

        public KhoanMucBangChamCong GetByProperty(string property, object value)
        {
            DataRow[] drs = GetDataRows(property, value);
            // Only the first matching row is wrapped; further matches are ignored and no match
            // gives null.
            return drs.Length > 0 ? new KhoanMucBangChamCong(drs[0]) : null;
        }

        public KhoanMucBangChamCong GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        public KhoanMucBangChamCong GetByVatTuHangHoaID(Guid VatTuHangHoaID)
        {
            // Delegates to GetByProperty with the column name "VatTuHangHoaID".
            return GetByProperty("VatTuHangHoaID", VatTuHangHoaID);
        }

        public static DanhMucKhoanMucBangChamCong GetAll()
        {
            // Returns the shared instance itself, so changes to its view or rows are seen by every
            // caller of GetAll and Instance.
            return Instance;
        }

        public static DanhMucKhoanMucBangChamCong Filter(string filterExpression)
        {
            try
            {
                var dt = new DanhMucKhoanMucBangChamCong();
                // The new view filters the shared table, so the result shares rows with Instance;
                // DataViewRowState.CurrentRows leaves out deleted rows, and the empty sort keeps
                // table order.
                dt.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dt;
            }
            catch (SqlException sqlException)
            {
                // SQL errors are turned into a CustomException whose message comes from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
            }
            catch (Exception exc)
            {
                // A CustomException thrown inside the try is rethrown as is rather than wrapped
                // again.
                if (exc is CustomException)
                    throw exc;
                // Any other error, such as a bad filter expression, becomes a plain Exception with
                // only the message, so its original type and stack are lost.
                throw new Exception(exc.Message);
            }
        }

        public void LoadFromDB(Guid bangChamCongID)
        {
            try
            {
                // The Guid is formatted with its default hyphenated form, for example
                // 'xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx', which holds only hex digits and hyphens
                // inside the quotes.
                string commandText = string.Format("SELECT * FROM [{0}] WHERE BangChamCongID = '{1}'", TableName, bangChamCongID);
                // Loading and any table update are left to the string overload; this method only
                // builds the query and converts the errors.
                LoadFromDB(commandText);
            }
            catch (SqlException sqlException)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
            }
            catch (Exception exc)
            {
                if (exc is CustomException)
                    throw exc;
                throw new Exception(exc.Message);
            }
        }
    }
}
