// Typed DataSet DsPhieuChi: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.QuanLyQuy.PhieuChi
{
    public partial class DsPhieuChi : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Builds two new tables per instance, ChiTietPhieuChi and ThongTinDoanhNghiep. Unlike the
        /// inventory sets, it has no KhoanMuc table.
        /// </summary>
        public DsPhieuChi()
            : base("DsPhieuChi",
                  new ChiTietPhieuChiDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Finds the table by the name its constructor passes to the base. The two strings must
        /// match exactly.
        /// </summary>
        public ChiTietPhieuChiDataTable ChiTietPhieuChi { get { return Table<ChiTietPhieuChiDataTable>("ChiTietPhieuChi"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietPhieuChiDataTable : ReportTemplates.ReportDataTable<ChiTietPhieuChiRow>
        {
            /// <summary>
            /// Declares twelve columns in alphabetical order, from DiaChiDoiTuong to
            /// TenNguoiNhanTien. Both SoHieuTaiKhoanGhiCo and SoHieuTaiKhoanGhiNo are present as
            /// separate columns.
            /// </summary>
            public ChiTietPhieuChiDataTable()
                : base("ChiTietPhieuChi",
                       "DiaChiDoiTuong",
                       "LyDo",
                       "MaDoiTuong",
                       "MaTienTe",
                       "Ngay",
                       "So",
                       "SoHieuChungTuGoc",
                       "SoHieuTaiKhoanGhiCo",
                       "SoHieuTaiKhoanGhiNo",
                       "SoTienBangChu",
                       "SoTienNT",
                       "TenNguoiNhanTien")
            {
            }

            /// <summary>
            /// Rows come from the table because the row constructor is internal and takes the
            /// DataRowBuilder that System.Data provides.
            /// </summary>
            public ChiTietPhieuChiRow NewChiTietPhieuChiRow() { return NewTypedRow(); }

            /// <summary>
            /// Takes only a ChiTietPhieuChiRow, so a ThongTinDoanhNghiep row is rejected at compile
            /// time.
            /// </summary>
            public void AddChiTietPhieuChiRow(ChiTietPhieuChiRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietPhieuChiRow : ReportTemplates.ReportDataRow
        {
            internal ChiTietPhieuChiRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Declares three columns: DiaChi, DienThoai and TenDoanhNghiep. The DsSoNhatKy and
            /// DsSoQuy sets leave out DienThoai.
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
