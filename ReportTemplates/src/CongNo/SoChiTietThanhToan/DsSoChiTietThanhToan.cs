// Typed DataSet DsSoChiTietThanhToan: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.CongNo.SoChiTietThanhToan
{
    public partial class DsSoChiTietThanhToan : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// The three tables are added to Tables in this order. The getters below rely on these
        /// exact table names.
        /// </summary>
        public DsSoChiTietThanhToan()
            : base("DsSoChiTietThanhToan",
                  new ChiTietSoThanhToanDataTable(),
                  new KhoanMucSoThanhToanDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// A cast of Tables["ChiTietSoThanhToan"]: null if the table is gone, InvalidCastException
        /// if it is another class.
        /// </summary>
        public ChiTietSoThanhToanDataTable ChiTietSoThanhToan { get { return Table<ChiTietSoThanhToanDataTable>("ChiTietSoThanhToan"); } }

        public KhoanMucSoThanhToanDataTable KhoanMucSoThanhToan { get { return Table<KhoanMucSoThanhToanDataTable>("KhoanMucSoThanhToan"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietSoThanhToanDataTable : ReportTemplates.ReportDataTable<ChiTietSoThanhToanRow>
        {
            /// <summary>
            /// Eleven object columns with no type conversion, filled positionally in the listed
            /// order. AddTypedRow(a, b, c, d) sets DuCoCuoiKy, DuCoDauKy, DuNoCuoiKy and DuNoDauKy
            /// and leaves KhoangThoiGian through TongSoPhatSinhNo DBNull.
            /// </summary>
            public ChiTietSoThanhToanDataTable()
                : base("ChiTietSoThanhToan",
                       "DuCoCuoiKy",
                       "DuCoDauKy",
                       "DuNoCuoiKy",
                       "DuNoDauKy",
                       "KhoangThoiGian",
                       "SoHieuTaiKhoan",
                       "SoPhatSinhCoTrongKy",
                       "SoPhatSinhNoTrongKy",
                       "Ten",
                       "TongSoPhatSinhCo",
                       "TongSoPhatSinhNo")
            {
            }

            /// <summary>
            /// The row is detached and every column is DBNull until set.
            /// </summary>
            public ChiTietSoThanhToanRow NewChiTietSoThanhToanRow() { return NewTypedRow(); }

            /// <summary>
            /// Rows.Add appends the row, and it throws if the row already belongs to a table.
            /// </summary>
            public void AddChiTietSoThanhToanRow(ChiTietSoThanhToanRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietSoThanhToanRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// ReportDataTable finds this constructor by reflection, including non-public ones.
            /// With a changed signature it finds none, and NewRow fails.
            /// </summary>
            internal ChiTietSoThanhToanRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucSoThanhToanDataTable : ReportTemplates.ReportDataTable<KhoanMucSoThanhToanRow>
        {
            /// <summary>
            /// Eight object columns. Values past the eighth in a positional add are ignored, and
            /// missing ones stay DBNull.
            /// </summary>
            public KhoanMucSoThanhToanDataTable()
                : base("KhoanMucSoThanhToan",
                       "DienGiai",
                       "Ngay",
                       "SoDuCo",
                       "SoDuNo",
                       "SoHieuChungTu",
                       "SoPhatSinhCo",
                       "SoPhatSinhNo",
                       "TaiKhoanDoiUng")
            {
            }

            /// <summary>
            /// foreach over the table afterwards yields typed rows through
            /// ReportDataTable.GetEnumerator.
            /// </summary>
            public KhoanMucSoThanhToanRow NewKhoanMucSoThanhToanRow() { return NewTypedRow(); }

            public void AddKhoanMucSoThanhToanRow(KhoanMucSoThanhToanRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucSoThanhToanRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal, yet reachable through that reflection lookup.
            /// </summary>
            internal KhoanMucSoThanhToanRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Same names as DataSetReport's [ThongTinDoanhNghiep.TenDoanhNghiep] and
            /// [ThongTinDoanhNghiep.DiaChi] header bindings.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "DiaChi",
                       "TenDoanhNghiep")
            {
            }

            /// <summary>
            /// Detached row, not in Rows until AddThongTinDoanhNghiepRow.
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
