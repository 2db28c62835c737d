/*
 * Keeps one shared table of CauHinhTaiKhoanMacDinh rows, each pairing a TinhChat with a
 * TaiKhoanID. Instance builds the list once, adds a unique constraint on TinhChat and sorts the
 * view by it. Set and GetTaiKhoanIDByTinhChat both find a row through GetByProperty on TinhChat.
 * Set creates and persists the row when it is missing or rewrites its TaiKhoanID otherwise, and
 * the getter returns the stored ID or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GeneralLibs;
using System.Windows.Forms;
using System.Collections;

namespace Lists
{
    public class DanhMucCauHinhTaiKhoanMacDinh : DanhMucDoiTuong, IEnumerable
    {
        private static DanhMucCauHinhTaiKhoanMacDinh _Instance;
        public static DanhMucCauHinhTaiKhoanMacDinh Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucCauHinhTaiKhoanMacDinh();
                    // Adding the constraint fails if rows already loaded share a TinhChat. After
                    // it is added, any add or edit that repeats a TinhChat throws
                    // ConstraintException.
                    UniqueConstraint uc = new UniqueConstraint(_Instance.DataTable.Columns["TinhChat"]);
                    _Instance.DataTable.Constraints.Add(uc);
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // foreach follows this ascending TinhChat order.
                    _Instance.DataView.Sort = "TinhChat";
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "CauHinhTaiKhoanMacDinh"; }
        }

        public IEnumerator GetEnumerator()
        {
            TokenEnumerator tokenEnumerator = new TokenEnumerator(this);
            return tokenEnumerator;
        }

        public CauHinhTaiKhoanMacDinh this[int index]
        {
            get
            {
                try
                {
                    // An index outside 0..Count-1 gives null.
                    if (0 <= index && index < Count)
                    {
                        // Indexes DataTable.Rows directly, not the sorted DataView, so index i
                        // follows the table's row order, which can differ from the order foreach
                        // gives.
                        return new CauHinhTaiKhoanMacDinh(DataTable.Rows[index]);
                    }
                    else
                        return null;
                }
                catch (Exception ex)
                {
                    // CustomException is rethrown as is. Any other type is replaced by a plain
                    // Exception carrying only the message, so callers cannot catch it by its
                    // original type. The same pattern repeats in the methods below.
                    if (ex is CustomException)
                        throw ex;
                    throw new Exception(ex.Message);
                }
            }
        }

        public CauHinhTaiKhoanMacDinh NewDoiTuong()
        {
            try
            {
                // Always uses Instance's table, even when called on another list object. The new
                // row stays detached until it is inserted.
                return new CauHinhTaiKhoanMacDinh(Instance.DataTable.NewRow());

            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        public CauHinhTaiKhoanMacDinh GetByProperty(String property, Object value)
        {
            try
            {
                DataRow[] drow = GetDataRows(property, value);
                if (drow.Length > 0)
                    return new CauHinhTaiKhoanMacDinh(drow[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        public CauHinhTaiKhoanMacDinh GetByID(Guid CauHinhTaiKhoanMacDinhID)
        {
            try
            {
                // When no row matches, Select returns an empty array and indexing [0] throws. That
                // error reaches the caller as a plain Exception; GetByProperty would return null
                // instead.
                return new CauHinhTaiKhoanMacDinh(DataTable.Select(String.Format("CauHinhTaiKhoanMacDinhID = '{0}'", CauHinhTaiKhoanMacDinhID))[0]);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucCauHinhTaiKhoanMacDinh GetAll()
        {
            return Instance;
        }

        /// <summary>
        /// Keeps at most one row per TinhChat. For a new TinhChat it builds, fills and persists a
        /// row; for an existing one it only overwrites TaiKhoanID and saves.
        /// </summary>
        public void Set(String tinhChatTaiKhoan, Guid taiKhoanID)
        {
            try
            {
                CauHinhTaiKhoanMacDinh cauHinhTaiKhoanMacDinh = GetByProperty("TinhChat", tinhChatTaiKhoan);
                if (cauHinhTaiKhoanMacDinh == null)
                {
                    cauHinhTaiKhoanMacDinh = NewDoiTuong();
                    cauHinhTaiKhoanMacDinh.TinhChat = tinhChatTaiKhoan;
                    cauHinhTaiKhoanMacDinh.TaiKhoanID = taiKhoanID;
                    cauHinhTaiKhoanMacDinh.InsertToDB();
                    InsertToDB(cauHinhTaiKhoanMacDinh);
                }
                else
                {
                    cauHinhTaiKhoanMacDinh.TaiKhoanID = taiKhoanID;
                    cauHinhTaiKhoanMacDinh.UpdateToDB();
                }
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns the boxed TaiKhoanID Guid, or null when no row has this TinhChat, so callers
        /// must check for null before unboxing.
        /// </summary>
        public Object GetTaiKhoanIDByTinhChat(String tinhChatTaiKhoan)
        {
            try
            {
                CauHinhTaiKhoanMacDinh cauHinhTaiKhoanMacDinh = GetByProperty("TinhChat", tinhChatTaiKhoan);
                if (cauHinhTaiKhoanMacDinh != null)
                {
                    return cauHinhTaiKhoanMacDinh.TaiKhoanID;
                }
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// Walks positions 0 to Count-1 of the sorted DataView in the same way as BangChamCong's
        /// enumerator, building a new wrapper on each Current.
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
                    return new CauHinhTaiKhoanMacDinh(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
}
