// Typed DataSet DsHangBanTraLai: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.BanHang.HangBanTraLai
{
    public partial class DsHangBanTraLai : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Hands the base class the DataSet name and a fresh instance of each of its four tables,
        /// so each DataSet instance owns its own tables. Each table's name comes from that table's
        /// own constructor.
        /// </summary>
        public DsHangBanTraLai()
            : base("DsHangBanTraLai",
                  new ChiTietHoaDonHangBanTraLaiDataTable(),
                  new KhoanMucHoaDonHangBanTraLaiDataTable(),
                  new ThongTinDoanhNghiepDataTable(),
                  new UserDataTable())
        {
        }

        /// <summary>
        /// Fetches the table by the name string its constructor gives the base and casts it to the
        /// nested type, so the two strings must stay equal.
        /// </summary>
        public ChiTietHoaDonHangBanTraLaiDataTable ChiTietHoaDonHangBanTraLai { get { return Table<ChiTietHoaDonHangBanTraLaiDataTable>("ChiTietHoaDonHangBanTraLai"); } }

        public KhoanMucHoaDonHangBanTraLaiDataTable KhoanMucHoaDonHangBanTraLai { get { return Table<KhoanMucHoaDonHangBanTraLaiDataTable>("KhoanMucHoaDonHangBanTraLai"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        /// <summary>
        /// User holds the single column NguoiLapPhieu, which the User table adapter of this DataSet
        /// fills from a stored procedure keyed by the voucher ID.
        /// </summary>
        public UserDataTable User { get { return Table<UserDataTable>("User"); } }

        public partial class ChiTietHoaDonHangBanTraLaiDataTable : ReportTemplates.ReportDataTable<ChiTietHoaDonHangBanTraLaiRow>
        {
            /// <summary>
            /// Fifteen columns, given only by name and sorted as strings. DsHoaDonBanHang's detail
            /// table repeats this list without TongTienThanhToanQD and adds nine more.
            /// </summary>
            public ChiTietHoaDonHangBanTraLaiDataTable()
                : base("ChiTietHoaDonHangBanTraLai",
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
            /// Returns a row typed for this table from the base NewTypedRow. Set its columns, then
            /// pass it to AddChiTietHoaDonHangBanTraLaiRow.
            /// </summary>
            public ChiTietHoaDonHangBanTraLaiRow NewChiTietHoaDonHangBanTraLaiRow() { return NewTypedRow(); }

            public void AddChiTietHoaDonHangBanTraLaiRow(ChiTietHoaDonHangBanTraLaiRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietHoaDonHangBanTraLaiRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal because a DataRowBuilder has no public constructor and comes only from
            /// System.Data's own row creation, so rows are obtained through
            /// NewChiTietHoaDonHangBanTraLaiRow.
            /// </summary>
            internal ChiTietHoaDonHangBanTraLaiRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucHoaDonHangBanTraLaiDataTable : ReportTemplates.ReportDataTable<KhoanMucHoaDonHangBanTraLaiRow>
        {
            /// <summary>
            /// Its eight columns match DsHoaDonBanHang's KhoanMucHoaDonBanHang table one for one.
            /// </summary>
            public KhoanMucHoaDonHangBanTraLaiDataTable()
                : base("KhoanMucHoaDonHangBanTraLai",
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

            public KhoanMucHoaDonHangBanTraLaiRow NewKhoanMucHoaDonHangBanTraLaiRow() { return NewTypedRow(); }

            public void AddKhoanMucHoaDonHangBanTraLaiRow(KhoanMucHoaDonHangBanTraLaiRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucHoaDonHangBanTraLaiRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucHoaDonHangBanTraLaiRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Three columns. This nested type is separate from the same-named tables of the other
            /// DataSets, which declare DiaChi and TenDoanhNghiep alone or add AnhLogo.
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
            public UserDataTable()
                : base("User",
                       "NguoiLapPhieu")
            {
            }

            /// <summary>
            /// Uses the same create-then-add pair as the other tables, for the one NguoiLapPhieu
            /// column.
            /// </summary>
            public UserRow NewUserRow() { return NewTypedRow(); }

            public void AddUserRow(UserRow row) { AddTypedRow(row); }
        }

        public partial class UserRow : ReportTemplates.ReportDataRow
        {
            internal UserRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
