/*
 * Builds a landscape A4 DevExpress report of payments with a buyer or seller. The report header
 * shows company details, account, party, period, opening balance and period totals. The detail
 * band prints one row per record of the KhoanMucSoThanhToan data member. The report footer holds
 * totals and closing balances. Labels get their text from BeforePrint expression bindings, several
 * through CrNum and CrDate. Vertical cross-band lines draw the table's column borders from header
 * to footer.
 */
using System;

using DevExpress.XtraReports.UI;


using ReportTemplates;

namespace ReportTemplates.CongNo.SoChiTietThanhToan
{
	public class XtraReportSoChiTietThanhToan : DevExpress.XtraReports.UI.XtraReport
	{
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		private DevExpress.XtraReports.UI.XRLabel Text14;
		private DevExpress.XtraReports.UI.XRLabel Text8;
		private DevExpress.XtraReports.UI.XRLabel Text1;
		private DevExpress.XtraReports.UI.XRLabel Text2;
		private DevExpress.XtraReports.UI.XRLabel Text3;
		private DevExpress.XtraReports.UI.XRLabel Text4;
		private DevExpress.XtraReports.UI.XRLabel Text30;
		private DevExpress.XtraReports.UI.XRLabel Ten1;
		private DevExpress.XtraReports.UI.XRLabel KhoangThoiGian1;
		private DevExpress.XtraReports.UI.XRLabel SoHieuTaiKhoan1;
		private DevExpress.XtraReports.UI.XRLabel Text10;
		private DevExpress.XtraReports.UI.XRLabel Text9;
		private DevExpress.XtraReports.UI.XRLabel Text17;
		private DevExpress.XtraReports.UI.XRLabel Text7;
		private DevExpress.XtraReports.UI.XRLabel Text11;
		private DevExpress.XtraReports.UI.XRLabel Text6;
		private DevExpress.XtraReports.UI.XRLabel Text13;
		private DevExpress.XtraReports.UI.XRLabel Text15;
		private DevExpress.XtraReports.UI.XRLabel Text19;
		private DevExpress.XtraReports.UI.XRLabel Text20;
		private DevExpress.XtraReports.UI.XRLabel Text18;
		private DevExpress.XtraReports.UI.XRLabel Text12;
		private DevExpress.XtraReports.UI.XRLabel DuCoDauKy1;
		private DevExpress.XtraReports.UI.XRLabel DuNoDauKy1;
		private DevExpress.XtraReports.UI.XRLabel Text40;
		private DevExpress.XtraReports.UI.XRLabel SoPhatSinhCoTrongKy1;
		private DevExpress.XtraReports.UI.XRLabel SoPhatSinhNoTrongKy1;
		private DevExpress.XtraReports.UI.XRLabel Text42;
		/// <summary>
		/// Box lines start in ReportHeader at y=225, just under Box1_Tren at 223.5. They end in
		/// ReportFooter near y=66.67, beside Box1_Duoi at 65.17, so the sides meet the top and
		/// bottom rules.
		/// </summary>
		private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
		private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
		private DevExpress.XtraReports.UI.XRLine Box1_Tren;
		private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
		/// <summary>
		/// Sits at the top of the page footer, so a heavy rule closes the table on every page.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
		private DevExpress.XtraReports.UI.XRLine Line14;
		private DevExpress.XtraReports.UI.XRLine Line8;
		private DevExpress.XtraReports.UI.XRLine Line9;
		private DevExpress.XtraReports.UI.XRLine Line2;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line6;
		/// <summary>
		/// Line5, Line7 and Line12 start at y=258.33 instead of 225, just below Line8 and Line9 at
		/// about 257.3. They split only the Nợ/Có and Số hiệu/Ngày tháng sub-columns, not the
		/// shared headings above them.
		/// </summary>
		private DevExpress.XtraReports.UI.XRCrossBandLine Line5;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line3;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line10;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line13;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line11;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line7;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line12;
		private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
		private DevExpress.XtraReports.UI.XRLabel DiaChi1;
		private DevExpress.XtraReports.UI.XRLabel Ngay1;
		private DevExpress.XtraReports.UI.XRLabel Ngay2;
		private DevExpress.XtraReports.UI.XRLabel DienGiai1;
		private DevExpress.XtraReports.UI.XRLabel TaiKhoanDoiUng1;
		private DevExpress.XtraReports.UI.XRLabel SoPhatSinhNo1;
		private DevExpress.XtraReports.UI.XRLabel SoPhatSinhCo1;
		private DevExpress.XtraReports.UI.XRLabel SoDuNo1;
		private DevExpress.XtraReports.UI.XRLabel SoDuCo1;
		private DevExpress.XtraReports.UI.XRLabel SoHieuChungTu1;
		private DevExpress.XtraReports.UI.XRLine Line15;
		/// <summary>
		/// Same geometry as Line15 in the detail band, placed at the top of the footer to draw a
		/// dotted rule under the last detail row.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLine Line15_Cuoi;
		private DevExpress.XtraReports.UI.XRLine Line4;
		private DevExpress.XtraReports.UI.XRLabel Text16;
		private DevExpress.XtraReports.UI.XRLabel Text21;
		/// <summary>
		/// Both counters show the total page count. They sit in the two gaps of the footer sentence
		/// in Text16.
		/// </summary>
		private DevExpress.XtraReports.UI.XRPageInfo TotalPageCount1;
		private DevExpress.XtraReports.UI.XRPageInfo TotalPageCount2;
		private DevExpress.XtraReports.UI.XRLabel Text5;
		private DevExpress.XtraReports.UI.XRLabel Text22;
		private DevExpress.XtraReports.UI.XRLabel Text23;
		private DevExpress.XtraReports.UI.XRLabel Text24;
		private DevExpress.XtraReports.UI.XRLabel Text25;
		private DevExpress.XtraReports.UI.XRLabel Text26;
		private DevExpress.XtraReports.UI.XRLabel Text27;
		private DevExpress.XtraReports.UI.XRLabel Text28;
		private DevExpress.XtraReports.UI.XRLabel TongSoPhatSinhNo1;
		private DevExpress.XtraReports.UI.XRLabel TongSoPhatSinhCo1;
		private DevExpress.XtraReports.UI.XRLabel DuNoCuoiKy1;
		private DevExpress.XtraReports.UI.XRLabel DuCoCuoiKy1;
		private DevExpress.XtraReports.UI.XRLine Line1;
		private DevExpress.XtraReports.UI.XRLabel Text29;
		private DevExpress.XtraReports.UI.XRLabel Text31;
		private DevExpress.XtraReports.UI.XRLabel Text32;
		private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        /// <summary>
        /// Serves as the report's DataSource. Detail fields bind unqualified, as in [Ngay], while
        /// header and footer fields name the ChiTietSoThanhToan or ThongTinDoanhNghiep table
        /// explicitly.
        /// </summary>
        private DsSoChiTietThanhToan dsSoChiTietThanhToan1;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// XtraCrystalFunctions.Register runs before InitializeComponent, which creates the
		/// bindings that call CrNum and CrDate. The Attach calls run afterwards, so they receive
		/// the report with its bands and controls already built.
		/// </summary>
		public XtraReportSoChiTietThanhToan()
		{
			XtraCrystalFunctions.Register();
			InitializeComponent();
			XtraCrystalFunctions.AttachFramePageBreakFix(this);
			XtraCrystalFunctions.AttachShrinkToFit(this);
			XtraCrystalFunctions.AttachGroupNumber(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Ngay1 and Ngay2 both bind [Ngay] as dd/MM/yyyy, at x=225 and x=25. SoPhatSinhNo1 and
		/// SoPhatSinhCo1 pass True as CrNum's last argument, while every balance and total passes
		/// False. The page is 1169 by 827 with margins 0, 0, 25, 25.
		/// </summary>
		private void InitializeComponent()
		{
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text30 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ten1 = new DevExpress.XtraReports.UI.XRLabel();
            this.KhoangThoiGian1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuTaiKhoan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.DuCoDauKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DuNoDauKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text40 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoPhatSinhCoTrongKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoPhatSinhNoTrongKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text42 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Line14 = new DevExpress.XtraReports.UI.XRLine();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.Line6 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line5 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line3 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line10 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line13 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line11 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line7 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay2 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanDoiUng1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoPhatSinhNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoPhatSinhCo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoDuNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoDuCo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuChungTu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line15 = new DevExpress.XtraReports.UI.XRLine();
            this.Line15_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.TotalPageCount1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.TotalPageCount2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoPhatSinhNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoPhatSinhCo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DuNoCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DuCoCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Text29 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text31 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text32 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsSoChiTietThanhToan1 = new ReportTemplates.CongNo.SoChiTietThanhToan.DsSoChiTietThanhToan();
            ((System.ComponentModel.ISupportInitialize)(this.dsSoChiTietThanhToan1)).BeginInit();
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
            this.Line14,
            this.Line8,
            this.Line9,
            this.Line2,
            this.Text14,
            this.Text8,
            this.Text1,
            this.Text2,
            this.Text3,
            this.Text4,
            this.Text30,
            this.Ten1,
            this.KhoangThoiGian1,
            this.SoHieuTaiKhoan1,
            this.Text10,
            this.Text9,
            this.Text17,
            this.Text7,
            this.Text11,
            this.Text6,
            this.Text13,
            this.Text15,
            this.Text19,
            this.Text20,
            this.Text18,
            this.Text12,
            this.DuCoDauKy1,
            this.DuNoDauKy1,
            this.Text40,
            this.SoPhatSinhCoTrongKy1,
            this.SoPhatSinhNoTrongKy1,
            this.Text42,
            this.TenDoanhNghiep1,
            this.DiaChi1});
            this.ReportHeader.HeightF = 355.2083F;
            this.ReportHeader.KeepTogether = true;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.HeightF = 0F;
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line15,
            this.Ngay1,
            this.Ngay2,
            this.DienGiai1,
            this.TaiKhoanDoiUng1,
            this.SoPhatSinhNo1,
            this.SoPhatSinhCo1,
            this.SoDuNo1,
            this.SoDuCo1,
            this.SoHieuChungTu1});
            this.Detail.HeightF = 33.33337F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line15_Cuoi,
            this.Line4,
            this.Line1,
            this.Text16,
            this.Text21,
            this.TotalPageCount1,
            this.TotalPageCount2,
            this.Text5,
            this.Text22,
            this.Text23,
            this.Text24,
            this.Text25,
            this.Text26,
            this.Text27,
            this.Text28,
            this.TongSoPhatSinhNo1,
            this.TongSoPhatSinhCo1,
            this.DuNoCuoiKy1,
            this.DuCoCuoiKy1,
            this.Text29,
            this.Text31,
            this.Text32});
            this.ReportFooter.HeightF = 195.8333F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang,
            this.PageNumber1});
            this.PageFooter.HeightF = 29.16667F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text14
            // 
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(233.3333F, 74.99996F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new System.Drawing.SizeF(716.6667F, 32.22219F);
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.Text = "SỔ CHI TIẾT THANH TOÁN VỚI NGƯỜI MUA (NGƯỜI BÁN)\r\n";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text8
            // 
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 8.333333F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new System.Drawing.SizeF(208.3333F, 25F);
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.Text = "Đơn vị:....................................";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;
            // 
            // Text1
            // 
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 33.33335F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new System.Drawing.SizeF(208.3333F, 25F);
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.Text = "Địa chỉ:....................................";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text1.WordWrap = false;
            this.Text1.AutoWidth = true;
            // 
            // Text2
            // 
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(433.3333F, 108.3334F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new System.Drawing.SizeF(249.9999F, 25F);
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.Text = "Tài khoản:......................";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text2.WordWrap = false;
            this.Text2.AutoWidth = true;
            // 
            // Text3
            // 
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(433.3333F, 133.3333F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new System.Drawing.SizeF(250F, 25F);
            this.Text3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.Text = "Đối tượng:....................................";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text3.WordWrap = false;
            this.Text3.AutoWidth = true;
            // 
            // Text4
            // 
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(433.3333F, 191.6667F);
            this.Text4.Name = "Text4";
            this.Text4.SizeF = new System.Drawing.SizeF(249.9999F, 25F);
            this.Text4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.Text = "Loại tiền: VNĐ";
            this.Text4.Multiline = true;
            this.Text4.CanGrow = false;
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text4.WordWrap = false;
            // 
            // Text30
            // 
            this.Text30.LocationFloat = new DevExpress.Utils.PointFloat(433.3333F, 158.3333F);
            this.Text30.Name = "Text30";
            this.Text30.SizeF = new System.Drawing.SizeF(366.6667F, 25F);
            this.Text30.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text30.ForeColor = System.Drawing.Color.Black;
            this.Text30.Text = "Kỳ báo cáo:...............................................................";
            this.Text30.Multiline = true;
            this.Text30.CanGrow = false;
            this.Text30.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text30.WordWrap = false;
            this.Text30.AutoWidth = true;
            // 
            // Ten1
            // 
            this.Ten1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietSoThanhToan.Ten]")});
            this.Ten1.LocationFloat = new DevExpress.Utils.PointFloat(516.6666F, 133.3333F);
            this.Ten1.Name = "Ten1";
            this.Ten1.SizeF = new System.Drawing.SizeF(191.6667F, 25F);
            this.Ten1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.Ten1.ForeColor = System.Drawing.Color.Black;
            this.Ten1.CanGrow = false;
            this.Ten1.Tag = "CrFit:0.85";
            this.Ten1.WordWrap = false;
            this.Ten1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ten1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // KhoangThoiGian1
            // 
            this.KhoangThoiGian1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietSoThanhToan.KhoangThoiGian]")});
            this.KhoangThoiGian1.LocationFloat = new DevExpress.Utils.PointFloat(516.6666F, 158.3333F);
            this.KhoangThoiGian1.Name = "KhoangThoiGian1";
            this.KhoangThoiGian1.SizeF = new System.Drawing.SizeF(366.6667F, 25F);
            this.KhoangThoiGian1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.KhoangThoiGian1.ForeColor = System.Drawing.Color.Black;
            this.KhoangThoiGian1.CanGrow = false;
            this.KhoangThoiGian1.Tag = "CrFit:0.85";
            this.KhoangThoiGian1.WordWrap = false;
            this.KhoangThoiGian1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.KhoangThoiGian1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoHieuTaiKhoan1
            // 
            this.SoHieuTaiKhoan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietSoThanhToan.SoHieuTaiKhoan]")});
            this.SoHieuTaiKhoan1.LocationFloat = new DevExpress.Utils.PointFloat(516.6666F, 108.3334F);
            this.SoHieuTaiKhoan1.Name = "SoHieuTaiKhoan1";
            this.SoHieuTaiKhoan1.SizeF = new System.Drawing.SizeF(191.6667F, 25F);
            this.SoHieuTaiKhoan1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.SoHieuTaiKhoan1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuTaiKhoan1.CanGrow = false;
            this.SoHieuTaiKhoan1.Tag = "CrFit:0.85";
            this.SoHieuTaiKhoan1.WordWrap = false;
            this.SoHieuTaiKhoan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieuTaiKhoan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text10
            // 
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(641.6666F, 233.3333F);
            this.Text10.Name = "Text10";
            this.Text10.SizeF = new System.Drawing.SizeF(58.33331F, 49.99997F);
            this.Text10.Font = new System.Drawing.Font("Arial", 10F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.Text = "TK \r\nđối ứng";
            this.Text10.Multiline = true;
            this.Text10.CanGrow = false;
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text9
            // 
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(716.6666F, 233.3333F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new System.Drawing.SizeF(200F, 15.69F);
            this.Text9.Font = new System.Drawing.Font("Arial", 10F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.Text = "Số phát sinh";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text9.WordWrap = false;
            // 
            // Text17
            // 
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(916.6666F, 233.3333F);
            this.Text17.Name = "Text17";
            this.Text17.SizeF = new System.Drawing.SizeF(200F, 15.69F);
            this.Text17.Font = new System.Drawing.Font("Arial", 10F);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.Text = "Số dư";
            this.Text17.Multiline = true;
            this.Text17.CanGrow = false;
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Text7
            // 
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(99.99994F, 233.3333F);
            this.Text7.Name = "Text7";
            this.Text7.SizeF = new System.Drawing.SizeF(200F, 15.69F);
            this.Text7.Font = new System.Drawing.Font("Arial", 10F);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.Text = "Chứng từ";
            this.Text7.Multiline = true;
            this.Text7.CanGrow = false;
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text7.WordWrap = false;
            // 
            // Text11
            // 
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(16.66667F, 233.3333F);
            this.Text11.Name = "Text11";
            this.Text11.SizeF = new System.Drawing.SizeF(83.33334F, 49.99998F);
            this.Text11.Font = new System.Drawing.Font("Arial", 10F);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.Text = "Ngày, \r\ntháng \r\nghi sổ";
            this.Text11.Multiline = true;
            this.Text11.CanGrow = false;
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text6
            // 
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(316.6666F, 249.9999F);
            this.Text6.Name = "Text6";
            this.Text6.SizeF = new System.Drawing.SizeF(208.3333F, 15.68995F);
            this.Text6.Font = new System.Drawing.Font("Arial", 10F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.Text = "Diễn giải";
            this.Text6.Multiline = true;
            this.Text6.CanGrow = false;
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text6.WordWrap = false;
            // 
            // Text13
            // 
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(724.9998F, 266.6665F);
            this.Text13.Name = "Text13";
            this.Text13.SizeF = new System.Drawing.SizeF(75F, 15.69F);
            this.Text13.Font = new System.Drawing.Font("Arial", 10F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.Text = "Nợ";
            this.Text13.Multiline = true;
            this.Text13.CanGrow = false;
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text13.WordWrap = false;
            // 
            // Text15
            // 
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(833.3333F, 266.6665F);
            this.Text15.Name = "Text15";
            this.Text15.SizeF = new System.Drawing.SizeF(75F, 15.69F);
            this.Text15.Font = new System.Drawing.Font("Arial", 10F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.Text = "Có";
            this.Text15.Multiline = true;
            this.Text15.CanGrow = false;
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text15.WordWrap = false;
            // 
            // Text19
            // 
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(924.9998F, 266.6665F);
            this.Text19.Name = "Text19";
            this.Text19.SizeF = new System.Drawing.SizeF(75F, 15.69F);
            this.Text19.Font = new System.Drawing.Font("Arial", 10F);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.Text = "Nợ";
            this.Text19.Multiline = true;
            this.Text19.CanGrow = false;
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text19.WordWrap = false;
            // 
            // Text20
            // 
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(1025F, 266.6665F);
            this.Text20.Name = "Text20";
            this.Text20.SizeF = new System.Drawing.SizeF(75F, 15.69F);
            this.Text20.Font = new System.Drawing.Font("Arial", 10F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.Text = "Có";
            this.Text20.Multiline = true;
            this.Text20.CanGrow = false;
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text20.WordWrap = false;
            // 
            // Text18
            // 
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(216.6666F, 266.6665F);
            this.Text18.Name = "Text18";
            this.Text18.SizeF = new System.Drawing.SizeF(75F, 15.69F);
            this.Text18.Font = new System.Drawing.Font("Arial", 10F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.Text = "Ngày, tháng";
            this.Text18.Multiline = true;
            this.Text18.CanGrow = false;
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text18.WordWrap = false;
            // 
            // Text12
            // 
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(116.6666F, 266.6665F);
            this.Text12.Name = "Text12";
            this.Text12.SizeF = new System.Drawing.SizeF(75F, 15.69F);
            this.Text12.Font = new System.Drawing.Font("Arial", 10F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.Text = "Số hiệu";
            this.Text12.Multiline = true;
            this.Text12.CanGrow = false;
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text12.WordWrap = false;
            // 
            // DuCoDauKy1
            // 
            this.DuCoDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietSoThanhToan.DuCoDauKy], 0, \' \', \'.\', False)")});
            this.DuCoDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(1025F, 308.3333F);
            this.DuCoDauKy1.Name = "DuCoDauKy1";
            this.DuCoDauKy1.SizeF = new System.Drawing.SizeF(83.33331F, 15.69F);
            this.DuCoDauKy1.Font = new System.Drawing.Font("Arial", 10F);
            this.DuCoDauKy1.ForeColor = System.Drawing.Color.Black;
            this.DuCoDauKy1.CanGrow = false;
            this.DuCoDauKy1.Tag = "CrFit";
            this.DuCoDauKy1.WordWrap = false;
            this.DuCoDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DuCoDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // DuNoDauKy1
            // 
            this.DuNoDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietSoThanhToan.DuNoDauKy], 0, \' \', \'.\', False)")});
            this.DuNoDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(916.6666F, 308.3333F);
            this.DuNoDauKy1.Name = "DuNoDauKy1";
            this.DuNoDauKy1.SizeF = new System.Drawing.SizeF(91.66669F, 15.69F);
            this.DuNoDauKy1.Font = new System.Drawing.Font("Arial", 10F);
            this.DuNoDauKy1.ForeColor = System.Drawing.Color.Black;
            this.DuNoDauKy1.CanGrow = false;
            this.DuNoDauKy1.Tag = "CrFit";
            this.DuNoDauKy1.WordWrap = false;
            this.DuNoDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DuNoDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text40
            // 
            this.Text40.LocationFloat = new DevExpress.Utils.PointFloat(316.6666F, 308.3333F);
            this.Text40.Name = "Text40";
            this.Text40.SizeF = new System.Drawing.SizeF(208.3333F, 15.68995F);
            this.Text40.Font = new System.Drawing.Font("Arial", 10F);
            this.Text40.ForeColor = System.Drawing.Color.Black;
            this.Text40.Text = "- Số dư đầu kỳ";
            this.Text40.Multiline = true;
            this.Text40.CanGrow = false;
            this.Text40.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text40.WordWrap = false;
            this.Text40.AutoWidth = true;
            // 
            // SoPhatSinhCoTrongKy1
            // 
            this.SoPhatSinhCoTrongKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietSoThanhToan.SoPhatSinhCoTrongKy], 0, \' \', \'.\', False)")});
            this.SoPhatSinhCoTrongKy1.LocationFloat = new DevExpress.Utils.PointFloat(816.6666F, 333.3334F);
            this.SoPhatSinhCoTrongKy1.Name = "SoPhatSinhCoTrongKy1";
            this.SoPhatSinhCoTrongKy1.SizeF = new System.Drawing.SizeF(91.66663F, 15.69F);
            this.SoPhatSinhCoTrongKy1.Font = new System.Drawing.Font("Arial", 10F);
            this.SoPhatSinhCoTrongKy1.ForeColor = System.Drawing.Color.Black;
            this.SoPhatSinhCoTrongKy1.CanGrow = false;
            this.SoPhatSinhCoTrongKy1.Tag = "CrFit";
            this.SoPhatSinhCoTrongKy1.WordWrap = false;
            this.SoPhatSinhCoTrongKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoPhatSinhCoTrongKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoPhatSinhNoTrongKy1
            // 
            this.SoPhatSinhNoTrongKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietSoThanhToan.SoPhatSinhNoTrongKy], 0, \' \', \'.\', False)")});
            this.SoPhatSinhNoTrongKy1.LocationFloat = new DevExpress.Utils.PointFloat(708.3333F, 333.3334F);
            this.SoPhatSinhNoTrongKy1.Name = "SoPhatSinhNoTrongKy1";
            this.SoPhatSinhNoTrongKy1.SizeF = new System.Drawing.SizeF(99.99994F, 15.69F);
            this.SoPhatSinhNoTrongKy1.Font = new System.Drawing.Font("Arial", 10F);
            this.SoPhatSinhNoTrongKy1.ForeColor = System.Drawing.Color.Black;
            this.SoPhatSinhNoTrongKy1.CanGrow = false;
            this.SoPhatSinhNoTrongKy1.Tag = "CrFit";
            this.SoPhatSinhNoTrongKy1.WordWrap = false;
            this.SoPhatSinhNoTrongKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoPhatSinhNoTrongKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text42
            // 
            this.Text42.LocationFloat = new DevExpress.Utils.PointFloat(316.6666F, 333.3334F);
            this.Text42.Name = "Text42";
            this.Text42.SizeF = new System.Drawing.SizeF(208.3333F, 15.68995F);
            this.Text42.Font = new System.Drawing.Font("Arial", 10F);
            this.Text42.ForeColor = System.Drawing.Color.Black;
            this.Text42.Text = "- Số phát sinh trong kỳ";
            this.Text42.Multiline = true;
            this.Text42.CanGrow = false;
            this.Text42.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text42.WordWrap = false;
            this.Text42.AutoWidth = true;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(7.333374F, 66.66672F);
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(7.333374F, 225F);
            this.Box1_Trai.WidthF = 2F;
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(1114.667F, 66.66669F);
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(1114.667F, 225F);
            this.Box1_Phai.WidthF = 2F;
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(7.333374F, 223.5F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(1109.333F, 2.999939F);
            this.Box1_Tren.LineWidth = 2;
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(7.333374F, 65.16638F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(1109.333F, 3F);
            this.Box1_Duoi.LineWidth = 2;
            // 
            // Box1_DongTrang
            // 
            this.Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(7.333374F, 0F);
            this.Box1_DongTrang.Name = "Box1_DongTrang";
            this.Box1_DongTrang.SizeF = new System.Drawing.SizeF(1109.333F, 3F);
            this.Box1_DongTrang.LineWidth = 2;
            // 
            // Line14
            // 
            this.Line14.LocationFloat = new DevExpress.Utils.PointFloat(8.333374F, 290.1665F);
            this.Line14.Name = "Line14";
            this.Line14.SizeF = new System.Drawing.SizeF(1106.25F, 3F);
            this.Line14.LineWidth = 2;
            // 
            // Line8
            // 
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(108.3333F, 257.3333F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(198.9583F, 2F);
            this.Line8.LineWidth = 1;
            // 
            // Line9
            // 
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(708.3333F, 257.3334F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(407.2916F, 2F);
            this.Line9.LineWidth = 1;
            // 
            // Line2
            // 
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(8.333374F, 324.0001F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(1106.25F, 1.999939F);
            this.Line2.LineWidth = 1;
            // 
            // Line6
            // 
            this.Line6.EndBand = this.ReportFooter;
            this.Line6.EndPointFloat = new DevExpress.Utils.PointFloat(916.1666F, 66.39002F);
            this.Line6.StartBand = this.ReportHeader;
            this.Line6.StartPointFloat = new DevExpress.Utils.PointFloat(916.1665F, 225F);
            this.Line6.WidthF = 1F;
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line6.Name = "Line6";
            // 
            // Line5
            // 
            this.Line5.EndBand = this.ReportFooter;
            this.Line5.EndPointFloat = new DevExpress.Utils.PointFloat(1016.167F, 66.39002F);
            this.Line5.StartBand = this.ReportHeader;
            this.Line5.StartPointFloat = new DevExpress.Utils.PointFloat(1016.167F, 258.3333F);
            this.Line5.WidthF = 1F;
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line5.Name = "Line5";
            // 
            // Line3
            // 
            this.Line3.EndBand = this.ReportFooter;
            this.Line3.EndPointFloat = new DevExpress.Utils.PointFloat(108.8791F, 66.39002F);
            this.Line3.StartBand = this.ReportHeader;
            this.Line3.StartPointFloat = new DevExpress.Utils.PointFloat(108.8791F, 225F);
            this.Line3.WidthF = 1F;
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line3.Name = "Line3";
            // 
            // Line10
            // 
            this.Line10.EndBand = this.ReportFooter;
            this.Line10.EndPointFloat = new DevExpress.Utils.PointFloat(307.8333F, 66.66669F);
            this.Line10.StartBand = this.ReportHeader;
            this.Line10.StartPointFloat = new DevExpress.Utils.PointFloat(307.8333F, 225F);
            this.Line10.WidthF = 1F;
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line10.Name = "Line10";
            // 
            // Line13
            // 
            this.Line13.EndBand = this.ReportFooter;
            this.Line13.EndPointFloat = new DevExpress.Utils.PointFloat(632.8329F, 66.39002F);
            this.Line13.StartBand = this.ReportHeader;
            this.Line13.StartPointFloat = new DevExpress.Utils.PointFloat(632.8333F, 225F);
            this.Line13.WidthF = 1F;
            this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line13.Name = "Line13";
            // 
            // Line11
            // 
            this.Line11.EndBand = this.ReportFooter;
            this.Line11.EndPointFloat = new DevExpress.Utils.PointFloat(707.8329F, 66.39002F);
            this.Line11.StartBand = this.ReportHeader;
            this.Line11.StartPointFloat = new DevExpress.Utils.PointFloat(707.8333F, 225F);
            this.Line11.WidthF = 1F;
            this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line11.Name = "Line11";
            // 
            // Line7
            // 
            this.Line7.EndBand = this.ReportFooter;
            this.Line7.EndPointFloat = new DevExpress.Utils.PointFloat(816.167F, 66.39002F);
            this.Line7.StartBand = this.ReportHeader;
            this.Line7.StartPointFloat = new DevExpress.Utils.PointFloat(816.167F, 258.3333F);
            this.Line7.WidthF = 1F;
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line7.Name = "Line7";
            // 
            // Line12
            // 
            this.Line12.EndBand = this.ReportFooter;
            this.Line12.EndPointFloat = new DevExpress.Utils.PointFloat(207.8333F, 66.39002F);
            this.Line12.StartBand = this.ReportHeader;
            this.Line12.StartPointFloat = new DevExpress.Utils.PointFloat(207.8333F, 258.3333F);
            this.Line12.WidthF = 1F;
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line12.Name = "Line12";
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(66.66666F, 8.333333F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(425F, 25F);
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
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
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(66.66666F, 33.33334F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new System.Drawing.SizeF(425F, 25F);
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.WordWrap = false;
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Ngay1
            // 
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \'AM\', \'PM\')")});
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(225F, 8.333333F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.SizeF = new System.Drawing.SizeF(83.33334F, 15.69F);
            this.Ngay1.Font = new System.Drawing.Font("Arial", 10F);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = false;
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Ngay2
            // 
            this.Ngay2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \'AM\', \'PM\')")});
            this.Ngay2.LocationFloat = new DevExpress.Utils.PointFloat(25F, 8.333333F);
            this.Ngay2.Name = "Ngay2";
            this.Ngay2.SizeF = new System.Drawing.SizeF(83.33334F, 15.69F);
            this.Ngay2.Font = new System.Drawing.Font("Arial", 10F);
            this.Ngay2.ForeColor = System.Drawing.Color.Black;
            this.Ngay2.CanGrow = false;
            this.Ngay2.WordWrap = false;
            this.Ngay2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DienGiai1
            // 
            this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DienGiai]")});
            this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(316.6666F, 8.333333F);
            this.DienGiai1.Name = "DienGiai1";
            this.DienGiai1.SizeF = new System.Drawing.SizeF(300F, 25F);
            this.DienGiai1.Font = new System.Drawing.Font("Arial", 10F);
            this.DienGiai1.ForeColor = System.Drawing.Color.Black;
            this.DienGiai1.CanGrow = true;
            this.DienGiai1.WordWrap = true;
            this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TaiKhoanDoiUng1
            // 
            this.TaiKhoanDoiUng1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TaiKhoanDoiUng]")});
            this.TaiKhoanDoiUng1.LocationFloat = new DevExpress.Utils.PointFloat(641.6666F, 8.333333F);
            this.TaiKhoanDoiUng1.Name = "TaiKhoanDoiUng1";
            this.TaiKhoanDoiUng1.SizeF = new System.Drawing.SizeF(66.66663F, 15.68997F);
            this.TaiKhoanDoiUng1.Font = new System.Drawing.Font("Arial", 10F);
            this.TaiKhoanDoiUng1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanDoiUng1.CanGrow = false;
            this.TaiKhoanDoiUng1.Tag = "CrFit:0.85";
            this.TaiKhoanDoiUng1.WordWrap = false;
            this.TaiKhoanDoiUng1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanDoiUng1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoPhatSinhNo1
            // 
            this.SoPhatSinhNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoPhatSinhNo], 0, \' \', \'.\', True)")});
            this.SoPhatSinhNo1.LocationFloat = new DevExpress.Utils.PointFloat(708.3333F, 8.333333F);
            this.SoPhatSinhNo1.Name = "SoPhatSinhNo1";
            this.SoPhatSinhNo1.SizeF = new System.Drawing.SizeF(99.99994F, 15.69F);
            this.SoPhatSinhNo1.Font = new System.Drawing.Font("Arial", 10F);
            this.SoPhatSinhNo1.ForeColor = System.Drawing.Color.Black;
            this.SoPhatSinhNo1.CanGrow = false;
            this.SoPhatSinhNo1.Tag = "CrFit";
            this.SoPhatSinhNo1.WordWrap = false;
            this.SoPhatSinhNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoPhatSinhNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoPhatSinhCo1
            // 
            this.SoPhatSinhCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoPhatSinhCo], 0, \' \', \'.\', True)")});
            this.SoPhatSinhCo1.LocationFloat = new DevExpress.Utils.PointFloat(825F, 8.333333F);
            this.SoPhatSinhCo1.Name = "SoPhatSinhCo1";
            this.SoPhatSinhCo1.SizeF = new System.Drawing.SizeF(84.37506F, 15.69F);
            this.SoPhatSinhCo1.Font = new System.Drawing.Font("Arial", 10F);
            this.SoPhatSinhCo1.ForeColor = System.Drawing.Color.Black;
            this.SoPhatSinhCo1.CanGrow = false;
            this.SoPhatSinhCo1.Tag = "CrFit";
            this.SoPhatSinhCo1.WordWrap = false;
            this.SoPhatSinhCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoPhatSinhCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoDuNo1
            // 
            this.SoDuNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoDuNo], 0, \' \', \'.\', False)")});
            this.SoDuNo1.LocationFloat = new DevExpress.Utils.PointFloat(925F, 8.333333F);
            this.SoDuNo1.Name = "SoDuNo1";
            this.SoDuNo1.SizeF = new System.Drawing.SizeF(83.33331F, 15.69F);
            this.SoDuNo1.Font = new System.Drawing.Font("Arial", 10F);
            this.SoDuNo1.ForeColor = System.Drawing.Color.Black;
            this.SoDuNo1.CanGrow = false;
            this.SoDuNo1.Tag = "CrFit";
            this.SoDuNo1.WordWrap = false;
            this.SoDuNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoDuNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoDuCo1
            // 
            this.SoDuCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoDuCo], 0, \' \', \'.\', False)")});
            this.SoDuCo1.LocationFloat = new DevExpress.Utils.PointFloat(1025F, 8.333333F);
            this.SoDuCo1.Name = "SoDuCo1";
            this.SoDuCo1.SizeF = new System.Drawing.SizeF(83.33331F, 15.69F);
            this.SoDuCo1.Font = new System.Drawing.Font("Arial", 10F);
            this.SoDuCo1.ForeColor = System.Drawing.Color.Black;
            this.SoDuCo1.CanGrow = false;
            this.SoDuCo1.Tag = "CrFit";
            this.SoDuCo1.WordWrap = false;
            this.SoDuCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoDuCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoHieuChungTu1
            // 
            this.SoHieuChungTu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuChungTu]")});
            this.SoHieuChungTu1.LocationFloat = new DevExpress.Utils.PointFloat(116.6666F, 8.333333F);
            this.SoHieuChungTu1.Name = "SoHieuChungTu1";
            this.SoHieuChungTu1.SizeF = new System.Drawing.SizeF(91.66663F, 15.68997F);
            this.SoHieuChungTu1.Font = new System.Drawing.Font("Arial", 10F);
            this.SoHieuChungTu1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuChungTu1.CanGrow = false;
            this.SoHieuChungTu1.Tag = "CrFit:0.85";
            this.SoHieuChungTu1.WordWrap = false;
            this.SoHieuChungTu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieuChungTu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line15
            // 
            this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(9.375F, 0F);
            this.Line15.Name = "Line15";
            this.Line15.SizeF = new System.Drawing.SizeF(1106.25F, 2.000019F);
            this.Line15.LineWidth = 1;
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line15_Cuoi
            // 
            this.Line15_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(9.375F, 0F);
            this.Line15_Cuoi.Name = "Line15_Cuoi";
            this.Line15_Cuoi.SizeF = new System.Drawing.SizeF(1106.25F, 2.000019F);
            this.Line15_Cuoi.LineWidth = 1;
            this.Line15_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line4
            // 
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(308.3333F, 32.33338F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(807.2918F, 2.000061F);
            this.Line4.LineWidth = 1;
            // 
            // Text16
            // 
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(33.33334F, 83.33332F);
            this.Text16.Name = "Text16";
            this.Text16.SizeF = new System.Drawing.SizeF(424.9999F, 25F);
            this.Text16.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.Text = "- Sổ này có........trang, đánh số từ trang 01 đến trang...........";
            this.Text16.Multiline = true;
            this.Text16.CanGrow = false;
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text16.WordWrap = false;
            this.Text16.AutoWidth = true;
            // 
            // Text21
            // 
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(33.33334F, 116.6666F);
            this.Text21.Name = "Text21";
            this.Text21.SizeF = new System.Drawing.SizeF(424.9999F, 25F);
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.Text = "- Ngày mở sổ:.........";
            this.Text21.Multiline = true;
            this.Text21.CanGrow = false;
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text21.WordWrap = false;
            this.Text21.AutoWidth = true;
            // 
            // TotalPageCount1
            // 
            this.TotalPageCount1.LocationFloat = new DevExpress.Utils.PointFloat(116.6666F, 83.33332F);
            this.TotalPageCount1.Name = "TotalPageCount1";
            this.TotalPageCount1.SizeF = new System.Drawing.SizeF(24.99994F, 15.69F);
            this.TotalPageCount1.Font = new System.Drawing.Font("Arial", 10F);
            this.TotalPageCount1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.TotalPageCount1.PageInfo = DevExpress.XtraPrinting.PageInfo.Total;
            // 
            // TotalPageCount2
            // 
            this.TotalPageCount2.LocationFloat = new DevExpress.Utils.PointFloat(391.6666F, 83.33332F);
            this.TotalPageCount2.Name = "TotalPageCount2";
            this.TotalPageCount2.SizeF = new System.Drawing.SizeF(25F, 15.69F);
            this.TotalPageCount2.Font = new System.Drawing.Font("Arial", 10F);
            this.TotalPageCount2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.TotalPageCount2.PageInfo = DevExpress.XtraPrinting.PageInfo.Total;
            // 
            // Text5
            // 
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(316.6666F, 8.333333F);
            this.Text5.Name = "Text5";
            this.Text5.SizeF = new System.Drawing.SizeF(208.3333F, 15.68994F);
            this.Text5.Font = new System.Drawing.Font("Arial", 10F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.Text = "- Cộng số phát sinh";
            this.Text5.Multiline = true;
            this.Text5.CanGrow = false;
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text5.WordWrap = false;
            this.Text5.AutoWidth = true;
            // 
            // Text22
            // 
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(316.6666F, 41.66667F);
            this.Text22.Name = "Text22";
            this.Text22.SizeF = new System.Drawing.SizeF(208.3333F, 15.68995F);
            this.Text22.Font = new System.Drawing.Font("Arial", 10F);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.Text = "- Số dư cuối kỳ";
            this.Text22.Multiline = true;
            this.Text22.CanGrow = false;
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text22.WordWrap = false;
            this.Text22.AutoWidth = true;
            // 
            // Text23
            // 
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(641.6666F, 8.333333F);
            this.Text23.Name = "Text23";
            this.Text23.SizeF = new System.Drawing.SizeF(49.99988F, 15.68994F);
            this.Text23.Font = new System.Drawing.Font("Arial", 10F);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.Text = "x";
            this.Text23.Multiline = true;
            this.Text23.CanGrow = false;
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text23.WordWrap = false;
            this.Text23.AutoWidth = true;
            // 
            // Text24
            // 
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(641.6666F, 41.66667F);
            this.Text24.Name = "Text24";
            this.Text24.SizeF = new System.Drawing.SizeF(49.99988F, 15.68994F);
            this.Text24.Font = new System.Drawing.Font("Arial", 10F);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.Text = "x";
            this.Text24.Multiline = true;
            this.Text24.CanGrow = false;
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text24.WordWrap = false;
            this.Text24.AutoWidth = true;
            // 
            // Text25
            // 
            this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(741.6666F, 41.66667F);
            this.Text25.Name = "Text25";
            this.Text25.SizeF = new System.Drawing.SizeF(50F, 15.68994F);
            this.Text25.Font = new System.Drawing.Font("Arial", 10F);
            this.Text25.ForeColor = System.Drawing.Color.Black;
            this.Text25.Text = "x";
            this.Text25.Multiline = true;
            this.Text25.CanGrow = false;
            this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text25.WordWrap = false;
            // 
            // Text26
            // 
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(849.9997F, 41.66667F);
            this.Text26.Name = "Text26";
            this.Text26.SizeF = new System.Drawing.SizeF(50F, 15.68994F);
            this.Text26.Font = new System.Drawing.Font("Arial", 10F);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.Text = "x";
            this.Text26.Multiline = true;
            this.Text26.CanGrow = false;
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text26.WordWrap = false;
            // 
            // Text27
            // 
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(941.6666F, 8.333333F);
            this.Text27.Name = "Text27";
            this.Text27.SizeF = new System.Drawing.SizeF(50F, 15.68994F);
            this.Text27.Font = new System.Drawing.Font("Arial", 10F);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.Text = "x";
            this.Text27.Multiline = true;
            this.Text27.CanGrow = false;
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text27.WordWrap = false;
            // 
            // Text28
            // 
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(1033.333F, 8.333333F);
            this.Text28.Name = "Text28";
            this.Text28.SizeF = new System.Drawing.SizeF(49.99988F, 15.68994F);
            this.Text28.Font = new System.Drawing.Font("Arial", 10F);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.Text = "x";
            this.Text28.Multiline = true;
            this.Text28.CanGrow = false;
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            // 
            // TongSoPhatSinhNo1
            // 
            this.TongSoPhatSinhNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietSoThanhToan.TongSoPhatSinhNo], 0, \' \', \'.\', False)")});
            this.TongSoPhatSinhNo1.LocationFloat = new DevExpress.Utils.PointFloat(716.6666F, 8.333333F);
            this.TongSoPhatSinhNo1.Name = "TongSoPhatSinhNo1";
            this.TongSoPhatSinhNo1.SizeF = new System.Drawing.SizeF(94.79166F, 15.68994F);
            this.TongSoPhatSinhNo1.Font = new System.Drawing.Font("Arial", 10F);
            this.TongSoPhatSinhNo1.ForeColor = System.Drawing.Color.Black;
            this.TongSoPhatSinhNo1.CanGrow = false;
            this.TongSoPhatSinhNo1.Tag = "CrFit";
            this.TongSoPhatSinhNo1.WordWrap = false;
            this.TongSoPhatSinhNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoPhatSinhNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // TongSoPhatSinhCo1
            // 
            this.TongSoPhatSinhCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietSoThanhToan.TongSoPhatSinhCo], 0, \' \', \'.\', False)")});
            this.TongSoPhatSinhCo1.LocationFloat = new DevExpress.Utils.PointFloat(825F, 8.333333F);
            this.TongSoPhatSinhCo1.Name = "TongSoPhatSinhCo1";
            this.TongSoPhatSinhCo1.SizeF = new System.Drawing.SizeF(86.45749F, 15.68994F);
            this.TongSoPhatSinhCo1.Font = new System.Drawing.Font("Arial", 10F);
            this.TongSoPhatSinhCo1.ForeColor = System.Drawing.Color.Black;
            this.TongSoPhatSinhCo1.CanGrow = false;
            this.TongSoPhatSinhCo1.Tag = "CrFit";
            this.TongSoPhatSinhCo1.WordWrap = false;
            this.TongSoPhatSinhCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoPhatSinhCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // DuNoCuoiKy1
            // 
            this.DuNoCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietSoThanhToan.DuNoCuoiKy], 0, \' \', \'.\', False)")});
            this.DuNoCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(925F, 41.66667F);
            this.DuNoCuoiKy1.Name = "DuNoCuoiKy1";
            this.DuNoCuoiKy1.SizeF = new System.Drawing.SizeF(86.45749F, 15.68994F);
            this.DuNoCuoiKy1.Font = new System.Drawing.Font("Arial", 10F);
            this.DuNoCuoiKy1.ForeColor = System.Drawing.Color.Black;
            this.DuNoCuoiKy1.CanGrow = false;
            this.DuNoCuoiKy1.Tag = "CrFit";
            this.DuNoCuoiKy1.WordWrap = false;
            this.DuNoCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DuNoCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // DuCoCuoiKy1
            // 
            this.DuCoCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietSoThanhToan.DuCoCuoiKy], 0, \' \', \'.\', False)")});
            this.DuCoCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(1025F, 41.66667F);
            this.DuCoCuoiKy1.Name = "DuCoCuoiKy1";
            this.DuCoCuoiKy1.SizeF = new System.Drawing.SizeF(86.45749F, 15.68994F);
            this.DuCoCuoiKy1.Font = new System.Drawing.Font("Arial", 10F);
            this.DuCoCuoiKy1.ForeColor = System.Drawing.Color.Black;
            this.DuCoCuoiKy1.CanGrow = false;
            this.DuCoCuoiKy1.Tag = "CrFit";
            this.DuCoCuoiKy1.WordWrap = false;
            this.DuCoCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DuCoCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Line1
            // 
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(8.333374F, 0F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(1105.208F, 3F);
            this.Line1.LineWidth = 2;
            // 
            // Text29
            // 
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(233.3333F, 24.99998F);
            this.Text29.Name = "Text29";
            this.Text29.SizeF = new System.Drawing.SizeF(50F, 15.68994F);
            this.Text29.Font = new System.Drawing.Font("Arial", 10F);
            this.Text29.ForeColor = System.Drawing.Color.Black;
            this.Text29.Text = "x";
            this.Text29.Multiline = true;
            this.Text29.CanGrow = false;
            this.Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text29.WordWrap = false;
            // 
            // Text31
            // 
            this.Text31.LocationFloat = new DevExpress.Utils.PointFloat(141.6666F, 24.99998F);
            this.Text31.Name = "Text31";
            this.Text31.SizeF = new System.Drawing.SizeF(50F, 15.68994F);
            this.Text31.Font = new System.Drawing.Font("Arial", 10F);
            this.Text31.ForeColor = System.Drawing.Color.Black;
            this.Text31.Text = "x";
            this.Text31.Multiline = true;
            this.Text31.CanGrow = false;
            this.Text31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text31.WordWrap = false;
            // 
            // Text32
            // 
            this.Text32.LocationFloat = new DevExpress.Utils.PointFloat(25F, 24.99998F);
            this.Text32.Name = "Text32";
            this.Text32.SizeF = new System.Drawing.SizeF(49.99988F, 15.68994F);
            this.Text32.Font = new System.Drawing.Font("Arial", 10F);
            this.Text32.ForeColor = System.Drawing.Color.Black;
            this.Text32.Text = "x";
            this.Text32.Multiline = true;
            this.Text32.CanGrow = false;
            this.Text32.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text32.WordWrap = false;
            // 
            // PageNumber1
            // 
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(1058.333F, 8.333333F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.SizeF = new System.Drawing.SizeF(61.45837F, 15.35013F);
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            // 
            // dsSoChiTietThanhToan1
            // 
            this.dsSoChiTietThanhToan1.DataSetName = "ReportTemplates.CongNo.SoChiTietThanhToan.DsSoChiTietThanhToan";
            this.dsSoChiTietThanhToan1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportSoChiTietThanhToan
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
            this.Line6,
            this.Line5,
            this.Line3,
            this.Line10,
            this.Line13,
            this.Line11,
            this.Line7,
            this.Line12});
            this.DataMember = "KhoanMucSoThanhToan";
            this.DataSource = this.dsSoChiTietThanhToan1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 25, 25);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsSoChiTietThanhToan1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}
