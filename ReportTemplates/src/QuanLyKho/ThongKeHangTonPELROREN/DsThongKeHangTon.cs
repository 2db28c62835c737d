// Typed DataSet DsThongKeHangTon: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.QuanLyKho.ThongKeHangTonPELROREN
{
    public partial class DsThongKeHangTon : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Each instance creates three new tables, so two DsThongKeHangTon objects never share
        /// rows. The first argument is the data set's own name, and the tables follow in the order
        /// ChiTiet, KhoanMuc, ThongTinDoanhNghiep.
        /// </summary>
        public DsThongKeHangTon()
            : base("DsThongKeHangTon",
                  new ChiTietThongKeHangTonDataTable(),
                  new KhoanMucThongKeHangTonDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Fetches the table by the string "ChiTietThongKeHangTon", the same name its constructor
        /// passes to the base, so keep both strings identical when renaming either. Each call
        /// repeats this lookup through Table rather than reading a cached field.
        /// </summary>
        public ChiTietThongKeHangTonDataTable ChiTietThongKeHangTon { get { return Table<ChiTietThongKeHangTonDataTable>("ChiTietThongKeHangTon"); } }

        public KhoanMucThongKeHangTonDataTable KhoanMucThongKeHangTon { get { return Table<KhoanMucThongKeHangTonDataTable>("KhoanMucThongKeHangTon"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietThongKeHangTonDataTable : ReportTemplates.ReportDataTable<ChiTietThongKeHangTonRow>
        {
            /// <summary>
            /// Named "ChiTietThongKeHangTon", the table declares two columns, KyBaoCao and TenKho,
            /// listed alphabetically as in the other tables of this set.
            /// </summary>
            public ChiTietThongKeHangTonDataTable()
                : base("ChiTietThongKeHangTon",
                       "KyBaoCao",
                       "TenKho")
            {
            }

            /// <summary>
            /// Rows are obtained through the table and not built directly, because the row
            /// constructor is internal and needs the DataRowBuilder that System.Data supplies only
            /// when a table creates a row.
            /// </summary>
            public ChiTietThongKeHangTonRow NewChiTietThongKeHangTonRow() { return NewTypedRow(); }

            /// <summary>
            /// Accepts only a ChiTietThongKeHangTonRow, so a row made by another table of this set
            /// is rejected at compile time.
            /// </summary>
            public void AddChiTietThongKeHangTonRow(ChiTietThongKeHangTonRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietThongKeHangTonRow : ReportTemplates.ReportDataRow
        {
            internal ChiTietThongKeHangTonRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucThongKeHangTonDataTable : ReportTemplates.ReportDataTable<KhoanMucThongKeHangTonRow>
        {
            /// <summary>
            /// Declares six columns: DonViTinh, GiaBia, GiaTriCuoiKy, MaVatTuHangHoa, SoLuongCuoiKy
            /// and TenVatTuHangHoa.
            /// </summary>
            public KhoanMucThongKeHangTonDataTable()
                : base("KhoanMucThongKeHangTon",
                       "DonViTinh",
                       "GiaBia",
                       "GiaTriCuoiKy",
                       "MaVatTuHangHoa",
                       "SoLuongCuoiKy",
                       "TenVatTuHangHoa")
            {
            }

            public KhoanMucThongKeHangTonRow NewKhoanMucThongKeHangTonRow() { return NewTypedRow(); }

            public void AddKhoanMucThongKeHangTonRow(KhoanMucThongKeHangTonRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucThongKeHangTonRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucThongKeHangTonRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Passes only the table name with no column names. This differs from the
            /// ThongTinDoanhNghiep table in DsPhieuChi, which lists DiaChi, DienThoai and
            /// TenDoanhNghiep.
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
            /// This is a distinct type from the ThongTinDoanhNghiepRow nested in the other data
            /// sets, even where their columns match.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
