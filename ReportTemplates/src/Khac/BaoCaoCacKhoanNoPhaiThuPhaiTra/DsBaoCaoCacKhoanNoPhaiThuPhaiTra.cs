// Typed DataSet DsBaoCaoCacKhoanNoPhaiThuPhaiTra: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.Khac.BaoCaoCacKhoanNoPhaiThuPhaiTra
{
    public partial class DsBaoCaoCacKhoanNoPhaiThuPhaiTra : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Creates three new tables named Detail, Master and ThongTinDoanhNghiep, in alphabetical
        /// order. They belong to this instance alone.
        /// </summary>
        public DsBaoCaoCacKhoanNoPhaiThuPhaiTra()
            : base("DsBaoCaoCacKhoanNoPhaiThuPhaiTra",
                  new DetailDataTable(),
                  new MasterDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// The key "Detail" matches the name in DetailDataTable's constructor. Change both
        /// together.
        /// </summary>
        public DetailDataTable Detail { get { return Table<DetailDataTable>("Detail"); } }

        /// <summary>
        /// The key "Master" matches the name in MasterDataTable's constructor.
        /// </summary>
        public MasterDataTable Master { get { return Table<MasterDataTable>("Master"); } }

        /// <summary>
        /// The key "ThongTinDoanhNghiep" matches the name in the constructor of the nested table
        /// type below.
        /// </summary>
        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class DetailDataTable : ReportTemplates.ReportDataTable<DetailRow>
        {
            /// <summary>
            /// Declares four columns, alphabetically: PhaiThuHayPhaiTra, SoDu, SoHieuVaTenTaiKhoan
            /// and TenDoiTac.
            /// </summary>
            public DetailDataTable()
                : base("Detail",
                       "PhaiThuHayPhaiTra",
                       "SoDu",
                       "SoHieuVaTenTaiKhoan",
                       "TenDoiTac")
            {
            }

            /// <summary>
            /// Hands back a DetailRow from NewTypedRow, ready for the caller to set its four
            /// columns.
            /// </summary>
            public DetailRow NewDetailRow() { return NewTypedRow(); }

            public void AddDetailRow(DetailRow row) { AddTypedRow(row); }
        }

        public partial class DetailRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Because of the internal constructor and DataRowBuilder, DetailRow instances come
            /// only from DetailDataTable.
            /// </summary>
            internal DetailRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class MasterDataTable : ReportTemplates.ReportDataTable<MasterRow>
        {
            /// <summary>
            /// Declares three columns for the report period: KyBaoCao, ThoiDiemCuoi and
            /// ThoiDiemDau.
            /// </summary>
            public MasterDataTable()
                : base("Master",
                       "KyBaoCao",
                       "ThoiDiemCuoi",
                       "ThoiDiemDau")
            {
            }

            /// <summary>
            /// Typed access to NewTypedRow for the Master table.
            /// </summary>
            public MasterRow NewMasterRow() { return NewTypedRow(); }

            public void AddMasterRow(MasterRow row) { AddTypedRow(row); }
        }

        public partial class MasterRow : ReportTemplates.ReportDataRow
        {
            internal MasterRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Declares only TenDoanhNghiep. That is one column, where the same-named tables in
            /// DsPhieuKeToan and other DataSets also carry DiaChi.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "TenDoanhNghiep")
            {
            }

            /// <summary>
            /// Returns this DataSet's own ThongTinDoanhNghiepRow type.
            /// </summary>
            public ThongTinDoanhNghiepRow NewThongTinDoanhNghiepRow() { return NewTypedRow(); }

            /// <summary>
            /// Takes only this DataSet's nested ThongTinDoanhNghiepRow, not the same-named row
            /// types of other DataSets.
            /// </summary>
            public void AddThongTinDoanhNghiepRow(ThongTinDoanhNghiepRow row) { AddTypedRow(row); }
        }

        public partial class ThongTinDoanhNghiepRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal constructor: rows are built by the table through DataRowBuilder.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
