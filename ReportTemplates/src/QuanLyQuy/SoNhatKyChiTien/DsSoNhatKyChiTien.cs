// Typed DataSet DsSoNhatKyChiTien: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.QuanLyQuy.SoNhatKyChiTien
{
    public partial class DsSoNhatKyChiTien : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Builds three new tables per instance: ChiTiet, KhoanMuc and ThongTinDoanhNghiep, after
        /// the data set's own name.
        /// </summary>
        public DsSoNhatKyChiTien()
            : base("DsSoNhatKyChiTien",
                  new ChiTietSoNhatKyChiTienDataTable(),
                  new KhoanMucSoNhatKyChiTienDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Looks up the table under the name its constructor passes to the base. The two strings
        /// must stay identical.
        /// </summary>
        public ChiTietSoNhatKyChiTienDataTable ChiTietSoNhatKyChiTien { get { return Table<ChiTietSoNhatKyChiTienDataTable>("ChiTietSoNhatKyChiTien"); } }

        public KhoanMucSoNhatKyChiTienDataTable KhoanMucSoNhatKyChiTien { get { return Table<KhoanMucSoNhatKyChiTienDataTable>("KhoanMucSoNhatKyChiTien"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietSoNhatKyChiTienDataTable : ReportTemplates.ReportDataTable<ChiTietSoNhatKyChiTienRow>
        {
            /// <summary>
            /// Declares a single column, KyBaoCao. TenKho, which the inventory ChiTiet tables
            /// carry, is absent.
            /// </summary>
            public ChiTietSoNhatKyChiTienDataTable()
                : base("ChiTietSoNhatKyChiTien",
                       "KyBaoCao")
            {
            }

            /// <summary>
            /// Rows come through the table because the row constructor is internal and requires the
            /// DataRowBuilder that System.Data provides.
            /// </summary>
            public ChiTietSoNhatKyChiTienRow NewChiTietSoNhatKyChiTienRow() { return NewTypedRow(); }

            public void AddChiTietSoNhatKyChiTienRow(ChiTietSoNhatKyChiTienRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietSoNhatKyChiTienRow : ReportTemplates.ReportDataRow
        {
            internal ChiTietSoNhatKyChiTienRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucSoNhatKyChiTienDataTable : ReportTemplates.ReportDataTable<KhoanMucSoNhatKyChiTienRow>
        {
            /// <summary>
            /// Declares seven columns: DienGiai, GiaTri, Ngay, NgayGhiSo, So, SoHieuTaiKhoanCo and
            /// SoHieuTaiKhoanNo. This is the same list, in the same order, as
            /// KhoanMucSoNhatKyThuTien in DsSoNhatKyThuTien.
            /// </summary>
            public KhoanMucSoNhatKyChiTienDataTable()
                : base("KhoanMucSoNhatKyChiTien",
                       "DienGiai",
                       "GiaTri",
                       "Ngay",
                       "NgayGhiSo",
                       "So",
                       "SoHieuTaiKhoanCo",
                       "SoHieuTaiKhoanNo")
            {
            }

            public KhoanMucSoNhatKyChiTienRow NewKhoanMucSoNhatKyChiTienRow() { return NewTypedRow(); }

            /// <summary>
            /// Even though its columns match the table in DsSoNhatKyThuTien, only a
            /// KhoanMucSoNhatKyChiTienRow compiles here. Rows must be created again rather than
            /// moved between the two sets.
            /// </summary>
            public void AddKhoanMucSoNhatKyChiTienRow(KhoanMucSoNhatKyChiTienRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucSoNhatKyChiTienRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucSoNhatKyChiTienRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Declares DiaChi and TenDoanhNghiep only. Unlike the table in DsPhieuChi and
            /// DsPhieuThu, it has no DienThoai.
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
            /// <summary>
            /// This row type is private to this data set's ThongTinDoanhNghiep table. A same-named
            /// row from another set does not fit here.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
