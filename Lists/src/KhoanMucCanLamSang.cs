/*
 * Gives typed access to one row of clinical-test items. Each getter returns the column value when
 * it holds the expected type, and otherwise a default (Guid.Empty, empty string or 0), so DBNull
 * never reaches callers. Setters write straight into the row with no checks. Several properties,
 * such as TenDichVu, MaDichVu and DonViTinh, read values that the join in
 * DanhMucKhoanMucCanLamSang.LoadFromDB fills in.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;

namespace Lists
{
    public class KhoanMucCanLamSang : DoiTuong
    {
        public Guid PhieuCanLamSangID
        {
            get
            {
                // Using an is test instead of a cast keeps DBNull from throwing. The getter
                // reports Guid.Empty instead.
                if(_DataRow["PhieuCanLamSangID"] is Guid )
                    return (Guid)_DataRow["PhieuCanLamSangID"];
                return Guid.Empty;

            }
            set
            {
                _DataRow["PhieuCanLamSangID"] = value;

            }
        }

        public Guid DichVuID
        {
            get
            {
                if(_DataRow["DichVuID"] is Guid )
                    return (Guid)_DataRow["DichVuID"];
                return Guid.Empty;

            }
            set
            {
                _DataRow["DichVuID"] = value;

            }
        }
        

        public string TenDichVu
        {
            get
            {
                // A DBNull or non-string value reads as an empty string, so callers cannot tell an
                // empty string from a null.
                if(_DataRow["TenDichVu"] is string)
                    return (string)_DataRow["TenDichVu"];
                return "";
            }
            set
            {
                _DataRow["TenDichVu"] = value;
            }
        }

        public string MaDichVu
        {
            get
            {
                if(_DataRow["MaDichVu"] is string)
                    return (string)_DataRow["MaDichVu"];
                return "";
            }
            set
            {
                _DataRow["MaDichVu"] = value;
            }
        }


        public string DonViTinh
        {
            get
            {
                if (_DataRow["DonViTinh"] is string)
                    return (string)_DataRow["DonViTinh"];
                return "";
            }
            set
            {
                _DataRow["DonViTinh"] = value;
            }
        }

        public string ChiSoThongThuong
        {
            get
            {
                if (_DataRow["ChiSoThongThuong"] is string)
                    return (string)_DataRow["ChiSoThongThuong"];
                return "";
            }
            set
            {
                _DataRow["ChiSoThongThuong"] = value;
            }
        }

        public string TenDichVuCha
        {
            get
            {
                if(_DataRow["TenDichVuCha"] is string)
                    return (string)_DataRow["TenDichVuCha"];
                return "";
            }
            set
            {
                _DataRow["TenDichVuCha"] = value;
            }
        }

        public string KetQua
        {
            get
            {
                // Starts as the parameter description when the row is built by
                // NewFromDanhSachThongSoDichVuDataTable.
                if(_DataRow["KetQua"] is string)
                    return (string)_DataRow["KetQua"];
                return "";
            }
            set
            {
                _DataRow["KetQua"] = value;
            }
        }

        public int ThuTuHienThi
        {
            get
            {
                // Only a boxed int matches, so a value of another numeric type reads as 0. Items
                // with no parent service also read as 0, because the joined column is null.
                if (_DataRow["ThuTuHienThi"] is int)
                    return (int)_DataRow["ThuTuHienThi"];
                return 0;
            }
            set
            {
                _DataRow["ThuTuHienThi"] = value;
            }
        }

        public string GhiChu
        {
            get
            {
                if(_DataRow["GhiChu"] is string)
                    return (string)_DataRow["GhiChu"];
                return "";
            }
            set
            {
                _DataRow["GhiChu"] = value;
            }
        }

        /// <summary>
        /// Every property reads _DataRow, which this class never assigns, so each one depends on
        /// the base constructor for the row.
        /// </summary>
        public KhoanMucCanLamSang(DataRow dataRow):base(dataRow)
        {
            ;
        }
    }
}
