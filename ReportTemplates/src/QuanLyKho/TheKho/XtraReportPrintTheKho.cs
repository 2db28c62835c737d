/*
 * Builds an A4 stock-card report with one detail line per KhoanMucTheKho record from a DsTheKho
 * data set. The report header prints company and item details, and the page header repeats the
 * column headings on each page. Each row shows a running number, voucher, date, description, unit
 * price and inbound, outbound and balance quantities. A footer sub-band closes the table with
 * totals, the print date and signature captions. Vertical cross-band lines draw the grid down to
 * it, so custom functions must be registered before the layout is built and the helpers attached
 * after.
 */
namespace ReportTemplates.QuanLyKho.TheKho {
    
    public class XtraReportPrintTheKho : DevExpress.XtraReports.UI.XtraReport {
        public XtraReportPrintTheKho() {
			// Register runs before InitializeComponent, because the bindings set up there call
			// CrDate, CrNum and the sum functions.
			XtraCrystalFunctions.Register();
            InitializeComponent();
			// These Attach calls come after InitializeComponent so the bands and controls they act
			// on already exist. Several labels carry a Tag of CrFit or CrFit:0.85.
			XtraCrystalFunctions.AttachFramePageBreakFix(this);
			XtraCrystalFunctions.AttachShrinkToFit(this);
			XtraCrystalFunctions.AttachGroupNumber(this);
        }

        
        /// <summary>
        /// Disposes the designer container before the base report.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is never assigned a container in InitializeComponent, so it stays null
            // and this check keeps Dispose from dereferencing it.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// 25 high, matching the top margin of 25 set on the report.
        /// </summary>
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        
        /// <summary>
        /// The report's bottom margin is 0, so this band is kept almost empty at 0.21.
        /// </summary>
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        
        /// <summary>
        /// Holds the company name, the address, the date range, and the item and warehouse. Those
        /// come from ThongTinDoanhNghiep and ChiTietTheKho, not from the detail rows.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        
        /// <summary>
        /// Holds the two-level headings: Line23 splits the voucher heading over number and date,
        /// and Line22 splits the quantity heading over the three quantity columns. Line16, Line19
        /// and Line20 start near y 43, below those splitters, so they divide only the lower heading
        /// row.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        
        /// <summary>
        /// One row per KhoanMucTheKho record. Only DienGiai1 can grow, so a long description makes
        /// the row taller.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        
        /// <summary>
        /// 0 high, so only its sub-band takes space.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        
        /// <summary>
        /// The footer itself is 0 high; this sub-band holds the totals, the print date and the
        /// signature lines. The cross-band lines end here, which closes the table box.
        /// </summary>
        private DevExpress.XtraReports.UI.SubBand ReportFooter_Sub1;
        
        /// <summary>
        /// 0 high, so nothing prints at the bottom of each page.
        /// </summary>
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		
        private DevExpress.XtraReports.UI.XRLabel Text14;
		
        private DevExpress.XtraReports.UI.XRLabel Text19;
		
        private DevExpress.XtraReports.UI.XRLabel Text21;
		
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
		
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
		
        private DevExpress.XtraReports.UI.XRLabel Text20;
		
        private DevExpress.XtraReports.UI.XRLabel Text25;
		
        private DevExpress.XtraReports.UI.XRLabel TuNgay1;
		
        private DevExpress.XtraReports.UI.XRLabel DenNgay1;
		
        private DevExpress.XtraReports.UI.XRLabel Text36;
		
        private DevExpress.XtraReports.UI.XRLabel MaVTHH1;
		
        private DevExpress.XtraReports.UI.XRLabel TenVTHH1;
		
        private DevExpress.XtraReports.UI.XRLabel TenKho1;
		
        private DevExpress.XtraReports.UI.XRLabel Text37;
		
        /// <summary>
        /// Box1_Trai, Box1_Phai and the Line cross-band lines run from PageHeader to
        /// ReportFooter_Sub1. Each X position has to match the edges of its column labels in
        /// Detail. For example, Line18 at 599.5 sits just left of SoLuongNhap1 at 604.86.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
		
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
		
        /// <summary>
        /// The top edge of the table at y 6.83 with a 2-wide stroke; the box's side lines start at
        /// 8.33 so they meet it.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
		
        /// <summary>
        /// The bottom edge at y 33.15 in the footer sub-band, where the vertical lines end, at
        /// 33.33 and 34.65, under the totals row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
		
        private DevExpress.XtraReports.UI.XRLabel Text9;
		
        private DevExpress.XtraReports.UI.XRLabel Text10;
		
        private DevExpress.XtraReports.UI.XRLabel Text12;
		
        private DevExpress.XtraReports.UI.XRLabel Text18;
		
        private DevExpress.XtraReports.UI.XRLabel Text32;
		
        private DevExpress.XtraReports.UI.XRLabel Text33;
		
        private DevExpress.XtraReports.UI.XRLabel Text34;
		
        private DevExpress.XtraReports.UI.XRLabel Text35;
		
        private DevExpress.XtraReports.UI.XRLabel Text15;
		
        private DevExpress.XtraReports.UI.XRLine Line12;
		
        /// <summary>
        /// At x 41.17, this line separates the 41.67-wide row-number column from the voucher
        /// columns.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line13;
		
        private DevExpress.XtraReports.UI.XRCrossBandLine Line15;
		
        private DevExpress.XtraReports.UI.XRCrossBandLine Line16;
		
        private DevExpress.XtraReports.UI.XRCrossBandLine Line18;
		
        private DevExpress.XtraReports.UI.XRCrossBandLine Line19;
		
        private DevExpress.XtraReports.UI.XRCrossBandLine Line20;
		
        private DevExpress.XtraReports.UI.XRLine Line22;
		
        private DevExpress.XtraReports.UI.XRLine Line23;
		
        private DevExpress.XtraReports.UI.XRLabel Text2;
		
        /// <summary>
        /// At x 501.58, this line separates the description column from the unit price column at
        /// 508.33.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line1;
		
        /// <summary>
        /// Its summary runs over the whole report, so numbering continues across pages instead of
        /// restarting on each one.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
		
        /// <summary>
        /// A dotted rule at y 24 in the 25-high row, so it marks the bottom of each detail line.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line9;
		
        private DevExpress.XtraReports.UI.XRLabel SoPhieu1;
		
        private DevExpress.XtraReports.UI.XRLabel NgayChungTu1;
		
        private DevExpress.XtraReports.UI.XRLabel DienGiai1;
		
        private DevExpress.XtraReports.UI.XRLabel DonGia1;
		
        private DevExpress.XtraReports.UI.XRLabel SoLuongNhap1;
		
        private DevExpress.XtraReports.UI.XRLabel SoLuongXuat1;
		
        private DevExpress.XtraReports.UI.XRLabel SoLuongTon1;
		
        private DevExpress.XtraReports.UI.XRLabel Text26;
		
        private DevExpress.XtraReports.UI.XRLabel Text28;
		
        private DevExpress.XtraReports.UI.XRLabel Text23;
		
        private DevExpress.XtraReports.UI.XRLabel Text31;
		
        private DevExpress.XtraReports.UI.XRLabel Text22;
		
        private DevExpress.XtraReports.UI.XRLabel Text27;
		
        private DevExpress.XtraReports.UI.XRLabel Text24;
		
        /// <summary>
        /// Bound to Today(), so it shows the day the report is run, not a value from the data.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel PrintDate2;
		
        /// <summary>
        /// Summed over every detail row of the report, and placed at the same x 604.86 and width
        /// 49.93 as SoLuongNhap1 so the total lines up under its column.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuongNhap1;
		
        /// <summary>
        /// Likewise matches SoLuongXuat1 at x 664.58, width 49.24.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuongXuat1;
		
        /// <summary>
        /// Bound to ChiTietTheKho.TongTonCuoi rather than summed from the rows.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel TongTonCuoi1;
		
        /// <summary>
        /// Report data source; DataMember selects the KhoanMucTheKho table for Detail.
        /// </summary>
        private DsTheKho dsTheKho1;

        private System.ComponentModel.IContainer components = null;
		
        /// <summary>
        /// A4 is 827 wide in hundredths of an inch. With 25 left and 25 right margins, 777 is
        /// usable, so the 775-wide box fits.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
            this.TuNgay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DenNgay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text36 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaVTHH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenVTHH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKho1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text37 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text32 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text33 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text34 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text35 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line12 = new DevExpress.XtraReports.UI.XRLine();
            this.Line13 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line15 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line18 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line19 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line20 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line22 = new DevExpress.XtraReports.UI.XRLine();
            this.Line23 = new DevExpress.XtraReports.UI.XRLine();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line1 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.SoPhieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NgayChungTu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonGia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuongNhap1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuongXuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuongTon1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.ReportFooter_Sub1 = new DevExpress.XtraReports.UI.SubBand();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text31 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.PrintDate2 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuongNhap1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuongXuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongTonCuoi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.dsTheKho1 = new ReportTemplates.QuanLyKho.TheKho.DsTheKho();
            ((System.ComponentModel.ISupportInitialize)(this.dsTheKho1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// TopMargin
			// 
			this.TopMargin.HeightF = 25F;
			this.TopMargin.Name = "TopMargin";
			// 
			// BottomMargin
			// 
			this.BottomMargin.HeightF = 0.21F;
			this.BottomMargin.Name = "BottomMargin";
			// 
			// ReportHeader
			// 
			this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Text14,
            this.Text19,
            this.Text21,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Text20,
            this.Text25,
            this.TuNgay1,
            this.DenNgay1,
            this.Text36,
            this.MaVTHH1,
            this.TenVTHH1,
            this.TenKho1,
            this.Text37});
			this.ReportHeader.HeightF = 216.67F;
			this.ReportHeader.KeepTogether = true;
			this.ReportHeader.Name = "ReportHeader";
			// 
			// Text14
			// 
			this.Text14.BackColor = System.Drawing.Color.White;
			this.Text14.CanGrow = false;
			this.Text14.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold);
			this.Text14.ForeColor = System.Drawing.Color.Blue;
			this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 58.33F);
			this.Text14.Multiline = true;
			this.Text14.Name = "Text14";
			this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text14.SizeF = new System.Drawing.SizeF(308.33F, 30.56F);
			this.Text14.Text = "THẺ KHO (SỔ KHO)";
			this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text14.WordWrap = false;
			// 
			// Text19
			// 
			this.Text19.AutoWidth = true;
			this.Text19.CanGrow = false;
			this.Text19.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text19.ForeColor = System.Drawing.Color.Black;
			this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(214.93F, 157.99F);
			this.Text19.Multiline = true;
			this.Text19.Name = "Text19";
			this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text19.SizeF = new System.Drawing.SizeF(65.28F, 25F);
			this.Text19.Text = "Tên sách:";
			this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text19.WordWrap = false;
			// 
			// Text21
			// 
			this.Text21.AutoWidth = true;
			this.Text21.CanGrow = false;
			this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text21.ForeColor = System.Drawing.Color.Black;
			this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(214.93F, 128.82F);
			this.Text21.Multiline = true;
			this.Text21.Name = "Text21";
			this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text21.SizeF = new System.Drawing.SizeF(65.28F, 25F);
			this.Text21.Text = "Mã sách:";
			this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text21.WordWrap = false;
			// 
			// TenDoanhNghiep1
			// 
			this.TenDoanhNghiep1.CanGrow = false;
			this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
			this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
			this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(11.46F, 8.33F);
			this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
			this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(698.96F, 18.12F);
			this.TenDoanhNghiep1.Tag = "CrFit:0.85";
			this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.TenDoanhNghiep1.WordWrap = false;
			// 
			// DiaChi1
			// 
			this.DiaChi1.CanGrow = false;
			this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
			this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.DiaChi1.ForeColor = System.Drawing.Color.Black;
			this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(11.46F, 32.29F);
			this.DiaChi1.Name = "DiaChi1";
			this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.DiaChi1.SizeF = new System.Drawing.SizeF(698.96F, 18.12F);
			this.DiaChi1.Tag = "CrFit:0.85";
			this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.DiaChi1.WordWrap = false;
			// 
			// Text20
			// 
			this.Text20.AutoWidth = true;
			this.Text20.CanGrow = false;
			this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text20.ForeColor = System.Drawing.Color.Black;
			this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(213.54F, 100F);
			this.Text20.Multiline = true;
			this.Text20.Name = "Text20";
			this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text20.SizeF = new System.Drawing.SizeF(61.81F, 25F);
			this.Text20.Text = "Từ ngày:";
			this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text20.WordWrap = false;
			// 
			// Text25
			// 
			this.Text25.AutoWidth = true;
			this.Text25.CanGrow = false;
			this.Text25.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text25.ForeColor = System.Drawing.Color.Black;
			this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(387.15F, 100F);
			this.Text25.Multiline = true;
			this.Text25.Name = "Text25";
			this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text25.SizeF = new System.Drawing.SizeF(71.88F, 25F);
			this.Text25.Text = "đến ngày:";
			this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text25.WordWrap = false;
			// 
			// TuNgay1
			// 
			this.TuNgay1.CanGrow = false;
			this.TuNgay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietTheKho.TuNgay], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \' am\', \' pm\')")});
			this.TuNgay1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.TuNgay1.ForeColor = System.Drawing.Color.Black;
			this.TuNgay1.LocationFloat = new DevExpress.Utils.PointFloat(279.51F, 100.69F);
			this.TuNgay1.Name = "TuNgay1";
			this.TuNgay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TuNgay1.SizeF = new System.Drawing.SizeF(103.19F, 19.72F);
			this.TuNgay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.TuNgay1.WordWrap = false;
			// 
			// DenNgay1
			// 
			this.DenNgay1.CanGrow = false;
			this.DenNgay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietTheKho.DenNgay], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \' am\', \' pm\')")});
			this.DenNgay1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.DenNgay1.ForeColor = System.Drawing.Color.Black;
			this.DenNgay1.LocationFloat = new DevExpress.Utils.PointFloat(458.68F, 100.69F);
			this.DenNgay1.Name = "DenNgay1";
			this.DenNgay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.DenNgay1.SizeF = new System.Drawing.SizeF(114.93F, 19.72F);
			this.DenNgay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.DenNgay1.WordWrap = false;
			// 
			// Text36
			// 
			this.Text36.AutoWidth = true;
			this.Text36.CanGrow = false;
			this.Text36.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text36.ForeColor = System.Drawing.Color.Black;
			this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(214.58F, 187.15F);
			this.Text36.Multiline = true;
			this.Text36.Name = "Text36";
			this.Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text36.SizeF = new System.Drawing.SizeF(65.28F, 25F);
			this.Text36.Text = "Kho:";
			this.Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text36.WordWrap = false;
			// 
			// MaVTHH1
			// 
			this.MaVTHH1.CanGrow = false;
			this.MaVTHH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietTheKho.MaVTHH]")});
			this.MaVTHH1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.MaVTHH1.ForeColor = System.Drawing.Color.Black;
			this.MaVTHH1.LocationFloat = new DevExpress.Utils.PointFloat(278.12F, 130.21F);
			this.MaVTHH1.Name = "MaVTHH1";
			this.MaVTHH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.MaVTHH1.SizeF = new System.Drawing.SizeF(479.17F, 20.83F);
			this.MaVTHH1.Tag = "CrFit:0.85";
			this.MaVTHH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.MaVTHH1.WordWrap = false;
			// 
			// TenVTHH1
			// 
			this.TenVTHH1.CanGrow = false;
			this.TenVTHH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietTheKho.TenVTHH]")});
			this.TenVTHH1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.TenVTHH1.ForeColor = System.Drawing.Color.Black;
			this.TenVTHH1.LocationFloat = new DevExpress.Utils.PointFloat(278.12F, 159.38F);
			this.TenVTHH1.Name = "TenVTHH1";
			this.TenVTHH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TenVTHH1.SizeF = new System.Drawing.SizeF(479.17F, 20.83F);
			this.TenVTHH1.Tag = "CrFit:0.85";
			this.TenVTHH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.TenVTHH1.WordWrap = false;
			// 
			// TenKho1
			// 
			this.TenKho1.CanGrow = false;
			this.TenKho1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietTheKho.TenKho]")});
			this.TenKho1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.TenKho1.ForeColor = System.Drawing.Color.Black;
			this.TenKho1.LocationFloat = new DevExpress.Utils.PointFloat(278.12F, 188.54F);
			this.TenKho1.Name = "TenKho1";
			this.TenKho1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TenKho1.SizeF = new System.Drawing.SizeF(275F, 22.22F);
			this.TenKho1.Tag = "CrFit:0.85";
			this.TenKho1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.TenKho1.WordWrap = false;
			// 
			// Text37
			// 
			this.Text37.AutoWidth = true;
			this.Text37.CanGrow = false;
			this.Text37.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text37.ForeColor = System.Drawing.Color.Black;
			this.Text37.LocationFloat = new DevExpress.Utils.PointFloat(649.65F, 193.75F);
			this.Text37.Multiline = true;
			this.Text37.Name = "Text37";
			this.Text37.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text37.SizeF = new System.Drawing.SizeF(123.61F, 19.44F);
			this.Text37.Text = "Đơn vị tính: VNĐ";
			this.Text37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text37.WordWrap = false;
			// 
			// PageHeader
			// 
			this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Tren,
            this.Line12,
            this.Line22,
            this.Line23,
            this.Text9,
            this.Text10,
            this.Text12,
            this.Text18,
            this.Text32,
            this.Text33,
            this.Text34,
            this.Text35,
            this.Text15,
            this.Text2});
			this.PageHeader.HeightF = 75.76F;
			this.PageHeader.Name = "PageHeader";
			// 
			// Box1_Trai
			// 
			this.Box1_Trai.EndBand = this.ReportFooter_Sub1;
			this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 34.65F);
			this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Box1_Trai.Name = "Box1_Trai";
			this.Box1_Trai.StartBand = this.PageHeader;
			this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 8.33F);
			this.Box1_Trai.WidthF = 2F;
			// 
			// Box1_Phai
			// 
			this.Box1_Phai.EndBand = this.ReportFooter_Sub1;
			this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(773F, 34.65F);
			this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Box1_Phai.Name = "Box1_Phai";
			this.Box1_Phai.StartBand = this.PageHeader;
			this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(773F, 8.33F);
			this.Box1_Phai.WidthF = 2F;
			// 
			// Box1_Tren
			// 
			this.Box1_Tren.LineWidth = 2F;
			this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 6.83F);
			this.Box1_Tren.Name = "Box1_Tren";
			this.Box1_Tren.SizeF = new System.Drawing.SizeF(775F, 3F);
			// 
			// Box1_Duoi
			// 
			this.Box1_Duoi.LineWidth = 2F;
			this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 33.15F);
			this.Box1_Duoi.Name = "Box1_Duoi";
			this.Box1_Duoi.SizeF = new System.Drawing.SizeF(775F, 3F);
			// 
			// Text9
			// 
			this.Text9.CanGrow = false;
			this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text9.ForeColor = System.Drawing.Color.Black;
			this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(298.26F, 37.15F);
			this.Text9.Multiline = true;
			this.Text9.Name = "Text9";
			this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text9.SizeF = new System.Drawing.SizeF(141.67F, 18.47F);
			this.Text9.Text = "Diễn giải";
			this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text9.WordWrap = false;
			// 
			// Text10
			// 
			this.Text10.CanGrow = false;
			this.Text10.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text10.ForeColor = System.Drawing.Color.Black;
			this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
			this.Text10.Multiline = true;
			this.Text10.Name = "Text10";
			this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text10.SizeF = new System.Drawing.SizeF(41.67F, 36.11F);
			this.Text10.Text = "Số\r\nTT";
			this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Text12
			// 
			this.Text12.CanGrow = false;
			this.Text12.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text12.ForeColor = System.Drawing.Color.Black;
			this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(78.12F, 17.36F);
			this.Text12.Multiline = true;
			this.Text12.Name = "Text12";
			this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text12.SizeF = new System.Drawing.SizeF(125F, 18.47F);
			this.Text12.Text = "Chứng từ";
			this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text12.WordWrap = false;
			// 
			// Text18
			// 
			this.Text18.CanGrow = false;
			this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text18.ForeColor = System.Drawing.Color.Black;
			this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(603.12F, 51.39F);
			this.Text18.Multiline = true;
			this.Text18.Name = "Text18";
			this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text18.SizeF = new System.Drawing.SizeF(54.17F, 18.47F);
			this.Text18.Text = "Nhập";
			this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text18.WordWrap = false;
			// 
			// Text32
			// 
			this.Text32.CanGrow = false;
			this.Text32.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text32.ForeColor = System.Drawing.Color.Black;
			this.Text32.LocationFloat = new DevExpress.Utils.PointFloat(663.19F, 51.39F);
			this.Text32.Multiline = true;
			this.Text32.Name = "Text32";
			this.Text32.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text32.SizeF = new System.Drawing.SizeF(51.39F, 18.47F);
			this.Text32.Text = "Xuất";
			this.Text32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text32.WordWrap = false;
			// 
			// Text33
			// 
			this.Text33.CanGrow = false;
			this.Text33.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text33.ForeColor = System.Drawing.Color.Black;
			this.Text33.LocationFloat = new DevExpress.Utils.PointFloat(721.53F, 51.39F);
			this.Text33.Multiline = true;
			this.Text33.Name = "Text33";
			this.Text33.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text33.SizeF = new System.Drawing.SizeF(50F, 18.47F);
			this.Text33.Text = "Tồn";
			this.Text33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text33.WordWrap = false;
			// 
			// Text34
			// 
			this.Text34.CanGrow = false;
			this.Text34.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text34.ForeColor = System.Drawing.Color.Black;
			this.Text34.LocationFloat = new DevExpress.Utils.PointFloat(169.79F, 50.69F);
			this.Text34.Multiline = true;
			this.Text34.Name = "Text34";
			this.Text34.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text34.SizeF = new System.Drawing.SizeF(50F, 18.47F);
			this.Text34.Text = "Ngày";
			this.Text34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text34.WordWrap = false;
			// 
			// Text35
			// 
			this.Text35.CanGrow = false;
			this.Text35.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text35.ForeColor = System.Drawing.Color.Black;
			this.Text35.LocationFloat = new DevExpress.Utils.PointFloat(59.72F, 50F);
			this.Text35.Multiline = true;
			this.Text35.Name = "Text35";
			this.Text35.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text35.SizeF = new System.Drawing.SizeF(75F, 18.47F);
			this.Text35.Text = "Số phiếu";
			this.Text35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text35.WordWrap = false;
			// 
			// Text15
			// 
			this.Text15.CanGrow = false;
			this.Text15.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text15.ForeColor = System.Drawing.Color.Black;
			this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(614.93F, 14.58F);
			this.Text15.Multiline = true;
			this.Text15.Name = "Text15";
			this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text15.SizeF = new System.Drawing.SizeF(109.72F, 23.61F);
			this.Text15.Text = "Số lượng";
			this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text15.WordWrap = false;
			// 
			// Line12
			// 
			this.Line12.LineWidth = 1F;
			this.Line12.LocationFloat = new DevExpress.Utils.PointFloat(0F, 74F);
			this.Line12.Name = "Line12";
			this.Line12.SizeF = new System.Drawing.SizeF(772.92F, 2F);
			// 
			// Line13
			// 
			this.Line13.EndBand = this.ReportFooter_Sub1;
			this.Line13.EndPointFloat = new DevExpress.Utils.PointFloat(41.17F, 33.33F);
			this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line13.Name = "Line13";
			this.Line13.StartBand = this.PageHeader;
			this.Line13.StartPointFloat = new DevExpress.Utils.PointFloat(41.17F, 9.72F);
			this.Line13.WidthF = 1F;
			// 
			// Line15
			// 
			this.Line15.EndBand = this.ReportFooter_Sub1;
			this.Line15.EndPointFloat = new DevExpress.Utils.PointFloat(231.44F, 33.33F);
			this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line15.Name = "Line15";
			this.Line15.StartBand = this.PageHeader;
			this.Line15.StartPointFloat = new DevExpress.Utils.PointFloat(231.44F, 9.72F);
			this.Line15.WidthF = 1F;
			// 
			// Line16
			// 
			this.Line16.EndBand = this.ReportFooter_Sub1;
			this.Line16.EndPointFloat = new DevExpress.Utils.PointFloat(150.89F, 33.33F);
			this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line16.Name = "Line16";
			this.Line16.StartBand = this.PageHeader;
			this.Line16.StartPointFloat = new DevExpress.Utils.PointFloat(150.89F, 43.06F);
			this.Line16.WidthF = 1F;
			// 
			// Line18
			// 
			this.Line18.EndBand = this.ReportFooter_Sub1;
			this.Line18.EndPointFloat = new DevExpress.Utils.PointFloat(599.5F, 33.33F);
			this.Line18.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line18.Name = "Line18";
			this.Line18.StartBand = this.PageHeader;
			this.Line18.StartPointFloat = new DevExpress.Utils.PointFloat(599.5F, 9.72F);
			this.Line18.WidthF = 1F;
			// 
			// Line19
			// 
			this.Line19.EndBand = this.ReportFooter_Sub1;
			this.Line19.EndPointFloat = new DevExpress.Utils.PointFloat(659.57F, 33.33F);
			this.Line19.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line19.Name = "Line19";
			this.Line19.StartBand = this.PageHeader;
			this.Line19.StartPointFloat = new DevExpress.Utils.PointFloat(659.57F, 43.4F);
			this.Line19.WidthF = 1F;
			// 
			// Line20
			// 
			this.Line20.EndBand = this.ReportFooter_Sub1;
			this.Line20.EndPointFloat = new DevExpress.Utils.PointFloat(717.56F, 33.33F);
			this.Line20.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line20.Name = "Line20";
			this.Line20.StartBand = this.PageHeader;
			this.Line20.StartPointFloat = new DevExpress.Utils.PointFloat(717.56F, 43.06F);
			this.Line20.WidthF = 1F;
			// 
			// Line22
			// 
			this.Line22.LineWidth = 1F;
			this.Line22.LocationFloat = new DevExpress.Utils.PointFloat(599.65F, 40.67F);
			this.Line22.Name = "Line22";
			this.Line22.SizeF = new System.Drawing.SizeF(173.96F, 2F);
			// 
			// Line23
			// 
			this.Line23.LineWidth = 1F;
			this.Line23.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 40.67F);
			this.Line23.Name = "Line23";
			this.Line23.SizeF = new System.Drawing.SizeF(190.28F, 2F);
			// 
			// Text2
			// 
			this.Text2.CanGrow = false;
			this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text2.ForeColor = System.Drawing.Color.Black;
			this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(506.94F, 31.94F);
			this.Text2.Multiline = true;
			this.Text2.Name = "Text2";
			this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text2.SizeF = new System.Drawing.SizeF(87.5F, 23.61F);
			this.Text2.Text = "Đơn giá";
			this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text2.WordWrap = false;
			// 
			// Line1
			// 
			this.Line1.EndBand = this.ReportFooter_Sub1;
			this.Line1.EndPointFloat = new DevExpress.Utils.PointFloat(501.58F, 33.33F);
			this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line1.Name = "Line1";
			this.Line1.StartBand = this.PageHeader;
			this.Line1.StartPointFloat = new DevExpress.Utils.PointFloat(501.58F, 11.46F);
			this.Line1.WidthF = 1F;
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line9,
            this.RecordNumber1,
            this.SoPhieu1,
            this.NgayChungTu1,
            this.DienGiai1,
            this.DonGia1,
            this.SoLuongNhap1,
            this.SoLuongXuat1,
            this.SoLuongTon1});
			this.Detail.HeightF = 25F;
			this.Detail.KeepTogether = true;
			this.Detail.Name = "Detail";
			// 
			// RecordNumber1
			// 
			this.RecordNumber1.CanGrow = false;
			this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
			this.RecordNumber1.Font = new System.Drawing.Font("Times New Roman", 10F);
			this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
			this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(5.56F, 4.17F);
			this.RecordNumber1.Name = "RecordNumber1";
			this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.RecordNumber1.SizeF = new System.Drawing.SizeF(35.14F, 16.39F);
			xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.RecordNumber1.Summary = xrSummary1;
			this.RecordNumber1.Tag = "CrFit";
			this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.RecordNumber1.WordWrap = false;
			// 
			// Line9
			// 
			this.Line9.LineWidth = 1F;
			this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 24F);
			this.Line9.Name = "Line9";
			this.Line9.SizeF = new System.Drawing.SizeF(770.83F, 2F);
			// 
			// SoPhieu1
			// 
			this.SoPhieu1.CanGrow = false;
			this.SoPhieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoPhieu]")});
			this.SoPhieu1.Font = new System.Drawing.Font("Times New Roman", 10F);
			this.SoPhieu1.ForeColor = System.Drawing.Color.Black;
			this.SoPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(46.53F, 4.17F);
			this.SoPhieu1.Name = "SoPhieu1";
			this.SoPhieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SoPhieu1.SizeF = new System.Drawing.SizeF(102.43F, 15.35F);
			this.SoPhieu1.Tag = "CrFit:0.85";
			this.SoPhieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.SoPhieu1.WordWrap = false;
			// 
			// NgayChungTu1
			// 
			this.NgayChungTu1.CanGrow = false;
			this.NgayChungTu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([NgayChungTu], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \' am\', \' pm\')")});
			this.NgayChungTu1.Font = new System.Drawing.Font("Times New Roman", 10F);
			this.NgayChungTu1.ForeColor = System.Drawing.Color.Black;
			this.NgayChungTu1.LocationFloat = new DevExpress.Utils.PointFloat(155.56F, 4.17F);
			this.NgayChungTu1.Name = "NgayChungTu1";
			this.NgayChungTu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.NgayChungTu1.SizeF = new System.Drawing.SizeF(71.81F, 16.39F);
			this.NgayChungTu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.NgayChungTu1.WordWrap = false;
			// 
			// DienGiai1
			// 
			this.DienGiai1.CanGrow = true;
			this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DienGiai]")});
			this.DienGiai1.Font = new System.Drawing.Font("Times New Roman", 10F);
			this.DienGiai1.ForeColor = System.Drawing.Color.Black;
			this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(237.85F, 4.17F);
			this.DienGiai1.Name = "DienGiai1";
			this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.DienGiai1.SizeF = new System.Drawing.SizeF(259.38F, 15.35F);
			this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.DienGiai1.WordWrap = true;
			// 
			// DonGia1
			// 
			this.DonGia1.CanGrow = false;
			this.DonGia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGia], 0, \'.\', \'.\', False)")});
			this.DonGia1.Font = new System.Drawing.Font("Times New Roman", 10F);
			this.DonGia1.ForeColor = System.Drawing.Color.Black;
			this.DonGia1.LocationFloat = new DevExpress.Utils.PointFloat(508.33F, 4.17F);
			this.DonGia1.Name = "DonGia1";
			this.DonGia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.DonGia1.SizeF = new System.Drawing.SizeF(86.39F, 16.39F);
			this.DonGia1.Tag = "CrFit";
			this.DonGia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.DonGia1.WordWrap = false;
			// 
			// SoLuongNhap1
			// 
			this.SoLuongNhap1.CanGrow = false;
			this.SoLuongNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongNhap], 0, \'.\', \'.\', False)")});
			this.SoLuongNhap1.Font = new System.Drawing.Font("Times New Roman", 10F);
			this.SoLuongNhap1.ForeColor = System.Drawing.Color.Black;
			this.SoLuongNhap1.LocationFloat = new DevExpress.Utils.PointFloat(604.86F, 4.17F);
			this.SoLuongNhap1.Name = "SoLuongNhap1";
			this.SoLuongNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SoLuongNhap1.SizeF = new System.Drawing.SizeF(49.93F, 16.39F);
			this.SoLuongNhap1.Tag = "CrFit";
			this.SoLuongNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SoLuongNhap1.WordWrap = false;
			// 
			// SoLuongXuat1
			// 
			this.SoLuongXuat1.CanGrow = false;
			this.SoLuongXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongXuat], 0, \'.\', \'.\', False)")});
			this.SoLuongXuat1.Font = new System.Drawing.Font("Times New Roman", 10F);
			this.SoLuongXuat1.ForeColor = System.Drawing.Color.Black;
			this.SoLuongXuat1.LocationFloat = new DevExpress.Utils.PointFloat(664.58F, 4.17F);
			this.SoLuongXuat1.Name = "SoLuongXuat1";
			this.SoLuongXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SoLuongXuat1.SizeF = new System.Drawing.SizeF(49.24F, 16.39F);
			this.SoLuongXuat1.Tag = "CrFit";
			this.SoLuongXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SoLuongXuat1.WordWrap = false;
			// 
			// SoLuongTon1
			// 
			this.SoLuongTon1.CanGrow = false;
			this.SoLuongTon1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongTon], 0, \'.\', \'.\', False)")});
			this.SoLuongTon1.Font = new System.Drawing.Font("Times New Roman", 10F);
			this.SoLuongTon1.ForeColor = System.Drawing.Color.Black;
			this.SoLuongTon1.LocationFloat = new DevExpress.Utils.PointFloat(722.57F, 4.17F);
			this.SoLuongTon1.Name = "SoLuongTon1";
			this.SoLuongTon1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SoLuongTon1.SizeF = new System.Drawing.SizeF(47.5F, 16.39F);
			this.SoLuongTon1.Tag = "CrFit";
			this.SoLuongTon1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SoLuongTon1.WordWrap = false;
			// 
			// ReportFooter
			// 
			this.ReportFooter.HeightF = 0F;
			this.ReportFooter.Name = "ReportFooter";
			this.ReportFooter.SubBands.Add(this.ReportFooter_Sub1);
			// 
			// ReportFooter_Sub1
			// 
			this.ReportFooter_Sub1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Text26,
            this.Text28,
            this.Text23,
            this.Text31,
            this.Text22,
            this.Text27,
            this.Text24,
            this.PrintDate2,
            this.SumofSoLuongNhap1,
            this.SumofSoLuongXuat1,
            this.TongTonCuoi1});
			this.ReportFooter_Sub1.HeightF = 183.33F;
			this.ReportFooter_Sub1.KeepTogether = true;
			this.ReportFooter_Sub1.Name = "ReportFooter_Sub1";
			// 
			// Text26
			// 
			this.Text26.CanGrow = false;
			this.Text26.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.Text26.ForeColor = System.Drawing.Color.Black;
			this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(600F, 91.67F);
			this.Text26.Multiline = true;
			this.Text26.Name = "Text26";
			this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text26.SizeF = new System.Drawing.SizeF(141.67F, 25F);
			this.Text26.Text = "Thủ trưởng đơn vị";
			this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text26.WordWrap = false;
			// 
			// Text28
			// 
			this.Text28.CanGrow = false;
			this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.Text28.ForeColor = System.Drawing.Color.Black;
			this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(300F, 91.67F);
			this.Text28.Multiline = true;
			this.Text28.Name = "Text28";
			this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text28.SizeF = new System.Drawing.SizeF(141.67F, 25F);
			this.Text28.Text = "Kế toán";
			this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text28.WordWrap = false;
			// 
			// Text23
			// 
			this.Text23.CanGrow = false;
			this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.Text23.ForeColor = System.Drawing.Color.Black;
			this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 92.99F);
			this.Text23.Multiline = true;
			this.Text23.Name = "Text23";
			this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text23.SizeF = new System.Drawing.SizeF(141.67F, 25F);
			this.Text23.Text = "Thủ kho";
			this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text23.WordWrap = false;
			// 
			// Text31
			// 
			this.Text31.AutoWidth = true;
			this.Text31.CanGrow = false;
			this.Text31.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text31.ForeColor = System.Drawing.Color.Black;
			this.Text31.LocationFloat = new DevExpress.Utils.PointFloat(494.44F, 53.4F);
			this.Text31.Multiline = true;
			this.Text31.Name = "Text31";
			this.Text31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text31.SizeF = new System.Drawing.SizeF(112.5F, 25F);
			this.Text31.Text = "Ngày in thẻ kho:";
			this.Text31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text31.WordWrap = false;
			// 
			// Text22
			// 
			this.Text22.CanGrow = false;
			this.Text22.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text22.ForeColor = System.Drawing.Color.Black;
			this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 116.67F);
			this.Text22.Multiline = true;
			this.Text22.Name = "Text22";
			this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text22.SizeF = new System.Drawing.SizeF(150F, 25F);
			this.Text22.Text = "(Ký, họ tên)";
			this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text22.WordWrap = false;
			// 
			// Text27
			// 
			this.Text27.CanGrow = false;
			this.Text27.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text27.ForeColor = System.Drawing.Color.Black;
			this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(300F, 116.67F);
			this.Text27.Multiline = true;
			this.Text27.Name = "Text27";
			this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text27.SizeF = new System.Drawing.SizeF(150F, 25F);
			this.Text27.Text = "(Ký, họ tên)";
			this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text27.WordWrap = false;
			// 
			// Text24
			// 
			this.Text24.CanGrow = false;
			this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text24.ForeColor = System.Drawing.Color.Black;
			this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(591.67F, 116.67F);
			this.Text24.Multiline = true;
			this.Text24.Name = "Text24";
			this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text24.SizeF = new System.Drawing.SizeF(150F, 25F);
			this.Text24.Text = "(Ký, họ tên)";
			this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text24.WordWrap = false;
			// 
			// PrintDate2
			// 
			this.PrintDate2.CanGrow = false;
			this.PrintDate2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate(Today(), \'\'\' \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \' AM\', \' PM\')")});
			this.PrintDate2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.PrintDate2.ForeColor = System.Drawing.Color.Black;
			this.PrintDate2.LocationFloat = new DevExpress.Utils.PointFloat(605.56F, 54.17F);
			this.PrintDate2.Name = "PrintDate2";
			this.PrintDate2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.PrintDate2.SizeF = new System.Drawing.SizeF(159.51F, 19.72F);
			this.PrintDate2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.PrintDate2.WordWrap = false;
			// 
			// SumofSoLuongNhap1
			// 
			this.SumofSoLuongNhap1.CanGrow = false;
			this.SumofSoLuongNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuongNhap]), 0, \'.\', \'.\', False)")});
			this.SumofSoLuongNhap1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.SumofSoLuongNhap1.ForeColor = System.Drawing.Color.Black;
			this.SumofSoLuongNhap1.LocationFloat = new DevExpress.Utils.PointFloat(604.86F, 6.94F);
			this.SumofSoLuongNhap1.Name = "SumofSoLuongNhap1";
			this.SumofSoLuongNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SumofSoLuongNhap1.SizeF = new System.Drawing.SizeF(49.93F, 15.97F);
			xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.SumofSoLuongNhap1.Summary = xrSummary2;
			this.SumofSoLuongNhap1.Tag = "CrFit";
			this.SumofSoLuongNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SumofSoLuongNhap1.WordWrap = false;
			// 
			// SumofSoLuongXuat1
			// 
			this.SumofSoLuongXuat1.CanGrow = false;
			this.SumofSoLuongXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuongXuat]), 0, \'.\', \'.\', False)")});
			this.SumofSoLuongXuat1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.SumofSoLuongXuat1.ForeColor = System.Drawing.Color.Black;
			this.SumofSoLuongXuat1.LocationFloat = new DevExpress.Utils.PointFloat(664.58F, 6.94F);
			this.SumofSoLuongXuat1.Name = "SumofSoLuongXuat1";
			this.SumofSoLuongXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SumofSoLuongXuat1.SizeF = new System.Drawing.SizeF(49.24F, 15.97F);
			xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.SumofSoLuongXuat1.Summary = xrSummary3;
			this.SumofSoLuongXuat1.Tag = "CrFit";
			this.SumofSoLuongXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SumofSoLuongXuat1.WordWrap = false;
			// 
			// TongTonCuoi1
			// 
			this.TongTonCuoi1.CanGrow = false;
			this.TongTonCuoi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietTheKho.TongTonCuoi], 0, \'.\', \'.\', False)")});
			this.TongTonCuoi1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.TongTonCuoi1.ForeColor = System.Drawing.Color.Black;
			this.TongTonCuoi1.LocationFloat = new DevExpress.Utils.PointFloat(722.22F, 6.94F);
			this.TongTonCuoi1.Name = "TongTonCuoi1";
			this.TongTonCuoi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TongTonCuoi1.SizeF = new System.Drawing.SizeF(46.81F, 16.53F);
			this.TongTonCuoi1.Tag = "CrFit";
			this.TongTonCuoi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.TongTonCuoi1.WordWrap = false;
			// 
			// PageFooter
			// 
			this.PageFooter.HeightF = 0F;
			this.PageFooter.Name = "PageFooter";
			// 
			// dsTheKho1
			// 
			this.dsTheKho1.DataSetName = "ReportTemplates.QuanLyKho.TheKho.DsTheKho";
			this.dsTheKho1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// XtraReportPrintTheKho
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
            this.Box1_Trai,
            this.Box1_Phai,
            this.Line13,
            this.Line15,
            this.Line16,
            this.Line18,
            this.Line19,
            this.Line20,
            this.Line1});
			this.DataMember = "KhoanMucTheKho";
			this.DataSource = this.dsTheKho1;
			this.Font = new System.Drawing.Font("Times New Roman", 10F);
			this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 0);
			this.PageHeight = 1169;
			this.PageWidth = 827;
			this.PaperKind = System.Drawing.Printing.PaperKind.A4;
			this.ShowPrintMarginsWarning = false;
			this.Version = "21.2";
			((System.ComponentModel.ISupportInitialize)(this.dsTheKho1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
