// Typed DataSet DsBaoCaoKetQuaHoatDongVelletixDoanh: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.Khac.BaoCaoKetQuaHoatDongVelletixDoanh
{
    public partial class DsBaoCaoKetQuaHoatDongVelletixDoanh : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Creates three new tables, Detail, Master and ThongTinDoanhNghiep, in alphabetical order,
        /// for this instance only.
        /// </summary>
        public DsBaoCaoKetQuaHoatDongVelletixDoanh()
            : base("DsBaoCaoKetQuaHoatDongVelletixDoanh",
                  new DetailDataTable(),
                  new MasterDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// The key "Detail" is the name DetailDataTable gives itself; keep the two in step.
        /// </summary>
        public DetailDataTable Detail { get { return Table<DetailDataTable>("Detail"); } }

        /// <summary>
        /// The key "Master" is the name MasterDataTable gives itself.
        /// </summary>
        public MasterDataTable Master { get { return Table<MasterDataTable>("Master"); } }

        /// <summary>
        /// The key "ThongTinDoanhNghiep" is the name of the nested table declared below.
        /// </summary>
        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class DetailDataTable : ReportTemplates.ReportDataTable<DetailRow>
        {
            /// <summary>
            /// Declares four columns: ChiTieu, TaiKhoan, Value1 and Value2. The class computes
            /// nothing between Value1 and Value2, so both come from the caller.
            /// </summary>
            public DetailDataTable()
                : base("Detail",
                       "ChiTieu",
                       "TaiKhoan",
                       "Value1",
                       "Value2")
            {
            }

            /// <summary>
            /// Returns a DetailRow from NewTypedRow for the caller to fill.
            /// </summary>
            public DetailRow NewDetailRow() { return NewTypedRow(); }

            public void AddDetailRow(DetailRow row) { AddTypedRow(row); }
        }

        public partial class DetailRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// DetailRow can be built only by its table, through the internal DataRowBuilder
            /// constructor.
            /// </summary>
            internal DetailRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class MasterDataTable : ReportTemplates.ReportDataTable<MasterRow>
        {
            /// <summary>
            /// Declares five columns: two start and end date pairs, NgayBatDau with NgayKetThuc and
            /// NgayBatDau2 with NgayKetThuc2, plus NguoiLapPhieu.
            /// </summary>
            public MasterDataTable()
                : base("Master",
                       "NgayBatDau",
                       "NgayBatDau2",
                       "NgayKetThuc",
                       "NgayKetThuc2",
                       "NguoiLapPhieu")
            {
            }

            /// <summary>
            /// Typed wrapper over NewTypedRow for Master.
            /// </summary>
            public MasterRow NewMasterRow() { return NewTypedRow(); }

            public void AddMasterRow(MasterRow row) { AddTypedRow(row); }
        }

        public partial class MasterRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal constructor; Master rows come from the table only.
            /// </summary>
            internal MasterRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Declares three columns, including DienThoai, which the same-named tables in
            /// DsPhieuKeToan and DsBaoCaoCacKhoanNoPhaiThuPhaiTra lack.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "DiaChi",
                       "DienThoai",
                       "TenDoanhNghiep")
            {
            }

            /// <summary>
            /// Returns this DataSet's own ThongTinDoanhNghiepRow type.
            /// </summary>
            public ThongTinDoanhNghiepRow NewThongTinDoanhNghiepRow() { return NewTypedRow(); }

            /// <summary>
            /// Takes only this DataSet's nested row type, so a row built in another DataSet's
            /// same-named table does not fit.
            /// </summary>
            public void AddThongTinDoanhNghiepRow(ThongTinDoanhNghiepRow row) { AddTypedRow(row); }
        }

        public partial class ThongTinDoanhNghiepRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Rows are made by the table via DataRowBuilder.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
