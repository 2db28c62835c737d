// Typed DataSet DsSoChiTietCongNo: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.CongNo.SoChiTietCongNo
{
    public partial class DsSoChiTietCongNo : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// ReportDataSet adds the three tables in this order. Each property below casts the table
        /// found under the matching name, so the names must agree.
        /// </summary>
        public DsSoChiTietCongNo()
            : base("DsSoChiTietCongNo",
                  new ChiTietSoChiTietCongNoDataTable(),
                  new KhoanMucSoChiTietCongNoDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Returns null if the table was removed, and throws InvalidCastException if another class
        /// replaced it.
        /// </summary>
        public ChiTietSoChiTietCongNoDataTable ChiTietSoChiTietCongNo { get { return Table<ChiTietSoChiTietCongNoDataTable>("ChiTietSoChiTietCongNo"); } }

        public KhoanMucSoChiTietCongNoDataTable KhoanMucSoChiTietCongNo { get { return Table<KhoanMucSoChiTietCongNoDataTable>("KhoanMucSoChiTietCongNo"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietSoChiTietCongNoDataTable : ReportTemplates.ReportDataTable<ChiTietSoChiTietCongNoRow>
        {
            /// <summary>
            /// Three object columns. A positional AddTypedRow(ky, soHieu, ten) fills KyBaoCao,
            /// SoHieu and TenTaiKhoan in that order.
            /// </summary>
            public ChiTietSoChiTietCongNoDataTable()
                : base("ChiTietSoChiTietCongNo",
                       "KyBaoCao",
                       "SoHieu",
                       "TenTaiKhoan")
            {
            }

            /// <summary>
            /// Detached row with all columns DBNull until the caller sets them.
            /// </summary>
            public ChiTietSoChiTietCongNoRow NewChiTietSoChiTietCongNoRow() { return NewTypedRow(); }

            public void AddChiTietSoChiTietCongNoRow(ChiTietSoChiTietCongNoRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietSoChiTietCongNoRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Its (DataRowBuilder) signature is what ReportDataTable's reflection lookup needs,
            /// including for non-public constructors.
            /// </summary>
            internal ChiTietSoChiTietCongNoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucSoChiTietCongNoDataTable : ReportTemplates.ReportDataTable<KhoanMucSoChiTietCongNoRow>
        {
            /// <summary>
            /// Eleven object columns, so Ngay and NgayGhiSo keep whatever type is stored; a date
            /// given as a string stays a string. AddTypedRow(dienGiai, ma, ngay) fills DienGiai,
            /// MaDoiTuongNghiepVu and Ngay and leaves the other eight DBNull, while a twelfth value
            /// would be ignored.
            /// </summary>
            public KhoanMucSoChiTietCongNoDataTable()
                : base("KhoanMucSoChiTietCongNo",
                       "DienGiai",
                       "MaDoiTuongNghiepVu",
                       "Ngay",
                       "NgayGhiSo",
                       "SoDuCo",
                       "SoDuNo",
                       "SoHieuChungTu",
                       "SoPhatSinhCo",
                       "SoPhatSinhNo",
                       "TaiKhoanDoiUng",
                       "TenDoiTuongNghiepVu")
            {
            }

            /// <summary>
            /// Built through ReportDataTable.NewRowFromBuilder and cast to the typed row.
            /// </summary>
            public KhoanMucSoChiTietCongNoRow NewKhoanMucSoChiTietCongNoRow() { return NewTypedRow(); }

            /// <summary>
            /// Appends to Rows, and a row already in a table throws.
            /// </summary>
            public void AddKhoanMucSoChiTietCongNoRow(KhoanMucSoChiTietCongNoRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucSoChiTietCongNoRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Only the reflection in ReportDataTable calls this.
            /// </summary>
            internal KhoanMucSoChiTietCongNoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Table and column names match what DataSetReport's header binds:
            /// [ThongTinDoanhNghiep.TenDoanhNghiep] and [ThongTinDoanhNghiep.DiaChi].
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "DiaChi",
                       "TenDoanhNghiep")
            {
            }

            /// <summary>
            /// Detached row, empty (DBNull) until filled and added.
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
