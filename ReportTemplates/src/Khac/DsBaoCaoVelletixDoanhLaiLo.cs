// Typed DataSet DsBaoCaoVelletixDoanhLaiLo: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.Khac
{
    public partial class DsBaoCaoVelletixDoanhLaiLo : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Creates three new tables in alphabetical order. Each DataSet instance owns its own
        /// copies.
        /// </summary>
        public DsBaoCaoVelletixDoanhLaiLo()
            : base("DsBaoCaoVelletixDoanhLaiLo",
                  new ChiTietBaoCaoVelletixDoanhLaiLoDataTable(),
                  new KhoanMucBaoCaoVelletixDoanhLaiLoDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// The key "ChiTietBaoCaoVelletixDoanhLaiLo" equals the name in that table's constructor;
        /// rename both at once.
        /// </summary>
        public ChiTietBaoCaoVelletixDoanhLaiLoDataTable ChiTietBaoCaoVelletixDoanhLaiLo { get { return Table<ChiTietBaoCaoVelletixDoanhLaiLoDataTable>("ChiTietBaoCaoVelletixDoanhLaiLo"); } }

        /// <summary>
        /// The key "KhoanMucBaoCaoVelletixDoanhLaiLo" equals the name in that table's constructor.
        /// </summary>
        public KhoanMucBaoCaoVelletixDoanhLaiLoDataTable KhoanMucBaoCaoVelletixDoanhLaiLo { get { return Table<KhoanMucBaoCaoVelletixDoanhLaiLoDataTable>("KhoanMucBaoCaoVelletixDoanhLaiLo"); } }

        /// <summary>
        /// The key "ThongTinDoanhNghiep" equals the name of the nested table below.
        /// </summary>
        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietBaoCaoVelletixDoanhLaiLoDataTable : ReportTemplates.ReportDataTable<ChiTietBaoCaoVelletixDoanhLaiLoRow>
        {
            /// <summary>
            /// Declares a single column, KyBaoCao.
            /// </summary>
            public ChiTietBaoCaoVelletixDoanhLaiLoDataTable()
                : base("ChiTietBaoCaoVelletixDoanhLaiLo",
                       "KyBaoCao")
            {
            }

            /// <summary>
            /// Returns a typed row whose one column, KyBaoCao, the caller sets.
            /// </summary>
            public ChiTietBaoCaoVelletixDoanhLaiLoRow NewChiTietBaoCaoVelletixDoanhLaiLoRow() { return NewTypedRow(); }

            /// <summary>
            /// Adds the filled header row through AddTypedRow.
            /// </summary>
            public void AddChiTietBaoCaoVelletixDoanhLaiLoRow(ChiTietBaoCaoVelletixDoanhLaiLoRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietBaoCaoVelletixDoanhLaiLoRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal constructor; only the table creates these rows.
            /// </summary>
            internal ChiTietBaoCaoVelletixDoanhLaiLoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucBaoCaoVelletixDoanhLaiLoDataTable : ReportTemplates.ReportDataTable<KhoanMucBaoCaoVelletixDoanhLaiLoRow>
        {
            /// <summary>
            /// Declares 16 columns. Quantity and value columns come in pairs, such as SoLuongBan
            /// with GiaTriBan and SoLuongTonDauKy with GiaTriTonDauKy. The two return quantities,
            /// SoLuongHangBanTraLai and SoLuongHangMuaTraLai, have no GiaTri partner. LaiGop and
            /// TongTienChietKhau are plain columns that this class gives no formula, so the caller
            /// must supply them already worked out.
            /// </summary>
            public KhoanMucBaoCaoVelletixDoanhLaiLoDataTable()
                : base("KhoanMucBaoCaoVelletixDoanhLaiLo",
                       "DonViTinh",
                       "GiaTriBan",
                       "GiaTriMua",
                       "GiaTriTonCuoi",
                       "GiaTriTonDauKy",
                       "LaiGop",
                       "MaVatTuHangHoa",
                       "SoLuongBan",
                       "SoLuongHangBanTraLai",
                       "SoLuongHangMuaTraLai",
                       "SoLuongMua",
                       "SoLuongTonCuoi",
                       "SoLuongTonDauKy",
                       "TenNhomVatTuHangHoa",
                       "TenVatTuHangHoa",
                       "TongTienChietKhau")
            {
            }

            /// <summary>
            /// Typed wrapper over NewTypedRow for the line-item table.
            /// </summary>
            public KhoanMucBaoCaoVelletixDoanhLaiLoRow NewKhoanMucBaoCaoVelletixDoanhLaiLoRow() { return NewTypedRow(); }

            /// <summary>
            /// Accepts only KhoanMucBaoCaoVelletixDoanhLaiLoRow.
            /// </summary>
            public void AddKhoanMucBaoCaoVelletixDoanhLaiLoRow(KhoanMucBaoCaoVelletixDoanhLaiLoRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucBaoCaoVelletixDoanhLaiLoRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Rows come only from the table, via the internal DataRowBuilder constructor.
            /// </summary>
            internal KhoanMucBaoCaoVelletixDoanhLaiLoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Declares two columns, DiaChi and TenDoanhNghiep, in a nested type distinct from the
            /// same-named ones elsewhere.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "DiaChi",
                       "TenDoanhNghiep")
            {
            }

            /// <summary>
            /// Returns this DataSet's own ThongTinDoanhNghiepRow type.
            /// </summary>
            public ThongTinDoanhNghiepRow NewThongTinDoanhNghiepRow() { return NewTypedRow(); }

            /// <summary>
            /// Adds a row of this DataSet's nested ThongTinDoanhNghiepRow type.
            /// </summary>
            public void AddThongTinDoanhNghiepRow(ThongTinDoanhNghiepRow row) { AddTypedRow(row); }
        }

        public partial class ThongTinDoanhNghiepRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal constructor; the table supplies the DataRowBuilder.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
