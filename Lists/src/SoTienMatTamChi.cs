/*
 * Wraps rows of the SoTienMatTamChi table as petty-cash entries and keeps one cached catalog of
 * them. DanhMucSoTienMatTamChi.Instance builds that catalog on first use, with a unique constraint
 * on Ma and a view sorted by Ma. Filter, GetByNgay and GetSoTienMatTamChiCon each return a new
 * catalog object whose view is a filtered DataView over that same cached table. Entries read by
 * enumeration or by index are fresh SoTienMatTamChi wrappers over the shared rows, so property
 * setters write straight into the cached table.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using GeneralLibs;

namespace Lists
{
    #region SoTienMatTamChi
    /// <summary>
    /// Row wrapper for a petty-cash entry.
    /// </summary>
    public class SoTienMatTamChi : DoiTuong
    {
        decimal _SoTien;
        #region Properties

        public GeneralLibs.NullableDate Ngay
        {
            get
            {
                // An empty (DBNull) Ngay reads as an empty date.
                if (DataRow["Ngay"] is DateTime) return new GeneralLibs.NullableDate((DateTime)DataRow["Ngay"]);
                else return new GeneralLibs.NullableDate();
            }
            set
            {
                DataRow["Ngay"] = value.Date;
            }
        }

        /// <summary>
        /// A DBNull or non-decimal SoTien reads as 0, so a missing amount and a zero amount look
        /// the same to callers.
        /// </summary>
        public decimal SoTien
        {
            get
            {
                if (_DataRow["SoTien"] is decimal)
                    return (decimal)_DataRow["SoTien"];
                else
                    return 0;
            }
            set
            {
                _DataRow["SoTien"] = value;
            }
        }

        /// <summary>
        /// A DBNull recipient reads as an empty string, as does DienGiai below.
        /// </summary>
        public string NguoiNhanTien
        {
            get
            {
                if (_DataRow["NguoiNhanTien"] is string)
                    return (string)_DataRow["NguoiNhanTien"];
                else
                    return "";
            }
            set
            {
                _DataRow["NguoiNhanTien"] = value;
            }
        }

        public string DienGiai
        {
            get
            {
                if (_DataRow["DienGiai"] is string)
                    return (string)_DataRow["DienGiai"];
                else
                    return "";
            }
            set
            {
                _DataRow["DienGiai"] = value;
            }
        }

        #endregion

        public SoTienMatTamChi(DataRow dataRow)
            : base(dataRow)
        {

        }


    }
    #endregion SoTienMatTamChi

    #region DanhMucSoTienMatTamChi
    /// <summary>
    /// Danh mục Đối tượng A0_SoTienMatTamChi
    /// </summary>
    public class DanhMucSoTienMatTamChi : DanhMucDoiTuong, IEnumerable
    {
        #region Fields
        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read, then holds the
        /// one catalog that Filter and the lookups read from.
        /// </summary>
        private static DanhMucSoTienMatTamChi _Instance;
        #endregion

        #region Properties
        public static DanhMucSoTienMatTamChi Instance
        {
            get
            {
                // Ma must be unique in the cached table; adding the constraint throws if the
                // loaded data already has duplicates.
                if (_Instance == null)
                {
                    _Instance = new DanhMucSoTienMatTamChi();
                    UniqueConstraint uc = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                    _Instance.DataTable.Constraints.Add(uc);
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // Sorting by Ma makes both enumeration and the indexer on Instance run in Ma
                    // order; views made by Filter pass an empty sort and do not inherit it.
                    _Instance.DataView.Sort = "Ma";
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get
            {
                return "SoTienMatTamChi";
            }
        }

        #endregion

        #region Iterator - Chỉ dùng lại khi cần duyệt qua danh mục
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        /// <summary>
        /// Holds a position into the catalog's DataView, starting at -1 before the first MoveNext.
        /// With three rows in the view, MoveNext returns true for positions 0, 1 and 2 and false on
        /// the fourth call, because 2 &lt; 3 - 1 fails.
        /// </summary>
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
                    return new SoTienMatTamChi(_Dstk.DataView[_Position].Row);
                }
            }
        }

        public SoTienMatTamChi this[int index]
        {
            get
            {

                if (0 <= index && index < Count)
                {
                    // Indexes the DataView, not DataTable.Rows, so on Instance index 0 is the
                    // entry with the smallest Ma, and on a filtered list it is the first match.
                    // Out-of-range indexes give null.
                    return new SoTienMatTamChi(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region NewDoiTuong
        public SoTienMatTamChi NewDoiTuong()
        {
            // The new row is detached; it joins the cached table only when the caller adds it, and
            // the Ma constraint is checked at that point.
            return new SoTienMatTamChi(DataTable.NewRow());
        }
        #endregion NewDoiTuong

        #region Filter - Thao tác lọc danh mục đối tượng
        public static DanhMucSoTienMatTamChi Filter(string filterExpression)
        {
            DanhMucSoTienMatTamChi dstk = new DanhMucSoTienMatTamChi();
            // CurrentRows leaves deleted rows out. The view reads Instance.DataTable, so reading
            // Instance here creates the catalog if it does not yet exist, and rows later added to
            // it show up in every filtered list whose expression they match.
            dstk.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
            return dstk;
        }
        #endregion Filter

        #region GetByNgay
        public static DanhMucSoTienMatTamChi GetByNgay(DateTime ngay)
        {
            DanhMucSoTienMatTamChi dmStk = new DanhMucSoTienMatTamChi();
            // The range starts at 00:00:00, so entries stamped exactly at midnight fall inside
            // it.
            string filterExpression = string.Format("'{0}-{1}-{2} 00:00:00' <= Ngay AND Ngay <= '{0}-{1}-{2} 23:59:59'", ngay.Year, ngay.Month, ngay.Day);
            dmStk = Filter(filterExpression);
            return dmStk;
        }
        #endregion GetByNgay

        #region GetByProperty
        public SoTienMatTamChi GetByProperty(string property, object value)
        {
            try
            {
                // Returns a wrapper for the first matching row, or null when none match;
                // exceptions that are not CustomException come back as a plain Exception carrying
                // only the message.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                    return new SoTienMatTamChi(rows[0]);
                else return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw (new Exception(ex.Message));
            }
        }
        #endregion GetByProperty

        #region GetByID
        public SoTienMatTamChi GetByID(Guid objID)
        {
            // Looks up by the ID column through GetByProperty, so an unknown ID yields null.
            return GetByProperty("ID", objID);
        }
        #endregion GetByID

        #region GetAll
        /// <summary>
        /// Hàm này dùng để lấy ra static danh mục
        /// </summary>
        public static DanhMucSoTienMatTamChi GetAll()
        {
            // Same object as Instance, so changes made through it are seen by every caller.
            return Instance;
        }
        #endregion

        /// <summary>
        /// Returns a filtered view over the shared Instance table. Rows edited through it change
        /// the cached catalog.
        /// </summary>
        public DanhMucSoTienMatTamChi GetSoTienMatTamChiCon(Guid SoTienMatTamChiChaID)
        {
            try
            {
                // The parent ID is quoted into the filter expression; an expression error raised
                // by the DataView constructor inside Filter is rewrapped below.
                string filterExpression = string.Format("SoTienMatTamChiChaID = '{0}'", SoTienMatTamChiChaID);
                return Filter(filterExpression);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw (new Exception(ex.Message));
            }
        }
    }
    #endregion DanhMucSoTienMatTamChi
}
