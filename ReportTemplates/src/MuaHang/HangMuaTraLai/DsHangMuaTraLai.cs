// Typed DataSet DsHangMuaTraLai: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.MuaHang.HangMuaTraLai
{
    public partial class DsHangMuaTraLai : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Builds the data set under the name "DsHangMuaTraLai" and hands the base four newly
        /// created tables. Every instance therefore owns its own tables, and rows filled into one
        /// instance never show up in another.
        /// </summary>
        public DsHangMuaTraLai()
            : base("DsHangMuaTraLai",
                  new ChiTietHoaDonHangMuaTraLaiDataTable(),
                  new KhoanMucHoaDonHangMuaTraLaiDataTable(),
                  new ThongTinDoanhNghiepDataTable(),
                  new UserDataTable())
        {
        }

        /// <summary>
        /// Each table property fetches its table through Table&lt;T&gt; by a name string. That
        /// string must stay identical to the name the table's own constructor passes to its base,
        /// so rename both together.
        /// </summary>
        public ChiTietHoaDonHangMuaTraLaiDataTable ChiTietHoaDonHangMuaTraLai { get { return Table<ChiTietHoaDonHangMuaTraLaiDataTable>("ChiTietHoaDonHangMuaTraLai"); } }

        public KhoanMucHoaDonHangMuaTraLaiDataTable KhoanMucHoaDonHangMuaTraLai { get { return Table<KhoanMucHoaDonHangMuaTraLaiDataTable>("KhoanMucHoaDonHangMuaTraLai"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public UserDataTable User { get { return Table<UserDataTable>("User"); } }

        public partial class ChiTietHoaDonHangMuaTraLaiDataTable : ReportTemplates.ReportDataTable<ChiTietHoaDonHangMuaTraLaiRow>
        {
            /// <summary>
            /// The columns are given only as name strings, listed alphabetically, and the report
            /// templates bind them by those names. A column renamed or removed here must be changed
            /// the same way in every template that reads it.
            /// </summary>
            public ChiTietHoaDonHangMuaTraLaiDataTable()
                : base("ChiTietHoaDonHangMuaTraLai",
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
                       "TienHangNT",
                       "TienVatNT",
                       "TongSoTienBangChu",
                       "TongTienThanhToanNT",
                       "TongTienThanhToanQD")
            {
            }

            /// <summary>
            /// Returns the new row already typed as ChiTietHoaDonHangMuaTraLaiRow, so callers need
            /// no cast. Fill its columns, then pass it to AddChiTietHoaDonHangMuaTraLaiRow of this
            /// same table.
            /// </summary>
            public ChiTietHoaDonHangMuaTraLaiRow NewChiTietHoaDonHangMuaTraLaiRow() { return NewTypedRow(); }

            public void AddChiTietHoaDonHangMuaTraLaiRow(ChiTietHoaDonHangMuaTraLaiRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietHoaDonHangMuaTraLaiRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The constructor is internal and takes the DataRowBuilder that System.Data supplies
            /// when a table creates a row. Code outside this assembly therefore obtains rows
            /// through the table, not with new.
            /// </summary>
            internal ChiTietHoaDonHangMuaTraLaiRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucHoaDonHangMuaTraLaiDataTable : ReportTemplates.ReportDataTable<KhoanMucHoaDonHangMuaTraLaiRow>
        {
            /// <summary>
            /// The item table has eight columns. Unlike the item table of DsHoaDonMuaHang, it also
            /// carries ChietKhau, DonGiaBanLe and ThanhTienBanLe.
            /// </summary>
            public KhoanMucHoaDonHangMuaTraLaiDataTable()
                : base("KhoanMucHoaDonHangMuaTraLai",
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

            public KhoanMucHoaDonHangMuaTraLaiRow NewKhoanMucHoaDonHangMuaTraLaiRow() { return NewTypedRow(); }

            public void AddKhoanMucHoaDonHangMuaTraLaiRow(KhoanMucHoaDonHangMuaTraLaiRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucHoaDonHangMuaTraLaiRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucHoaDonHangMuaTraLaiRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Nested inside DsHangMuaTraLai, so it is a different type from the same-named tables
            /// in the other data sets, and the two cannot be swapped for each other. It has three
            /// columns: DiaChi, DienThoai and TenDoanhNghiep.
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
