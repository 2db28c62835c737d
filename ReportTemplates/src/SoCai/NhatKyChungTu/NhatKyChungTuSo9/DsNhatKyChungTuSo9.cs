// Typed DataSet DsNhatKyChungTuSo9: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo9
{
    public partial class DsNhatKyChungTuSo9 : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Each new DataSet gets its own newly built detail, line and ThongTinDoanhNghiep tables,
        /// which are passed to the base with the name "DsNhatKyChungTuSo9".
        /// </summary>
        public DsNhatKyChungTuSo9()
            : base("DsNhatKyChungTuSo9",
                  new ChiTietNhatKyChungTuSo9DataTable(),
                  new KhoanMucNhatKyChungTuSo9DataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// The key "ChiTietNhatKyChungTuSo9" must match the name that
        /// ChiTietNhatKyChungTuSo9DataTable gives its base.
        /// </summary>
        public ChiTietNhatKyChungTuSo9DataTable ChiTietNhatKyChungTuSo9 { get { return Table<ChiTietNhatKyChungTuSo9DataTable>("ChiTietNhatKyChungTuSo9"); } }

        public KhoanMucNhatKyChungTuSo9DataTable KhoanMucNhatKyChungTuSo9 { get { return Table<KhoanMucNhatKyChungTuSo9DataTable>("KhoanMucNhatKyChungTuSo9"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietNhatKyChungTuSo9DataTable : ReportTemplates.ReportDataTable<ChiTietNhatKyChungTuSo9Row>
        {
            /// <summary>
            /// The detail table declares only one column, KyBaoCao.
            /// </summary>
            public ChiTietNhatKyChungTuSo9DataTable()
                : base("ChiTietNhatKyChungTuSo9",
                       "KyBaoCao")
            {
            }

            /// <summary>
            /// A caller takes a row from this method, sets KyBaoCao, and then hands the row to
            /// AddChiTietNhatKyChungTuSo9Row.
            /// </summary>
            public ChiTietNhatKyChungTuSo9Row NewChiTietNhatKyChungTuSo9Row() { return NewTypedRow(); }

            public void AddChiTietNhatKyChungTuSo9Row(ChiTietNhatKyChungTuSo9Row row) { AddTypedRow(row); }
        }

        public partial class ChiTietNhatKyChungTuSo9Row : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The constructor is internal, so code outside the assembly cannot build these rows
            /// directly.
            /// </summary>
            internal ChiTietNhatKyChungTuSo9Row(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucNhatKyChungTuSo9DataTable : ReportTemplates.ReportDataTable<KhoanMucNhatKyChungTuSo9Row>
        {
            /// <summary>
            /// Declares nineteen names: twelve Co…No… columns, CongCo211, CongCo212, CongCo213 and
            /// CongCo217, and then DienGiai, Ngay and SoHieu. Only the four CongCo names carry a
            /// ":Decimal" suffix. The other fifteen, Ngay included, are passed bare and get
            /// whatever the base assigns to a name without a suffix.
            /// </summary>
            public KhoanMucNhatKyChungTuSo9DataTable()
                : base("KhoanMucNhatKyChungTuSo9",
                       "Co211No214",
                       "Co211No222",
                       "Co211No811",
                       "Co212No211",
                       "Co212No213",
                       "Co212No214",
                       "Co212No217",
                       "Co213No214",
                       "Co213No811",
                       "Co217No211",
                       "Co217No213",
                       "Co217No214",
                       "CongCo211:Decimal",
                       "CongCo212:Decimal",
                       "CongCo213:Decimal",
                       "CongCo217:Decimal",
                       "DienGiai",
                       "Ngay",
                       "SoHieu")
            {
            }

            /// <summary>
            /// Same fill pattern as the other tables: take a row here, set its columns, then add it
            /// with AddKhoanMucNhatKyChungTuSo9Row.
            /// </summary>
            public KhoanMucNhatKyChungTuSo9Row NewKhoanMucNhatKyChungTuSo9Row() { return NewTypedRow(); }

            public void AddKhoanMucNhatKyChungTuSo9Row(KhoanMucNhatKyChungTuSo9Row row) { AddTypedRow(row); }
        }

        public partial class KhoanMucNhatKyChungTuSo9Row : ReportTemplates.ReportDataRow
        {
            internal KhoanMucNhatKyChungTuSo9Row(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Built from its name alone; no column names are passed for ThongTinDoanhNghiep.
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
            /// Internal, so rows of this type are created only inside this assembly.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
