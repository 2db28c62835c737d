// Typed DataSet DsSoDuCacTaiKhoan: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.SoCai.BangSoDuCacTaiKhoan
{
    public partial class DsSoDuCacTaiKhoan : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Builds the three tables new for each DataSet instance and hands them to the base
        /// together with the set's name.
        /// </summary>
        public DsSoDuCacTaiKhoan()
            : base("DsSoDuCacTaiKhoan",
                  new ChiTietBangSoDuCacTaiKhoanDataTable(),
                  new KhoanMucBangSoDuCacTaiKhoanDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Looks the table up by the string "ChiTietBangSoDuCacTaiKhoan", which is the same name
        /// the table's constructor passes to its base. The two strings must stay equal for this
        /// getter to find its table.
        /// </summary>
        public ChiTietBangSoDuCacTaiKhoanDataTable ChiTietBangSoDuCacTaiKhoan { get { return Table<ChiTietBangSoDuCacTaiKhoanDataTable>("ChiTietBangSoDuCacTaiKhoan"); } }

        public KhoanMucBangSoDuCacTaiKhoanDataTable KhoanMucBangSoDuCacTaiKhoan { get { return Table<KhoanMucBangSoDuCacTaiKhoanDataTable>("KhoanMucBangSoDuCacTaiKhoan"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietBangSoDuCacTaiKhoanDataTable : ReportTemplates.ReportDataTable<ChiTietBangSoDuCacTaiKhoanRow>
        {
            /// <summary>
            /// Declares two columns after the table name, TenTaiKhoan and ThoiDiem. Neither name
            /// carries a type suffix.
            /// </summary>
            public ChiTietBangSoDuCacTaiKhoanDataTable()
                : base("ChiTietBangSoDuCacTaiKhoan",
                       "TenTaiKhoan",
                       "ThoiDiem")
            {
            }

            /// <summary>
            /// A caller fills this table in three steps: take a row from this method, set its
            /// columns, then pass the row to AddChiTietBangSoDuCacTaiKhoanRow.
            /// </summary>
            public ChiTietBangSoDuCacTaiKhoanRow NewChiTietBangSoDuCacTaiKhoanRow() { return NewTypedRow(); }

            public void AddChiTietBangSoDuCacTaiKhoanRow(ChiTietBangSoDuCacTaiKhoanRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietBangSoDuCacTaiKhoanRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The constructor is internal, so code outside this assembly cannot build a row
            /// directly and must use the table's New…Row method.
            /// </summary>
            internal ChiTietBangSoDuCacTaiKhoanRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucBangSoDuCacTaiKhoanDataTable : ReportTemplates.ReportDataTable<KhoanMucBangSoDuCacTaiKhoanRow>
        {
            /// <summary>
            /// Declares four columns in the order DuCo, DuNo, SoHieuTaiKhoan and TenTaiKhoan, all
            /// as bare names with no type suffix.
            /// </summary>
            public KhoanMucBangSoDuCacTaiKhoanDataTable()
                : base("KhoanMucBangSoDuCacTaiKhoan",
                       "DuCo",
                       "DuNo",
                       "SoHieuTaiKhoan",
                       "TenTaiKhoan")
            {
            }

            public KhoanMucBangSoDuCacTaiKhoanRow NewKhoanMucBangSoDuCacTaiKhoanRow() { return NewTypedRow(); }

            public void AddKhoanMucBangSoDuCacTaiKhoanRow(KhoanMucBangSoDuCacTaiKhoanRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucBangSoDuCacTaiKhoanRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucBangSoDuCacTaiKhoanRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// ThongTinDoanhNghiep is built from its name alone, with no column names passed to the
            /// base.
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
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
