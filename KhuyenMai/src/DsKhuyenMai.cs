// Typed DataSet DsKhuyenMai: the tables the promotion editors fill and bind to their grids, with
// the columns they read and write.
using System;
using System.Data;

namespace KhuyenMai
{
    public partial class DsKhuyenMai : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Builds the dataset under the name DsKhuyenMai with its five tables. Each accessor below
        /// finds its table by the name that table passes to its own base constructor, so renaming a
        /// table means changing both strings.
        /// </summary>
        public DsKhuyenMai()
            : base("DsKhuyenMai",
                  new ChiTietKhuyenMaiTheoThoiGianDataTable(),
                  new DoiTuongKhuyenMaiDataTable(),
                  new ChiTietKhuyenMaiTheoTongTienTichLuyDataTable(),
                  new TyLeLai_ChietKhauDataTable(),
                  new ChuongTrinhKhuyenMaiDataTable())
        {
        }

        /// <summary>
        /// Each accessor calls Table&lt;T&gt; on every get instead of keeping the table in a field.
        /// </summary>
        public ChiTietKhuyenMaiTheoThoiGianDataTable ChiTietKhuyenMaiTheoThoiGian { get { return Table<ChiTietKhuyenMaiTheoThoiGianDataTable>("ChiTietKhuyenMaiTheoThoiGian"); } }

        public DoiTuongKhuyenMaiDataTable DoiTuongKhuyenMai { get { return Table<DoiTuongKhuyenMaiDataTable>("DoiTuongKhuyenMai"); } }

        public ChiTietKhuyenMaiTheoTongTienTichLuyDataTable ChiTietKhuyenMaiTheoTongTienTichLuy { get { return Table<ChiTietKhuyenMaiTheoTongTienTichLuyDataTable>("ChiTietKhuyenMaiTheoTongTienTichLuy"); } }

        public TyLeLai_ChietKhauDataTable TyLeLai_ChietKhau { get { return Table<TyLeLai_ChietKhauDataTable>("TyLeLai_ChietKhau"); } }

        public ChuongTrinhKhuyenMaiDataTable ChuongTrinhKhuyenMai { get { return Table<ChuongTrinhKhuyenMaiDataTable>("ChuongTrinhKhuyenMai"); } }

        /// <summary>One line per item: its list price, the promotion discount (%) and price.</summary>
        public partial class ChiTietKhuyenMaiTheoThoiGianDataTable : ReportTemplates.ReportDataTable<DsKhuyenMaiRow>
        {
            /// <summary>
            /// Columns are given as "Name:Type" strings with .NET type names. Besides the price
            /// fields, a line holds TyLeLaiDuTinh. Like every detail table, it starts with
            /// ChuongTrinhKhuyenMaiID, a Guid of the same type as ChuongTrinhKhuyenMai.ID.
            /// </summary>
            public ChiTietKhuyenMaiTheoThoiGianDataTable()
                : base("ChiTietKhuyenMaiTheoThoiGian",
                       "ChuongTrinhKhuyenMaiID:Guid",
                       "VatTuHangHoaID:Guid",
                       "MaHangHoa:String",
                       "TenHangHoa:String",
                       "GiaBia:Decimal",
                       "ChietKhauKhuyenMai:Decimal",
                       "GiaBanKhuyenMai:Decimal",
                       "TyLeLaiDuTinh:Decimal")
            {
            }
        }

        /// <summary>One line per customer: whether the customer takes part.</summary>
        public partial class DoiTuongKhuyenMaiDataTable : ReportTemplates.ReportDataTable<DsKhuyenMaiRow>
        {
            /// <summary>
            /// ThamGiaKhuyenMai is a Boolean; DoiTuongNghiepVuID and the code and name columns
            /// identify the customer.
            /// </summary>
            public DoiTuongKhuyenMaiDataTable()
                : base("DoiTuongKhuyenMai",
                       "ChuongTrinhKhuyenMaiID:Guid",
                       "DoiTuongNghiepVuID:Guid",
                       "MaDoiTuong:String",
                       "TenDoiTuong:String",
                       "ThamGiaKhuyenMai:Boolean")
            {
            }
        }

        /// <summary>Spend ranges and the discount (%) each earns.</summary>
        public partial class ChiTietKhuyenMaiTheoTongTienTichLuyDataTable : ReportTemplates.ReportDataTable<DsKhuyenMaiRow>
        {
            /// <summary>
            /// All three value columns are Decimal, so the bounds and the discount keep fractional
            /// values.
            /// </summary>
            public ChiTietKhuyenMaiTheoTongTienTichLuyDataTable()
                : base("ChiTietKhuyenMaiTheoTongTienTichLuy",
                       "ChuongTrinhKhuyenMaiID:Guid",
                       "TongTienTu:Decimal",
                       "TongTienDen:Decimal",
                       "ChietKhauKhuyenMai:Decimal")
            {
            }
        }

        /// <summary>Margin ranges and the discount (%) applied to items whose margin falls in them.</summary>
        public partial class TyLeLai_ChietKhauDataTable : ReportTemplates.ReportDataTable<DsKhuyenMaiRow>
        {
            /// <summary>
            /// Same shape as the spend table: TyLeTu and TyLeDen are the bounds and ChietKhau is
            /// the Decimal discount.
            /// </summary>
            public TyLeLai_ChietKhauDataTable()
                : base("TyLeLai_ChietKhau",
                       "ChuongTrinhKhuyenMaiID:Guid",
                       "TyLeTu:Decimal",
                       "TyLeDen:Decimal",
                       "ChietKhau:Decimal")
            {
            }
        }

        public partial class ChuongTrinhKhuyenMaiDataTable : ReportTemplates.ReportDataTable<DsKhuyenMaiRow>
        {
            /// <summary>
            /// One row per program: ID, Ma, DienGiai and KieuKhuyenMai as an Int32. It also holds
            /// NgayTao, the NgayBatDau/NgayKetThuc pair and a second pair,
            /// NgayBatDauTinhTongTien/NgayKetThucTinhTongTien, all DateTime.
            /// </summary>
            public ChuongTrinhKhuyenMaiDataTable()
                : base("ChuongTrinhKhuyenMai",
                       "ID:Guid",
                       "Ma:String",
                       "DienGiai:String",
                       "KieuKhuyenMai:Int32",
                       "NgayTao:DateTime",
                       "NgayBatDau:DateTime",
                       "NgayKetThuc:DateTime",
                       "NgayBatDauTinhTongTien:DateTime",
                       "NgayKetThucTinhTongTien:DateTime")
            {
            }
        }

        public partial class DsKhuyenMaiRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// All five tables name this as their row type through the generic argument. Its
            /// internal constructor takes the DataRowBuilder that ADO.NET uses for typed rows, so
            /// only code in this assembly can construct one.
            /// </summary>
            internal DsKhuyenMaiRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
