// Typed DataSet DsHoaDonBanLe: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.BanLe.HoaDonBanLe
{
    public partial class DsHoaDonBanLe : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Six tables, the most of any DataSet here, each a fresh instance handed to the base with
        /// the DataSet name. Names follow Detail_ and Master_ rather than the ChiTiet and KhoanMuc
        /// naming of the invoice DataSets.
        /// </summary>
        public DsHoaDonBanLe()
            : base("DsHoaDonBanLe",
                  new Detail_HoaDonBanLeDataTable(),
                  new LogoDataTable(),
                  new Master_HoaDonBanLeDataTable(),
                  new Master_HoaDonBanLe_KhaiThueDataTable(),
                  new ThongTinDoanhNghiepDataTable(),
                  new UserDataTable())
        {
        }

        /// <summary>
        /// Each property fetches its table by name and casts to the nested type, so the name
        /// strings must stay equal to those in the table constructors.
        /// </summary>
        public Detail_HoaDonBanLeDataTable Detail_HoaDonBanLe { get { return Table<Detail_HoaDonBanLeDataTable>("Detail_HoaDonBanLe"); } }

        /// <summary>
        /// Logo holds a single AnhLogo column, a name that ThongTinDoanhNghiep in this DataSet also
        /// declares. The two are distinct tables, and nothing here copies one into the other.
        /// </summary>
        public LogoDataTable Logo { get { return Table<LogoDataTable>("Logo"); } }

        public Master_HoaDonBanLeDataTable Master_HoaDonBanLe { get { return Table<Master_HoaDonBanLeDataTable>("Master_HoaDonBanLe"); } }

        /// <summary>
        /// A second master-level table with its own So column, separate from Master_HoaDonBanLe's
        /// So, so a value set in one is not seen in the other.
        /// </summary>
        public Master_HoaDonBanLe_KhaiThueDataTable Master_HoaDonBanLe_KhaiThue { get { return Table<Master_HoaDonBanLe_KhaiThueDataTable>("Master_HoaDonBanLe_KhaiThue"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public UserDataTable User { get { return Table<UserDataTable>("User"); } }

        public partial class Detail_HoaDonBanLeDataTable : ReportTemplates.ReportDataTable<Detail_HoaDonBanLeRow>
        {
            /// <summary>
            /// Nine line columns sorted as strings. They use MaHangHoa, TenHang and DonGia rather
            /// than the Ma, Ten and DonGiaBanLe of the invoice DataSets' KhoanMuc tables, so the
            /// two are not interchangeable by column name.
            /// </summary>
            public Detail_HoaDonBanLeDataTable()
                : base("Detail_HoaDonBanLe",
                       "CachDung",
                       "ChietKhau",
                       "DonGia",
                       "DonViTinh",
                       "GiaBia",
                       "MaHangHoa",
                       "SoLuong",
                       "TenHang",
                       "ThanhTien")
            {
            }

            /// <summary>
            /// Typed row from NewTypedRow. Set its columns, then add it with
            /// AddDetail_HoaDonBanLeRow.
            /// </summary>
            public Detail_HoaDonBanLeRow NewDetail_HoaDonBanLeRow() { return NewTypedRow(); }

            public void AddDetail_HoaDonBanLeRow(Detail_HoaDonBanLeRow row) { AddTypedRow(row); }
        }

        public partial class Detail_HoaDonBanLeRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal because a DataRowBuilder comes only from System.Data's row creation, so
            /// rows are made through NewDetail_HoaDonBanLeRow.
            /// </summary>
            internal Detail_HoaDonBanLeRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class LogoDataTable : ReportTemplates.ReportDataTable<LogoRow>
        {
            public LogoDataTable()
                : base("Logo",
                       "AnhLogo")
            {
            }

            public LogoRow NewLogoRow() { return NewTypedRow(); }

            public void AddLogoRow(LogoRow row) { AddTypedRow(row); }
        }

        public partial class LogoRow : ReportTemplates.ReportDataRow
        {
            internal LogoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class Master_HoaDonBanLeDataTable : ReportTemplates.ReportDataTable<Master_HoaDonBanLeRow>
        {
            /// <summary>
            /// Nineteen columns, the widest table in these DataSets after DsHoaDonBanHang's
            /// twenty-three-column detail table. They are listed in ordinal order, so So precedes
            /// SoTienBangChu and the other SoTien columns.
            /// </summary>
            public Master_HoaDonBanLeDataTable()
                : base("Master_HoaDonBanLe",
                       "DiaChiSDTBN",
                       "DiemDaSuDung_TangQua",
                       "GioiTinh",
                       "MaKho",
                       "MayTinh",
                       "Ngay",
                       "QRCode",
                       "So",
                       "SoTienBangChu",
                       "SoTienConLai",
                       "SoTienKhachDua",
                       "SoTienTruTichLuy",
                       "TangQua",
                       "TenBacSy",
                       "TenKhachHang",
                       "TienChietKhau",
                       "TongGiaBia",
                       "TongSoTien",
                       "TuoiBN")
            {
            }

            /// <summary>
            /// Create the row here, set the columns needed, then call AddMaster_HoaDonBanLeRow.
            /// </summary>
            public Master_HoaDonBanLeRow NewMaster_HoaDonBanLeRow() { return NewTypedRow(); }

            public void AddMaster_HoaDonBanLeRow(Master_HoaDonBanLeRow row) { AddTypedRow(row); }
        }

        public partial class Master_HoaDonBanLeRow : ReportTemplates.ReportDataRow
        {
            internal Master_HoaDonBanLeRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class Master_HoaDonBanLe_KhaiThueDataTable : ReportTemplates.ReportDataTable<Master_HoaDonBanLe_KhaiThueRow>
        {
            /// <summary>
            /// Nine columns, several with a _CtyMua suffix. TongTienThanhToanNT is a column name it
            /// shares with the detail tables of the invoice DataSets.
            /// </summary>
            public Master_HoaDonBanLe_KhaiThueDataTable()
                : base("Master_HoaDonBanLe_KhaiThue",
                       "DiaChi_CtyMua",
                       "Email_CtyMua",
                       "HinhThucThanhToan",
                       "KyHieu",
                       "NganHang_CtyMua",
                       "NgayFormat",
                       "STK_CtyMua",
                       "So",
                       "TongTienThanhToanNT")
            {
            }

            /// <summary>
            /// Typed row. Add it with AddMaster_HoaDonBanLe_KhaiThueRow after setting its columns.
            /// </summary>
            public Master_HoaDonBanLe_KhaiThueRow NewMaster_HoaDonBanLe_KhaiThueRow() { return NewTypedRow(); }

            public void AddMaster_HoaDonBanLe_KhaiThueRow(Master_HoaDonBanLe_KhaiThueRow row) { AddTypedRow(row); }
        }

        public partial class Master_HoaDonBanLe_KhaiThueRow : ReportTemplates.ReportDataRow
        {
            internal Master_HoaDonBanLe_KhaiThueRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Same four columns as DsHoaDonBanHang's ThongTinDoanhNghiep, but a distinct nested
            /// type, so a table of one DataSet cannot be used where the other's type is expected.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "AnhLogo",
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
            /// NguoiLapPhieu only, like the User tables of DsHoaDonBanHang and DsHangBanTraLai.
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
            /// <summary>
            /// Internal like every row constructor here, so rows come from NewUserRow.
            /// </summary>
            internal UserRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
