/*
 * Wraps one DataRow as a KetChuyen entry, reading and writing its columns through typed
 * properties. The two account properties keep only the account ID in the row and look the TaiKhoan
 * up in DanhMucTaiKhoan.Instance on every read. Writing null stores DBNull, and a value that is
 * not a Guid reads back as null.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Lists
{
    public class KetChuyen : DoiTuong
    {
        #region Properties

        public int SoTT
        {
            // Direct unboxing: DBNull in SoTT, DienGiai, Chon or KieuKetChuyen makes the getter
            // throw InvalidCastException.
            get { return (int)_DataRow["SoTT"]; }
            set { _DataRow["SoTT"] = value; }
        }

        public TaiKhoan TaiKhoanDi
        {
            get
            {
                if (_DataRow["TaiKhoanDiID"] is Guid) return DanhMucTaiKhoan.Instance.GetByProperty("ID", _DataRow["TaiKhoanDiID"]);
                return null;
            }
            set
            {
                if (value != null) _DataRow["TaiKhoanDiID"] = value.ID;
                else _DataRow["TaiKhoanDiID"] = DBNull.Value;
            }
        }

        public TaiKhoan TaiKhoanDen
        {
            get
            {
                if (_DataRow["TaiKhoanDenID"] is Guid) return DanhMucTaiKhoan.Instance.GetByProperty("ID", _DataRow["TaiKhoanDenID"]);
                return null;
            }
            set
            {
                if (value != null) _DataRow["TaiKhoanDenID"] = value.ID;
                else _DataRow["TaiKhoanDenID"] = DBNull.Value;
            }
        }

        public string DienGiai
        {
            get { return (string)_DataRow["DienGiai"]; }
            set { _DataRow["DienGiai"] = value; }
        }

        public bool Chon
        {
            get { return (bool)_DataRow["Chon"]; }
            set { _DataRow["Chon"] = value; }
        }

        public KieuKetChuyen KieuKetChuyen
        {
            // The enum is stored as its int value; an int with no matching member still converts
            // without error.
            get { return (KieuKetChuyen)((int)_DataRow["KieuKetChuyen"]); }
            set { _DataRow["KieuKetChuyen"] = (int)value; }
        }

        #endregion

        public KetChuyen(DataRow dataRow) : base(dataRow)
        {

        }
    }
}
