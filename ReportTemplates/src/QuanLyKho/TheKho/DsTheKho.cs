// Typed DataSet DsTheKho: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.QuanLyKho.TheKho
{
    public partial class DsTheKho : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// This set has three tables and no User table. Its filled rows therefore carry no
        /// NguoiLapPhieu column. Each accessor below finds its table by the name string that the
        /// table's constructor passes first.
        /// </summary>
        public DsTheKho()
            : base("DsTheKho",
                  new ChiTietTheKhoDataTable(),
                  new KhoanMucTheKhoDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Returns the table keyed "ChiTietTheKho" as its typed class. The key must match
        /// ChiTietTheKhoDataTable's first constructor argument.
        /// </summary>
        public ChiTietTheKhoDataTable ChiTietTheKho { get { return Table<ChiTietTheKhoDataTable>("ChiTietTheKho"); } }

        /// <summary>
        /// Looks up the item table keyed "KhoanMucTheKho".
        /// </summary>
        public KhoanMucTheKhoDataTable KhoanMucTheKho { get { return Table<KhoanMucTheKhoDataTable>("KhoanMucTheKho"); } }

        /// <summary>
        /// Looks up the table keyed "ThongTinDoanhNghiep".
        /// </summary>
        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietTheKhoDataTable : ReportTemplates.ReportDataTable<ChiTietTheKhoRow>
        {
            /// <summary>
            /// Six column names follow the table name in alphabetical order. The date range
            /// TuNgay/DenNgay and TongTonCuoi are plain columns here, so their values are whatever
            /// the caller stores.
            /// </summary>
            public ChiTietTheKhoDataTable()
                : base("ChiTietTheKho",
                       "DenNgay",
                       "MaVTHH",
                       "TenKho",
                       "TenVTHH",
                       "TongTonCuoi",
                       "TuNgay")
            {
            }

            /// <summary>
            /// Returns a row with the six header columns, which the caller fills before calling
            /// AddChiTietTheKhoRow.
            /// </summary>
            public ChiTietTheKhoRow NewChiTietTheKhoRow() { return NewTypedRow(); }

            public void AddChiTietTheKhoRow(ChiTietTheKhoRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietTheKhoRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The constructor is internal and takes a DataRowBuilder, which only System.Data can
            /// supply. The row therefore comes from its table.
            /// </summary>
            internal ChiTietTheKhoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucTheKhoDataTable : ReportTemplates.ReportDataTable<KhoanMucTheKhoRow>
        {
            /// <summary>
            /// Seven column names follow the table name. SoLuongNhap, SoLuongXuat and SoLuongTon
            /// are separate stored columns, and nothing in this class links them to one another.
            /// </summary>
            public KhoanMucTheKhoDataTable()
                : base("KhoanMucTheKho",
                       "DienGiai",
                       "DonGia",
                       "NgayChungTu",
                       "SoLuongNhap",
                       "SoLuongTon",
                       "SoLuongXuat",
                       "SoPhieu")
            {
            }

            /// <summary>
            /// Produces an item row with the seven columns. No running value is worked out here, so
            /// SoLuongTon holds whatever the caller writes.
            /// </summary>
            public KhoanMucTheKhoRow NewKhoanMucTheKhoRow() { return NewTypedRow(); }

            /// <summary>
            /// Adds a filled item row through AddTypedRow.
            /// </summary>
            public void AddKhoanMucTheKhoRow(KhoanMucTheKhoRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucTheKhoRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucTheKhoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Declares the two columns DiaChi and TenDoanhNghiep, the same pair the other sets
            /// use.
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
            /// <summary>
            /// This row type is created only by ThongTinDoanhNghiepDataTable's factory method.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
