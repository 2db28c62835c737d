// Typed DataSet DsTongHopNhapXuatTon: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.QuanLyKho.TongHopNhapXuatTonPELROREN
{
    public partial class DsTongHopNhapXuatTon : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Each instance creates three new tables: ChiTiet, then KhoanMuc, then
        /// ThongTinDoanhNghiep. The first argument names the data set itself.
        /// </summary>
        public DsTongHopNhapXuatTon()
            : base("DsTongHopNhapXuatTon",
                  new ChiTietTongHopNhapXuatTonDataTable(),
                  new KhoanMucTongHopNhapXuatTonDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Looks up the table by the same string that its constructor hands to the base, so the two
        /// must stay identical.
        /// </summary>
        public ChiTietTongHopNhapXuatTonDataTable ChiTietTongHopNhapXuatTon { get { return Table<ChiTietTongHopNhapXuatTonDataTable>("ChiTietTongHopNhapXuatTon"); } }

        public KhoanMucTongHopNhapXuatTonDataTable KhoanMucTongHopNhapXuatTon { get { return Table<KhoanMucTongHopNhapXuatTonDataTable>("KhoanMucTongHopNhapXuatTon"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietTongHopNhapXuatTonDataTable : ReportTemplates.ReportDataTable<ChiTietTongHopNhapXuatTonRow>
        {
            /// <summary>
            /// Declares KyBaoCao and TenKho, the same two columns as ChiTietThongKeHangTon in
            /// DsThongKeHangTon, but as a separate nested type.
            /// </summary>
            public ChiTietTongHopNhapXuatTonDataTable()
                : base("ChiTietTongHopNhapXuatTon",
                       "KyBaoCao",
                       "TenKho")
            {
            }

            /// <summary>
            /// Rows come from the table because the row type's internal constructor needs a
            /// DataRowBuilder, which only System.Data can supply.
            /// </summary>
            public ChiTietTongHopNhapXuatTonRow NewChiTietTongHopNhapXuatTonRow() { return NewTypedRow(); }

            /// <summary>
            /// The parameter type ties the row to this table. A KhoanMuc row or a row from
            /// DsThongKeHangTon does not compile here.
            /// </summary>
            public void AddChiTietTongHopNhapXuatTonRow(ChiTietTongHopNhapXuatTonRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietTongHopNhapXuatTonRow : ReportTemplates.ReportDataRow
        {
            internal ChiTietTongHopNhapXuatTonRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucTongHopNhapXuatTonDataTable : ReportTemplates.ReportDataTable<KhoanMucTongHopNhapXuatTonRow>
        {
            /// <summary>
            /// Declares twelve columns in alphabetical order. This is the six from
            /// KhoanMucThongKeHangTon plus GiaTriDauKy, GiaTriNhap, GiaTriXuat, SoLuongDauKy,
            /// SoLuongNhap and SoLuongXuat. For example, GiaTriCuoiKy sits between GiaBia and
            /// GiaTriDauKy because of that ordering, not by grouping.
            /// </summary>
            public KhoanMucTongHopNhapXuatTonDataTable()
                : base("KhoanMucTongHopNhapXuatTon",
                       "DonViTinh",
                       "GiaBia",
                       "GiaTriCuoiKy",
                       "GiaTriDauKy",
                       "GiaTriNhap",
                       "GiaTriXuat",
                       "MaVatTuHangHoa",
                       "SoLuongCuoiKy",
                       "SoLuongDauKy",
                       "SoLuongNhap",
                       "SoLuongXuat",
                       "TenVatTuHangHoa")
            {
            }

            /// <summary>
            /// Uses the base table's NewTypedRow, typed to KhoanMucTongHopNhapXuatTonRow through
            /// the generic argument of the table's base class.
            /// </summary>
            public KhoanMucTongHopNhapXuatTonRow NewKhoanMucTongHopNhapXuatTonRow() { return NewTypedRow(); }

            public void AddKhoanMucTongHopNhapXuatTonRow(KhoanMucTongHopNhapXuatTonRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucTongHopNhapXuatTonRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucTongHopNhapXuatTonRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Passes only the table name and declares no columns, as the matching table in
            /// DsThongKeHangTon does.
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
            /// Nested per data set, so this type cannot be mixed with the ThongTinDoanhNghiepRow of
            /// DsThongKeHangTon.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
