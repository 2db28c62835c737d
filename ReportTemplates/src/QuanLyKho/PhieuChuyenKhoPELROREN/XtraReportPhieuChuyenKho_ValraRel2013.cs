/*
 * Builds a DevExpress band report for an A4 stock transfer slip. The constructor registers the
 * custom expression functions, builds every band and control in InitializeComponent, and then
 * attaches layout hooks that need those controls to exist. The header labels read
 * ChiTietPhieuChuyenKho and ThongTinDoanhNghiep. The detail band prints once per row of the
 * report's data member. The footer shows report-wide totals of quantity and amount. Cross-band
 * lines start in the report header and end in the report footer, so they frame every detail row in
 * between.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

#endregion
namespace ReportTemplates.QuanLyKho.PhieuChuyenKhoPELROREN {
	/// <summary>
	/// A4 transfer slip whose detail rows come from the KhoanMucPhieuChuyenKho_PELROREN table.
	/// Header fields bind to ChiTietPhieuChuyenKho and ThongTinDoanhNghiep. The table's outer box
	/// and column dividers are cross-band lines running from the report header to the report
	/// footer, so moving a column means changing the label, the divider and the header caption
	/// together.
	/// </summary>
	public class XtraReportPhieuChuyenKho_ValraRel2013 : DevExpress.XtraReports.UI.XtraReport {
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		private DevExpress.XtraReports.UI.XRLabel Text8;
		private DevExpress.XtraReports.UI.XRLabel Text9;
		private DevExpress.XtraReports.UI.XRLabel Text11;
		private DevExpress.XtraReports.UI.XRLine Line6;
		private DevExpress.XtraReports.UI.XRLine Line3;
		private DevExpress.XtraReports.UI.XRLine Line4;
		private DevExpress.XtraReports.UI.XRLine Line11;
		private DevExpress.XtraReports.UI.XRLine Line12;
		private DevExpress.XtraReports.UI.XRLabel Text18;
		private DevExpress.XtraReports.UI.XRLabel Text4;
		private DevExpress.XtraReports.UI.XRLabel Text13;
		private DevExpress.XtraReports.UI.XRLabel Text14;
		private DevExpress.XtraReports.UI.XRLabel Text22;
		private DevExpress.XtraReports.UI.XRLabel Text23;
		private DevExpress.XtraReports.UI.XRLabel Text35;
		private DevExpress.XtraReports.UI.XRLabel Text2;
		private DevExpress.XtraReports.UI.XRLabel Text3;
		private DevExpress.XtraReports.UI.XRLabel Text1;
		/// <summary>
		/// Left and right edges of the table box. They start at y 281.25 in the report header, just
		/// under Box1_Tren at 279.75 with its 2F width. They end at y 35.07 in the report footer,
		/// beside Box1_Duoi at 33.57.
		/// </summary>
		private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
		private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
		private DevExpress.XtraReports.UI.XRLine Box1_Tren;
		private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
		/// <summary>
		/// Column dividers at x 674.5, 591.17, 532.83, 157.83 and 41.17. Each ends at y 0 of the
		/// report footer, where Line7 is drawn, so the totals row below it is not split into
		/// columns.
		/// </summary>
		private DevExpress.XtraReports.UI.XRCrossBandLine Line9;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line10;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line13;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line14;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line16;
		private DevExpress.XtraReports.UI.XRLabel NguoiThucHien1;
		private DevExpress.XtraReports.UI.XRLabel TenKhoXuat1;
		private DevExpress.XtraReports.UI.XRLabel TenKhoNhap1;
		/// <summary>
		/// Read from ThongTinDoanhNghiep, a table separate from the slip's own rows.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
		private DevExpress.XtraReports.UI.XRLabel DiaChi1;
		private DevExpress.XtraReports.UI.XRLabel TaiKhoanNo1;
		private DevExpress.XtraReports.UI.XRLabel TaiKhoanCo1;
		/// <summary>
		/// So1, DienGiai1 and TongSoTienBangChu1 may grow and wrap. The other bound header labels
		/// keep a fixed size and rely on their CrFit tags instead.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel So1;
		private DevExpress.XtraReports.UI.XRLine Line5;
		private DevExpress.XtraReports.UI.XRLabel Text33;
		private DevExpress.XtraReports.UI.XRLine Line1;
		private DevExpress.XtraReports.UI.XRLabel DienGiai1;
		/// <summary>
		/// Formatted through CrDate with a day-month-year pattern. It has no CrFit tag and cannot
		/// grow.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel Ngay1;
		private DevExpress.XtraReports.UI.XRLine Line8;
		private DevExpress.XtraReports.UI.XRLine Line2;
		/// <summary>
		/// Same geometry as Line2, but placed at the top of the report footer.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLine Line2_Cuoi;
		/// <summary>
		/// Its summary runs over the whole report, so numbering continues across pages instead of
		/// restarting.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
		private DevExpress.XtraReports.UI.XRLabel MaVTHH1;
		private DevExpress.XtraReports.UI.XRLabel TenVTHH1;
		private DevExpress.XtraReports.UI.XRLabel SoLuong1;
		private DevExpress.XtraReports.UI.XRLabel DonGiaBia1;
		private DevExpress.XtraReports.UI.XRLabel ThanhTienTheoGiaBia1;
		private DevExpress.XtraReports.UI.XRLabel Text20;
		private DevExpress.XtraReports.UI.XRLabel Text24;
		private DevExpress.XtraReports.UI.XRLabel Text26;
		private DevExpress.XtraReports.UI.XRLabel Text28;
		private DevExpress.XtraReports.UI.XRLabel Text36;
		private DevExpress.XtraReports.UI.XRLine Line15;
		private DevExpress.XtraReports.UI.XRLabel Text17;
		/// <summary>
		/// The amount in words comes straight from the data set; it is not derived from
		/// SumofThanhTienTheoGiaBia1.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel TongSoTienBangChu1;
		/// <summary>
		/// The sum runs over all detail rows and uses the same CrNum arguments as SoLuong1. It sits
		/// at the same x and width as SoLuong1 (536.11, 52.43), and SumofThanhTienTheoGiaBia1
		/// matches ThanhTienTheoGiaBia1 (680.56, 89.58), so the totals line up under their columns.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel SumofSoLuong1;
		private DevExpress.XtraReports.UI.XRLine Line7;
		private DevExpress.XtraReports.UI.XRLabel SumofThanhTienTheoGiaBia1;
		/// <summary>
		/// Sits alone in the page footer and prints only the current page number.
		/// </summary>
		private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
		/// <summary>
		/// Typed data set that acts as the report's design-time data source; it is released with
		/// the report's other components in Dispose.
		/// </summary>
		private DsPhieuChuyenKho dsPhieuChuyenKho1;
    private System.ComponentModel.IContainer components = null;

    public XtraReportPhieuChuyenKho_ValraRel2013() {
      // Registers the custom expression functions used by the bindings below, such as CrNum and
      // CrDate; it runs before InitializeComponent so those expressions can be resolved.
      XtraCrystalFunctions.Register();
      // This call is required by the Windows Form Designer.
      InitializeComponent();

      // These hooks act on the controls built by InitializeComponent, so they must run after it;
      // labels tagged "CrFit" or "CrFit:0.85" rely on the shrink-to-fit hook.
      XtraCrystalFunctions.AttachFramePageBreakFix(this);
      XtraCrystalFunctions.AttachShrinkToFit(this);	  
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // components stays null unless the designer adds container-owned components, so the check
      // prevents a NullReferenceException when disposing.
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
			DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
			this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
			this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
			this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
			this.Line6 = new DevExpress.XtraReports.UI.XRLine();
			this.Line3 = new DevExpress.XtraReports.UI.XRLine();
			this.Line4 = new DevExpress.XtraReports.UI.XRLine();
			this.Line11 = new DevExpress.XtraReports.UI.XRLine();
			this.Line12 = new DevExpress.XtraReports.UI.XRLine();
			this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text35 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
			this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
			this.Line9 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line10 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line13 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line14 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line16 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.NguoiThucHien1 = new DevExpress.XtraReports.UI.XRLabel();
			this.TenKhoXuat1 = new DevExpress.XtraReports.UI.XRLabel();
			this.TenKhoNhap1 = new DevExpress.XtraReports.UI.XRLabel();
			this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
			this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
			this.TaiKhoanNo1 = new DevExpress.XtraReports.UI.XRLabel();
			this.TaiKhoanCo1 = new DevExpress.XtraReports.UI.XRLabel();
			this.So1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Line5 = new DevExpress.XtraReports.UI.XRLine();
			this.Text33 = new DevExpress.XtraReports.UI.XRLabel();
			this.Line1 = new DevExpress.XtraReports.UI.XRLine();
			this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Line8 = new DevExpress.XtraReports.UI.XRLine();
			this.Line2 = new DevExpress.XtraReports.UI.XRLine();
			this.Line2_Cuoi = new DevExpress.XtraReports.UI.XRLine();
			this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
			this.MaVTHH1 = new DevExpress.XtraReports.UI.XRLabel();
			this.TenVTHH1 = new DevExpress.XtraReports.UI.XRLabel();
			this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
			this.DonGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
			this.ThanhTienTheoGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text36 = new DevExpress.XtraReports.UI.XRLabel();
			this.Line15 = new DevExpress.XtraReports.UI.XRLine();
			this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
			this.TongSoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
			this.SumofSoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Line7 = new DevExpress.XtraReports.UI.XRLine();
			this.SumofThanhTienTheoGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
			this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.dsPhieuChuyenKho1 = new ReportTemplates.QuanLyKho.PhieuChuyenKhoPELROREN.DsPhieuChuyenKho();
			((System.ComponentModel.ISupportInitialize)(this.dsPhieuChuyenKho1)).BeginInit();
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
            this.Line6,
            this.Line3,
            this.Line4,
            this.Line11,
            this.Line12,
            this.Box1_Tren,
            this.Line5,
            this.Line1,
            this.Line8,
            this.Text8,
            this.Text9,
            this.Text11,
            this.Text18,
            this.Text4,
            this.Text13,
            this.Text14,
            this.Text22,
            this.Text23,
            this.Text35,
            this.Text2,
            this.Text3,
            this.Text1,
            this.NguoiThucHien1,
            this.TenKhoXuat1,
            this.TenKhoNhap1,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.TaiKhoanNo1,
            this.TaiKhoanCo1,
            this.So1,
            this.Text33,
            this.DienGiai1,
            this.Ngay1});
			this.ReportHeader.HeightF = 327.78F;
			this.ReportHeader.Name = "ReportHeader";
			// 
			// PageHeader
			// 
			this.PageHeader.HeightF = 0.69F;
			this.PageHeader.Name = "PageHeader";
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line2,
            this.RecordNumber1,
            this.MaVTHH1,
            this.TenVTHH1,
            this.SoLuong1,
            this.DonGiaBia1,
            this.ThanhTienTheoGiaBia1});
			this.Detail.HeightF = 24.93F;
			this.Detail.Name = "Detail";
			// 
			// ReportFooter
			// 
			this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line2_Cuoi,
            this.Line15,
            this.Line7,
            this.Text20,
            this.Text24,
            this.Text26,
            this.Text28,
            this.Text36,
            this.Text17,
            this.TongSoTienBangChu1,
            this.SumofSoLuong1,
            this.SumofThanhTienTheoGiaBia1});
			this.ReportFooter.HeightF = 112.85F;
			this.ReportFooter.Name = "ReportFooter";
			// 
			// PageFooter
			// 
			this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PageNumber1});
			this.PageFooter.HeightF = 17.71F;
			this.PageFooter.Name = "PageFooter";
			// 
			// Text8
			// 
			this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 163.89F);
			this.Text8.Name = "Text8";
			this.Text8.SizeF = new System.Drawing.SizeF(116.67F, 25F);
			this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text8.ForeColor = System.Drawing.Color.Black;
			this.Text8.Text = "Người thực hiện:";
			this.Text8.Multiline = true;
			this.Text8.CanGrow = false;
			this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text8.WordWrap = false;
			this.Text8.AutoWidth = true;
			// 
			// Text9
			// 
			this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 188.89F);
			this.Text9.Name = "Text9";
			this.Text9.SizeF = new System.Drawing.SizeF(75F, 25F);
			this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text9.ForeColor = System.Drawing.Color.Black;
			this.Text9.Text = "Kho xuất";
			this.Text9.Multiline = true;
			this.Text9.CanGrow = false;
			this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text9.WordWrap = false;
			this.Text9.AutoWidth = true;
			// 
			// Text11
			// 
			this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 213.89F);
			this.Text11.Name = "Text11";
			this.Text11.SizeF = new System.Drawing.SizeF(75F, 25F);
			this.Text11.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text11.ForeColor = System.Drawing.Color.Black;
			this.Text11.Text = "Kho nhập";
			this.Text11.Multiline = true;
			this.Text11.CanGrow = false;
			this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text11.WordWrap = false;
			this.Text11.AutoWidth = true;
			// 
			// Line6
			// 
			this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(100F, 229.56F);
			this.Line6.Name = "Line6";
			this.Line6.SizeF = new System.Drawing.SizeF(641.67F, 2F);
			this.Line6.LineWidth = 1F;
			this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// 
			// Line3
			// 
			this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(100F, 204.56F);
			this.Line3.Name = "Line3";
			this.Line3.SizeF = new System.Drawing.SizeF(641.67F, 2F);
			this.Line3.LineWidth = 1F;
			this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// 
			// Line4
			// 
			this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(150F, 179.56F);
			this.Line4.Name = "Line4";
			this.Line4.SizeF = new System.Drawing.SizeF(591.67F, 2F);
			this.Line4.LineWidth = 1F;
			this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// 
			// Line11
			// 
			this.Line11.LocationFloat = new DevExpress.Utils.PointFloat(658.33F, 142.06F);
			this.Line11.Name = "Line11";
			this.Line11.SizeF = new System.Drawing.SizeF(108.33F, 2F);
			this.Line11.LineWidth = 1F;
			this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// 
			// Line12
			// 
			this.Line12.LocationFloat = new DevExpress.Utils.PointFloat(650F, 108.72F);
			this.Line12.Name = "Line12";
			this.Line12.SizeF = new System.Drawing.SizeF(116.67F, 2F);
			this.Line12.LineWidth = 1F;
			this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// 
			// Text18
			// 
			this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(625F, 126.39F);
			this.Text18.Name = "Text18";
			this.Text18.SizeF = new System.Drawing.SizeF(25F, 25F);
			this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text18.ForeColor = System.Drawing.Color.Black;
			this.Text18.Text = "Có:";
			this.Text18.Multiline = true;
			this.Text18.CanGrow = false;
			this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// Text4
			// 
			this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(625F, 93.06F);
			this.Text4.Name = "Text4";
			this.Text4.SizeF = new System.Drawing.SizeF(27.08F, 25F);
			this.Text4.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text4.ForeColor = System.Drawing.Color.Black;
			this.Text4.Text = "Nợ:";
			this.Text4.Multiline = true;
			this.Text4.CanGrow = false;
			this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// Text13
			// 
			this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(290.62F, 119.1F);
			this.Text13.Name = "Text13";
			this.Text13.SizeF = new System.Drawing.SizeF(26.39F, 25F);
			this.Text13.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text13.ForeColor = System.Drawing.Color.Black;
			this.Text13.Text = "Số:";
			this.Text13.Multiline = true;
			this.Text13.CanGrow = false;
			this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text13.WordWrap = false;
			this.Text13.AutoWidth = true;
			// 
			// Text14
			// 
			this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(250F, 52.78F);
			this.Text14.Name = "Text14";
			this.Text14.SizeF = new System.Drawing.SizeF(275F, 33.33F);
			this.Text14.Font = new System.Drawing.Font("Arial", 19F, System.Drawing.FontStyle.Bold);
			this.Text14.ForeColor = System.Drawing.Color.Black;
			this.Text14.Text = "PHIẾU CHUYỂN KHO";
			this.Text14.Multiline = true;
			this.Text14.CanGrow = false;
			this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text14.WordWrap = false;
			// 
			// Text22
			// 
			this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(683.33F, 286.11F);
			this.Text22.Name = "Text22";
			this.Text22.SizeF = new System.Drawing.SizeF(91.67F, 33.33F);
			this.Text22.Font = new System.Drawing.Font("Arial", 10F);
			this.Text22.ForeColor = System.Drawing.Color.Black;
			this.Text22.Text = "Thành tiền \r\nbán lẻ";
			this.Text22.Multiline = true;
			this.Text22.CanGrow = false;
			this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Text23
			// 
			this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(600F, 286.11F);
			this.Text23.Name = "Text23";
			this.Text23.SizeF = new System.Drawing.SizeF(75F, 33.33F);
			this.Text23.Font = new System.Drawing.Font("Arial", 10F);
			this.Text23.ForeColor = System.Drawing.Color.Black;
			this.Text23.Text = "Đơn giá \r\nbán lẻ";
			this.Text23.Multiline = true;
			this.Text23.CanGrow = false;
			this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Text35
			// 
			this.Text35.LocationFloat = new DevExpress.Utils.PointFloat(541.67F, 286.11F);
			this.Text35.Name = "Text35";
			this.Text35.SizeF = new System.Drawing.SizeF(50F, 33.33F);
			this.Text35.Font = new System.Drawing.Font("Arial", 10F);
			this.Text35.ForeColor = System.Drawing.Color.Black;
			this.Text35.Text = "Số lượng";
			this.Text35.Multiline = true;
			this.Text35.CanGrow = false;
			this.Text35.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Text2
			// 
			this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(200F, 294.44F);
			this.Text2.Name = "Text2";
			this.Text2.SizeF = new System.Drawing.SizeF(183.33F, 25F);
			this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text2.ForeColor = System.Drawing.Color.Black;
			this.Text2.Text = "Tên hàng";
			this.Text2.Multiline = true;
			this.Text2.CanGrow = false;
			this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text2.WordWrap = false;
			// 
			// Text3
			// 
			this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(75F, 294.44F);
			this.Text3.Name = "Text3";
			this.Text3.SizeF = new System.Drawing.SizeF(66.67F, 25F);
			this.Text3.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text3.ForeColor = System.Drawing.Color.Black;
			this.Text3.Text = "Mã hàng";
			this.Text3.Multiline = true;
			this.Text3.CanGrow = false;
			this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text3.WordWrap = false;
			this.Text3.AutoWidth = true;
			// 
			// Text1
			// 
			this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 294.44F);
			this.Text1.Name = "Text1";
			this.Text1.SizeF = new System.Drawing.SizeF(33.33F, 25F);
			this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text1.ForeColor = System.Drawing.Color.Black;
			this.Text1.Text = "STT";
			this.Text1.Multiline = true;
			this.Text1.CanGrow = false;
			this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text1.WordWrap = false;
			// 
			// Box1_Trai
			// 
			this.Box1_Trai.EndBand = this.ReportFooter;
			this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(7.33F, 35.07F);
			this.Box1_Trai.StartBand = this.ReportHeader;
			this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(7.33F, 281.25F);
			this.Box1_Trai.WidthF = 2F;
			this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Box1_Trai.Name = "Box1_Trai";
			// 
			// Box1_Phai
			// 
			this.Box1_Phai.EndBand = this.ReportFooter;
			this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(773F, 35.07F);
			this.Box1_Phai.StartBand = this.ReportHeader;
			this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(773F, 281.25F);
			this.Box1_Phai.WidthF = 2F;
			this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Box1_Phai.Name = "Box1_Phai";
			// 
			// Box1_Tren
			// 
			this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(7.33F, 279.75F);
			this.Box1_Tren.Name = "Box1_Tren";
			this.Box1_Tren.SizeF = new System.Drawing.SizeF(767.67F, 3F);
			this.Box1_Tren.LineWidth = 2F;
			// 
			// Box1_Duoi
			// 
			this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(7.33F, 33.57F);
			this.Box1_Duoi.Name = "Box1_Duoi";
			this.Box1_Duoi.SizeF = new System.Drawing.SizeF(767.67F, 3F);
			this.Box1_Duoi.LineWidth = 2F;
			// 
			// Line9
			// 
			this.Line9.EndBand = this.ReportFooter;
			this.Line9.EndPointFloat = new DevExpress.Utils.PointFloat(674.5F, 0F);
			this.Line9.StartBand = this.ReportHeader;
			this.Line9.StartPointFloat = new DevExpress.Utils.PointFloat(674.5F, 281.94F);
			this.Line9.WidthF = 1F;
			this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line9.Name = "Line9";
			// 
			// Line10
			// 
			this.Line10.EndBand = this.ReportFooter;
			this.Line10.EndPointFloat = new DevExpress.Utils.PointFloat(591.17F, 0F);
			this.Line10.StartBand = this.ReportHeader;
			this.Line10.StartPointFloat = new DevExpress.Utils.PointFloat(591.17F, 281.94F);
			this.Line10.WidthF = 1F;
			this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line10.Name = "Line10";
			// 
			// Line13
			// 
			this.Line13.EndBand = this.ReportFooter;
			this.Line13.EndPointFloat = new DevExpress.Utils.PointFloat(532.83F, 0F);
			this.Line13.StartBand = this.ReportHeader;
			this.Line13.StartPointFloat = new DevExpress.Utils.PointFloat(532.83F, 281.94F);
			this.Line13.WidthF = 1F;
			this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line13.Name = "Line13";
			// 
			// Line14
			// 
			this.Line14.EndBand = this.ReportFooter;
			this.Line14.EndPointFloat = new DevExpress.Utils.PointFloat(157.83F, 0F);
			this.Line14.StartBand = this.ReportHeader;
			this.Line14.StartPointFloat = new DevExpress.Utils.PointFloat(157.83F, 283.33F);
			this.Line14.WidthF = 1F;
			this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line14.Name = "Line14";
			// 
			// Line16
			// 
			this.Line16.EndBand = this.ReportFooter;
			this.Line16.EndPointFloat = new DevExpress.Utils.PointFloat(41.17F, 0F);
			this.Line16.StartBand = this.ReportHeader;
			this.Line16.StartPointFloat = new DevExpress.Utils.PointFloat(41.17F, 283.33F);
			this.Line16.WidthF = 1F;
			this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line16.Name = "Line16";
			// 
			// NguoiThucHien1
			// 
			this.NguoiThucHien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.NguoiThucHien]")});
			this.NguoiThucHien1.LocationFloat = new DevExpress.Utils.PointFloat(152.08F, 164.58F);
			this.NguoiThucHien1.Name = "NguoiThucHien1";
			this.NguoiThucHien1.SizeF = new System.Drawing.SizeF(587.85F, 20.83F);
			this.NguoiThucHien1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.NguoiThucHien1.ForeColor = System.Drawing.Color.Black;
			this.NguoiThucHien1.CanGrow = false;
			this.NguoiThucHien1.Tag = "CrFit:0.85";
			this.NguoiThucHien1.WordWrap = false;
			this.NguoiThucHien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.NguoiThucHien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// TenKhoXuat1
			// 
			this.TenKhoXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.TenKhoXuat]")});
			this.TenKhoXuat1.LocationFloat = new DevExpress.Utils.PointFloat(152.08F, 190.62F);
			this.TenKhoXuat1.Name = "TenKhoXuat1";
			this.TenKhoXuat1.SizeF = new System.Drawing.SizeF(587.85F, 20.83F);
			this.TenKhoXuat1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.TenKhoXuat1.ForeColor = System.Drawing.Color.Black;
			this.TenKhoXuat1.CanGrow = false;
			this.TenKhoXuat1.Tag = "CrFit:0.85";
			this.TenKhoXuat1.WordWrap = false;
			this.TenKhoXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TenKhoXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// TenKhoNhap1
			// 
			this.TenKhoNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.TenKhoNhap]")});
			this.TenKhoNhap1.LocationFloat = new DevExpress.Utils.PointFloat(152.08F, 215.62F);
			this.TenKhoNhap1.Name = "TenKhoNhap1";
			this.TenKhoNhap1.SizeF = new System.Drawing.SizeF(587.85F, 20.83F);
			this.TenKhoNhap1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.TenKhoNhap1.ForeColor = System.Drawing.Color.Black;
			this.TenKhoNhap1.CanGrow = false;
			this.TenKhoNhap1.Tag = "CrFit:0.85";
			this.TenKhoNhap1.WordWrap = false;
			this.TenKhoNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TenKhoNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// TenDoanhNghiep1
			// 
			this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
			this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(15.62F, 10.42F);
			this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
			this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(747.22F, 16.67F);
			this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
			this.TenDoanhNghiep1.CanGrow = false;
			this.TenDoanhNghiep1.Tag = "CrFit:0.85";
			this.TenDoanhNghiep1.WordWrap = false;
			this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// DiaChi1
			// 
			this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
			this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(18.4F, 34.38F);
			this.DiaChi1.Name = "DiaChi1";
			this.DiaChi1.SizeF = new System.Drawing.SizeF(747.22F, 16.67F);
			this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.DiaChi1.ForeColor = System.Drawing.Color.Black;
			this.DiaChi1.CanGrow = false;
			this.DiaChi1.Tag = "CrFit:0.85";
			this.DiaChi1.WordWrap = false;
			this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// TaiKhoanNo1
			// 
			this.TaiKhoanNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.TaiKhoanNo]")});
			this.TaiKhoanNo1.LocationFloat = new DevExpress.Utils.PointFloat(657.29F, 92.01F);
			this.TaiKhoanNo1.Name = "TaiKhoanNo1";
			this.TaiKhoanNo1.SizeF = new System.Drawing.SizeF(106.6F, 16.67F);
			this.TaiKhoanNo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.TaiKhoanNo1.ForeColor = System.Drawing.Color.Black;
			this.TaiKhoanNo1.CanGrow = false;
			this.TaiKhoanNo1.Tag = "CrFit:0.85";
			this.TaiKhoanNo1.WordWrap = false;
			this.TaiKhoanNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TaiKhoanNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// TaiKhoanCo1
			// 
			this.TaiKhoanCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.TaiKhoanCo]")});
			this.TaiKhoanCo1.LocationFloat = new DevExpress.Utils.PointFloat(657.29F, 125.35F);
			this.TaiKhoanCo1.Name = "TaiKhoanCo1";
			this.TaiKhoanCo1.SizeF = new System.Drawing.SizeF(106.6F, 16.67F);
			this.TaiKhoanCo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.TaiKhoanCo1.ForeColor = System.Drawing.Color.Black;
			this.TaiKhoanCo1.CanGrow = false;
			this.TaiKhoanCo1.Tag = "CrFit:0.85";
			this.TaiKhoanCo1.WordWrap = false;
			this.TaiKhoanCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TaiKhoanCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// So1
			// 
			this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.So]")});
			this.So1.LocationFloat = new DevExpress.Utils.PointFloat(320.14F, 119.44F);
			this.So1.Name = "So1";
			this.So1.SizeF = new System.Drawing.SizeF(185.76F, 29.17F);
			this.So1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.So1.ForeColor = System.Drawing.Color.Black;
			this.So1.CanGrow = true;
			this.So1.WordWrap = true;
			this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// Line5
			// 
			this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(99.31F, 256.29F);
			this.Line5.Name = "Line5";
			this.Line5.SizeF = new System.Drawing.SizeF(641.67F, 2F);
			this.Line5.LineWidth = 1F;
			this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// 
			// Text33
			// 
			this.Text33.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 240.62F);
			this.Text33.Name = "Text33";
			this.Text33.SizeF = new System.Drawing.SizeF(75F, 25F);
			this.Text33.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text33.ForeColor = System.Drawing.Color.Black;
			this.Text33.Text = "Diễn giải";
			this.Text33.Multiline = true;
			this.Text33.CanGrow = false;
			this.Text33.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text33.WordWrap = false;
			this.Text33.AutoWidth = true;
			// 
			// Line1
			// 
			this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(9.38F, 324.19F);
			this.Line1.Name = "Line1";
			this.Line1.SizeF = new System.Drawing.SizeF(764.58F, 3F);
			this.Line1.LineWidth = 2F;
			// 
			// DienGiai1
			// 
			this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.DienGiai]")});
			this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(152.08F, 242.36F);
			this.DienGiai1.Name = "DienGiai1";
			this.DienGiai1.SizeF = new System.Drawing.SizeF(586.46F, 20.83F);
			this.DienGiai1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.DienGiai1.ForeColor = System.Drawing.Color.Black;
			this.DienGiai1.CanGrow = true;
			this.DienGiai1.WordWrap = true;
			this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// Ngay1
			// 
			this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietPhieuChuyenKho.Ngay], \'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\', " +
                    "\'PM\')")});
			this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(252.08F, 85.42F);
			this.Ngay1.Name = "Ngay1";
			this.Ngay1.SizeF = new System.Drawing.SizeF(271.11F, 20.83F);
			this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.Ngay1.ForeColor = System.Drawing.Color.Black;
			this.Ngay1.CanGrow = false;
			this.Ngay1.WordWrap = false;
			this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Line8
			// 
			this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(316.67F, 134.76F);
			this.Line8.Name = "Line8";
			this.Line8.SizeF = new System.Drawing.SizeF(194.44F, 2F);
			this.Line8.LineWidth = 1F;
			this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// 
			// Line2
			// 
			this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0F);
			this.Line2.Name = "Line2";
			this.Line2.SizeF = new System.Drawing.SizeF(766.67F, 2F);
			this.Line2.LineWidth = 1F;
			this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// 
			// Line2_Cuoi
			// 
			this.Line2_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0F);
			this.Line2_Cuoi.Name = "Line2_Cuoi";
			this.Line2_Cuoi.SizeF = new System.Drawing.SizeF(766.67F, 2F);
			this.Line2_Cuoi.LineWidth = 1F;
			this.Line2_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// 
			// RecordNumber1
			// 
			this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
			this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 5.56F);
			this.RecordNumber1.Name = "RecordNumber1";
			this.RecordNumber1.SizeF = new System.Drawing.SizeF(30.76F, 15.97F);
			this.RecordNumber1.Font = new System.Drawing.Font("Arial", 8F);
			this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
			this.RecordNumber1.CanGrow = false;
			this.RecordNumber1.Tag = "CrFit";
			this.RecordNumber1.WordWrap = false;
			this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.RecordNumber1.Summary = xrSummary1;
			// 
			// MaVTHH1
			// 
			this.MaVTHH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaVTHH]")});
			this.MaVTHH1.LocationFloat = new DevExpress.Utils.PointFloat(46.18F, 5.56F);
			this.MaVTHH1.Name = "MaVTHH1";
			this.MaVTHH1.SizeF = new System.Drawing.SizeF(109.38F, 16.67F);
			this.MaVTHH1.Font = new System.Drawing.Font("Arial", 10F);
			this.MaVTHH1.ForeColor = System.Drawing.Color.Black;
			this.MaVTHH1.CanGrow = false;
			this.MaVTHH1.Tag = "CrFit:0.85";
			this.MaVTHH1.WordWrap = false;
			this.MaVTHH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.MaVTHH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// TenVTHH1
			// 
			this.TenVTHH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenVTHH]")});
			this.TenVTHH1.LocationFloat = new DevExpress.Utils.PointFloat(163.54F, 5.56F);
			this.TenVTHH1.Name = "TenVTHH1";
			this.TenVTHH1.SizeF = new System.Drawing.SizeF(364.58F, 16.67F);
			this.TenVTHH1.Font = new System.Drawing.Font("Arial", 10F);
			this.TenVTHH1.ForeColor = System.Drawing.Color.Black;
			this.TenVTHH1.CanGrow = true;
			this.TenVTHH1.WordWrap = true;
			this.TenVTHH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TenVTHH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// SoLuong1
			// 
			this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \'.\', \'.\', False)")});
			this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(536.11F, 5.56F);
			this.SoLuong1.Name = "SoLuong1";
			this.SoLuong1.SizeF = new System.Drawing.SizeF(52.43F, 16.67F);
			this.SoLuong1.Font = new System.Drawing.Font("Arial", 10F);
			this.SoLuong1.ForeColor = System.Drawing.Color.Black;
			this.SoLuong1.CanGrow = false;
			this.SoLuong1.Tag = "CrFit";
			this.SoLuong1.WordWrap = false;
			this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// DonGiaBia1
			// 
			this.DonGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGiaBia], 0, \'.\', \'.\', False)")});
			this.DonGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(596.88F, 5.56F);
			this.DonGiaBia1.Name = "DonGiaBia1";
			this.DonGiaBia1.SizeF = new System.Drawing.SizeF(72.92F, 16.67F);
			this.DonGiaBia1.Font = new System.Drawing.Font("Arial", 10F);
			this.DonGiaBia1.ForeColor = System.Drawing.Color.Black;
			this.DonGiaBia1.CanGrow = false;
			this.DonGiaBia1.Tag = "CrFit";
			this.DonGiaBia1.WordWrap = false;
			this.DonGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.DonGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// ThanhTienTheoGiaBia1
			// 
			this.ThanhTienTheoGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienTheoGiaBia], 0, \'.\', \'.\', False)")});
			this.ThanhTienTheoGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(680.56F, 5.56F);
			this.ThanhTienTheoGiaBia1.Name = "ThanhTienTheoGiaBia1";
			this.ThanhTienTheoGiaBia1.SizeF = new System.Drawing.SizeF(89.58F, 16.67F);
			this.ThanhTienTheoGiaBia1.Font = new System.Drawing.Font("Arial", 10F);
			this.ThanhTienTheoGiaBia1.ForeColor = System.Drawing.Color.Black;
			this.ThanhTienTheoGiaBia1.CanGrow = false;
			this.ThanhTienTheoGiaBia1.Tag = "CrFit";
			this.ThanhTienTheoGiaBia1.WordWrap = false;
			this.ThanhTienTheoGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.ThanhTienTheoGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// Text20
			// 
			this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(25F, 47.22F);
			this.Text20.Name = "Text20";
			this.Text20.SizeF = new System.Drawing.SizeF(208.33F, 25F);
			this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text20.ForeColor = System.Drawing.Color.Black;
			this.Text20.Text = "- Tổng số tiền (Viết bằng chữ):";
			this.Text20.Multiline = true;
			this.Text20.CanGrow = false;
			this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text20.WordWrap = false;
			this.Text20.AutoWidth = true;
			// 
			// Text24
			// 
			this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(38.54F, 78.19F);
			this.Text24.Name = "Text24";
			this.Text24.SizeF = new System.Drawing.SizeF(141.67F, 25F);
			this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.Text24.ForeColor = System.Drawing.Color.Black;
			this.Text24.Text = "Người lập phiếu";
			this.Text24.Multiline = true;
			this.Text24.CanGrow = false;
			this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text24.WordWrap = false;
			// 
			// Text26
			// 
			this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(430.21F, 80.28F);
			this.Text26.Name = "Text26";
			this.Text26.SizeF = new System.Drawing.SizeF(141.67F, 25F);
			this.Text26.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.Text26.ForeColor = System.Drawing.Color.Black;
			this.Text26.Text = "Người nhận hàng";
			this.Text26.Multiline = true;
			this.Text26.CanGrow = false;
			this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text26.WordWrap = false;
			// 
			// Text28
			// 
			this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(625F, 80.56F);
			this.Text28.Name = "Text28";
			this.Text28.SizeF = new System.Drawing.SizeF(141.67F, 25F);
			this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.Text28.ForeColor = System.Drawing.Color.Black;
			this.Text28.Text = "Thủ trưởng đơn vị";
			this.Text28.Multiline = true;
			this.Text28.CanGrow = false;
			this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text28.WordWrap = false;
			this.Text28.AutoWidth = true;
			// 
			// Text36
			// 
			this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(216.67F, 80.56F);
			this.Text36.Name = "Text36";
			this.Text36.SizeF = new System.Drawing.SizeF(141.67F, 25F);
			this.Text36.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.Text36.ForeColor = System.Drawing.Color.Black;
			this.Text36.Text = "Thủ kho xuất";
			this.Text36.Multiline = true;
			this.Text36.CanGrow = false;
			this.Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text36.WordWrap = false;
			// 
			// Line15
			// 
			this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(233.33F, 62.89F);
			this.Line15.Name = "Line15";
			this.Line15.SizeF = new System.Drawing.SizeF(516.67F, 2F);
			this.Line15.LineWidth = 1F;
			this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// 
			// Text17
			// 
			this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(471.88F, 4.93F);
			this.Text17.Name = "Text17";
			this.Text17.SizeF = new System.Drawing.SizeF(44.79F, 25F);
			this.Text17.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Text17.ForeColor = System.Drawing.Color.Black;
			this.Text17.Text = "Cộng";
			this.Text17.Multiline = true;
			this.Text17.CanGrow = false;
			this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text17.WordWrap = false;
			this.Text17.AutoWidth = true;
			// 
			// TongSoTienBangChu1
			// 
			this.TongSoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.TongSoTienBangChu]")});
			this.TongSoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(237.15F, 48.26F);
			this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
			this.TongSoTienBangChu1.SizeF = new System.Drawing.SizeF(528.82F, 25F);
			this.TongSoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
			this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
			this.TongSoTienBangChu1.CanGrow = true;
			this.TongSoTienBangChu1.WordWrap = true;
			this.TongSoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TongSoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// SumofSoLuong1
			// 
			this.SumofSoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(536.11F, 6.94F);
			this.SumofSoLuong1.Name = "SumofSoLuong1";
			this.SumofSoLuong1.SizeF = new System.Drawing.SizeF(52.43F, 16.67F);
			this.SumofSoLuong1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.SumofSoLuong1.ForeColor = System.Drawing.Color.Black;
			this.SumofSoLuong1.CanGrow = false;
			this.SumofSoLuong1.Tag = "CrFit";
			this.SumofSoLuong1.WordWrap = false;
			this.SumofSoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SumofSoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.SumofSoLuong1.Summary = xrSummary2;
			this.SumofSoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \'.\', \'.\', False)")});
			// 
			// Line7
			// 
			this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(8.68F, 0F);
			this.Line7.Name = "Line7";
			this.Line7.SizeF = new System.Drawing.SizeF(764.58F, 2F);
			this.Line7.LineWidth = 1F;
			// 
			// SumofThanhTienTheoGiaBia1
			// 
			this.SumofThanhTienTheoGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(680.56F, 6.94F);
			this.SumofThanhTienTheoGiaBia1.Name = "SumofThanhTienTheoGiaBia1";
			this.SumofThanhTienTheoGiaBia1.SizeF = new System.Drawing.SizeF(89.58F, 16.67F);
			this.SumofThanhTienTheoGiaBia1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.SumofThanhTienTheoGiaBia1.ForeColor = System.Drawing.Color.Black;
			this.SumofThanhTienTheoGiaBia1.CanGrow = false;
			this.SumofThanhTienTheoGiaBia1.Tag = "CrFit";
			this.SumofThanhTienTheoGiaBia1.WordWrap = false;
			this.SumofThanhTienTheoGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SumofThanhTienTheoGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.SumofThanhTienTheoGiaBia1.Summary = xrSummary3;
			this.SumofThanhTienTheoGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([ThanhTienTheoGiaBia]), 0, \'.\', \'.\', False)")});
			// 
			// PageNumber1
			// 
			this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(710.42F, 0F);
			this.PageNumber1.Name = "PageNumber1";
			this.PageNumber1.SizeF = new System.Drawing.SizeF(63.54F, 16.67F);
			this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
			this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
			this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// dsPhieuChuyenKho1
			// 
			this.dsPhieuChuyenKho1.DataSetName = "DsPhieuChuyenKho";
			this.dsPhieuChuyenKho1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// XtraReportPhieuChuyenKho_ValraRel2013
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
            this.Line9,
            this.Line10,
            this.Line13,
            this.Line14,
            this.Line16});
			this.DataMember = "KhoanMucPhieuChuyenKho_PELROREN";
			this.DataSource = this.dsPhieuChuyenKho1;
			this.Font = new System.Drawing.Font("Times New Roman", 10F);
			this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
			this.PageHeight = 1169;
			this.PageWidth = 827;
			this.PaperKind = System.Drawing.Printing.PaperKind.A4;
			this.ShowPrintMarginsWarning = false;
			this.Version = "21.2";
			((System.ComponentModel.ISupportInitialize)(this.dsPhieuChuyenKho1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

    }
    #endregion
	}
}
