// Typed DataSet DsSoNhatKyThuTien: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.QuanLyQuy.SoNhatKyThuTien
{
    public partial class DsSoNhatKyThuTien : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Builds three new tables per instance, in the order ChiTiet, KhoanMuc,
        /// ThongTinDoanhNghiep, after the data set's own name.
        /// </summary>
        public DsSoNhatKyThuTien()
            : base("DsSoNhatKyThuTien",
                  new ChiTietSoNhatKyThuTienDataTable(),
                  new KhoanMucSoNhatKyThuTienDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Uses the same string as the table's constructor. Renaming either string without the
        /// other breaks the pairing between the property and the table.
        /// </summary>
        public ChiTietSoNhatKyThuTienDataTable ChiTietSoNhatKyThuTien { get { return Table<ChiTietSoNhatKyThuTienDataTable>("ChiTietSoNhatKyThuTien"); } }

        public KhoanMucSoNhatKyThuTienDataTable KhoanMucSoNhatKyThuTien { get { return Table<KhoanMucSoNhatKyThuTienDataTable>("KhoanMucSoNhatKyThuTien"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietSoNhatKyThuTienDataTable : ReportTemplates.ReportDataTable<ChiTietSoNhatKyThuTienRow>
        {
            /// <summary>
            /// Declares only KyBaoCao, matching ChiTietSoNhatKyChiTien in DsSoNhatKyChiTien.
            /// </summary>
            public ChiTietSoNhatKyThuTienDataTable()
                : base("ChiTietSoNhatKyThuTien",
                       "KyBaoCao")
            {
            }

            /// <summary>
            /// Rows are made by the table because the row type's internal constructor needs a
            /// DataRowBuilder from System.Data.
            /// </summary>
            public ChiTietSoNhatKyThuTienRow NewChiTietSoNhatKyThuTienRow() { return NewTypedRow(); }

            public void AddChiTietSoNhatKyThuTienRow(ChiTietSoNhatKyThuTienRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietSoNhatKyThuTienRow : ReportTemplates.ReportDataRow
        {
            internal ChiTietSoNhatKyThuTienRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucSoNhatKyThuTienDataTable : ReportTemplates.ReportDataTable<KhoanMucSoNhatKyThuTienRow>
        {
            /// <summary>
            /// Declares the same seven columns as KhoanMucSoNhatKyChiTien: DienGiai, GiaTri, Ngay,
            /// NgayGhiSo, So, SoHieuTaiKhoanCo and SoHieuTaiKhoanNo.
            /// </summary>
            public KhoanMucSoNhatKyThuTienDataTable()
                : base("KhoanMucSoNhatKyThuTien",
                       "DienGiai",
                       "GiaTri",
                       "Ngay",
                       "NgayGhiSo",
                       "So",
                       "SoHieuTaiKhoanCo",
                       "SoHieuTaiKhoanNo")
            {
            }

            public KhoanMucSoNhatKyThuTienRow NewKhoanMucSoNhatKyThuTienRow() { return NewTypedRow(); }

            /// <summary>
            /// Accepts only a KhoanMucSoNhatKyThuTienRow. A row built from the matching table in
            /// DsSoNhatKyChiTien is rejected at compile time despite the identical columns.
            /// </summary>
            public void AddKhoanMucSoNhatKyThuTienRow(KhoanMucSoNhatKyThuTienRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucSoNhatKyThuTienRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucSoNhatKyThuTienRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Declares DiaChi and TenDoanhNghiep, the same two columns as in DsSoNhatKyChiTien and
            /// DsSoQuy.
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
            /// Nested in this data set, so it is a separate type from every other
            /// ThongTinDoanhNghiepRow in the document.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
