// Typed DataSet DsGiayUyNhiemChi: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.KeToanNganHang.BaoNo
{
    public partial class DsGiayUyNhiemChi : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Builds the DataSet named DsGiayUyNhiemChi around a single table. A new
        /// ChiTietGiayUyNhiemChiDataTable is created for every instance, so two DataSets never
        /// share one table object.
        /// </summary>
        public DsGiayUyNhiemChi()
            : base("DsGiayUyNhiemChi",
                  new ChiTietGiayUyNhiemChiDataTable())
        {
        }

        /// <summary>
        /// Looks the table up by the key "ChiTietGiayUyNhiemChi", which is the same string the
        /// table passes as its own name in its constructor. If you rename one, rename the other.
        /// </summary>
        public ChiTietGiayUyNhiemChiDataTable ChiTietGiayUyNhiemChi { get { return Table<ChiTietGiayUyNhiemChiDataTable>("ChiTietGiayUyNhiemChi"); } }

        public partial class ChiTietGiayUyNhiemChiDataTable : ReportTemplates.ReportDataTable<ChiTietGiayUyNhiemChiRow>
        {
            /// <summary>
            /// Declares 14 columns by name only, in alphabetical order. A value with no name in
            /// this list has no column to go into.
            /// </summary>
            public ChiTietGiayUyNhiemChiDataTable()
                : base("ChiTietGiayUyNhiemChi",
                       "DienGiai",
                       "MaTienTe",
                       "Ngay",
                       "So",
                       "SoTaiKhoanDonViNhanTien",
                       "SoTaiKhoanDonViTraTien",
                       "SoTienBangChu",
                       "SoTienNT",
                       "TenDonViNhanTien",
                       "TenDonViTraTien",
                       "TenNganHangDonViNhanTien",
                       "TenNganHangDonViTraTien",
                       "TinhThanhNHDonViNhanTien",
                       "TinhThanhNHDonViTraTien")
            {
            }

            /// <summary>
            /// Returns the row from NewTypedRow as a ChiTietGiayUyNhiemChiRow, so callers need no
            /// cast before setting its columns and passing it to AddChiTietGiayUyNhiemChiRow.
            /// </summary>
            public ChiTietGiayUyNhiemChiRow NewChiTietGiayUyNhiemChiRow() { return NewTypedRow(); }

            public void AddChiTietGiayUyNhiemChiRow(ChiTietGiayUyNhiemChiRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietGiayUyNhiemChiRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// DataRowBuilder has no public constructor and this constructor is internal, so rows
            /// of this type come only from the table.
            /// </summary>
            internal ChiTietGiayUyNhiemChiRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
