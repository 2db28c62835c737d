// Typed DataSet DsPhieuKiemKe: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.KiemKe
{
    public partial class DsPhieuKiemKe : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Creates four new tables in alphabetical order, the last named User. Each instance owns
        /// its own tables.
        /// </summary>
        public DsPhieuKiemKe()
            : base("DsPhieuKiemKe",
                  new ChiTietPhieuKiemKeDataTable(),
                  new KhoanMucPhieuKiemKeDataTable(),
                  new ThongTinDoanhNghiepDataTable(),
                  new UserDataTable())
        {
        }

        /// <summary>
        /// The key "ChiTietPhieuKiemKe" must match the name given in that table's constructor.
        /// </summary>
        public ChiTietPhieuKiemKeDataTable ChiTietPhieuKiemKe { get { return Table<ChiTietPhieuKiemKeDataTable>("ChiTietPhieuKiemKe"); } }

        /// <summary>
        /// The key "KhoanMucPhieuKiemKe" must match the name given in that table's constructor.
        /// </summary>
        public KhoanMucPhieuKiemKeDataTable KhoanMucPhieuKiemKe { get { return Table<KhoanMucPhieuKiemKeDataTable>("KhoanMucPhieuKiemKe"); } }

        /// <summary>
        /// The key "ThongTinDoanhNghiep" must match the name of the nested table declared below.
        /// </summary>
        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        /// <summary>
        /// The property, table and key are all named User. A rename must change the property, the
        /// key string and the name in UserDataTable's constructor together.
        /// </summary>
        public UserDataTable User { get { return Table<UserDataTable>("User"); } }

        public partial class ChiTietPhieuKiemKeDataTable : ReportTemplates.ReportDataTable<ChiTietPhieuKiemKeRow>
        {
            /// <summary>
            /// Declares seven columns, among them TongTienThanhToanQD and TongSoTienBangChu. This
            /// class gives neither column a formula, so the caller fills both.
            /// </summary>
            public ChiTietPhieuKiemKeDataTable()
                : base("ChiTietPhieuKiemKe",
                       "DienGiai",
                       "KyHieuHoaDon",
                       "MaKho",
                       "Ngay",
                       "SoHieuHoaDon",
                       "TongSoTienBangChu",
                       "TongTienThanhToanQD")
            {
            }

            /// <summary>
            /// Returns a ChiTietPhieuKiemKeRow from NewTypedRow for the caller to fill.
            /// </summary>
            public ChiTietPhieuKiemKeRow NewChiTietPhieuKiemKeRow() { return NewTypedRow(); }

            /// <summary>
            /// Adds the filled header row through AddTypedRow.
            /// </summary>
            public void AddChiTietPhieuKiemKeRow(ChiTietPhieuKiemKeRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietPhieuKiemKeRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal constructor; rows come only from the table.
            /// </summary>
            internal ChiTietPhieuKiemKeRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucPhieuKiemKeDataTable : ReportTemplates.ReportDataTable<KhoanMucPhieuKiemKeRow>
        {
            /// <summary>
            /// Declares eight columns. ThanhTienGiaBia and ThanhTienVon sit beside DonGiaBia,
            /// GiaVon and SoLuong but carry no formula here, so each row's amounts must be set by
            /// the caller.
            /// </summary>
            public KhoanMucPhieuKiemKeDataTable()
                : base("KhoanMucPhieuKiemKe",
                       "ChietKhau",
                       "DonGiaBia",
                       "GiaVon",
                       "MaVatTuHangHoa",
                       "SoLuong",
                       "TenVatTuHangHoa",
                       "ThanhTienGiaBia",
                       "ThanhTienVon")
            {
            }

            /// <summary>
            /// Typed wrapper over NewTypedRow for the line-item table.
            /// </summary>
            public KhoanMucPhieuKiemKeRow NewKhoanMucPhieuKiemKeRow() { return NewTypedRow(); }

            /// <summary>
            /// Accepts only KhoanMucPhieuKiemKeRow.
            /// </summary>
            public void AddKhoanMucPhieuKiemKeRow(KhoanMucPhieuKiemKeRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucPhieuKiemKeRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal constructor fed by DataRowBuilder.
            /// </summary>
            internal KhoanMucPhieuKiemKeRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Declares three columns, DiaChi, DienThoai and TenDoanhNghiep, in a type nested in
            /// this DataSet alone.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "DiaChi",
                       "DienThoai",
                       "TenDoanhNghiep")
            {
            }

            /// <summary>
            /// Returns this DataSet's own ThongTinDoanhNghiepRow type.
            /// </summary>
            public ThongTinDoanhNghiepRow NewThongTinDoanhNghiepRow() { return NewTypedRow(); }

            /// <summary>
            /// Adds only this DataSet's nested ThongTinDoanhNghiepRow.
            /// </summary>
            public void AddThongTinDoanhNghiepRow(ThongTinDoanhNghiepRow row) { AddTypedRow(row); }
        }

        public partial class ThongTinDoanhNghiepRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Rows are built by the table through DataRowBuilder.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class UserDataTable : ReportTemplates.ReportDataTable<UserRow>
        {
            /// <summary>
            /// Declares a single column, NguoiLapPhieu.
            /// </summary>
            public UserDataTable()
                : base("User",
                       "NguoiLapPhieu")
            {
            }

            /// <summary>
            /// Returns a UserRow from NewTypedRow, whose only column is NguoiLapPhieu.
            /// </summary>
            public UserRow NewUserRow() { return NewTypedRow(); }

            /// <summary>
            /// Adds the filled UserRow through AddTypedRow.
            /// </summary>
            public void AddUserRow(UserRow row) { AddTypedRow(row); }
        }

        public partial class UserRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal constructor; UserRow instances come only from UserDataTable.
            /// </summary>
            internal UserRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
