// Typed DataSet DsThongKeHangKiemKe: the tables the stock-count reports fill from their queries
// and bind to their grids. Columns the queries return are typed here so the grids and the code's
// casts see decimals and Guids; the columns the reports compute afterwards (stock by
// warehouse/machine, cost, loss) are declared too.
using System;
using System.Data;

namespace KiemKe
{
    public partial class DsThongKeHangKiemKe : ReportTemplates.ReportDataSet
    {
        public DsThongKeHangKiemKe()
            : base("DsThongKeHangKiemKe",
                  new HangKiemKeDataTable(),
                  new VatTuHangHoaDataTable(),
                  new TheKiemKeDataTable())
        {
        }

        public HangKiemKeDataTable HangKiemKe { get { return Table<HangKiemKeDataTable>("HangKiemKe"); } }

        public VatTuHangHoaDataTable VatTuHangHoa { get { return Table<VatTuHangHoaDataTable>("VatTuHangHoa"); } }

        public TheKiemKeDataTable TheKiemKe { get { return Table<TheKiemKeDataTable>("TheKiemKe"); } }

        /// <summary>Counted goods, one line per item, compared with the books.</summary>
        public partial class HangKiemKeDataTable : ReportTemplates.ReportDataTable<DsThongKeHangKiemKeRow>
        {
            public HangKiemKeDataTable()
                : base("HangKiemKe",
                       "VatTuHangHoaID:Guid",
                       "MaHang:String",
                       "TenHang:String",
                       "TenNhom:String",
                       "DonViTinh:String",
                       "TacGia:String",
                       "NhaXuatBan:String",
                       "GiaBia:Decimal",
                       "GiaBiaKhiKiemKe:Decimal",
                       "ThanhTienGiaBiaKhiKiemKe:Decimal",
                       "ChietKhauMua:Decimal",
                       "SoLuongTon:Decimal",
                       "DonGiaVon:Decimal",
                       "ThanhTienVon:Decimal",
                       "TonTheoKho:Decimal",
                       "TonTheoMay:Decimal",
                       "GiaVonTheoMay:Decimal",
                       "SoLuongMat:Decimal",
                       "DienGiai:String")
            {
            }
        }

        /// <summary>The goods list the user ticks (Choose) to pick what the stock card shows.</summary>
        public partial class VatTuHangHoaDataTable : ReportTemplates.ReportDataTable<DsThongKeHangKiemKeRow>
        {
            public VatTuHangHoaDataTable()
                : base("VatTuHangHoa",
                       "Choose:Boolean")
            {
                Columns["Choose"].DefaultValue = false;
            }
        }

        /// <summary>Stock-count lines voucher by voucher.</summary>
        public partial class TheKiemKeDataTable : ReportTemplates.ReportDataTable<DsThongKeHangKiemKeRow>
        {
            public TheKiemKeDataTable()
                : base("TheKiemKe",
                       "MaHang:String",
                       "TenHang:String",
                       "So:String",
                       "GiaBia:Decimal",
                       "ChietKhauMua:Decimal",
                       "SoLuongTon:Decimal",
                       "DonGiaVon:Decimal",
                       "ThanhTienVon:Decimal")
            {
            }
        }

        public partial class DsThongKeHangKiemKeRow : ReportTemplates.ReportDataRow
        {
            internal DsThongKeHangKiemKeRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
