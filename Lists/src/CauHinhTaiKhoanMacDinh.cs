/*
 * Exposes the Ma, Ten, TinhChat and TaiKhoanID columns of one DataRow as typed properties; every
 * setter writes straight into the row.
 */
using System;
using System.Data;

namespace Lists
{
    public class CauHinhTaiKhoanMacDinh : DoiTuong
    {
        public String Ma
        {
            get
            {
                // Unlike the guarded getters in BangChamCong, these casts are direct, so a DBNull
                // in any of the four columns throws InvalidCastException.
                return (String)_DataRow["Ma"];
            }
            set
            {
                _DataRow["Ma"] = value;
            }
        }

        public String Ten
        {
            get
            {
                return (String)_DataRow["Ten"];
            }
            set
            {
                _DataRow["Ten"] = value;
            }
        }

        public string TinhChat
        {
            get
            {
                return (string)_DataRow["TinhChat"];
            }
            set
            {
                _DataRow["TinhChat"] = value;
            }
        }

        public Guid TaiKhoanID
        {
            get
            {
                return (Guid)_DataRow["TaiKhoanID"];
            }
            set
            {
                _DataRow["TaiKhoanID"] = value;
            }
        }

        public CauHinhTaiKhoanMacDinh(DataRow dataRow)
            : base(dataRow)
        {
        }
    }
}
