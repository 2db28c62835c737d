/*
 * Builds an A4 purchase invoice as a DevExpress XtraReports layout. The constructor registers
 * custom expression functions, builds every band and control in InitializeComponent, then attaches
 * the page-break and shrink-to-fit helpers. Each KhoanMucHoaDonMuaHang row of the typed dataset
 * prints one Detail band, while header and footer labels evaluate their bindings against
 * ChiTietHoaDonMuaHang and ThongTinDoanhNghiep at BeforePrint. The item table's frame is assembled
 * from several parts: cross-band lines for the sides and column dividers, and horizontal lines in
 * the report header, page header, page footer and report footer that open and close it on each
 * page.
 */
namespace ReportTemplates.MuaHang.HoaDonMuaHang
{
    using System;
	using System.Drawing.Printing;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// Purchase invoice layout on A4 (827 x 1169 hundredths of an inch, 25 margins, so 777 usable
    /// width; the 776.04 box lines fill it). Detail rows come from KhoanMucHoaDonMuaHang; header
    /// and footer fields read ChiTietHoaDonMuaHang and ThongTinDoanhNghiep.
    /// </summary>
    public class XtraReportPrintHoaDonMuaHang_QUAMEVIA : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Both margin bands are 25 high, matching the 25 margins set on the report.
        /// </summary>
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// Holds the company block, title, supplier fields and the column headings. The page header
        /// carries only Box3_MoTrang, so the headings print on the first page only.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        /// <summary>
        /// Each row is 27.08 high, but Ma1 and Ten1 can grow and wrap, so a long name makes the row
        /// taller. The other cells stay fixed.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLine Line13;
        private DevExpress.XtraReports.UI.XRLine Line14;
        private DevExpress.XtraReports.UI.XRLine Line15;
        private DevExpress.XtraReports.UI.XRLine Line16;
        private DevExpress.XtraReports.UI.XRLabel Text18;
        private DevExpress.XtraReports.UI.XRLine Line17;
        /// <summary>
        /// Header value labels have CanGrow and WordWrap off, so a long value cannot push the
        /// fields below it down.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel KyHieuHoaDon1;
        private DevExpress.XtraReports.UI.XRLabel SoHieuHoaDon1;
        private DevExpress.XtraReports.UI.XRLabel TenKH1;
        private DevExpress.XtraReports.UI.XRLabel DiaChiKH1;
        private DevExpress.XtraReports.UI.XRLabel MaSoThueKH1;
        private DevExpress.XtraReports.UI.XRLabel MaTienTe1;
        private DevExpress.XtraReports.UI.XRLabel DienGiai1;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        /// <summary>
        /// The date is shown through CrDate with a day, month and year pattern. It only resolves if
        /// Register ran first.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        private DevExpress.XtraReports.UI.XRLabel Text20;
        private DevExpress.XtraReports.UI.XRLine Line19;
        private DevExpress.XtraReports.UI.XRLabel TenKho1;
        /// <summary>
        /// KeepTogether keeps the 109.38-high totals and signature block whole, moving it to the
        /// next page rather than splitting it.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        /// <summary>
        /// Box3_Trai and Box3_Phai run from the header at y 252.08 down to the top of the report
        /// footer, so the table's side edges continue across every page the item list spans.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box3_Trai;
        /// <summary>
        /// At x 774.04 with width 2, the line ends at 776.04, the same width as the horizontal box
        /// lines.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box3_Phai;
        /// <summary>
        /// Sits at y 250.58 and is 3 high, so its centre is 250.58 + 1.5 = 252.08, where the side
        /// lines start.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box3_Tren;
        private DevExpress.XtraReports.UI.XRLine Box3_Duoi;
        /// <summary>
        /// Sits in the page footer to close the box at the bottom of each page the table breaks
        /// across.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box3_DongTrang;
        /// <summary>
        /// Sits in the page header to reopen the box on following pages; the page header is not
        /// printed on the report header's page, where Box3_Tren opens the box.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box3_MoTrang;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLabel Text34;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        /// <summary>
        /// Column dividers; their x values must stay aligned with the heading labels and detail
        /// cells.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line9;
        /// <summary>
        /// Left to right the dividers are at 32.83, 141.17, 488.39, 532.83 and 634.22. For example,
        /// SoLuong1 spans 493.75 to 531.25, which falls between 488.39 and 532.83.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line8;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line11;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line12;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line1;
        /// <summary>
        /// At y 290.17 in a 291.67-high band, this rule closes the heading row at the band's bottom
        /// edge.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line2;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel MaKH1;
        private DevExpress.XtraReports.UI.XRLabel Text36;
        private DevExpress.XtraReports.UI.XRLabel DienThoai1;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        /// <summary>
        /// Running summary over the whole report, so row numbers keep counting across pages instead
        /// of restarting at 1.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLabel Ma1;
        private DevExpress.XtraReports.UI.XRLabel Ten1;
        /// <summary>
        /// CrNum with 0 decimals turns quantities and money into whole numbers, right aligned in
        /// their columns.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SoLuong1;
        private DevExpress.XtraReports.UI.XRLabel DonGiaThanhToan1;
        private DevExpress.XtraReports.UI.XRLabel ThanhTienThanhToan1;
        /// <summary>
        /// A dotted rule at y 0 of each row separates it from the one above.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line7;
        /// <summary>
        /// A dotted rule at y 0 of the report footer, spanning the table width above Box3_Duoi.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line7_Cuoi;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRLabel Text19;
        private DevExpress.XtraReports.UI.XRLabel Text24;
        private DevExpress.XtraReports.UI.XRLine Line5;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        /// <summary>
        /// The amount in words comes straight from the data row; nothing here derives it from the
        /// totals.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel TongSoTienBangChu1;
        /// <summary>
        /// Read from ChiTietHoaDonMuaHang rather than summed from the detail rows, unlike
        /// SumofSoLuong1.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel TongTienThanhToanNT1;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        /// <summary>
        /// Summed over the whole report, so the footer shows the total quantity of all rows, not
        /// just the last page.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuong1;
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        /// <summary>
        /// Serves as DataSource, with DataMember KhoanMucHoaDonMuaHang selecting the table the
        /// Detail band repeats over.
        /// </summary>
        private ReportTemplates.MuaHang.HoaDonMuaHang.DsHoaDonMuaHang dsHoaDonMuaHang1;
        /// <summary>
        /// Nothing in InitializeComponent assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public XtraReportPrintHoaDonMuaHang_QUAMEVIA()
        {
            // Must run before InitializeComponent, because the expression bindings use CrDate,
            // CrNum and sumRecordNumber.
            XtraCrystalFunctions.Register();
            InitializeComponent();
            // Both attach calls come after InitializeComponent so the bands and controls they work
            // on already exist.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Cross-band controls reference ReportHeader and ReportFooter as their start and end
        /// bands. Those bands are created first and added to Bands before CrossBandControls, all
        /// between the BeginInit and EndInit calls.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Line13 = new DevExpress.XtraReports.UI.XRLine();
            this.Line14 = new DevExpress.XtraReports.UI.XRLine();
            this.Line15 = new DevExpress.XtraReports.UI.XRLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRLine();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line17 = new DevExpress.XtraReports.UI.XRLine();
            this.KyHieuHoaDon1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuHoaDon1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChiKH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaSoThueKH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaTienTe1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line19 = new DevExpress.XtraReports.UI.XRLine();
            this.TenKho1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box3_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box3_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box3_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box3_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box3_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Box3_MoTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text34 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line8 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line11 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaKH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text36 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ma1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ten1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonGiaThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTienThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Line7_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongTienThanhToanNT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsHoaDonMuaHang1 = new ReportTemplates.MuaHang.HoaDonMuaHang.DsHoaDonMuaHang();
            ((System.ComponentModel.ISupportInitialize)(this.dsHoaDonMuaHang1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 25F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 25F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line3,
            this.Line4,
            this.Line13,
            this.Line14,
            this.Line15,
            this.Line16,
            this.Line17,
            this.Line19,
            this.Box3_Tren,
            this.Line2,
            this.Text14,
            this.Text13,
            this.Text12,
            this.Text10,
            this.Text9,
            this.Text8,
            this.Text1,
            this.Text18,
            this.KyHieuHoaDon1,
            this.SoHieuHoaDon1,
            this.TenKH1,
            this.DiaChiKH1,
            this.MaSoThueKH1,
            this.MaTienTe1,
            this.DienGiai1,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Ngay1,
            this.Text20,
            this.TenKho1,
            this.Text16,
            this.Text7,
            this.Text34,
            this.Text2,
            this.Text3,
            this.Text17,
            this.Text4,
            this.MaKH1,
            this.Text36,
            this.DienThoai1});
            this.ReportHeader.HeightF = 291.67F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box3_MoTrang});
            this.PageHeader.HeightF = 3F;
            this.PageHeader.PrintOn = DevExpress.XtraReports.UI.PrintOnPages.NotWithReportHeader;
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line7,
            this.RecordNumber1,
            this.Ma1,
            this.Ten1,
            this.SoLuong1,
            this.DonGiaThanhToan1,
            this.ThanhTienThanhToan1});
            this.Detail.HeightF = 27.08F;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box3_Duoi,
            this.Line7_Cuoi,
            this.Line5,
            this.Text23,
            this.Text19,
            this.Text24,
            this.Text28,
            this.Text26,
            this.Text21,
            this.TongSoTienBangChu1,
            this.TongTienThanhToanNT1,
            this.Text22,
            this.SumofSoLuong1});
            this.ReportFooter.HeightF = 109.38F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box3_DongTrang,
            this.PageNumber1});
            this.PageFooter.HeightF = 19.79F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text14
            // 
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(250F, 70.83F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new System.Drawing.SizeF(308.33F, 33.33F);
            this.Text14.Text = "HÓA ĐƠN MUA HÀNG";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Text13
            // 
            this.Text13.AutoWidth = true;
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(541.67F, 156.94F);
            this.Text13.Name = "Text13";
            this.Text13.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            this.Text13.Text = "Số:";
            this.Text13.Multiline = true;
            this.Text13.CanGrow = false;
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text13.WordWrap = false;
            // 
            // Text12
            // 
            this.Text12.AutoWidth = true;
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(541.67F, 131.94F);
            this.Text12.Name = "Text12";
            this.Text12.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            this.Text12.Text = "Ký hiệu:";
            this.Text12.Multiline = true;
            this.Text12.CanGrow = false;
            this.Text12.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text12.WordWrap = false;
            // 
            // Text10
            // 
            this.Text10.AutoWidth = true;
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 181.94F);
            this.Text10.Name = "Text10";
            this.Text10.SizeF = new System.Drawing.SizeF(83.33F, 25F);
            this.Text10.Text = "Mã số thuế:";
            this.Text10.Multiline = true;
            this.Text10.CanGrow = false;
            this.Text10.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text10.WordWrap = false;
            // 
            // Text9
            // 
            this.Text9.AutoWidth = true;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 156.94F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new System.Drawing.SizeF(58.33F, 25F);
            this.Text9.Text = "Địa chỉ:";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text9.WordWrap = false;
            // 
            // Text8
            // 
            this.Text8.AutoWidth = true;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 131.94F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.Text8.Text = "Nhà cung cấp:";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            // 
            // Text1
            // 
            this.Text1.AutoWidth = true;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(541.67F, 181.94F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new System.Drawing.SizeF(66.67F, 24.93F);
            this.Text1.Text = "Loại tiền:";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text1.WordWrap = false;
            // 
            // Line3
            // 
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line3.LineWidth = 1;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(116.67F, 147.61F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(400F, 2F);
            // 
            // Line4
            // 
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line4.LineWidth = 1;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(75F, 172.61F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(441.67F, 2F);
            // 
            // Line13
            // 
            this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line13.LineWidth = 1;
            this.Line13.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 197.61F);
            this.Line13.Name = "Line13";
            this.Line13.SizeF = new System.Drawing.SizeF(425F, 2F);
            // 
            // Line14
            // 
            this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line14.LineWidth = 1;
            this.Line14.LocationFloat = new DevExpress.Utils.PointFloat(608.33F, 147.61F);
            this.Line14.Name = "Line14";
            this.Line14.SizeF = new System.Drawing.SizeF(150F, 2F);
            // 
            // Line15
            // 
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line15.LineWidth = 1;
            this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(608.33F, 172.61F);
            this.Line15.Name = "Line15";
            this.Line15.SizeF = new System.Drawing.SizeF(150F, 2F);
            // 
            // Line16
            // 
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line16.LineWidth = 1;
            this.Line16.LocationFloat = new DevExpress.Utils.PointFloat(608.33F, 197.61F);
            this.Line16.Name = "Line16";
            this.Line16.SizeF = new System.Drawing.SizeF(150F, 2F);
            // 
            // Text18
            // 
            this.Text18.AutoWidth = true;
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 206.94F);
            this.Text18.Name = "Text18";
            this.Text18.SizeF = new System.Drawing.SizeF(181.94F, 24.93F);
            this.Text18.Text = "Diễn giải/kèm theo CT số:";
            this.Text18.Multiline = true;
            this.Text18.CanGrow = false;
            this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text18.WordWrap = false;
            // 
            // Line17
            // 
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line17.LineWidth = 1;
            this.Line17.LocationFloat = new DevExpress.Utils.PointFloat(198.61F, 222.61F);
            this.Line17.Name = "Line17";
            this.Line17.SizeF = new System.Drawing.SizeF(315.28F, 2F);
            // 
            // KyHieuHoaDon1
            // 
            this.KyHieuHoaDon1.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 131.94F);
            this.KyHieuHoaDon1.Name = "KyHieuHoaDon1";
            this.KyHieuHoaDon1.SizeF = new System.Drawing.SizeF(138.54F, 25F);
            this.KyHieuHoaDon1.Tag = "CrFit:0.85";
            this.KyHieuHoaDon1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.KyHieuHoaDon]")});
            this.KyHieuHoaDon1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Italic);
            this.KyHieuHoaDon1.ForeColor = System.Drawing.Color.Black;
            this.KyHieuHoaDon1.CanGrow = false;
            this.KyHieuHoaDon1.WordWrap = false;
            this.KyHieuHoaDon1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.KyHieuHoaDon1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoHieuHoaDon1
            // 
            this.SoHieuHoaDon1.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 156.94F);
            this.SoHieuHoaDon1.Name = "SoHieuHoaDon1";
            this.SoHieuHoaDon1.SizeF = new System.Drawing.SizeF(138.54F, 25F);
            this.SoHieuHoaDon1.Tag = "CrFit:0.85";
            this.SoHieuHoaDon1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.SoHieuHoaDon]")});
            this.SoHieuHoaDon1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Italic);
            this.SoHieuHoaDon1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuHoaDon1.CanGrow = false;
            this.SoHieuHoaDon1.WordWrap = false;
            this.SoHieuHoaDon1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieuHoaDon1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenKH1
            // 
            this.TenKH1.LocationFloat = new DevExpress.Utils.PointFloat(116.67F, 131.94F);
            this.TenKH1.Name = "TenKH1";
            this.TenKH1.SizeF = new System.Drawing.SizeF(293.06F, 25F);
            this.TenKH1.Tag = "CrFit:0.85";
            this.TenKH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.TenKH]")});
            this.TenKH1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.TenKH1.ForeColor = System.Drawing.Color.Black;
            this.TenKH1.CanGrow = false;
            this.TenKH1.WordWrap = false;
            this.TenKH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChiKH1
            // 
            this.DiaChiKH1.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 156.94F);
            this.DiaChiKH1.Name = "DiaChiKH1";
            this.DiaChiKH1.SizeF = new System.Drawing.SizeF(416.67F, 25F);
            this.DiaChiKH1.Tag = "CrFit:0.85";
            this.DiaChiKH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.DiaChiKH]")});
            this.DiaChiKH1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChiKH1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiKH1.CanGrow = false;
            this.DiaChiKH1.WordWrap = false;
            this.DiaChiKH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiKH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // MaSoThueKH1
            // 
            this.MaSoThueKH1.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 181.94F);
            this.MaSoThueKH1.Name = "MaSoThueKH1";
            this.MaSoThueKH1.SizeF = new System.Drawing.SizeF(400F, 25F);
            this.MaSoThueKH1.Tag = "CrFit:0.85";
            this.MaSoThueKH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.MaSoThueKH]")});
            this.MaSoThueKH1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Italic);
            this.MaSoThueKH1.ForeColor = System.Drawing.Color.Black;
            this.MaSoThueKH1.CanGrow = false;
            this.MaSoThueKH1.WordWrap = false;
            this.MaSoThueKH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaSoThueKH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // MaTienTe1
            // 
            this.MaTienTe1.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 181.94F);
            this.MaTienTe1.Name = "MaTienTe1";
            this.MaTienTe1.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.MaTienTe1.Tag = "CrFit:0.85";
            this.MaTienTe1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.MaTienTe]")});
            this.MaTienTe1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Italic);
            this.MaTienTe1.ForeColor = System.Drawing.Color.Black;
            this.MaTienTe1.CanGrow = false;
            this.MaTienTe1.WordWrap = false;
            this.MaTienTe1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaTienTe1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DienGiai1
            // 
            this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(202.78F, 206.94F);
            this.DienGiai1.Name = "DienGiai1";
            this.DienGiai1.SizeF = new System.Drawing.SizeF(309.72F, 25F);
            this.DienGiai1.Tag = "CrFit:0.85";
            this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.DienGiai]")});
            this.DienGiai1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Italic);
            this.DienGiai1.ForeColor = System.Drawing.Color.Black;
            this.DienGiai1.CanGrow = false;
            this.DienGiai1.WordWrap = false;
            this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(13.89F, 8.33F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(721.53F, 18.06F);
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Arial", 10F);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.WordWrap = false;
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChi1
            // 
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(13.89F, 28.82F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new System.Drawing.SizeF(715.28F, 18.06F);
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Arial", 10F);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.WordWrap = false;
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Ngay1
            // 
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(266.67F, 97.22F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.SizeF = new System.Drawing.SizeF(274.93F, 18.06F);
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietHoaDonMuaHang.Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\', \'PM\')")});
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = false;
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text20
            // 
            this.Text20.AutoWidth = true;
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(541.67F, 206.94F);
            this.Text20.Name = "Text20";
            this.Text20.SizeF = new System.Drawing.SizeF(66.67F, 24.93F);
            this.Text20.Text = "Kho:";
            this.Text20.Multiline = true;
            this.Text20.CanGrow = false;
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text20.WordWrap = false;
            // 
            // Line19
            // 
            this.Line19.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line19.LineWidth = 1;
            this.Line19.LocationFloat = new DevExpress.Utils.PointFloat(608.33F, 222.61F);
            this.Line19.Name = "Line19";
            this.Line19.SizeF = new System.Drawing.SizeF(150F, 2F);
            // 
            // TenKho1
            // 
            this.TenKho1.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 206.94F);
            this.TenKho1.Name = "TenKho1";
            this.TenKho1.SizeF = new System.Drawing.SizeF(138.54F, 25F);
            this.TenKho1.Tag = "CrFit:0.85";
            this.TenKho1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.TenKho]")});
            this.TenKho1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TenKho1.ForeColor = System.Drawing.Color.Black;
            this.TenKho1.CanGrow = false;
            this.TenKho1.WordWrap = false;
            this.TenKho1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKho1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Box3_Trai
            // 
            this.Box3_Trai.StartBand = this.ReportHeader;
            this.Box3_Trai.EndBand = this.ReportFooter;
            this.Box3_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 252.08F);
            this.Box3_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box3_Trai.WidthF = 2F;
            this.Box3_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box3_Trai.Name = "Box3_Trai";
            // 
            // Box3_Phai
            // 
            this.Box3_Phai.StartBand = this.ReportHeader;
            this.Box3_Phai.EndBand = this.ReportFooter;
            this.Box3_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(774.04F, 252.08F);
            this.Box3_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(774.04F, 0F);
            this.Box3_Phai.WidthF = 2F;
            this.Box3_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box3_Phai.Name = "Box3_Phai";
            // 
            // Box3_Tren
            // 
            this.Box3_Tren.LineWidth = 2;
            this.Box3_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 250.58F);
            this.Box3_Tren.Name = "Box3_Tren";
            this.Box3_Tren.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            // 
            // Box3_Duoi
            // 
            this.Box3_Duoi.LineWidth = 2;
            this.Box3_Duoi.Location = new System.Drawing.Point(0, 0);
            this.Box3_Duoi.Name = "Box3_Duoi";
            this.Box3_Duoi.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            // 
            // Box3_DongTrang
            // 
            this.Box3_DongTrang.LineWidth = 2;
            this.Box3_DongTrang.Location = new System.Drawing.Point(0, 0);
            this.Box3_DongTrang.Name = "Box3_DongTrang";
            this.Box3_DongTrang.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            // 
            // Box3_MoTrang
            // 
            this.Box3_MoTrang.LineWidth = 2;
            this.Box3_MoTrang.Location = new System.Drawing.Point(0, 0);
            this.Box3_MoTrang.Name = "Box3_MoTrang";
            this.Box3_MoTrang.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            // 
            // Text16
            // 
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(647.92F, 257.29F);
            this.Text16.Name = "Text16";
            this.Text16.SizeF = new System.Drawing.SizeF(125.69F, 33.33F);
            this.Text16.Text = "Thành tiền \r\nthanh toán";
            this.Text16.Multiline = true;
            this.Text16.CanGrow = false;
            this.Text16.Font = new System.Drawing.Font("Arial", 10F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text7
            // 
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(537.5F, 258.33F);
            this.Text7.Name = "Text7";
            this.Text7.SizeF = new System.Drawing.SizeF(90.28F, 33.33F);
            this.Text7.Text = "Đơn giá\r\nthanh toán";
            this.Text7.Multiline = true;
            this.Text7.CanGrow = false;
            this.Text7.Font = new System.Drawing.Font("Arial", 10F);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text34
            // 
            this.Text34.LocationFloat = new DevExpress.Utils.PointFloat(496.53F, 258.33F);
            this.Text34.Name = "Text34";
            this.Text34.SizeF = new System.Drawing.SizeF(31.94F, 25F);
            this.Text34.Text = "SL";
            this.Text34.Multiline = true;
            this.Text34.CanGrow = false;
            this.Text34.Font = new System.Drawing.Font("Arial", 10F);
            this.Text34.ForeColor = System.Drawing.Color.Black;
            this.Text34.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text34.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(144.44F, 263.89F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new System.Drawing.SizeF(336.11F, 25F);
            this.Text2.Text = "Tên hàng hóa";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.Font = new System.Drawing.Font("Arial", 10F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(37.5F, 263.89F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.Text3.Text = "Mã số";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.Font = new System.Drawing.Font("Arial", 10F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.WordWrap = false;
            // 
            // Text17
            // 
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(0F, 263.89F);
            this.Text17.Name = "Text17";
            this.Text17.SizeF = new System.Drawing.SizeF(33.33F, 25F);
            this.Text17.Text = "STT";
            this.Text17.Multiline = true;
            this.Text17.CanGrow = false;
            this.Text17.Font = new System.Drawing.Font("Arial", 10F);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Line9
            // 
            this.Line9.StartBand = this.ReportHeader;
            this.Line9.EndBand = this.ReportFooter;
            this.Line9.StartPointFloat = new DevExpress.Utils.PointFloat(634.22F, 252.78F);
            this.Line9.EndPointFloat = new DevExpress.Utils.PointFloat(634.22F, 0F);
            this.Line9.WidthF = 1F;
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line9.Name = "Line9";
            // 
            // Line8
            // 
            this.Line8.StartBand = this.ReportHeader;
            this.Line8.EndBand = this.ReportFooter;
            this.Line8.StartPointFloat = new DevExpress.Utils.PointFloat(532.83F, 252.78F);
            this.Line8.EndPointFloat = new DevExpress.Utils.PointFloat(532.83F, 0F);
            this.Line8.WidthF = 1F;
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line8.Name = "Line8";
            // 
            // Line11
            // 
            this.Line11.StartBand = this.ReportHeader;
            this.Line11.EndBand = this.ReportFooter;
            this.Line11.StartPointFloat = new DevExpress.Utils.PointFloat(488.39F, 252.78F);
            this.Line11.EndPointFloat = new DevExpress.Utils.PointFloat(488.39F, 0F);
            this.Line11.WidthF = 1F;
            this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line11.Name = "Line11";
            // 
            // Line12
            // 
            this.Line12.StartBand = this.ReportHeader;
            this.Line12.EndBand = this.ReportFooter;
            this.Line12.StartPointFloat = new DevExpress.Utils.PointFloat(32.83F, 252.78F);
            this.Line12.EndPointFloat = new DevExpress.Utils.PointFloat(32.83F, 0F);
            this.Line12.WidthF = 1F;
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line12.Name = "Line12";
            // 
            // Line1
            // 
            this.Line1.StartBand = this.ReportHeader;
            this.Line1.EndBand = this.ReportFooter;
            this.Line1.StartPointFloat = new DevExpress.Utils.PointFloat(141.17F, 252.78F);
            this.Line1.EndPointFloat = new DevExpress.Utils.PointFloat(141.17F, 0F);
            this.Line1.WidthF = 1F;
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line1.Name = "Line1";
            // 
            // Line2
            // 
            this.Line2.LineWidth = 2;
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(2.43F, 290.17F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(773.26F, 3F);
            // 
            // Text4
            // 
            this.Text4.AutoWidth = true;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(412.5F, 131.6F);
            this.Text4.Name = "Text4";
            this.Text4.SizeF = new System.Drawing.SizeF(55.56F, 25F);
            this.Text4.Text = "Mã KH:";
            this.Text4.Multiline = true;
            this.Text4.CanGrow = false;
            this.Text4.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text4.WordWrap = false;
            // 
            // MaKH1
            // 
            this.MaKH1.LocationFloat = new DevExpress.Utils.PointFloat(469.79F, 131.94F);
            this.MaKH1.Name = "MaKH1";
            this.MaKH1.SizeF = new System.Drawing.SizeF(55.21F, 25.07F);
            this.MaKH1.Tag = "CrFit:0.85";
            this.MaKH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.MaKH]")});
            this.MaKH1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.MaKH1.ForeColor = System.Drawing.Color.Black;
            this.MaKH1.CanGrow = false;
            this.MaKH1.WordWrap = false;
            this.MaKH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaKH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text36
            // 
            this.Text36.AutoWidth = true;
            this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(13.89F, 50F);
            this.Text36.Name = "Text36";
            this.Text36.SizeF = new System.Drawing.SizeF(102.78F, 19.79F);
            this.Text36.Text = "Điện thoại:";
            this.Text36.Multiline = true;
            this.Text36.CanGrow = false;
            this.Text36.Font = new System.Drawing.Font("Arial", 10F);
            this.Text36.ForeColor = System.Drawing.Color.Black;
            this.Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text36.WordWrap = false;
            // 
            // DienThoai1
            // 
            this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(84.38F, 50F);
            this.DienThoai1.Name = "DienThoai1";
            this.DienThoai1.SizeF = new System.Drawing.SizeF(205.21F, 18.12F);
            this.DienThoai1.Tag = "CrFit:0.85";
            this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
            this.DienThoai1.Font = new System.Drawing.Font("Arial", 10F);
            this.DienThoai1.ForeColor = System.Drawing.Color.Black;
            this.DienThoai1.CanGrow = false;
            this.DienThoai1.WordWrap = false;
            this.DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // RecordNumber1
            // 
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.Summary = xrSummary1;
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(3.12F, 7.64F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(27.43F, 14.17F);
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 9F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.WordWrap = false;
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Ma1
            // 
            this.Ma1.LocationFloat = new DevExpress.Utils.PointFloat(39.24F, 7.64F);
            this.Ma1.Name = "Ma1";
            this.Ma1.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            this.Ma1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma]")});
            this.Ma1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ma1.ForeColor = System.Drawing.Color.Black;
            this.Ma1.CanGrow = true;
            this.Ma1.WordWrap = true;
            this.Ma1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ma1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Ten1
            // 
            this.Ten1.LocationFloat = new DevExpress.Utils.PointFloat(146.18F, 7.64F);
            this.Ten1.Name = "Ten1";
            this.Ten1.SizeF = new System.Drawing.SizeF(337.5F, 16.67F);
            this.Ten1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten]")});
            this.Ten1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ten1.ForeColor = System.Drawing.Color.Black;
            this.Ten1.CanGrow = true;
            this.Ten1.WordWrap = true;
            this.Ten1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ten1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoLuong1
            // 
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(493.75F, 7.64F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.SizeF = new System.Drawing.SizeF(37.5F, 14.17F);
            this.SoLuong1.Tag = "CrFit";
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \'.\', \'.\', False)")});
            this.SoLuong1.Font = new System.Drawing.Font("Arial", 9F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.WordWrap = false;
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // DonGiaThanhToan1
            // 
            this.DonGiaThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(538.89F, 7.64F);
            this.DonGiaThanhToan1.Name = "DonGiaThanhToan1";
            this.DonGiaThanhToan1.SizeF = new System.Drawing.SizeF(91.67F, 16.67F);
            this.DonGiaThanhToan1.Tag = "CrFit";
            this.DonGiaThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGiaThanhToan], 0, \'.\', \'.\', False)")});
            this.DonGiaThanhToan1.Font = new System.Drawing.Font("Arial", 9F);
            this.DonGiaThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.DonGiaThanhToan1.CanGrow = false;
            this.DonGiaThanhToan1.WordWrap = false;
            this.DonGiaThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonGiaThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ThanhTienThanhToan1
            // 
            this.ThanhTienThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(638.89F, 7.64F);
            this.ThanhTienThanhToan1.Name = "ThanhTienThanhToan1";
            this.ThanhTienThanhToan1.SizeF = new System.Drawing.SizeF(129.51F, 15.56F);
            this.ThanhTienThanhToan1.Tag = "CrFit";
            this.ThanhTienThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienThanhToan], 0, \'.\', \'.\', False)")});
            this.ThanhTienThanhToan1.Font = new System.Drawing.Font("Arial", 9F);
            this.ThanhTienThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTienThanhToan1.CanGrow = false;
            this.ThanhTienThanhToan1.WordWrap = false;
            this.ThanhTienThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTienThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Line7
            // 
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line7.LineWidth = 1;
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 0F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(773.61F, 2F);
            // 
            // Line7_Cuoi
            // 
            this.Line7_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line7_Cuoi.LineWidth = 1;
            this.Line7_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 0F);
            this.Line7_Cuoi.Name = "Line7_Cuoi";
            this.Line7_Cuoi.SizeF = new System.Drawing.SizeF(773.61F, 2F);
            // 
            // Text23
            // 
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(205.21F, 80.21F);
            this.Text23.Name = "Text23";
            this.Text23.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text23.Text = "Người mua hàng";
            this.Text23.Multiline = true;
            this.Text23.CanGrow = false;
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text23.WordWrap = false;
            // 
            // Text19
            // 
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(388.54F, 80.21F);
            this.Text19.Name = "Text19";
            this.Text19.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text19.Text = "Kế toán trưởng";
            this.Text19.Multiline = true;
            this.Text19.CanGrow = false;
            this.Text19.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text19.WordWrap = false;
            // 
            // Text24
            // 
            this.Text24.AutoWidth = true;
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(38.54F, 46.88F);
            this.Text24.Name = "Text24";
            this.Text24.SizeF = new System.Drawing.SizeF(166.67F, 25F);
            this.Text24.Text = "Số tiền viết bằng chữ:";
            this.Text24.Multiline = true;
            this.Text24.CanGrow = false;
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text24.WordWrap = false;
            // 
            // Line5
            // 
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line5.LineWidth = 1;
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(196.88F, 62.54F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(558.33F, 2F);
            // 
            // Text28
            // 
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(580.21F, 80.21F);
            this.Text28.Name = "Text28";
            this.Text28.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text28.Text = "Thủ trưởng đơn vị";
            this.Text28.Multiline = true;
            this.Text28.CanGrow = false;
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            // 
            // Text26
            // 
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(489.58F, 15.62F);
            this.Text26.Name = "Text26";
            this.Text26.SizeF = new System.Drawing.SizeF(175F, 25F);
            this.Text26.Text = "Tổng tiền thanh toán:";
            this.Text26.Multiline = true;
            this.Text26.CanGrow = false;
            this.Text26.Font = new System.Drawing.Font("Arial", 10F);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text26.WordWrap = false;
            // 
            // Text21
            // 
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(21.88F, 80.21F);
            this.Text21.Name = "Text21";
            this.Text21.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text21.Text = "Người lập phiếu";
            this.Text21.Multiline = true;
            this.Text21.CanGrow = false;
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            // 
            // TongSoTienBangChu1
            // 
            this.TongSoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(196.88F, 46.88F);
            this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
            this.TongSoTienBangChu1.SizeF = new System.Drawing.SizeF(558.33F, 33.33F);
            this.TongSoTienBangChu1.Tag = "CrFit:0.85";
            this.TongSoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.TongSoTienBangChu]")});
            this.TongSoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTienBangChu1.CanGrow = false;
            this.TongSoTienBangChu1.WordWrap = false;
            this.TongSoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TongTienThanhToanNT1
            // 
            this.TongTienThanhToanNT1.LocationFloat = new DevExpress.Utils.PointFloat(671.53F, 15.62F);
            this.TongTienThanhToanNT1.Name = "TongTienThanhToanNT1";
            this.TongTienThanhToanNT1.SizeF = new System.Drawing.SizeF(98.82F, 16.53F);
            this.TongTienThanhToanNT1.Tag = "CrFit";
            this.TongTienThanhToanNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonMuaHang.TongTienThanhToanNT], 0, \'.\', \'.\', False)")});
            this.TongTienThanhToanNT1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.TongTienThanhToanNT1.ForeColor = System.Drawing.Color.Black;
            this.TongTienThanhToanNT1.CanGrow = false;
            this.TongTienThanhToanNT1.WordWrap = false;
            this.TongTienThanhToanNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongTienThanhToanNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text22
            // 
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(283.33F, 16.67F);
            this.Text22.Name = "Text22";
            this.Text22.SizeF = new System.Drawing.SizeF(108.33F, 25F);
            this.Text22.Text = "Tổng SL";
            this.Text22.Multiline = true;
            this.Text22.CanGrow = false;
            this.Text22.Font = new System.Drawing.Font("Arial", 10F);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text22.WordWrap = false;
            // 
            // SumofSoLuong1
            // 
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuong1.Summary = xrSummary2;
            this.SumofSoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(416.67F, 16.67F);
            this.SumofSoLuong1.Name = "SumofSoLuong1";
            this.SumofSoLuong1.SizeF = new System.Drawing.SizeF(66.67F, 16.53F);
            this.SumofSoLuong1.Tag = "CrFit";
            this.SumofSoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \'.\', \'.\', False)")});
            this.SumofSoLuong1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong1.CanGrow = false;
            this.SumofSoLuong1.WordWrap = false;
            this.SumofSoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // PageNumber1
            // 
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(713.89F, 2.08F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.SizeF = new System.Drawing.SizeF(61.46F, 15.35F);
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            // 
            // dsHoaDonMuaHang1
            // 
            this.dsHoaDonMuaHang1.DataSetName = "DsHoaDonMuaHang";
            this.dsHoaDonMuaHang1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPrintHoaDonMuaHang_QUAMEVIA
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.ReportFooter,
            this.PageFooter});
            this.CrossBandControls.AddRange(new DevExpress.XtraReports.UI.XRCrossBandControl[] {
            this.Box3_Trai,
            this.Box3_Phai,
            this.Line9,
            this.Line8,
            this.Line11,
            this.Line12,
            this.Line1});
            this.DataMember = "KhoanMucHoaDonMuaHang";
            this.DataSource = this.dsHoaDonMuaHang1;
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            this.Font = new System.Drawing.Font("Times New Roman", 10f);
            ((System.ComponentModel.ISupportInitialize)(this.dsHoaDonMuaHang1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
