/*
 * Builds a printed cash-disbursement journal page from a typed dataset. The header and the column
 * headings print once, each record becomes one detail row, and the footer prints the signature
 * blocks and the page-count sentence. The constructor registers the custom expression functions,
 * lays out the bands and controls, and then attaches the shared hooks to the finished report.
 * Cross-band lines draw the frame and the column dividers from the header down to the report
 * footer, and thin lines in the page header and page footer reopen and close the frame at each
 * page break.
 */
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Drawing.Printing;

namespace ReportTemplates.QuanLyQuy.SoNhatKyChiTien
{
    /// <summary>
    /// Detail rows come from the KhoanMucSoNhatKyChiTien table. The header labels read from
    /// ThongTinDoanhNghiep and ChiTietSoNhatKyChiTien through their qualified binding paths
    /// instead.
    /// </summary>
    public class XtraReportSoNhatKyChiTien : DevExpress.XtraReports.UI.XtraReport
    {
        #region ---Designer Codes---
		/// <summary>
		/// A4 is 827 wide, and with 25 on each side that leaves 777, so the 776.04-wide frame fits
		/// inside the margins.
		/// </summary>
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// KeepTogether keeps the title block and the column headings on one page, which puts
        /// Box1_Tren on the same page as the headings.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        /// <summary>
        /// Only DienGiai1 and the two account labels can grow and wrap, so a long description or
        /// account list makes the row taller than 33.33. The other cells stay one line high.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        /// <summary>
        /// Box1_Duoi and Line1_Cuoi sit at y 0, which is where every cross-band line ends, so the
        /// closing rules meet the dividers.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel Text25;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel KyBaoCao1;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        /// <summary>
        /// The frame's sides run as cross-band lines from just below Box1_Tren in the header to the
        /// top of the report footer, where Box1_Duoi closes the frame.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        /// <summary>
        /// Box1_Phai is 2 wide at x 774.04, so its outer edge is at 776.04, the same as the width
        /// of the horizontal frame lines.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        /// <summary>
        /// Box1_DongTrang in the page footer and Box1_MoTrang in the page header close and reopen
        /// the frame at each page break. The page header is skipped on the page that holds the
        /// report header, where Box1_Tren opens the frame.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
        private DevExpress.XtraReports.UI.XRLine Box1_MoTrang;
        /// <summary>
        /// Column dividers keep their x positions in step with the labels. For example, GiaTri1
        /// spans 666.67 to 766.67, between Line5 at 657.83 and the right edge at 774.04.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line5;
        /// <summary>
        /// Reading left to right, the dividers sit at Line8 83.88, Line12 166.17, Line2 257.83,
        /// Line3 524.5, Line4 591.17 and Line5 657.83. All but Line12 start at y 140.28, just under
        /// Box1_Tren, which ends at 139.69.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line4;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line8;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line2;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line3;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        /// <summary>
        /// Line11 runs from 83.33 to 258.33 under the "Chứng từ ghi sổ" heading, splitting that
        /// heading into the "Số hiệu" and "Ngày tháng" subheadings.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line11;
        /// <summary>
        /// Starts lower than the other dividers because it splits only the voucher number and date
        /// columns below Line11.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line12;
        /// <summary>
        /// Line7 is a 2-wide rule at y 197.11, at the bottom of the 198.61-high header, and it
        /// separates the headings from the first row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLine Line1;
        /// <summary>
        /// Each row's dotted Line1 sits at the top of that row, so this copy in the report footer
        /// draws the rule under the last row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line1_Cuoi;
        /// <summary>
        /// NgayGhiSo1 and Ngay1 format their dates through CrDate, so they depend on the
        /// registration done in the constructor.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel NgayGhiSo1;
        private DevExpress.XtraReports.UI.XRLabel So1;
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        private DevExpress.XtraReports.UI.XRLabel DienGiai1;
        private DevExpress.XtraReports.UI.XRLabel SoHieuTaiKhoanCo1;
        private DevExpress.XtraReports.UI.XRLabel SoHieuTaiKhoanNo1;
        /// <summary>
        /// GiaTri1 is right-aligned in a fixed 100-wide cell that cannot grow. Its Tag has no
        /// factor, while the other tagged labels carry 0.85.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel GiaTri1;
        private DevExpress.XtraReports.UI.XRLabel Text32;
        private DevExpress.XtraReports.UI.XRLabel Text24;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel Text27;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        /// <summary>
        /// PrintDate1 is built from Today() at print time, not from any dataset column.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel PrintDate1;
        private DevExpress.XtraReports.UI.XRLabel Text29;
        private DevExpress.XtraReports.UI.XRLine Line13;
        /// <summary>
        /// Both page-count fields print the total page count, filling the two blanks in the "Sổ này
        /// có … trang" sentence.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo TotalPageCount1;
        private DevExpress.XtraReports.UI.XRLabel Text30;
        private DevExpress.XtraReports.UI.XRPageInfo TotalPageCount2;
        private DevExpress.XtraReports.UI.XRLine Line14;
        /// <summary>
        /// Line15 is a dotted blank after "Ngày mở sổ:" with no value bound to it.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line15;
        private DevExpress.XtraReports.UI.XRLabel Text31;
        /// <summary>
        /// PageNumber1 spans 712.5 plus 63.54, so its right edge lands at 776.04, flush with the
        /// frame.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        /// <summary>
        /// This dataset is the report's DataSource. IncludeSchema keeps its schema with the
        /// serialized data.
        /// </summary>
        private DsSoNhatKyChiTien dsSoNhatKyChiTien1;
        private System.ComponentModel.IContainer components = null;

		public XtraReportSoNhatKyChiTien()
		{
			// Registers the CrDate and CrNum functions that the expression bindings call. It must
			// run before this report is printed.
			XtraCrystalFunctions.Register();
			InitializeComponent();
			// These hooks take the finished report, so they run after InitializeComponent has
			// created its bands and controls.
			XtraCrystalFunctions.AttachFramePageBreakFix(this);
			XtraCrystalFunctions.AttachShrinkToFit(this);
			XtraCrystalFunctions.AttachGroupNumber(this);
		}

		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Designer generated code

		private void InitializeComponent()
		{
			this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
			this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
			this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
			this.KyBaoCao1 = new DevExpress.XtraReports.UI.XRLabel();
			this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
			this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
			this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
			this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
			this.Box1_MoTrang = new DevExpress.XtraReports.UI.XRLine();
			this.Line5 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line4 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line8 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line2 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line3 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
			this.Line11 = new DevExpress.XtraReports.UI.XRLine();
			this.Line12 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line7 = new DevExpress.XtraReports.UI.XRLine();
			this.Line1 = new DevExpress.XtraReports.UI.XRLine();
			this.Line1_Cuoi = new DevExpress.XtraReports.UI.XRLine();
			this.NgayGhiSo1 = new DevExpress.XtraReports.UI.XRLabel();
			this.So1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
			this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
			this.SoHieuTaiKhoanCo1 = new DevExpress.XtraReports.UI.XRLabel();
			this.SoHieuTaiKhoanNo1 = new DevExpress.XtraReports.UI.XRLabel();
			this.GiaTri1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text32 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
			this.PrintDate1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text29 = new DevExpress.XtraReports.UI.XRLabel();
			this.Line13 = new DevExpress.XtraReports.UI.XRLine();
			this.TotalPageCount1 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.Text30 = new DevExpress.XtraReports.UI.XRLabel();
			this.TotalPageCount2 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.Line14 = new DevExpress.XtraReports.UI.XRLine();
			this.Line15 = new DevExpress.XtraReports.UI.XRLine();
			this.Text31 = new DevExpress.XtraReports.UI.XRLabel();
			this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.dsSoNhatKyChiTien1 = new ReportTemplates.QuanLyQuy.SoNhatKyChiTien.DsSoNhatKyChiTien();
			((System.ComponentModel.ISupportInitialize)(this.dsSoNhatKyChiTien1)).BeginInit();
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
            this.Box1_Tren,
            this.Line11,
            this.Line7,
            this.Text21,
            this.Text25,
            this.Text14,
            this.Text2,
            this.Text4,
            this.KyBaoCao1,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Text8,
            this.Text1,
            this.Text13,
            this.Text12,
            this.Text5,
            this.Text11,
            this.Text3,
            this.Text6});
			this.ReportHeader.HeightF = 198.61F;
			this.ReportHeader.KeepTogether = true;
			this.ReportHeader.Name = "ReportHeader";
			// 
			// PageHeader
			// 
			this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_MoTrang});
			this.PageHeader.HeightF = 3F;
			this.PageHeader.Name = "PageHeader";
			this.PageHeader.PrintOn = DevExpress.XtraReports.UI.PrintOnPages.NotWithReportHeader;
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line1,
            this.NgayGhiSo1,
            this.So1,
            this.Ngay1,
            this.DienGiai1,
            this.SoHieuTaiKhoanCo1,
            this.SoHieuTaiKhoanNo1,
            this.GiaTri1});
			this.Detail.HeightF = 33.33F;
			this.Detail.KeepTogether = true;
			this.Detail.Name = "Detail";
			// 
			// ReportFooter
			// 
			this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line1_Cuoi,
            this.Line13,
            this.Line14,
            this.Line15,
            this.Text32,
            this.Text24,
            this.Text26,
            this.Text27,
            this.Text28,
            this.Text23,
            this.PrintDate1,
            this.Text29,
            this.TotalPageCount1,
            this.Text30,
            this.TotalPageCount2,
            this.Text31});
			this.ReportFooter.HeightF = 183.33F;
			this.ReportFooter.KeepTogether = true;
			this.ReportFooter.Name = "ReportFooter";
			// 
			// PageFooter
			// 
			this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang,
            this.PageNumber1});
			this.PageFooter.HeightF = 20.83F;
			this.PageFooter.Name = "PageFooter";
			// 
			// Text21
			// 
			this.Text21.AutoWidth = true;
			this.Text21.CanGrow = false;
			this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.Text21.ForeColor = System.Drawing.Color.Black;
			this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
			this.Text21.Multiline = true;
			this.Text21.Name = "Text21";
			this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text21.SizeF = new System.Drawing.SizeF(158.33F, 25F);
			this.Text21.Text = "Đơn vị:........................";
			this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text21.WordWrap = false;
			// 
			// Text25
			// 
			this.Text25.AutoWidth = true;
			this.Text25.CanGrow = false;
			this.Text25.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.Text25.ForeColor = System.Drawing.Color.Black;
			this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 33.33F);
			this.Text25.Multiline = true;
			this.Text25.Name = "Text25";
			this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text25.SizeF = new System.Drawing.SizeF(158.33F, 25F);
			this.Text25.Text = "Địa chỉ:......................";
			this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text25.WordWrap = false;
			// 
			// Text14
			// 
			this.Text14.CanGrow = false;
			this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.Text14.ForeColor = System.Drawing.Color.Black;
			this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(241.67F, 75F);
			this.Text14.Multiline = true;
			this.Text14.Name = "Text14";
			this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text14.SizeF = new System.Drawing.SizeF(308.33F, 33.33F);
			this.Text14.Text = "SỔ NHẬT KÝ CHI TIỀN";
			this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text14.WordWrap = false;
			// 
			// Text2
			// 
			this.Text2.CanGrow = false;
			this.Text2.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
			this.Text2.ForeColor = System.Drawing.Color.Black;
			this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(541.67F, 8.33F);
			this.Text2.Multiline = true;
			this.Text2.Name = "Text2";
			this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text2.SizeF = new System.Drawing.SizeF(200F, 25F);
			this.Text2.Text = "Mẫu số S03a2-DN";
			this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text2.WordWrap = false;
			// 
			// Text4
			// 
			this.Text4.CanGrow = false;
			this.Text4.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
			this.Text4.ForeColor = System.Drawing.Color.Black;
			this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(500F, 33.33F);
			this.Text4.Multiline = true;
			this.Text4.Name = "Text4";
			this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text4.SizeF = new System.Drawing.SizeF(266.67F, 41.67F);
			this.Text4.Text = "(Ban hành theo QĐ số 15/2006/QĐ-BTC \r\nngày 20/3/2006 của Bộ trường BTC)";
			this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// KyBaoCao1
			// 
			this.KyBaoCao1.CanGrow = false;
			this.KyBaoCao1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.KyBaoCao1.ForeColor = System.Drawing.Color.Black;
			this.KyBaoCao1.LocationFloat = new DevExpress.Utils.PointFloat(250F, 108.33F);
			this.KyBaoCao1.Name = "KyBaoCao1";
			this.KyBaoCao1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.KyBaoCao1.SizeF = new System.Drawing.SizeF(300F, 25F);
			this.KyBaoCao1.Tag = "CrFit:0.85";
			this.KyBaoCao1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.KyBaoCao1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietSoNhatKyChiTien.KyBaoCao]")});
			this.KyBaoCao1.WordWrap = false;
			// 
			// TenDoanhNghiep1
			// 
			this.TenDoanhNghiep1.CanGrow = false;
			this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
			this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 8.33F);
			this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
			this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(416.67F, 21.88F);
			this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.TenDoanhNghiep1.Tag = "CrFit:0.85";
			this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
			this.TenDoanhNghiep1.WordWrap = false;
			// 
			// DiaChi1
			// 
			this.DiaChi1.CanGrow = false;
			this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.DiaChi1.ForeColor = System.Drawing.Color.Black;
			this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 33.33F);
			this.DiaChi1.Name = "DiaChi1";
			this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.DiaChi1.SizeF = new System.Drawing.SizeF(416.67F, 25F);
			this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.DiaChi1.Tag = "CrFit:0.85";
			this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
			this.DiaChi1.WordWrap = false;
			// 
			// Box1_Trai
			// 
			this.Box1_Trai.EndBand = this.ReportFooter;
			this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Box1_Trai.Name = "Box1_Trai";
			this.Box1_Trai.StartBand = this.ReportHeader;
			this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 138.19F);
			this.Box1_Trai.WidthF = 2F;
			// 
			// Box1_Phai
			// 
			this.Box1_Phai.EndBand = this.ReportFooter;
			this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(774.04F, 0F);
			this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Box1_Phai.Name = "Box1_Phai";
			this.Box1_Phai.StartBand = this.ReportHeader;
			this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(774.04F, 138.19F);
			this.Box1_Phai.WidthF = 2F;
			// 
			// Box1_Tren
			// 
			this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 136.69F);
			this.Box1_Tren.Name = "Box1_Tren";
			this.Box1_Tren.SizeF = new System.Drawing.SizeF(776.04F, 3F);
			this.Box1_Tren.LineWidth = 2F;
			// 
			// Box1_Duoi
			// 
			this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.Box1_Duoi.Name = "Box1_Duoi";
			this.Box1_Duoi.SizeF = new System.Drawing.SizeF(776.04F, 3F);
			this.Box1_Duoi.LineWidth = 2F;
			// 
			// Box1_DongTrang
			// 
			this.Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.Box1_DongTrang.Name = "Box1_DongTrang";
			this.Box1_DongTrang.SizeF = new System.Drawing.SizeF(776.04F, 3F);
			this.Box1_DongTrang.LineWidth = 2F;
			// 
			// Box1_MoTrang
			// 
			this.Box1_MoTrang.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.Box1_MoTrang.Name = "Box1_MoTrang";
			this.Box1_MoTrang.SizeF = new System.Drawing.SizeF(776.04F, 3F);
			this.Box1_MoTrang.LineWidth = 2F;
			// 
			// Line5
			// 
			this.Line5.EndBand = this.ReportFooter;
			this.Line5.EndPointFloat = new DevExpress.Utils.PointFloat(657.83F, 0F);
			this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line5.Name = "Line5";
			this.Line5.StartBand = this.ReportHeader;
			this.Line5.StartPointFloat = new DevExpress.Utils.PointFloat(657.83F, 140.28F);
			this.Line5.WidthF = 1F;
			// 
			// Line4
			// 
			this.Line4.EndBand = this.ReportFooter;
			this.Line4.EndPointFloat = new DevExpress.Utils.PointFloat(591.17F, 0F);
			this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line4.Name = "Line4";
			this.Line4.StartBand = this.ReportHeader;
			this.Line4.StartPointFloat = new DevExpress.Utils.PointFloat(591.17F, 140.28F);
			this.Line4.WidthF = 1F;
			// 
			// Line8
			// 
			this.Line8.EndBand = this.ReportFooter;
			this.Line8.EndPointFloat = new DevExpress.Utils.PointFloat(83.88F, 0F);
			this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line8.Name = "Line8";
			this.Line8.StartBand = this.ReportHeader;
			this.Line8.StartPointFloat = new DevExpress.Utils.PointFloat(83.88F, 140.28F);
			this.Line8.WidthF = 1F;
			// 
			// Line2
			// 
			this.Line2.EndBand = this.ReportFooter;
			this.Line2.EndPointFloat = new DevExpress.Utils.PointFloat(257.83F, 0F);
			this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line2.Name = "Line2";
			this.Line2.StartBand = this.ReportHeader;
			this.Line2.StartPointFloat = new DevExpress.Utils.PointFloat(257.83F, 140.28F);
			this.Line2.WidthF = 1F;
			// 
			// Line3
			// 
			this.Line3.EndBand = this.ReportFooter;
			this.Line3.EndPointFloat = new DevExpress.Utils.PointFloat(524.5F, 0F);
			this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line3.Name = "Line3";
			this.Line3.StartBand = this.ReportHeader;
			this.Line3.StartPointFloat = new DevExpress.Utils.PointFloat(524.5F, 140.28F);
			this.Line3.WidthF = 1F;
			// 
			// Text8
			// 
			this.Text8.CanGrow = false;
			this.Text8.Font = new System.Drawing.Font("Arial", 10F);
			this.Text8.ForeColor = System.Drawing.Color.Black;
			this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(675F, 156.25F);
			this.Text8.Multiline = true;
			this.Text8.Name = "Text8";
			this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text8.SizeF = new System.Drawing.SizeF(83.33F, 15.69F);
			this.Text8.Text = "Số phát sinh";
			this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text8.WordWrap = false;
			// 
			// Text1
			// 
			this.Text1.CanGrow = false;
			this.Text1.Font = new System.Drawing.Font("Arial", 10F);
			this.Text1.ForeColor = System.Drawing.Color.Black;
			this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(600F, 147.92F);
			this.Text1.Multiline = true;
			this.Text1.Name = "Text1";
			this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text1.SizeF = new System.Drawing.SizeF(58.33F, 33.33F);
			this.Text1.Text = "Ghi có \r\ntài khoản";
			this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Text13
			// 
			this.Text13.CanGrow = false;
			this.Text13.Font = new System.Drawing.Font("Arial", 10F);
			this.Text13.ForeColor = System.Drawing.Color.Black;
			this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 147.92F);
			this.Text13.Multiline = true;
			this.Text13.Name = "Text13";
			this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text13.SizeF = new System.Drawing.SizeF(58.33F, 33.33F);
			this.Text13.Text = "Ghi nợ\r\ntài khoản";
			this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Text12
			// 
			this.Text12.CanGrow = false;
			this.Text12.Font = new System.Drawing.Font("Arial", 10F);
			this.Text12.ForeColor = System.Drawing.Color.Black;
			this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(266.67F, 156.25F);
			this.Text12.Multiline = true;
			this.Text12.Name = "Text12";
			this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text12.SizeF = new System.Drawing.SizeF(183.33F, 15.69F);
			this.Text12.Text = "Diễn giải";
			this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text12.WordWrap = false;
			// 
			// Text5
			// 
			this.Text5.CanGrow = false;
			this.Text5.Font = new System.Drawing.Font("Arial", 10F);
			this.Text5.ForeColor = System.Drawing.Color.Black;
			this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(166.67F, 175.69F);
			this.Text5.Multiline = true;
			this.Text5.Name = "Text5";
			this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text5.SizeF = new System.Drawing.SizeF(91.67F, 20.83F);
			this.Text5.Text = "Ngày tháng";
			this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text5.WordWrap = false;
			// 
			// Text11
			// 
			this.Text11.CanGrow = false;
			this.Text11.Font = new System.Drawing.Font("Arial", 10F);
			this.Text11.ForeColor = System.Drawing.Color.Black;
			this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(83.33F, 143.75F);
			this.Text11.Multiline = true;
			this.Text11.Name = "Text11";
			this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text11.SizeF = new System.Drawing.SizeF(175F, 20.83F);
			this.Text11.Text = "Chứng từ ghi sổ";
			this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text11.WordWrap = false;
			// 
			// Text3
			// 
			this.Text3.CanGrow = false;
			this.Text3.Font = new System.Drawing.Font("Arial", 10F);
			this.Text3.ForeColor = System.Drawing.Color.Black;
			this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(83.33F, 175.69F);
			this.Text3.Multiline = true;
			this.Text3.Name = "Text3";
			this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text3.SizeF = new System.Drawing.SizeF(83.33F, 20.83F);
			this.Text3.Text = "Số hiệu";
			this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text3.WordWrap = false;
			// 
			// Text6
			// 
			this.Text6.CanGrow = false;
			this.Text6.Font = new System.Drawing.Font("Arial", 10F);
			this.Text6.ForeColor = System.Drawing.Color.Black;
			this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(0F, 156.25F);
			this.Text6.Multiline = true;
			this.Text6.Name = "Text6";
			this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text6.SizeF = new System.Drawing.SizeF(83.33F, 33.33F);
			this.Text6.Text = "Ngày,tháng \r\nghi sổ";
			this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Line11
			// 
			this.Line11.LocationFloat = new DevExpress.Utils.PointFloat(83.33F, 168.79F);
			this.Line11.Name = "Line11";
			this.Line11.SizeF = new System.Drawing.SizeF(175F, 2F);
			this.Line11.LineWidth = 1F;
			// 
			// Line12
			// 
			this.Line12.EndBand = this.ReportFooter;
			this.Line12.EndPointFloat = new DevExpress.Utils.PointFloat(166.17F, 0F);
			this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line12.Name = "Line12";
			this.Line12.StartBand = this.ReportHeader;
			this.Line12.StartPointFloat = new DevExpress.Utils.PointFloat(166.17F, 169.79F);
			this.Line12.WidthF = 1F;
			// 
			// Line7
			// 
			this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 197.11F);
			this.Line7.Name = "Line7";
			this.Line7.SizeF = new System.Drawing.SizeF(775F, 3F);
			this.Line7.LineWidth = 2F;
			// 
			// Line1
			// 
			this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 0.39F);
			this.Line1.Name = "Line1";
			this.Line1.SizeF = new System.Drawing.SizeF(773.61F, 2F);
			this.Line1.LineWidth = 1F;
			this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// 
			// Line1_Cuoi
			// 
			this.Line1_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 0.39F);
			this.Line1_Cuoi.Name = "Line1_Cuoi";
			this.Line1_Cuoi.SizeF = new System.Drawing.SizeF(773.61F, 2F);
			this.Line1_Cuoi.LineWidth = 1F;
			this.Line1_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// 
			// NgayGhiSo1
			// 
			this.NgayGhiSo1.CanGrow = false;
			this.NgayGhiSo1.Font = new System.Drawing.Font("Arial", 9F);
			this.NgayGhiSo1.ForeColor = System.Drawing.Color.Black;
			this.NgayGhiSo1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
			this.NgayGhiSo1.Name = "NgayGhiSo1";
			this.NgayGhiSo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.NgayGhiSo1.SizeF = new System.Drawing.SizeF(62.5F, 15.62F);
			this.NgayGhiSo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.NgayGhiSo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([NgayGhiSo], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \'AM\', \'PM\')")});
			this.NgayGhiSo1.WordWrap = false;
			// 
			// So1
			// 
			this.So1.CanGrow = false;
			this.So1.Font = new System.Drawing.Font("Arial", 9F);
			this.So1.ForeColor = System.Drawing.Color.Black;
			this.So1.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 8.33F);
			this.So1.Name = "So1";
			this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.So1.SizeF = new System.Drawing.SizeF(66.67F, 15.97F);
			this.So1.Tag = "CrFit:0.85";
			this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[So]")});
			this.So1.WordWrap = false;
			// 
			// Ngay1
			// 
			this.Ngay1.CanGrow = false;
			this.Ngay1.Font = new System.Drawing.Font("Arial", 9F);
			this.Ngay1.ForeColor = System.Drawing.Color.Black;
			this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(175F, 8.33F);
			this.Ngay1.Name = "Ngay1";
			this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Ngay1.SizeF = new System.Drawing.SizeF(62.5F, 15.62F);
			this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \'AM\', \'PM\')")});
			this.Ngay1.WordWrap = false;
			// 
			// DienGiai1
			// 
			this.DienGiai1.CanGrow = true;
			this.DienGiai1.Font = new System.Drawing.Font("Arial", 9F);
			this.DienGiai1.ForeColor = System.Drawing.Color.Black;
			this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(266.67F, 8.33F);
			this.DienGiai1.Name = "DienGiai1";
			this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.DienGiai1.SizeF = new System.Drawing.SizeF(258.33F, 15.97F);
			this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DienGiai]")});
			this.DienGiai1.WordWrap = true;
			// 
			// SoHieuTaiKhoanCo1
			// 
			this.SoHieuTaiKhoanCo1.CanGrow = true;
			this.SoHieuTaiKhoanCo1.Font = new System.Drawing.Font("Arial", 9F);
			this.SoHieuTaiKhoanCo1.ForeColor = System.Drawing.Color.Black;
			this.SoHieuTaiKhoanCo1.LocationFloat = new DevExpress.Utils.PointFloat(600F, 8.33F);
			this.SoHieuTaiKhoanCo1.Name = "SoHieuTaiKhoanCo1";
			this.SoHieuTaiKhoanCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SoHieuTaiKhoanCo1.SizeF = new System.Drawing.SizeF(58.33F, 15.97F);
			this.SoHieuTaiKhoanCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.SoHieuTaiKhoanCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuTaiKhoanCo]")});
			this.SoHieuTaiKhoanCo1.WordWrap = true;
			// 
			// SoHieuTaiKhoanNo1
			// 
			this.SoHieuTaiKhoanNo1.CanGrow = true;
			this.SoHieuTaiKhoanNo1.Font = new System.Drawing.Font("Arial", 9F);
			this.SoHieuTaiKhoanNo1.ForeColor = System.Drawing.Color.Black;
			this.SoHieuTaiKhoanNo1.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 8.33F);
			this.SoHieuTaiKhoanNo1.Name = "SoHieuTaiKhoanNo1";
			this.SoHieuTaiKhoanNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SoHieuTaiKhoanNo1.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
			this.SoHieuTaiKhoanNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.SoHieuTaiKhoanNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuTaiKhoanNo]")});
			this.SoHieuTaiKhoanNo1.WordWrap = true;
			// 
			// GiaTri1
			// 
			this.GiaTri1.CanGrow = false;
			this.GiaTri1.Font = new System.Drawing.Font("Arial", 9F);
			this.GiaTri1.ForeColor = System.Drawing.Color.Black;
			this.GiaTri1.LocationFloat = new DevExpress.Utils.PointFloat(666.67F, 8.33F);
			this.GiaTri1.Name = "GiaTri1";
			this.GiaTri1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.GiaTri1.SizeF = new System.Drawing.SizeF(100F, 15.62F);
			this.GiaTri1.Tag = "CrFit";
			this.GiaTri1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.GiaTri1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTri], 0, \'.\', \',\', False)")});
			this.GiaTri1.WordWrap = false;
			// 
			// Text32
			// 
			this.Text32.CanGrow = false;
			this.Text32.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text32.ForeColor = System.Drawing.Color.Black;
			this.Text32.LocationFloat = new DevExpress.Utils.PointFloat(591.67F, 158.33F);
			this.Text32.Multiline = true;
			this.Text32.Name = "Text32";
			this.Text32.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text32.SizeF = new System.Drawing.SizeF(158.33F, 25F);
			this.Text32.Text = "(Ký, họ tên, đóng dấu)";
			this.Text32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text32.WordWrap = false;
			// 
			// Text24
			// 
			this.Text24.CanGrow = false;
			this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.Text24.ForeColor = System.Drawing.Color.Black;
			this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(600F, 133.33F);
			this.Text24.Multiline = true;
			this.Text24.Name = "Text24";
			this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text24.SizeF = new System.Drawing.SizeF(141.67F, 25F);
			this.Text24.Text = "Giám đốc";
			this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text24.WordWrap = false;
			// 
			// Text26
			// 
			this.Text26.CanGrow = false;
			this.Text26.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text26.ForeColor = System.Drawing.Color.Black;
			this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(300F, 158.33F);
			this.Text26.Multiline = true;
			this.Text26.Name = "Text26";
			this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text26.SizeF = new System.Drawing.SizeF(150F, 25F);
			this.Text26.Text = "(Ký, họ tên)";
			this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text26.WordWrap = false;
			// 
			// Text27
			// 
			this.Text27.CanGrow = false;
			this.Text27.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.Text27.ForeColor = System.Drawing.Color.Black;
			this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(300F, 133.33F);
			this.Text27.Multiline = true;
			this.Text27.Name = "Text27";
			this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text27.SizeF = new System.Drawing.SizeF(141.67F, 25F);
			this.Text27.Text = "Kế toán trưởng";
			this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text27.WordWrap = false;
			// 
			// Text28
			// 
			this.Text28.CanGrow = false;
			this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text28.ForeColor = System.Drawing.Color.Black;
			this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 158.33F);
			this.Text28.Multiline = true;
			this.Text28.Name = "Text28";
			this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text28.SizeF = new System.Drawing.SizeF(150F, 25F);
			this.Text28.Text = "(Ký, họ tên)";
			this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text28.WordWrap = false;
			// 
			// Text23
			// 
			this.Text23.CanGrow = false;
			this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.Text23.ForeColor = System.Drawing.Color.Black;
			this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 133.33F);
			this.Text23.Multiline = true;
			this.Text23.Name = "Text23";
			this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text23.SizeF = new System.Drawing.SizeF(141.67F, 25F);
			this.Text23.Text = "Thủ quỹ";
			this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text23.WordWrap = false;
			// 
			// PrintDate1
			// 
			this.PrintDate1.CanGrow = false;
			this.PrintDate1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.PrintDate1.ForeColor = System.Drawing.Color.Black;
			this.PrintDate1.LocationFloat = new DevExpress.Utils.PointFloat(525F, 83.33F);
			this.PrintDate1.Name = "PrintDate1";
			this.PrintDate1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.PrintDate1.SizeF = new System.Drawing.SizeF(246.04F, 19.72F);
			this.PrintDate1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.PrintDate1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate(Today(), \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \' AM\', \' PM\')")});
			this.PrintDate1.WordWrap = false;
			// 
			// Text29
			// 
			this.Text29.AutoWidth = true;
			this.Text29.CanGrow = false;
			this.Text29.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text29.ForeColor = System.Drawing.Color.Black;
			this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 25F);
			this.Text29.Multiline = true;
			this.Text29.Name = "Text29";
			this.Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text29.SizeF = new System.Drawing.SizeF(66.67F, 25F);
			this.Text29.Text = "Sổ này có";
			this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text29.WordWrap = false;
			// 
			// Line13
			// 
			this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			this.Line13.LocationFloat = new DevExpress.Utils.PointFloat(75F, 40.67F);
			this.Line13.Name = "Line13";
			this.Line13.SizeF = new System.Drawing.SizeF(50F, 2F);
			this.Line13.LineWidth = 1F;
			// 
			// TotalPageCount1
			// 
			this.TotalPageCount1.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.TotalPageCount1.LocationFloat = new DevExpress.Utils.PointFloat(75F, 25F);
			this.TotalPageCount1.Name = "TotalPageCount1";
			this.TotalPageCount1.PageInfo = DevExpress.XtraPrinting.PageInfo.Total;
			this.TotalPageCount1.SizeF = new System.Drawing.SizeF(35.07F, 19.72F);
			this.TotalPageCount1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Text30
			// 
			this.Text30.AutoWidth = true;
			this.Text30.CanGrow = false;
			this.Text30.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text30.ForeColor = System.Drawing.Color.Black;
			this.Text30.LocationFloat = new DevExpress.Utils.PointFloat(116.67F, 25F);
			this.Text30.Multiline = true;
			this.Text30.Name = "Text30";
			this.Text30.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text30.SizeF = new System.Drawing.SizeF(241.67F, 25F);
			this.Text30.Text = "trang, đánh số từ trang 01 đến trang";
			this.Text30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text30.WordWrap = false;
			// 
			// TotalPageCount2
			// 
			this.TotalPageCount2.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.TotalPageCount2.LocationFloat = new DevExpress.Utils.PointFloat(358.33F, 25F);
			this.TotalPageCount2.Name = "TotalPageCount2";
			this.TotalPageCount2.PageInfo = DevExpress.XtraPrinting.PageInfo.Total;
			this.TotalPageCount2.SizeF = new System.Drawing.SizeF(41.67F, 19.72F);
			this.TotalPageCount2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Line14
			// 
			this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			this.Line14.LocationFloat = new DevExpress.Utils.PointFloat(358.33F, 40.67F);
			this.Line14.Name = "Line14";
			this.Line14.SizeF = new System.Drawing.SizeF(50F, 2F);
			this.Line14.LineWidth = 1F;
			// 
			// Line15
			// 
			this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 65.67F);
			this.Line15.Name = "Line15";
			this.Line15.SizeF = new System.Drawing.SizeF(141.67F, 2F);
			this.Line15.LineWidth = 1F;
			// 
			// Text31
			// 
			this.Text31.AutoWidth = true;
			this.Text31.CanGrow = false;
			this.Text31.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text31.ForeColor = System.Drawing.Color.Black;
			this.Text31.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 50F);
			this.Text31.Multiline = true;
			this.Text31.Name = "Text31";
			this.Text31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text31.SizeF = new System.Drawing.SizeF(91.67F, 25F);
			this.Text31.Text = "Ngày mở sổ:";
			this.Text31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text31.WordWrap = false;
			// 
			// PageNumber1
			// 
			this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
			this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(712.5F, 3.47F);
			this.PageNumber1.Name = "PageNumber1";
			this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
			this.PageNumber1.SizeF = new System.Drawing.SizeF(63.54F, 16.67F);
			this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// dsSoNhatKyChiTien1
			// 
			this.dsSoNhatKyChiTien1.DataSetName = "ReportTemplates.QuanLyQuy.SoNhatKyChiTien.DsSoNhatKyChiTien";
			this.dsSoNhatKyChiTien1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// XtraReportSoNhatKyChiTien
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
            this.Line5,
            this.Line4,
            this.Line8,
            this.Line2,
            this.Line3,
            this.Line12});
			this.DataMember = "KhoanMucSoNhatKyChiTien";
			this.DataSource = this.dsSoNhatKyChiTien1;
			this.Font = new System.Drawing.Font("Times New Roman", 10F);
			this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
			this.PageHeight = 1169;
			this.PageWidth = 827;
			this.PaperKind = System.Drawing.Printing.PaperKind.A4;
			this.ShowPrintMarginsWarning = false;
			this.Version = "21.2";
			((System.ComponentModel.ISupportInitialize)(this.dsSoNhatKyChiTien1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		#endregion

		#endregion
	}
}
