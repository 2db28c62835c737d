// Typed DataSet DsPhieuDatHang: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.MuaHang.PhieuDatHang
{
    public partial class DsPhieuDatHang : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Builds the data set under the name "DsPhieuDatHang" from four newly created tables,
        /// which belong to this instance alone.
        /// </summary>
        public DsPhieuDatHang()
            : base("DsPhieuDatHang",
                  new ChiTietPhieuDatHangDataTable(),
                  new KhoanMucPhieuDatHangDataTable(),
                  new ThongTinDoanhNghiepDataTable(),
                  new UserDataTable())
        {
        }

        /// <summary>
        /// The name string must equal the one the table's constructor passes to its base; change
        /// both together.
        /// </summary>
        public ChiTietPhieuDatHangDataTable ChiTietPhieuDatHang { get { return Table<ChiTietPhieuDatHangDataTable>("ChiTietPhieuDatHang"); } }

        public KhoanMucPhieuDatHangDataTable KhoanMucPhieuDatHang { get { return Table<KhoanMucPhieuDatHangDataTable>("KhoanMucPhieuDatHang"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public UserDataTable User { get { return Table<UserDataTable>("User"); } }

        public partial class ChiTietPhieuDatHangDataTable : ReportTemplates.ReportDataTable<ChiTietPhieuDatHangRow>
        {
            /// <summary>
            /// Eight columns. This header uses DiaChiDoiTuong, MaDoiTuongNghiepVu, TenDoiTuong and
            /// So where the invoice data sets use the KH columns and SoHieuHoaDon, and it has a
            /// single amount column, SoTienQD.
            /// </summary>
            public ChiTietPhieuDatHangDataTable()
                : base("ChiTietPhieuDatHang",
                       "DiaChiDoiTuong",
                       "DienGiai",
                       "MaDoiTuongNghiepVu",
                       "Ngay",
                       "So",
                       "SoTienQD",
                       "TenDoiTuong",
                       "TongSoTienBangChu")
            {
            }

            /// <summary>
            /// Returns the row typed as ChiTietPhieuDatHangRow. Fill it, then add it with
            /// AddChiTietPhieuDatHangRow.
            /// </summary>
            public ChiTietPhieuDatHangRow NewChiTietPhieuDatHangRow() { return NewTypedRow(); }

            public void AddChiTietPhieuDatHangRow(ChiTietPhieuDatHangRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietPhieuDatHangRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The internal constructor takes the DataRowBuilder supplied by System.Data when the
            /// table creates a row, so callers outside the assembly go through the table.
            /// </summary>
            internal ChiTietPhieuDatHangRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucPhieuDatHangDataTable : ReportTemplates.ReportDataTable<KhoanMucPhieuDatHangRow>
        {
            /// <summary>
            /// Eight item columns, including DonViTinh and TenNhom, which the item tables of
            /// DsHangMuaTraLai and DsHoaDonMuaHang lack.
            /// </summary>
            public KhoanMucPhieuDatHangDataTable()
                : base("KhoanMucPhieuDatHang",
                       "ChietKhau",
                       "DonGia",
                       "DonViTinh",
                       "Ma",
                       "SoLuong",
                       "Ten",
                       "TenNhom",
                       "ThanhTienThanhToan")
            {
            }

            public KhoanMucPhieuDatHangRow NewKhoanMucPhieuDatHangRow() { return NewTypedRow(); }

            public void AddKhoanMucPhieuDatHangRow(KhoanMucPhieuDatHangRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucPhieuDatHangRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucPhieuDatHangRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Three columns with the same names as in DsHangMuaTraLai, but it is a distinct nested
            /// type of DsPhieuDatHang.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "DiaChi",
                       "DienThoai",
                       "TenDoanhNghiep")
            {
            }

            public ThongTinDoanhNghiepRow NewThongTinDoanhNghiepRow() { return NewTypedRow(); }

            public void AddThongTinDoanhNghiepRow(ThongTinDoanhNghiepRow row) { AddTypedRow(row); }
        }

        public partial class ThongTinDoanhNghiepRow : ReportTemplates.ReportDataRow
        {
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class UserDataTable : ReportTemplates.ReportDataTable<UserRow>
        {
            /// <summary>
            /// The User table has one column, NguoiLapPhieu.
            /// </summary>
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
            internal UserRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
