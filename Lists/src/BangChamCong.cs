/*
 * Wraps rows of the BangChamCong table as typed objects and keeps one lazily built, shared list of
 * them. Each wrapper reads and writes through the DataRow it was built from, so edits land in the
 * shared table. Instance owns that table, and Filter builds a second list whose DataView narrows
 * the same table. Both the indexer and the enumerator read through DataView, so a filtered list
 * yields only its matching rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    public class BangChamCong : DoiTuong
    {
        public int Thang
        {
            get
            {
                // The is-check makes a DBNull value read as 0 instead of throwing on the cast. The
                // getters below follow the same pattern and give null for NgayTao and an empty
                // string for the text columns.
                if (_DataRow["Thang"] is int)
                    return (int)_DataRow["Thang"];
                else
                    return 0;
            }
            set { _DataRow["Thang"] = value; }
        }

        public int Nam
        {
            get
            {
                if (_DataRow["Nam"] is int)
                    return (int)_DataRow["Nam"];
                else
                    return 0;
            }
            set { _DataRow["Nam"] = value; }
        }

        public DateTime? NgayTao
        {
            get
            {
                if (_DataRow["NgayTao"] is DateTime)
                    return (DateTime)_DataRow["NgayTao"];
                else
                    return null;
            }
            set { _DataRow["NgayTao"] = value; }
        }

        public string NguoiTao
        {
            get
            {
                if (_DataRow["NguoiTao"] is string)
                    return (string)_DataRow["NguoiTao"];
                else
                    return "";
            }
            set { _DataRow["NguoiTao"] = value; }
        }

        public string GhiChu
        {
            get
            {
                if (_DataRow["GhiChu"] is string)
                    return (string)_DataRow["GhiChu"];
                else
                    return "";
            }
            set { _DataRow["GhiChu"] = value; }
        }

        /// <summary>
        /// Starts empty on every wrapper and only LoadKhoanMuc fills it. The indexer and enumerator
        /// build a new BangChamCong on each access, so a list loaded on one wrapper is not seen
        /// through the next access to the same row.
        /// </summary>
        public DanhMucKhoanMucBangChamCong _DanhSachKhoanMucBangChamCong = new DanhMucKhoanMucBangChamCong();

        public BangChamCong(DataRow dataRow)
            : base(dataRow)
        {
        }

        /// <summary>
        /// Passes this row's ID to LoadFromDB. A CustomException passes through unchanged, and any
        /// other exception is replaced by a plain Exception that carries only the message.
        /// </summary>
        public void LoadKhoanMuc()
        {
            try
            {
                if (this == null)
                    ID = Guid.Empty;
                _DanhSachKhoanMucBangChamCong.LoadFromDB(ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
    }

    public class DanhMucBangChamCong : DanhMucDoiTuong, IEnumerable
    {
        private static DanhMucBangChamCong _Instance;

        public static DanhMucBangChamCong Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucBangChamCong();
                    // DefaultView is set here so that the indexer and enumerator, which both read
                    // DataView, see the whole table on the shared list.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "BangChamCong"; }
        }

        /// <summary>
        /// Declared with new, so which GetEnumerator runs depends on the static type of the
        /// reference. A foreach over a DanhMucBangChamCong variable uses this one and walks
        /// DataView.
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            TokenEnumerator tokenEnumerator = new TokenEnumerator(this);
            return tokenEnumerator;
        }

        public new BangChamCong this[int index]
        {
            get
            {
                // Reads through DataView, like enumeration, so a Filter result returns its own rows;
                // an index outside the view returns null.
                if (0 <= index && index < DataView.Count)
                {
                    return new BangChamCong(DataView[index].Row);
                }
                return null;
            }
        }

        public new BangChamCong NewDoiTuong()
        {
            return new BangChamCong(DataTable.NewRow());
        }

        /// <summary>
        /// Returns a wrapper for the first matching row, or null when GetDataRows finds none; any
        /// later matches are ignored.
        /// </summary>
        public new BangChamCong GetByProperty(String property, Object value)
        {
            var drow = GetDataRows(property, value);
            if (drow.Length > 0)
                return new BangChamCong(drow[0]);
            return null;
        }

        public BangChamCong GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        public BangChamCong GetByVatTuHangHoaID(Guid VatTuHangHoaID)
        {
            return GetByProperty("VatTuHangHoaID", VatTuHangHoaID);
        }

        public static DanhMucBangChamCong GetAll()
        {
            return Instance;
        }

        /// <summary>
        /// The result shares rows with Instance, so it follows later edits to the singleton's
        /// table. A malformed expression raises a non-SQL exception from DataView, and it reaches
        /// the caller as a plain Exception.
        /// </summary>
        public static DanhMucBangChamCong Filter(String filterExpression)
        {
            try
            {
                var kq = new DanhMucBangChamCong();
                kq.DataView = new DataView(Instance.DataTable, filterExpression,
                                             "", DataViewRowState.CurrentRows);
                return kq;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Reads the owning list's DataView.Count on every MoveNext. With 3 rows it yields
        /// positions 0, 1 and 2 and then returns false; with 0 rows the first MoveNext already
        /// returns false.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {
            private readonly DanhMucDoiTuong _Dstk;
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
                return false;
            }

            public void Reset()
            {
                _Position = -1;
            }

            public object Current
            {
                // A new wrapper is built on each read. Reading Current before the first MoveNext
                // or after Reset uses position -1, which DataView rejects with an exception.
                get { return new BangChamCong(_Dstk.DataView[_Position].Row); }
            }
        }
    }
}
