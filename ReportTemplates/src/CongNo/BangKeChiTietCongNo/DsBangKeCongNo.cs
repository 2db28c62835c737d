// Typed DataSet DsBangKeCongNo: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.CongNo.BangKeChiTietCongNo
{
    public partial class DsBangKeCongNo : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Hands three empty tables to ReportDataSet, which adds them to Tables in this order. The
        /// properties below find them again by these same names, so a table's name here and in its
        /// property must stay equal.
        /// </summary>
        public DsBangKeCongNo()
            : base("DsBangKeCongNo",
                  new ChiTietBangKeChiTietCongNoDataTable(),
                  new KhoanMucBangKeChiTietCongNoDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Looks the table up by name and casts it. A missing name yields null, and a table of
        /// another class under that name throws InvalidCastException.
        /// </summary>
        public ChiTietBangKeChiTietCongNoDataTable ChiTietBangKeChiTietCongNo { get { return Table<ChiTietBangKeChiTietCongNoDataTable>("ChiTietBangKeChiTietCongNo"); } }

        public KhoanMucBangKeChiTietCongNoDataTable KhoanMucBangKeChiTietCongNo { get { return Table<KhoanMucBangKeChiTietCongNoDataTable>("KhoanMucBangKeChiTietCongNo"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietBangKeChiTietCongNoDataTable : ReportTemplates.ReportDataTable<ChiTietBangKeChiTietCongNoRow>
        {
            /// <summary>
            /// Columns given without ":Type" are typeof(object), so any value fits. Their order is
            /// what the positional AddTypedRow(params object[]) fills: AddTypedRow("Q1", a, b) sets
            /// KyBaoCao to "Q1", ThoiDiemCuoi to a and ThoiDiemDau to b.
            /// </summary>
            public ChiTietBangKeChiTietCongNoDataTable()
                : base("ChiTietBangKeChiTietCongNo",
                       "KyBaoCao",
                       "ThoiDiemCuoi",
                       "ThoiDiemDau")
            {
            }

            /// <summary>
            /// ReportDataTable.NewRowFromBuilder builds the row, which is detached: it has the
            /// table's columns but is not in Rows until it is added.
            /// </summary>
            public ChiTietBangKeChiTietCongNoRow NewChiTietBangKeChiTietCongNoRow() { return NewTypedRow(); }

            /// <summary>
            /// Rows.Add appends the row, and adding one that already belongs to a table throws.
            /// </summary>
            public void AddChiTietBangKeChiTietCongNoRow(ChiTietBangKeChiTietCongNoRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietBangKeChiTietCongNoRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Only the reflection lookup in ReportDataTable reaches this, since that lookup
            /// includes non-public constructors taking a DataRowBuilder. With another signature the
            /// lookup finds nothing and row creation fails.
            /// </summary>
            internal ChiTietBangKeChiTietCongNoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucBangKeChiTietCongNoDataTable : ReportTemplates.ReportDataTable<KhoanMucBangKeChiTietCongNoRow>
        {
            /// <summary>
            /// Eight object columns: a value never set stays DBNull, and a positional add with
            /// fewer than eight values leaves the rest DBNull.
            /// </summary>
            public KhoanMucBangKeChiTietCongNoDataTable()
                : base("KhoanMucBangKeChiTietCongNo",
                       "DuCoCuoiKy",
                       "DuCoDauKy",
                       "DuNoCuoiKy",
                       "DuNoDauKy",
                       "PhatSinhCoTrongKy",
                       "PhatSinhNoTrongKy",
                       "SoHieuTaiKhoan",
                       "TenDoiTuongNghiepVu")
            {
            }

            public KhoanMucBangKeChiTietCongNoRow NewKhoanMucBangKeChiTietCongNoRow() { return NewTypedRow(); }

            public void AddKhoanMucBangKeChiTietCongNoRow(KhoanMucBangKeChiTietCongNoRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucBangKeChiTietCongNoRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucBangKeChiTietCongNoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Its table and column names are the ones DataSetReport's header binds as
            /// [ThongTinDoanhNghiep.TenDoanhNghiep] and [ThongTinDoanhNghiep.DiaChi].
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
