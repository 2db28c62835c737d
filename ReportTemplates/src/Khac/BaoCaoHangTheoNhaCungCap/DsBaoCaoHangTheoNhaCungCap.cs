// Typed DataSet DsBaoCaoHangTheoNhaCungCap: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.Khac.BaoCaoHangTheoNhaCungCap
{
    public partial class DsBaoCaoHangTheoNhaCungCap : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Creates three new tables in alphabetical order. The table names begin with ChiTiet and
        /// KhoanMuc followed by BaoCaoTongHopHangKyGui rather than this DataSet's own name.
        /// </summary>
        public DsBaoCaoHangTheoNhaCungCap()
            : base("DsBaoCaoHangTheoNhaCungCap",
                  new ChiTietBaoCaoTongHopHangKyGuiDataTable(),
                  new KhoanMucBaoCaoTongHopHangKyGuiDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// The key "ChiTietBaoCaoTongHopHangKyGui" must equal the name passed in that table's
        /// constructor.
        /// </summary>
        public ChiTietBaoCaoTongHopHangKyGuiDataTable ChiTietBaoCaoTongHopHangKyGui { get { return Table<ChiTietBaoCaoTongHopHangKyGuiDataTable>("ChiTietBaoCaoTongHopHangKyGui"); } }

        /// <summary>
        /// The key "KhoanMucBaoCaoTongHopHangKyGui" must equal the name passed in that table's
        /// constructor.
        /// </summary>
        public KhoanMucBaoCaoTongHopHangKyGuiDataTable KhoanMucBaoCaoTongHopHangKyGui { get { return Table<KhoanMucBaoCaoTongHopHangKyGuiDataTable>("KhoanMucBaoCaoTongHopHangKyGui"); } }

        /// <summary>
        /// The key "ThongTinDoanhNghiep" matches the nested table declared last in this class.
        /// </summary>
        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietBaoCaoTongHopHangKyGuiDataTable : ReportTemplates.ReportDataTable<ChiTietBaoCaoTongHopHangKyGuiRow>
        {
            /// <summary>
            /// Declares two columns, KyBaoCao and TenNhaCungCap.
            /// </summary>
            public ChiTietBaoCaoTongHopHangKyGuiDataTable()
                : base("ChiTietBaoCaoTongHopHangKyGui",
                       "KyBaoCao",
                       "TenNhaCungCap")
            {
            }

            /// <summary>
            /// Returns a typed row from NewTypedRow, so its two columns can be set without casting.
            /// </summary>
            public ChiTietBaoCaoTongHopHangKyGuiRow NewChiTietBaoCaoTongHopHangKyGuiRow() { return NewTypedRow(); }

            /// <summary>
            /// Adds a filled ChiTietBaoCaoTongHopHangKyGuiRow through AddTypedRow.
            /// </summary>
            public void AddChiTietBaoCaoTongHopHangKyGuiRow(ChiTietBaoCaoTongHopHangKyGuiRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietBaoCaoTongHopHangKyGuiRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal constructor fed by DataRowBuilder, so only the table makes these rows.
            /// </summary>
            internal ChiTietBaoCaoTongHopHangKyGuiRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucBaoCaoTongHopHangKyGuiDataTable : ReportTemplates.ReportDataTable<KhoanMucBaoCaoTongHopHangKyGuiRow>
        {
            /// <summary>
            /// Declares 14 columns. Five SoLuong columns pair with five GiaTri columns of the same
            /// suffix: CuoiKy, Nhap, Xuat, XuatKhac and XuatTra. The rest are DonViTinh, GiaBia,
            /// MaVatTuHangHoa and TenVatTuHangHoa. Adding a quantity column therefore usually means
            /// adding its value column too. This class gives none of them a formula, so the caller
            /// fills every value.
            /// </summary>
            public KhoanMucBaoCaoTongHopHangKyGuiDataTable()
                : base("KhoanMucBaoCaoTongHopHangKyGui",
                       "DonViTinh",
                       "GiaBia",
                       "GiaTriCuoiKy",
                       "GiaTriNhap",
                       "GiaTriXuat",
                       "GiaTriXuatKhac",
                       "GiaTriXuatTra",
                       "MaVatTuHangHoa",
                       "SoLuongCuoiKy",
                       "SoLuongNhap",
                       "SoLuongXuat",
                       "SoLuongXuatKhac",
                       "SoLuongXuatTra",
                       "TenVatTuHangHoa")
            {
            }

            /// <summary>
            /// Typed wrapper over NewTypedRow for the line-item table.
            /// </summary>
            public KhoanMucBaoCaoTongHopHangKyGuiRow NewKhoanMucBaoCaoTongHopHangKyGuiRow() { return NewTypedRow(); }

            /// <summary>
            /// Accepts only KhoanMucBaoCaoTongHopHangKyGuiRow.
            /// </summary>
            public void AddKhoanMucBaoCaoTongHopHangKyGuiRow(KhoanMucBaoCaoTongHopHangKyGuiRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucBaoCaoTongHopHangKyGuiRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// These rows are created only through the table, because the constructor is internal
            /// and needs a DataRowBuilder.
            /// </summary>
            internal KhoanMucBaoCaoTongHopHangKyGuiRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Declares two columns, DiaChi and TenDoanhNghiep. This is a nested type separate from
            /// the same-named classes elsewhere.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "DiaChi",
                       "TenDoanhNghiep")
            {
            }

            /// <summary>
            /// Returns this DataSet's own ThongTinDoanhNghiepRow.
            /// </summary>
            public ThongTinDoanhNghiepRow NewThongTinDoanhNghiepRow() { return NewTypedRow(); }

            /// <summary>
            /// Adds a row of this DataSet's nested ThongTinDoanhNghiepRow type.
            /// </summary>
            public void AddThongTinDoanhNghiepRow(ThongTinDoanhNghiepRow row) { AddTypedRow(row); }
        }

        public partial class ThongTinDoanhNghiepRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal constructor; the table supplies the DataRowBuilder.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
