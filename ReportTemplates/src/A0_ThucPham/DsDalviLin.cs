// Typed DataSet DsDalviLin: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.A0_ThucPham
{
    public partial class DsDalviLin : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Registers three tables with ReportDataSet under the name DsDalviLin. The names their
        /// constructors pass are the names the accessors below look up and the templates bind as
        /// [Table.Column].
        /// </summary>
        public DsDalviLin()
            : base("DsDalviLin",
                  new ChiTietHoaDonBanHangDataTable(),
                  new KhoanMucHoaDonBanHangDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Looks the table up by name through the base Table&lt;T&gt;, so this string must stay
        /// equal to the name ChiTietHoaDonBanHangDataTable passes to its base.
        /// </summary>
        public ChiTietHoaDonBanHangDataTable ChiTietHoaDonBanHang { get { return Table<ChiTietHoaDonBanHangDataTable>("ChiTietHoaDonBanHang"); } }

        public KhoanMucHoaDonBanHangDataTable KhoanMucHoaDonBanHang { get { return Table<KhoanMucHoaDonBanHangDataTable>("KhoanMucHoaDonBanHang"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietHoaDonBanHangDataTable : ReportTemplates.ReportDataTable<ChiTietHoaDonBanHangRow>
        {
            /// <summary>
            /// Header columns that the delivery-slip templates bind, such as
            /// [ChiTietHoaDonBanHang.TenKH] and [ChiTietHoaDonBanHang.TongSoTienBangChu]; renaming
            /// one here needs the same change in those bindings.
            /// </summary>
            public ChiTietHoaDonBanHangDataTable()
                : base("ChiTietHoaDonBanHang",
                       "CaGiao",
                       "Column2",
                       "Column4",
                       "Column5",
                       "Column7",
                       "DiaChiBep",
                       "DiaDiemNhanHang",
                       "DonViTinhTuDanhMuc",
                       "KyHieuHoaDon",
                       "MKH",
                       "MaHang",
                       "Ngay",
                       "SoLuongDat",
                       "TenBep",
                       "TenDoiTacInput",
                       "TenHang",
                       "TenKH",
                       "TongSoTienBangChu")
            {
            }

            /// <summary>
            /// Callers take a row from here, fill it and hand it to AddChiTietHoaDonBanHangRow;
            /// both methods only forward to the base.
            /// </summary>
            public ChiTietHoaDonBanHangRow NewChiTietHoaDonBanHangRow() { return NewTypedRow(); }

            public void AddChiTietHoaDonBanHangRow(ChiTietHoaDonBanHangRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietHoaDonBanHangRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The constructor is internal and takes a DataRowBuilder, so rows come from the
            /// table's own factory, not from code outside this assembly.
            /// </summary>
            internal ChiTietHoaDonBanHangRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucHoaDonBanHangDataTable : ReportTemplates.ReportDataTable<KhoanMucHoaDonBanHangRow>
        {
            /// <summary>
            /// Passes only the table name, so no column list reaches the base from here; the
            /// templates use this table for their lines.
            /// </summary>
            public KhoanMucHoaDonBanHangDataTable()
                : base("KhoanMucHoaDonBanHang")
            {
            }

            public KhoanMucHoaDonBanHangRow NewKhoanMucHoaDonBanHangRow() { return NewTypedRow(); }

            public void AddKhoanMucHoaDonBanHangRow(KhoanMucHoaDonBanHangRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucHoaDonBanHangRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucHoaDonBanHangRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Company details for the slip footers; the templates bind Text1 under 'Bên giao:' and
            /// Text2 under 'Bên nhận:'.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "DiaChi",
                       "MaSoThue",
                       "TenDoanhNghiep",
                       "Text1",
                       "Text2")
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
