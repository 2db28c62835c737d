// Typed DataSet DsNhatKyChungTuSo10: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo10
{
    public partial class DsNhatKyChungTuSo10 : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Creates fresh instances of the three nested tables for each DataSet and passes them to
        /// the base under the set's name.
        /// </summary>
        public DsNhatKyChungTuSo10()
            : base("DsNhatKyChungTuSo10",
                  new ChiTietNhatKyChungTuSo10DataTable(),
                  new KhoanMucNhatKyChungTuSo10DataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// The lookup string must match the name the table's constructor passes to its base,
        /// "ChiTietNhatKyChungTuSo10", or this getter will not find the table.
        /// </summary>
        public ChiTietNhatKyChungTuSo10DataTable ChiTietNhatKyChungTuSo10 { get { return Table<ChiTietNhatKyChungTuSo10DataTable>("ChiTietNhatKyChungTuSo10"); } }

        public KhoanMucNhatKyChungTuSo10DataTable KhoanMucNhatKyChungTuSo10 { get { return Table<KhoanMucNhatKyChungTuSo10DataTable>("KhoanMucNhatKyChungTuSo10"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietNhatKyChungTuSo10DataTable : ReportTemplates.ReportDataTable<ChiTietNhatKyChungTuSo10Row>
        {
            /// <summary>
            /// Declares sixteen columns: DuCoCuoiKy, DuCoDauKy, DuNoCuoiKy, DuNoDauKy, KyBaoCao,
            /// SoHieuTaiKhoanBaoCao, TaiKhoanCo1 to TaiKhoanCo5 and TaiKhoanNo1 to TaiKhoanNo5.
            /// Here the numbered names put TaiKhoan first, while the line table below puts Co or No
            /// first, so a field bound to one table does not match the other.
            /// </summary>
            public ChiTietNhatKyChungTuSo10DataTable()
                : base("ChiTietNhatKyChungTuSo10",
                       "DuCoCuoiKy",
                       "DuCoDauKy",
                       "DuNoCuoiKy",
                       "DuNoDauKy",
                       "KyBaoCao",
                       "SoHieuTaiKhoanBaoCao",
                       "TaiKhoanCo1",
                       "TaiKhoanCo2",
                       "TaiKhoanCo3",
                       "TaiKhoanCo4",
                       "TaiKhoanCo5",
                       "TaiKhoanNo1",
                       "TaiKhoanNo2",
                       "TaiKhoanNo3",
                       "TaiKhoanNo4",
                       "TaiKhoanNo5")
            {
            }

            /// <summary>
            /// To add a row, take it from here, set its columns, and pass it to
            /// AddChiTietNhatKyChungTuSo10Row.
            /// </summary>
            public ChiTietNhatKyChungTuSo10Row NewChiTietNhatKyChungTuSo10Row() { return NewTypedRow(); }

            public void AddChiTietNhatKyChungTuSo10Row(ChiTietNhatKyChungTuSo10Row row) { AddTypedRow(row); }
        }

        public partial class ChiTietNhatKyChungTuSo10Row : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The constructor is internal, so rows for this table are built inside this assembly
            /// only.
            /// </summary>
            internal ChiTietNhatKyChungTuSo10Row(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucNhatKyChungTuSo10DataTable : ReportTemplates.ReportDataTable<KhoanMucNhatKyChungTuSo10Row>
        {
            /// <summary>
            /// Declares thirteen columns: CoTaiKhoan1 to CoTaiKhoan5, CongCo, CongNo, DienGiai and
            /// NoTaiKhoan1 to NoTaiKhoan5. None of them carries the ":Decimal" suffix that
            /// DsNhatKyChungTuSo9 puts on its CongCo columns.
            /// </summary>
            public KhoanMucNhatKyChungTuSo10DataTable()
                : base("KhoanMucNhatKyChungTuSo10",
                       "CoTaiKhoan1",
                       "CoTaiKhoan2",
                       "CoTaiKhoan3",
                       "CoTaiKhoan4",
                       "CoTaiKhoan5",
                       "CongCo",
                       "CongNo",
                       "DienGiai",
                       "NoTaiKhoan1",
                       "NoTaiKhoan2",
                       "NoTaiKhoan3",
                       "NoTaiKhoan4",
                       "NoTaiKhoan5")
            {
            }

            /// <summary>
            /// Same fill pattern as the detail table: take a row here, set its columns, then add it
            /// with AddKhoanMucNhatKyChungTuSo10Row.
            /// </summary>
            public KhoanMucNhatKyChungTuSo10Row NewKhoanMucNhatKyChungTuSo10Row() { return NewTypedRow(); }

            public void AddKhoanMucNhatKyChungTuSo10Row(KhoanMucNhatKyChungTuSo10Row row) { AddTypedRow(row); }
        }

        public partial class KhoanMucNhatKyChungTuSo10Row : ReportTemplates.ReportDataRow
        {
            internal KhoanMucNhatKyChungTuSo10Row(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// This ThongTinDoanhNghiepDataTable is a separate nested type from the one of the same
            /// name in the other DataSets. It is also built with its name only and no columns.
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
            /// The constructor is internal, so only this assembly can create rows of this type.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
