// Typed DataSet DsTongHopHangNhapMua: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.MuaHang.TongHopHangNhapMua
{
    public partial class DsTongHopHangNhapMua : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Builds the data set under the name "DsTongHopHangNhapMua" from three newly created
        /// tables owned by this instance. There is no User table.
        /// </summary>
        public DsTongHopHangNhapMua()
            : base("DsTongHopHangNhapMua",
                  new ChiTietTongHopHangNhapMuaDataTable(),
                  new KhoanMucTongHopHangNhapMuaDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// The name string must equal the one the table's constructor passes to its base; rename
        /// them together.
        /// </summary>
        public ChiTietTongHopHangNhapMuaDataTable ChiTietTongHopHangNhapMua { get { return Table<ChiTietTongHopHangNhapMuaDataTable>("ChiTietTongHopHangNhapMua"); } }

        public KhoanMucTongHopHangNhapMuaDataTable KhoanMucTongHopHangNhapMua { get { return Table<KhoanMucTongHopHangNhapMuaDataTable>("KhoanMucTongHopHangNhapMua"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietTongHopHangNhapMuaDataTable : ReportTemplates.ReportDataTable<ChiTietTongHopHangNhapMuaRow>
        {
            /// <summary>
            /// A single column, KyBaoCao; the figures sit in the line table.
            /// </summary>
            public ChiTietTongHopHangNhapMuaDataTable()
                : base("ChiTietTongHopHangNhapMua",
                       "KyBaoCao")
            {
            }

            /// <summary>
            /// Returns the row typed as ChiTietTongHopHangNhapMuaRow. Set KyBaoCao, then add it
            /// with AddChiTietTongHopHangNhapMuaRow.
            /// </summary>
            public ChiTietTongHopHangNhapMuaRow NewChiTietTongHopHangNhapMuaRow() { return NewTypedRow(); }

            public void AddChiTietTongHopHangNhapMuaRow(ChiTietTongHopHangNhapMuaRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietTongHopHangNhapMuaRow : ReportTemplates.ReportDataRow
        {
            internal ChiTietTongHopHangNhapMuaRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucTongHopHangNhapMuaDataTable : ReportTemplates.ReportDataTable<KhoanMucTongHopHangNhapMuaRow>
        {
            /// <summary>
            /// Six columns per line. TenNhaCungCap sits on each line row here, while
            /// DsBaoCaoTongHopHangKyGui keeps it in its detail table.
            /// </summary>
            public KhoanMucTongHopHangNhapMuaDataTable()
                : base("KhoanMucTongHopHangNhapMua",
                       "DonViTinh",
                       "GiaTri",
                       "MaVatTuHangHoa",
                       "SoLuong",
                       "TenNhaCungCap",
                       "TenVatTuHangHoa")
            {
            }

            public KhoanMucTongHopHangNhapMuaRow NewKhoanMucTongHopHangNhapMuaRow() { return NewTypedRow(); }

            public void AddKhoanMucTongHopHangNhapMuaRow(KhoanMucTongHopHangNhapMuaRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucTongHopHangNhapMuaRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The internal constructor takes the DataRowBuilder that System.Data supplies, so
            /// callers outside the assembly create rows through the table.
            /// </summary>
            internal KhoanMucTongHopHangNhapMuaRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Two columns, DiaChi and TenDoanhNghiep.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "DiaChi",
                       "TenDoanhNghiep")
            {
            }

            public ThongTinDoanhNghiepRow NewThongTinDoanhNghiepRow() { return NewTypedRow(); }

            /// <summary>
            /// Pass rows created by NewThongTinDoanhNghiepRow of this same table.
            /// </summary>
            public void AddThongTinDoanhNghiepRow(ThongTinDoanhNghiepRow row) { AddTypedRow(row); }
        }

        public partial class ThongTinDoanhNghiepRow : ReportTemplates.ReportDataRow
        {
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
