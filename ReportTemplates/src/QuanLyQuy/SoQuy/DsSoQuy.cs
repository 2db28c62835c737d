// Typed DataSet DsSoQuy: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.QuanLyQuy.SoQuy
{
    public partial class DsSoQuy : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Builds three new tables per instance: ChiTietSoQuyTienMat, KhoanMucSoQuyTienMat and
        /// ThongTinDoanhNghiep. The data set's own name is "DsSoQuy", which differs from its table
        /// names.
        /// </summary>
        public DsSoQuy()
            : base("DsSoQuy",
                  new ChiTietSoQuyTienMatDataTable(),
                  new KhoanMucSoQuyTienMatDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Fetches by the same name its constructor passes to the base. Keep the two strings equal.
        /// </summary>
        public ChiTietSoQuyTienMatDataTable ChiTietSoQuyTienMat { get { return Table<ChiTietSoQuyTienMatDataTable>("ChiTietSoQuyTienMat"); } }

        public KhoanMucSoQuyTienMatDataTable KhoanMucSoQuyTienMat { get { return Table<KhoanMucSoQuyTienMatDataTable>("KhoanMucSoQuyTienMat"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietSoQuyTienMatDataTable : ReportTemplates.ReportDataTable<ChiTietSoQuyTienMatRow>
        {
            /// <summary>
            /// Declares three columns: DuNoDauKy, KyBaoCao and TaiKhoan. DuNoDauKy sits in this
            /// one-row-style ChiTiet table rather than in the KhoanMuc table.
            /// </summary>
            public ChiTietSoQuyTienMatDataTable()
                : base("ChiTietSoQuyTienMat",
                       "DuNoDauKy",
                       "KyBaoCao",
                       "TaiKhoan")
            {
            }

            /// <summary>
            /// Rows come from the table because the row constructor is internal and takes the
            /// DataRowBuilder that System.Data supplies.
            /// </summary>
            public ChiTietSoQuyTienMatRow NewChiTietSoQuyTienMatRow() { return NewTypedRow(); }

            public void AddChiTietSoQuyTienMatRow(ChiTietSoQuyTienMatRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietSoQuyTienMatRow : ReportTemplates.ReportDataRow
        {
            internal ChiTietSoQuyTienMatRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucSoQuyTienMatDataTable : ReportTemplates.ReportDataTable<KhoanMucSoQuyTienMatRow>
        {
            /// <summary>
            /// Declares nine columns in alphabetical order: Co, DienGiai, Ngay, NgayGhiSo, No,
            /// SoHieuChungTuChi, SoHieuChungTuThu, SoHieuTaiKhoanDoiUng and Ton. The No column
            /// sorts after NgayGhiSo, so it is not placed next to Co.
            /// </summary>
            public KhoanMucSoQuyTienMatDataTable()
                : base("KhoanMucSoQuyTienMat",
                       "Co",
                       "DienGiai",
                       "Ngay",
                       "NgayGhiSo",
                       "No",
                       "SoHieuChungTuChi",
                       "SoHieuChungTuThu",
                       "SoHieuTaiKhoanDoiUng",
                       "Ton")
            {
            }

            public KhoanMucSoQuyTienMatRow NewKhoanMucSoQuyTienMatRow() { return NewTypedRow(); }

            /// <summary>
            /// Takes only a KhoanMucSoQuyTienMatRow, so ChiTiet or ThongTinDoanhNghiep rows do not
            /// compile here.
            /// </summary>
            public void AddKhoanMucSoQuyTienMatRow(KhoanMucSoQuyTienMatRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucSoQuyTienMatRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucSoQuyTienMatRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Declares DiaChi and TenDoanhNghiep, with no DienThoai column.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "DiaChi",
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
