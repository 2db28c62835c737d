// Typed DataSet DsHoaDonBanHang: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.BanHang.HoaDonBanHang
{
    public partial class DsHoaDonBanHang : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Same four tables as DsHangBanTraLai (ChiTiet, KhoanMuc, ThongTinDoanhNghiep, User). A
        /// fresh instance of each is handed to the base under the DataSet name.
        /// </summary>
        public DsHoaDonBanHang()
            : base("DsHoaDonBanHang",
                  new ChiTietHoaDonBanHangDataTable(),
                  new KhoanMucHoaDonBanHangDataTable(),
                  new ThongTinDoanhNghiepDataTable(),
                  new UserDataTable())
        {
        }

        /// <summary>
        /// Fetches by name and casts, so the string must stay equal to the name in
        /// ChiTietHoaDonBanHangDataTable's constructor.
        /// </summary>
        public ChiTietHoaDonBanHangDataTable ChiTietHoaDonBanHang { get { return Table<ChiTietHoaDonBanHangDataTable>("ChiTietHoaDonBanHang"); } }

        public KhoanMucHoaDonBanHangDataTable KhoanMucHoaDonBanHang { get { return Table<KhoanMucHoaDonBanHangDataTable>("KhoanMucHoaDonBanHang"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        /// <summary>
        /// User table with the single NguoiLapPhieu column, the same layout as in DsHangBanTraLai
        /// and DsHoaDonBanLe.
        /// </summary>
        public UserDataTable User { get { return Table<UserDataTable>("User"); } }

        public partial class ChiTietHoaDonBanHangDataTable : ReportTemplates.ReportDataTable<ChiTietHoaDonBanHangRow>
        {
            /// <summary>
            /// Twenty-three columns in ordinal string order, which is why Thue10 sorts before Thue5
            /// and Thue8, and TienHangThue10 before TienHangThue5. Fourteen of them repeat
            /// DsHangBanTraLai's detail columns.
            /// </summary>
            public ChiTietHoaDonBanHangDataTable()
                : base("ChiTietHoaDonBanHang",
                       "DiaChiKH",
                       "DienGiai",
                       "Kho",
                       "KyHieuHoaDon",
                       "MaSoThueKH",
                       "MaTienTe",
                       "MucThueSuat",
                       "Ngay",
                       "SoHieuHoaDon",
                       "TenKH",
                       "Thue10",
                       "Thue5",
                       "Thue8",
                       "TienHangKhongThue",
                       "TienHangNT",
                       "TienHangThue10",
                       "TienHangThue5",
                       "TienHangThue8",
                       "TienVatNT",
                       "TongSoTienBangChu",
                       "TongTienHangChuaThue",
                       "TongTienThanhToanNT",
                       "TongTienVAT")
            {
            }

            /// <summary>
            /// Returns a row of this table's schema via NewTypedRow. Callers set its columns and
            /// then add it through AddChiTietHoaDonBanHangRow.
            /// </summary>
            public ChiTietHoaDonBanHangRow NewChiTietHoaDonBanHangRow() { return NewTypedRow(); }

            public void AddChiTietHoaDonBanHangRow(ChiTietHoaDonBanHangRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietHoaDonBanHangRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal constructor: a DataRowBuilder has no public constructor and comes only from
            /// System.Data when the table creates rows, so use NewChiTietHoaDonBanHangRow.
            /// </summary>
            internal ChiTietHoaDonBanHangRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucHoaDonBanHangDataTable : ReportTemplates.ReportDataTable<KhoanMucHoaDonBanHangRow>
        {
            /// <summary>
            /// Eight columns that match DsHangBanTraLai's KhoanMuc table name for name, so both
            /// DataSets offer their templates the same line columns.
            /// </summary>
            public KhoanMucHoaDonBanHangDataTable()
                : base("KhoanMucHoaDonBanHang",
                       "ChietKhau",
                       "DonGiaBanLe",
                       "DonGiaThanhToan",
                       "Ma",
                       "SoLuong",
                       "Ten",
                       "ThanhTienBanLe",
                       "ThanhTienThanhToan")
            {
            }

            /// <summary>
            /// Create the row here, fill the eight columns, then add it with
            /// AddKhoanMucHoaDonBanHangRow.
            /// </summary>
            public KhoanMucHoaDonBanHangRow NewKhoanMucHoaDonBanHangRow() { return NewTypedRow(); }

            public void AddKhoanMucHoaDonBanHangRow(KhoanMucHoaDonBanHangRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucHoaDonBanHangRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucHoaDonBanHangRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Four columns, including AnhLogo, which the DsHangBanTraLai and DsHoaDonBanDichVu
            /// versions lack. DsHoaDonBanLe's version has the same four.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "AnhLogo",
                       "DiaChi",
                       "DienThoai",
                       "TenDoanhNghiep")
            {
            }

            /// <summary>
            /// Typed row for ThongTinDoanhNghiep. Add it with AddThongTinDoanhNghiepRow once its
            /// columns are set.
            /// </summary>
            public ThongTinDoanhNghiepRow NewThongTinDoanhNghiepRow() { return NewTypedRow(); }

            public void AddThongTinDoanhNghiepRow(ThongTinDoanhNghiepRow row) { AddTypedRow(row); }
        }

        public partial class ThongTinDoanhNghiepRow : ReportTemplates.ReportDataRow
        {
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class UserDataTable : ReportTemplates.ReportDataTable<UserRow>
        {
            public UserDataTable()
                : base("User",
                       "NguoiLapPhieu")
            {
            }

            public UserRow NewUserRow() { return NewTypedRow(); }

            public void AddUserRow(UserRow row) { AddTypedRow(row); }
        }

        public partial class UserRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal like the other row types, so rows come only through NewUserRow.
            /// </summary>
            internal UserRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
