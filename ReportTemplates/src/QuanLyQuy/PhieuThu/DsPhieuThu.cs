// Typed DataSet DsPhieuThu: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.QuanLyQuy.PhieuThu
{
    public partial class DsPhieuThu : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Builds four new tables per instance, in this order: ChiTietPhieuThu,
        /// ChiTietPhieuThu_Clinic, Logo and ThongTinDoanhNghiep.
        /// </summary>
        public DsPhieuThu()
            : base("DsPhieuThu",
                  new ChiTietPhieuThuDataTable(),
                  new ChiTietPhieuThu_ClinicDataTable(),
                  new LogoDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Fetches by the exact name given in the table's constructor. Keep both strings identical
        /// when renaming.
        /// </summary>
        public ChiTietPhieuThuDataTable ChiTietPhieuThu { get { return Table<ChiTietPhieuThuDataTable>("ChiTietPhieuThu"); } }

        /// <summary>
        /// The underscore is part of the table name, so this lookup string must match
        /// "ChiTietPhieuThu_Clinic" character for character.
        /// </summary>
        public ChiTietPhieuThu_ClinicDataTable ChiTietPhieuThu_Clinic { get { return Table<ChiTietPhieuThu_ClinicDataTable>("ChiTietPhieuThu_Clinic"); } }

        public LogoDataTable Logo { get { return Table<LogoDataTable>("Logo"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietPhieuThuDataTable : ReportTemplates.ReportDataTable<ChiTietPhieuThuRow>
        {
            /// <summary>
            /// Declares ten columns. LyDo, Ngay, PhongBan, So, SoTienBangChu and TenNguoiNopTien
            /// also occur in ChiTietPhieuThu_Clinic, but they remain separate columns of separate
            /// tables, so filling one table does not fill the other.
            /// </summary>
            public ChiTietPhieuThuDataTable()
                : base("ChiTietPhieuThu",
                       "LyDo",
                       "MaTienTe",
                       "Ngay",
                       "PhongBan",
                       "So",
                       "SoHieuChungTuGoc",
                       "SoTienBangChu",
                       "SoTienNT",
                       "TenNguoiNopTien",
                       "TongSoChungTuGoc")
            {
            }

            /// <summary>
            /// Rows come from the table, since the row type's internal constructor needs the
            /// DataRowBuilder that System.Data supplies.
            /// </summary>
            public ChiTietPhieuThuRow NewChiTietPhieuThuRow() { return NewTypedRow(); }

            public void AddChiTietPhieuThuRow(ChiTietPhieuThuRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietPhieuThuRow : ReportTemplates.ReportDataRow
        {
            internal ChiTietPhieuThuRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ChiTietPhieuThu_ClinicDataTable : ReportTemplates.ReportDataTable<ChiTietPhieuThu_ClinicRow>
        {
            /// <summary>
            /// Declares twenty-three columns in alphabetical order, from BacSi to Tuoi. Unlike
            /// ChiTietPhieuThu, it has no SoTienNT or MaTienTe column. Instead it has
            /// TienChietKhau, TienGiaLe and TienThanhToan, plus both SoHieuTaiKhoanGhiCo and
            /// SoHieuTaiKhoanGhiNo.
            /// </summary>
            public ChiTietPhieuThu_ClinicDataTable()
                : base("ChiTietPhieuThu_Clinic",
                       "BacSi",
                       "DiaChiDoiTuong",
                       "GioiTinh",
                       "LyDo",
                       "MaDoiTuong",
                       "NamSinh",
                       "Ngay",
                       "NguoiLamPhieu",
                       "PhongBan",
                       "SDTBenhNhan",
                       "So",
                       "SoCMND",
                       "SoHieuTaiKhoanGhiCo",
                       "SoHieuTaiKhoanGhiNo",
                       "SoPhieuDK",
                       "SoTheBHYT",
                       "SoTienBangChu",
                       "TenNguoiNopTien",
                       "TienChietKhau",
                       "TienGiaLe",
                       "TienThanhToan",
                       "TinhTrangBenh",
                       "Tuoi")
            {
            }

            public ChiTietPhieuThu_ClinicRow NewChiTietPhieuThu_ClinicRow() { return NewTypedRow(); }

            /// <summary>
            /// Accepts only a ChiTietPhieuThu_ClinicRow. A ChiTietPhieuThuRow with the same shared
            /// column names still does not compile here.
            /// </summary>
            public void AddChiTietPhieuThu_ClinicRow(ChiTietPhieuThu_ClinicRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietPhieuThu_ClinicRow : ReportTemplates.ReportDataRow
        {
            internal ChiTietPhieuThu_ClinicRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class LogoDataTable : ReportTemplates.ReportDataTable<LogoRow>
        {
            /// <summary>
            /// Declares the two columns AnhLogo and BarcodeSo. This table appears only in
            /// DsPhieuThu among the data sets in this document.
            /// </summary>
            public LogoDataTable()
                : base("Logo",
                       "AnhLogo",
                       "BarcodeSo")
            {
            }

            public LogoRow NewLogoRow() { return NewTypedRow(); }

            /// <summary>
            /// The parameter type keeps Logo rows out of the other three tables of this set.
            /// </summary>
            public void AddLogoRow(LogoRow row) { AddTypedRow(row); }
        }

        public partial class LogoRow : ReportTemplates.ReportDataRow
        {
            internal LogoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Declares the same three columns as the matching table in DsPhieuChi, but as a
            /// distinct nested type. Rows therefore cannot be moved between the two sets.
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
    }
}
