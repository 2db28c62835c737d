// Typed DataSet DsThongKeBanMuaHang: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.BanHang.ThongKeMuaBanHang
{
    public partial class DsThongKeBanMuaHang : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Three tables handed to the base with the DataSet name. Only the ChiTiet table declares
        /// columns; the other two are created by name alone.
        /// </summary>
        public DsThongKeBanMuaHang()
            : base("DsThongKeBanMuaHang",
                  new ChiTietThongKeBanMuaHangDataTable(),
                  new KhoanMucThongKeBanMuaHangDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Looked up by the name string and cast, so it has to match the name in
        /// ChiTietThongKeBanMuaHangDataTable's constructor.
        /// </summary>
        public ChiTietThongKeBanMuaHangDataTable ChiTietThongKeBanMuaHang { get { return Table<ChiTietThongKeBanMuaHangDataTable>("ChiTietThongKeBanMuaHang"); } }

        public KhoanMucThongKeBanMuaHangDataTable KhoanMucThongKeBanMuaHang { get { return Table<KhoanMucThongKeBanMuaHangDataTable>("KhoanMucThongKeBanMuaHang"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietThongKeBanMuaHangDataTable : ReportTemplates.ReportDataTable<ChiTietThongKeBanMuaHangRow>
        {
            /// <summary>
            /// Two columns, DoiTuongNghiepVu and KyBaoCao, both passed as plain names with no
            /// further schema given here.
            /// </summary>
            public ChiTietThongKeBanMuaHangDataTable()
                : base("ChiTietThongKeBanMuaHang",
                       "DoiTuongNghiepVu",
                       "KyBaoCao")
            {
            }

            /// <summary>
            /// Typed row from NewTypedRow. Set DoiTuongNghiepVu and KyBaoCao, then add it with
            /// AddChiTietThongKeBanMuaHangRow.
            /// </summary>
            public ChiTietThongKeBanMuaHangRow NewChiTietThongKeBanMuaHangRow() { return NewTypedRow(); }

            public void AddChiTietThongKeBanMuaHangRow(ChiTietThongKeBanMuaHangRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietThongKeBanMuaHangRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal because only System.Data supplies the DataRowBuilder, so rows come from the
            /// table's New...Row method.
            /// </summary>
            internal ChiTietThongKeBanMuaHangRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucThongKeBanMuaHangDataTable : ReportTemplates.ReportDataTable<KhoanMucThongKeBanMuaHangRow>
        {
            /// <summary>
            /// Passes only the table name, so this constructor declares no columns, and a row from
            /// NewKhoanMucThongKeBanMuaHangRow gets no declared columns to set.
            /// </summary>
            public KhoanMucThongKeBanMuaHangDataTable()
                : base("KhoanMucThongKeBanMuaHang")
            {
            }

            public KhoanMucThongKeBanMuaHangRow NewKhoanMucThongKeBanMuaHangRow() { return NewTypedRow(); }

            public void AddKhoanMucThongKeBanMuaHangRow(KhoanMucThongKeBanMuaHangRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucThongKeBanMuaHangRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucThongKeBanMuaHangRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Built by name alone like the KhoanMuc table, unlike the ThongTinDoanhNghiep tables
            /// of the invoice DataSets, which declare DiaChi, TenDoanhNghiep and more.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep")
            {
            }

            public ThongTinDoanhNghiepRow NewThongTinDoanhNghiepRow() { return NewTypedRow(); }

            public void AddThongTinDoanhNghiepRow(ThongTinDoanhNghiepRow row) { AddTypedRow(row); }
        }

        public partial class ThongTinDoanhNghiepRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal for the same reason as the other row types: rows come from
            /// NewThongTinDoanhNghiepRow.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
