/*
 * Wraps rows of the CongViec table as typed CongViec objects and exposes them through one static
 * DanhMucCongViec list. Instance creates that list lazily and binds its DataView to the
 * DefaultView of its DataTable. Filter, GetAll and GetDanhMucCongViecDangSuDung all read that one
 * shared table, so a filtered list is a view over the same rows rather than a copy. The indexer,
 * lookups and the enumerator build a new CongViec around the matching DataRow on each call, so
 * property writes go straight into the shared row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using GeneralLibs;
using System.Data.SqlClient;
using CustomSecurity;

namespace Lists
{
    /// <summary>
    /// Typed wrapper over one DataRow. Each getter checks the cell's runtime type and falls back to
    /// 0, an empty string or Guid.Empty when the cell holds DBNull or some other type. Each setter
    /// writes straight into the row.
    /// </summary>
    public class CongViec : DoiTuong
    {
        public int STT
        {
            get { if (_DataRow["STT"] is int) return (int)_DataRow["STT"]; else return 0; }
            set { _DataRow["STT"] = value; }
        }

        public string Ten
        {
            get { if (_DataRow["Ten"] is string) return (string)_DataRow["Ten"]; else return ""; }
            set { _DataRow["Ten"] = value; }
        }

        public string DonViTinh
        {
            get { if (_DataRow["DonViTinh"] is string) return (string)_DataRow["DonViTinh"]; else return ""; }
            set { _DataRow["DonViTinh"] = value; }
        }

        public string NoiDungMacDinh
        {
            get { if (_DataRow["NoiDungMacDinh"] is string) return (string)_DataRow["NoiDungMacDinh"]; else return ""; }
            set { _DataRow["NoiDungMacDinh"] = value; }
        }

        public string GhiChuMacDinh
        {
            get { if (_DataRow["GhiChuMacDinh"] is string) return (string)_DataRow["GhiChuMacDinh"]; else return ""; }
            set { _DataRow["GhiChuMacDinh"] = value; }
        }
        
        public Guid CongViecChaID
        {
            get { if (_DataRow["CongViecChaID"] is Guid) return (Guid)_DataRow["CongViecChaID"]; else return Guid.Empty; }
            set { _DataRow["CongViecChaID"] = value; }
        }

        public bool TrangThai
        {
            // Unlike the other fallbacks, a DBNull TrangThai reads as true, which agrees with the
            // (TrangThai IS NULL OR TrangThai = 1) filter in GetDanhMucCongViecDangSuDung.
            get { if (_DataRow["TrangThai"] is bool) return (bool)_DataRow["TrangThai"]; else return true; }
            set { _DataRow["TrangThai"] = value; }
        }
        
        public CongViec(DataRow dataRow) : base(dataRow) { }
    }

    public class DanhMucCongViec : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        /// <summary>
        /// The shared list. Only the Instance getter assigns it, on first access, and no shown code
        /// clears it afterwards.
        /// </summary>
        private static DanhMucCongViec _Instance;
        public static DanhMucCongViec Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucCongViec();
                    // The singleton lists whatever its own DataTable's default view exposes, so
                    // the indexer and enumeration follow that view's order.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "CongViec"; }
        }

        /// <summary>
        /// Each call returns a new enumerator, so every foreach loop starts again at position -1.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public CongViec this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing. The index is checked
                // against Count, while the row itself is read from DataView.
                if ((0 <= index) && (index < Count))
                    return new CongViec(DataView[index].Row);
                else
                    return null;
            }
        }

        public CongViec NewDoiTuong()
        {
            // NewRow gives a row with the table's schema that is not yet in the table, so it does
            // not appear in DataView until it is added to the table.
            return new CongViec(DataTable.NewRow());
        }

        public CongViec GetByProperty(string property, object value)
        {
            try
            {
                // Only the first matching row is wrapped. No match, or any exception during the
                // lookup, returns null.
                DataRow[] drs = GetDataRows(property, value);
                if (drs.Length > 0)
                    return new CongViec(drs[0]);
                else
                    return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public CongViec GetByID(Guid objID)
        {
            // Looks up by the ID column through the same first-match path, which returns null on a
            // miss or a failure.
            return this.GetByProperty("ID", objID);
        }

        public static DanhMucCongViec Filter(string filterExpression)
        {
            try
            {
                DanhMucCongViec dstk = new DanhMucCongViec();
                // The new list holds no rows of its own. Its view filters the singleton's table
                // using DataView RowFilter syntax, so edits made through it change the shared
                // rows.
                dstk.DataView = new DataView(Instance.DataTable, filterExpression, "",
                                            DataViewRowState.CurrentRows);
                return dstk;
            }
            catch (Exception ex)
            {
                // A CustomException passes through as it is. Any other exception is replaced by a
                // plain Exception that keeps only the message.
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        public static DanhMucCongViec GetDanhMucCongViecDangSuDung()
        {
            try
            {
                string filterExpression = string.Format("(TrangThai IS NULL OR TrangThai = 1)");
                return DanhMucCongViec.Filter(filterExpression);
            }
            catch (Exception)
            {
                // On failure, returns the unfiltered singleton field instead of reporting an
                // error.
                return DanhMucCongViec._Instance;
            }
        }

        public static DanhMucCongViec GetAll()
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
            private int _Position = -1;
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                // With Count rows, positions 0 to Count-1 are visited. For example, with Count 3
                // the position moves -1→0→1→2, and the fourth call returns false.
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
                _Position = -1;
            }

            public object Current
            {
                get
                {
                    // Valid only after MoveNext has returned true. Each read wraps the row again,
                    // so two reads give two different CongViec objects over the same DataRow.
                    return new CongViec(_Dstk.DataView[_Position].Row);
                }
            }
        }

        #endregion

    }
}
