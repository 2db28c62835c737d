// Typed DataSet DsHoaDonMuaHang: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.MuaHang.HoaDonMuaHang
{
    public partial class DsHoaDonMuaHang : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Builds the data set under the name "DsHoaDonMuaHang" from four newly created tables.
        /// Each instance owns its tables, which are types nested in this class rather than those of
        /// DsHangMuaTraLai.
        /// </summary>
        public DsHoaDonMuaHang()
            : base("DsHoaDonMuaHang",
                  new ChiTietHoaDonMuaHangDataTable(),
                  new KhoanMucHoaDonMuaHangDataTable(),
                  new ThongTinDoanhNghiepDataTable(),
                  new UserDataTable())
        {
        }

        /// <summary>
        /// The string passed to Table&lt;T&gt; must match the name the table's constructor gives
        /// its base; keep the two in step when renaming.
        /// </summary>
        public ChiTietHoaDonMuaHangDataTable ChiTietHoaDonMuaHang { get { return Table<ChiTietHoaDonMuaHangDataTable>("ChiTietHoaDonMuaHang"); } }

        public KhoanMucHoaDonMuaHangDataTable KhoanMucHoaDonMuaHang { get { return Table<KhoanMucHoaDonMuaHangDataTable>("KhoanMucHoaDonMuaHang"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public UserDataTable User { get { return Table<UserDataTable>("User"); } }

        public partial class ChiTietHoaDonMuaHangDataTable : ReportTemplates.ReportDataTable<ChiTietHoaDonMuaHangRow>
        {
            /// <summary>
            /// Fifteen columns. Compared with the detail table of DsHangMuaTraLai, this one has
            /// MaKH and TenKho instead of Kho and TongTienThanhToanQD, so the two detail tables do
            /// not share one set of names.
            /// </summary>
            public ChiTietHoaDonMuaHangDataTable()
                : base("ChiTietHoaDonMuaHang",
                       "DiaChiKH",
                       "DienGiai",
                       "KyHieuHoaDon",
                       "MaKH",
                       "MaSoThueKH",
                       "MaTienTe",
                       "MucThueSuat",
                       "Ngay",
                       "SoHieuHoaDon",
                       "TenKH",
                       "TenKho",
                       "TienHangNT",
                       "TienVatNT",
                       "TongSoTienBangChu",
                       "TongTienThanhToanNT")
            {
            }

            /// <summary>
            /// Returns the row typed as ChiTietHoaDonMuaHangRow, with no cast needed. Fill it, then
            /// add it through AddChiTietHoaDonMuaHangRow of the same table.
            /// </summary>
            public ChiTietHoaDonMuaHangRow NewChiTietHoaDonMuaHangRow() { return NewTypedRow(); }

            public void AddChiTietHoaDonMuaHangRow(ChiTietHoaDonMuaHangRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietHoaDonMuaHangRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The internal constructor takes the DataRowBuilder that System.Data passes when a
            /// table creates a row, so outside code gets rows from the table's factory.
            /// </summary>
            internal ChiTietHoaDonMuaHangRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucHoaDonMuaHangDataTable : ReportTemplates.ReportDataTable<KhoanMucHoaDonMuaHangRow>
        {
            /// <summary>
            /// Five columns only. This item table has no ChietKhau and no retail-price columns.
            /// </summary>
            public KhoanMucHoaDonMuaHangDataTable()
                : base("KhoanMucHoaDonMuaHang",
                       "DonGiaThanhToan",
                       "Ma",
                       "SoLuong",
                       "Ten",
                       "ThanhTienThanhToan")
            {
            }

            public KhoanMucHoaDonMuaHangRow NewKhoanMucHoaDonMuaHangRow() { return NewTypedRow(); }

            public void AddKhoanMucHoaDonMuaHangRow(KhoanMucHoaDonMuaHangRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucHoaDonMuaHangRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucHoaDonMuaHangRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Six columns: three more than the same-named table in DsHangMuaTraLai, namely
            /// MaSoThue, Text1 and Text2.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "DiaChi",
                       "DienThoai",
                       "MaSoThue",
                       "TenDoanhNghiep",
                       "Text1",
                       "Text2")
            {
            }

            public ThongTinDoanhNghiepRow NewThongTinDoanhNghiepRow() { return NewTypedRow(); }

            /// <summary>
            /// Pass rows created by NewThongTinDoanhNghiepRow of this same table. A row made by
            /// another table's factory belongs to that table.
            /// </summary>
            public void AddThongTinDoanhNghiepRow(ThongTinDoanhNghiepRow row) { AddTypedRow(row); }
        }

        public partial class ThongTinDoanhNghiepRow : ReportTemplates.ReportDataRow
        {
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class UserDataTable : ReportTemplates.ReportDataTable<UserRow>
        {
            /// <summary>
            /// The User table has the single column NguoiLapPhieu.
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
