// Typed DataSet DsBangKeCongNoTheoTaiKhoan: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.CongNo.BangKeCongNoTheoTaiKhoan
{
    public partial class DsBangKeCongNoTheoTaiKhoan : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// The three tables enter Tables in this order under the names their own constructors give.
        /// The typed properties below depend on those names staying the same.
        /// </summary>
        public DsBangKeCongNoTheoTaiKhoan()
            : base("DsBangKeCongNoTheoTaiKhoan",
                  new ChiTietBangKeCongNoTheoTaiKhoanDataTable(),
                  new KhoanMucBangKeCongNoTheoTaiKhoanDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// foreach over the returned table yields ChiTietBangKeCongNoTheoTaiKhoanRow objects
        /// through ReportDataTable.GetEnumerator, and its indexer and Count read straight from
        /// Rows.
        /// </summary>
        public ChiTietBangKeCongNoTheoTaiKhoanDataTable ChiTietBangKeCongNoTheoTaiKhoan { get { return Table<ChiTietBangKeCongNoTheoTaiKhoanDataTable>("ChiTietBangKeCongNoTheoTaiKhoan"); } }

        public KhoanMucBangKeCongNoTheoTaiKhoanDataTable KhoanMucBangKeCongNoTheoTaiKhoan { get { return Table<KhoanMucBangKeCongNoTheoTaiKhoanDataTable>("KhoanMucBangKeCongNoTheoTaiKhoan"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietBangKeCongNoTheoTaiKhoanDataTable : ReportTemplates.ReportDataTable<ChiTietBangKeCongNoTheoTaiKhoanRow>
        {
            /// <summary>
            /// Two object columns that take whatever the caller stores, with no conversion.
            /// </summary>
            public ChiTietBangKeCongNoTheoTaiKhoanDataTable()
                : base("ChiTietBangKeCongNoTheoTaiKhoan",
                       "KyBaoCao",
                       "SoHieuTaiKhoan")
            {
            }

            /// <summary>
            /// The new row is detached, and every column is DBNull until set.
            /// </summary>
            public ChiTietBangKeCongNoTheoTaiKhoanRow NewChiTietBangKeCongNoTheoTaiKhoanRow() { return NewTypedRow(); }

            public void AddChiTietBangKeCongNoTheoTaiKhoanRow(ChiTietBangKeCongNoTheoTaiKhoanRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietBangKeCongNoTheoTaiKhoanRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Created only by reflection from ReportDataTable.NewRowFromBuilder. The
            /// (DataRowBuilder) signature must stay, or that lookup is null and NewRow fails.
            /// </summary>
            internal ChiTietBangKeCongNoTheoTaiKhoanRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucBangKeCongNoTheoTaiKhoanDataTable : ReportTemplates.ReportDataTable<KhoanMucBangKeCongNoTheoTaiKhoanRow>
        {
            /// <summary>
            /// Each "Name:Type" is split at the colon, and the type is found with
            /// Type.GetType("System." + Type, true), so "DuCoCuoiKy:Decimal" yields a Decimal
            /// column. A misspelt type throws while this DataSet is being constructed. Stored
            /// values are converted to the column type, and one that cannot be, such as "abc" into
            /// a Decimal column, throws ArgumentException.
            /// </summary>
            public KhoanMucBangKeCongNoTheoTaiKhoanDataTable()
                : base("KhoanMucBangKeCongNoTheoTaiKhoan",
                       "DuCoCuoiKy:Decimal",
                       "DuCoDauKy:Decimal",
                       "DuNoCuoiKy:Decimal",
                       "DuNoDauKy:Decimal",
                       "MaDoiTuongNghiepVu:String",
                       "MaKho:String",
                       "PhatSinhCoTrongKy:Decimal",
                       "PhatSinhNoTrongKy:Decimal",
                       "TenDoiTuongNghiepVu:String")
            {
            }

            /// <summary>
            /// A Decimal column of a new row starts as DBNull, not zero. A positional add that
            /// passes null also stores DBNull.
            /// </summary>
            public KhoanMucBangKeCongNoTheoTaiKhoanRow NewKhoanMucBangKeCongNoTheoTaiKhoanRow() { return NewTypedRow(); }

            public void AddKhoanMucBangKeCongNoTheoTaiKhoanRow(KhoanMucBangKeCongNoTheoTaiKhoanRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucBangKeCongNoTheoTaiKhoanRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal, yet reachable because ReportDataTable searches non-public constructors by
            /// reflection.
            /// </summary>
            internal KhoanMucBangKeCongNoTheoTaiKhoanRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Same names as the [ThongTinDoanhNghiep.TenDoanhNghiep] and
            /// [ThongTinDoanhNghiep.DiaChi] expressions in DataSetReport's header.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "DiaChi",
                       "TenDoanhNghiep")
            {
            }

            /// <summary>
            /// The row comes out detached from the table and stays out of Rows until
            /// AddThongTinDoanhNghiepRow.
            /// </summary>
            public ThongTinDoanhNghiepRow NewThongTinDoanhNghiepRow() { return NewTypedRow(); }

            public void AddThongTinDoanhNghiepRow(ThongTinDoanhNghiepRow row) { AddTypedRow(row); }
        }

        public partial class ThongTinDoanhNghiepRow : ReportTemplates.ReportDataRow
        {
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
