// Typed DataSet DsNhatKyMuaHang: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.MuaHang.SoNhatKyMuaHang
{
    public partial class DsNhatKyMuaHang : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Builds the data set under the name "DsNhatKyMuaHang" from only three newly created
        /// tables. Unlike the data sets with a User table, this one has no User property.
        /// </summary>
        public DsNhatKyMuaHang()
            : base("DsNhatKyMuaHang",
                  new ChiTietSoNhatKyMuaHangDataTable(),
                  new KhoanMucSoNhatKyMuaHangDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// The name string must equal the one the table's constructor passes to its base; rename
        /// them together.
        /// </summary>
        public ChiTietSoNhatKyMuaHangDataTable ChiTietSoNhatKyMuaHang { get { return Table<ChiTietSoNhatKyMuaHangDataTable>("ChiTietSoNhatKyMuaHang"); } }

        public KhoanMucSoNhatKyMuaHangDataTable KhoanMucSoNhatKyMuaHang { get { return Table<KhoanMucSoNhatKyMuaHangDataTable>("KhoanMucSoNhatKyMuaHang"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietSoNhatKyMuaHangDataTable : ReportTemplates.ReportDataTable<ChiTietSoNhatKyMuaHangRow>
        {
            /// <summary>
            /// A single column, KyBaoCao; all other fields of the report sit in the entry table.
            /// </summary>
            public ChiTietSoNhatKyMuaHangDataTable()
                : base("ChiTietSoNhatKyMuaHang",
                       "KyBaoCao")
            {
            }

            /// <summary>
            /// Returns the row typed as ChiTietSoNhatKyMuaHangRow. Set KyBaoCao, then add it with
            /// AddChiTietSoNhatKyMuaHangRow.
            /// </summary>
            public ChiTietSoNhatKyMuaHangRow NewChiTietSoNhatKyMuaHangRow() { return NewTypedRow(); }

            public void AddChiTietSoNhatKyMuaHangRow(ChiTietSoNhatKyMuaHangRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietSoNhatKyMuaHangRow : ReportTemplates.ReportDataRow
        {
            internal ChiTietSoNhatKyMuaHangRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucSoNhatKyMuaHangDataTable : ReportTemplates.ReportDataTable<KhoanMucSoNhatKyMuaHangRow>
        {
            /// <summary>
            /// Six columns per entry: DienGiai, Ngay, NgayGhiSo, So, SoTien and TKGhiCo. Each entry
            /// is one row added through AddKhoanMucSoNhatKyMuaHangRow.
            /// </summary>
            public KhoanMucSoNhatKyMuaHangDataTable()
                : base("KhoanMucSoNhatKyMuaHang",
                       "DienGiai",
                       "Ngay",
                       "NgayGhiSo",
                       "So",
                       "SoTien",
                       "TKGhiCo")
            {
            }

            public KhoanMucSoNhatKyMuaHangRow NewKhoanMucSoNhatKyMuaHangRow() { return NewTypedRow(); }

            public void AddKhoanMucSoNhatKyMuaHangRow(KhoanMucSoNhatKyMuaHangRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucSoNhatKyMuaHangRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The internal constructor takes the DataRowBuilder that System.Data passes when a
            /// table creates a row, so outside code gets rows from the table.
            /// </summary>
            internal KhoanMucSoNhatKyMuaHangRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Two columns only, DiaChi and TenDoanhNghiep, with no DienThoai.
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
