// Typed DataSet DsPhieuKeToan: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.KeToanTongHop.PhieuKeToan
{
    public partial class DsPhieuKeToan : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Builds the DataSet with three new tables, passed in alphabetical order of their names.
        /// Each instance gets its own table objects.
        /// </summary>
        public DsPhieuKeToan()
            : base("DsPhieuKeToan",
                  new ChiTietPhieuKeToanDataTable(),
                  new KhoanMucPhieuKeToanDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// The key "ChiTietPhieuKeToan" must stay equal to the name the table gives itself in its
        /// constructor. A rename has to touch both strings.
        /// </summary>
        public ChiTietPhieuKeToanDataTable ChiTietPhieuKeToan { get { return Table<ChiTietPhieuKeToanDataTable>("ChiTietPhieuKeToan"); } }

        /// <summary>
        /// Uses the key "KhoanMucPhieuKeToan", which matches the name in
        /// KhoanMucPhieuKeToanDataTable's constructor.
        /// </summary>
        public KhoanMucPhieuKeToanDataTable KhoanMucPhieuKeToan { get { return Table<KhoanMucPhieuKeToanDataTable>("KhoanMucPhieuKeToan"); } }

        /// <summary>
        /// Uses the key "ThongTinDoanhNghiep". The same string names the nested table type declared
        /// below.
        /// </summary>
        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietPhieuKeToanDataTable : ReportTemplates.ReportDataTable<ChiTietPhieuKeToanRow>
        {
            /// <summary>
            /// Declares four columns, in alphabetical order.
            /// </summary>
            public ChiTietPhieuKeToanDataTable()
                : base("ChiTietPhieuKeToan",
                       "GiaiThich",
                       "Ngay",
                       "So",
                       "TongSoTienBangChu")
            {
            }

            /// <summary>
            /// Typed wrapper over NewTypedRow. It hands back a ChiTietPhieuKeToanRow for the caller
            /// to fill before adding it.
            /// </summary>
            public ChiTietPhieuKeToanRow NewChiTietPhieuKeToanRow() { return NewTypedRow(); }

            /// <summary>
            /// Accepts only ChiTietPhieuKeToanRow, so the compiler rejects rows from the other
            /// tables of this DataSet.
            /// </summary>
            public void AddChiTietPhieuKeToanRow(ChiTietPhieuKeToanRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietPhieuKeToanRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The internal constructor taking a DataRowBuilder keeps creation of these rows inside
            /// the table.
            /// </summary>
            internal ChiTietPhieuKeToanRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucPhieuKeToanDataTable : ReportTemplates.ReportDataTable<KhoanMucPhieuKeToanRow>
        {
            /// <summary>
            /// Declares six columns, among them Ngay and So, which ChiTietPhieuKeToan also has.
            /// This class defines no relation between the two tables; any matching of their values
            /// is left to callers and templates.
            /// </summary>
            public KhoanMucPhieuKeToanDataTable()
                : base("KhoanMucPhieuKeToan",
                       "DienGiai",
                       "GiaTri",
                       "Ngay",
                       "So",
                       "TaiKhoanCo",
                       "TaiKhoanNo")
            {
            }

            /// <summary>
            /// Hands back a KhoanMucPhieuKeToanRow from NewTypedRow for the caller to fill.
            /// </summary>
            public KhoanMucPhieuKeToanRow NewKhoanMucPhieuKeToanRow() { return NewTypedRow(); }

            /// <summary>
            /// Adds a filled KhoanMucPhieuKeToanRow through AddTypedRow.
            /// </summary>
            public void AddKhoanMucPhieuKeToanRow(KhoanMucPhieuKeToanRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucPhieuKeToanRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucPhieuKeToanRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Has two columns here. The type is nested in DsPhieuKeToan, so it is distinct from
            /// the ThongTinDoanhNghiepDataTable classes of other DataSets, and their rows are not
            /// interchangeable.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "DiaChi",
                       "TenDoanhNghiep")
            {
            }

            /// <summary>
            /// Returns a ThongTinDoanhNghiepRow of this DataSet's own nested type.
            /// </summary>
            public ThongTinDoanhNghiepRow NewThongTinDoanhNghiepRow() { return NewTypedRow(); }

            public void AddThongTinDoanhNghiepRow(ThongTinDoanhNghiepRow row) { AddTypedRow(row); }
        }

        public partial class ThongTinDoanhNghiepRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The row constructor is internal and needs a DataRowBuilder, so these rows are made
            /// only by the table.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
