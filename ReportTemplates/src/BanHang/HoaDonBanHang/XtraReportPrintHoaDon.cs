/*
 * Builds a fixed-layout A4 sales invoice report over the DsHoaDonBanHang dataset. The report
 * header prints company details, customer and invoice fields, and the column headings. The detail
 * band prints one row per KhoanMucHoaDonBanHang record. The report footer prints totals, the
 * amount in words and signature captions, and the page footer prints the page number. Nine
 * cross-band lines draw the table frame and column separators from header to footer, while
 * horizontal lines in each band close it. Values come from expression bindings evaluated at
 * BeforePrint.
 */
using System;
using System.Drawing;
using DevExpress.XtraReports.Parameters;
namespace ReportTemplates.BanHang.HoaDonBanHang
{
	public class XtraReportPrintHoaDon: DevExpress.XtraReports.UI.XtraReport
	{
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		private DevExpress.XtraReports.UI.XRLabel Text14;
		private DevExpress.XtraReports.UI.XRLabel Text13;
		private DevExpress.XtraReports.UI.XRLabel Text12;
		private DevExpress.XtraReports.UI.XRLabel Text10;
		private DevExpress.XtraReports.UI.XRLabel Text9;
		private DevExpress.XtraReports.UI.XRLabel Text8;
		private DevExpress.XtraReports.UI.XRLabel Text1;
		/// <summary>
		/// Bound header labels keep CanGrow and WordWrap false, so each stays one line in its fixed
		/// box. They carry the Tag "CrFit:0.85", while numeric labels carry plain "CrFit"; nothing
		/// in this class reads the tag.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel KyHieuHoaDon1;
		private DevExpress.XtraReports.UI.XRLabel SoHieuHoaDon1;
		private DevExpress.XtraReports.UI.XRLabel MaTienTe1;
		private DevExpress.XtraReports.UI.XRLabel TenKH1;
		private DevExpress.XtraReports.UI.XRLabel DiaChiKH1;
		private DevExpress.XtraReports.UI.XRLabel MaSoThueKH1;
		private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
		private DevExpress.XtraReports.UI.XRLabel DiaChi1;
		private DevExpress.XtraReports.UI.XRLabel Text36;
		private DevExpress.XtraReports.UI.XRLabel DienThoai1;
		/// <summary>
		/// The CrDate pattern keeps the Vietnamese words as quoted literals between two-digit dd
		/// and MM and a four-digit yyyy.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel Ngay1;
		/// <summary>
		/// Dotted rules sit about 15.66 below their row's top as fill-in underlines; for example,
		/// Line3 at y 182.33 is under the customer row at 166.67.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLine Line3;
		private DevExpress.XtraReports.UI.XRLine Line4;
		private DevExpress.XtraReports.UI.XRLine Line13;
		private DevExpress.XtraReports.UI.XRLine Line14;
		private DevExpress.XtraReports.UI.XRLine Line15;
		private DevExpress.XtraReports.UI.XRLine Line16;
		private DevExpress.XtraReports.UI.XRLabel Text18;
		private DevExpress.XtraReports.UI.XRLine Line17;
		/// <summary>
		/// DienGiai1 is the only header label with CanGrow and WordWrap true, so a long description
		/// can take more than one line.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel DienGiai1;
		private DevExpress.XtraReports.UI.XRLabel Text6;
		private DevExpress.XtraReports.UI.XRLabel Text17;
		private DevExpress.XtraReports.UI.XRLabel Text3;
		private DevExpress.XtraReports.UI.XRLabel Text2;
		private DevExpress.XtraReports.UI.XRLabel Text34;
		private DevExpress.XtraReports.UI.XRLabel Text11;
		private DevExpress.XtraReports.UI.XRLabel Text7;
		private DevExpress.XtraReports.UI.XRLabel Text16;
		/// <summary>
		/// The two side lines run from y 272.92 in ReportHeader down to the top of ReportFooter.
		/// Box1_Tren at 271.42 and Box1_Duoi at the top of the footer close the frame at each end.
		/// </summary>
		private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
		private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
		private DevExpress.XtraReports.UI.XRLine Box1_Tren;
		private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
		/// <summary>
		/// Box1_DongTrang in PageFooter and Box1_MoTrang in PageHeader close and reopen the frame
		/// at each page break. PageHeader is skipped on the page that holds the report header.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
		private DevExpress.XtraReports.UI.XRLine Box1_MoTrang;
		/// <summary>
		/// Each column separator's x value must stay between the detail labels it divides. If a
		/// column moves, its separator has to move with it.
		/// </summary>
		private DevExpress.XtraReports.UI.XRCrossBandLine Line26;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line20;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line22;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line23;
		private DevExpress.XtraReports.UI.XRCrossBandLine Line24;
		/// <summary>
		/// Line25 at x 32.83 falls between RecordNumber1, which ends at 2.78 + 25 = 27.78, and Ma1,
		/// which starts at 41.67.
		/// </summary>
		private DevExpress.XtraReports.UI.XRCrossBandLine Line25;
		/// <summary>
		/// Line19 at x 699.5 lies between DonGiaThanhToan1, which ends at 616.67 + 75 = 691.67, and
		/// ThanhTienThanhToan1, which starts at 700.
		/// </summary>
		private DevExpress.XtraReports.UI.XRCrossBandLine Line19;
		private DevExpress.XtraReports.UI.XRLabel Text25;
		private DevExpress.XtraReports.UI.XRLine Line27;
		private DevExpress.XtraReports.UI.XRLabel Kho1;
		/// <summary>
		/// Colon labels at x 600 with width 8.33 fill the gap between the captions, which end at
		/// 541.67 + 58.33 = 600, and the values at 616.67.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel Text22;
		private DevExpress.XtraReports.UI.XRLabel Text27;
		private DevExpress.XtraReports.UI.XRLabel Text30;
		private DevExpress.XtraReports.UI.XRLabel Text31;
		/// <summary>
		/// Line1 at y 316.9 in the 318.4-high header underlines the column headings. Together with
		/// Box1_Tren it boxes the heading row.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLine Line1;
		/// <summary>
		/// Line2 is a dotted rule at the top of PageHeader that starts the rows on each
		/// continuation page.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLine Line2;
		/// <summary>
		/// Running over the whole report, the row number keeps counting across pages and does not
		/// restart on each one.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
		/// <summary>
		/// Numeric columns and footer amounts all pass the same trailing arguments to CrNum, so
		/// they format alike. If one column changes, it no longer matches the footer totals.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel SoLuong1;
		/// <summary>
		/// Code and name cells wrap and grow, so a long value makes its row taller. The numeric
		/// cells stay on one line.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel Ma1;
		private DevExpress.XtraReports.UI.XRLabel Ten1;
		private DevExpress.XtraReports.UI.XRLabel DonGiaThanhToan1;
		private DevExpress.XtraReports.UI.XRLabel ThanhTienThanhToan1;
		private DevExpress.XtraReports.UI.XRLabel ChietKhau1;
		private DevExpress.XtraReports.UI.XRLabel DonGiaBanLe1;
		/// <summary>
		/// Line7 sits at the top of every detail row as the row divider. Line7_Cuoi at the top of
		/// the footer closes the last row.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLine Line7;
		private DevExpress.XtraReports.UI.XRLine Line7_Cuoi;
		private DevExpress.XtraReports.UI.XRLabel Text23;
		private DevExpress.XtraReports.UI.XRLabel Text19;
		private DevExpress.XtraReports.UI.XRLabel Text24;
		private DevExpress.XtraReports.UI.XRLine Line5;
		private DevExpress.XtraReports.UI.XRLabel Text28;
		private DevExpress.XtraReports.UI.XRLabel Text26;
		private DevExpress.XtraReports.UI.XRLabel Text29;
		private DevExpress.XtraReports.UI.XRLabel Text15;
		/// <summary>
		/// These footer amounts bind to ChiTietHoaDonBanHang fields instead of summing detail rows,
		/// so they print whatever the dataset holds.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel TienHangNT1;
		private DevExpress.XtraReports.UI.XRLabel TongTienThanhToanNT1;
		private DevExpress.XtraReports.UI.XRLabel MucThueSuat1;
		/// <summary>
		/// The amount in words may grow. ReportFooter has KeepTogether set, so the footer is not
		/// split across pages.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel TongSoTienBangChu1;
		private DevExpress.XtraReports.UI.XRLabel Text37;
		private DevExpress.XtraReports.UI.XRLabel TienVatNT1;
		private DevExpress.XtraReports.UI.XRLabel Text21;
		private DevExpress.XtraReports.UI.XRLabel Text32;
		/// <summary>
		/// This label binds to the User.NguoiLapPhieu path, not to the invoice table.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel NguoiLapPhieu1;
		private DevExpress.XtraReports.UI.XRLabel Text33;
		/// <summary>
		/// The quantity and retail totals also run over the whole report, so the footer shows the
		/// grand totals.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel SumofSoLuong1;
		private DevExpress.XtraReports.UI.XRLabel SumofThanhTienBanLe3;
		private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
		/// <summary>
		/// The report's DataSource is this dataset, and DataMember KhoanMucHoaDonBanHang supplies
		/// the detail rows.
		/// </summary>
		private DsHoaDonBanHang dsHoaDonBanHang1;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Register runs before InitializeComponent, whose expression bindings call CrNum, CrDate,
		/// sumSum and sumRecordNumber. The two Attach calls run after it, so the bands and controls
		/// they receive already exist.
		/// </summary>
		public XtraReportPrintHoaDon()
		{
			XtraCrystalFunctions.Register();
			InitializeComponent();
			XtraCrystalFunctions.AttachFramePageBreakFix(this);
			XtraCrystalFunctions.AttachShrinkToFit(this);
		}

        protected override void Dispose(bool disposing)
        {
            // Contained components are disposed only when disposing is true and the container
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The page is A4 at 827 by 1169 hundredths of an inch, with margins of 25, 25, 25 and 0.
        /// That leaves 827 - 50 = 777 of usable width, so the 776.04-wide frame lines just fit.
        /// Widening any of them makes the page overflow.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.KyHieuHoaDon1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuHoaDon1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaTienTe1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChiKH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaSoThueKH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text36 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Line13 = new DevExpress.XtraReports.UI.XRLine();
            this.Line14 = new DevExpress.XtraReports.UI.XRLine();
            this.Line15 = new DevExpress.XtraReports.UI.XRLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRLine();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line17 = new DevExpress.XtraReports.UI.XRLine();
            this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text34 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_MoTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Line26 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line20 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line22 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line23 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line24 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line25 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line19 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line27 = new DevExpress.XtraReports.UI.XRLine();
            this.Kho1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text30 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text31 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ma1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ten1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonGiaThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTienThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ChietKhau1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonGiaBanLe1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Line7_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text29 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.TienHangNT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongTienThanhToanNT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MucThueSuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text37 = new DevExpress.XtraReports.UI.XRLabel();
            this.TienVatNT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text32 = new DevExpress.XtraReports.UI.XRLabel();
            this.NguoiLapPhieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text33 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofThanhTienBanLe3 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsHoaDonBanHang1 = new ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang();
            ((System.ComponentModel.ISupportInitialize)(this.dsHoaDonBanHang1)).BeginInit();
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
            this.Line3,
            this.Line4,
            this.Line13,
            this.Line14,
            this.Line15,
            this.Line16,
            this.Line17,
            this.Box1_Tren,
            this.Line27,
            this.Line1,
            this.Text14,
            this.Text13,
            this.Text12,
            this.Text10,
            this.Text9,
            this.Text8,
            this.Text1,
            this.KyHieuHoaDon1,
            this.SoHieuHoaDon1,
            this.MaTienTe1,
            this.TenKH1,
            this.DiaChiKH1,
            this.MaSoThueKH1,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Text36,
            this.DienThoai1,
            this.Ngay1,
            this.Text18,
            this.DienGiai1,
            this.Text6,
            this.Text17,
            this.Text3,
            this.Text2,
            this.Text34,
            this.Text11,
            this.Text7,
            this.Text16,
            this.Text25,
            this.Kho1,
            this.Text22,
            this.Text27,
            this.Text30,
            this.Text31});
            this.ReportHeader.HeightF = 318.4F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_MoTrang,
            this.Line2});
            this.PageHeader.HeightF = 3F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.PrintOn = DevExpress.XtraReports.UI.PrintOnPages.NotWithReportHeader;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line7,
            this.RecordNumber1,
            this.SoLuong1,
            this.Ma1,
            this.Ten1,
            this.DonGiaThanhToan1,
            this.ThanhTienThanhToan1,
            this.ChietKhau1,
            this.DonGiaBanLe1});
            this.Detail.HeightF = 23.61F;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line7_Cuoi,
            this.Line5,
            this.Text23,
            this.Text19,
            this.Text24,
            this.Text28,
            this.Text26,
            this.Text29,
            this.Text15,
            this.TienHangNT1,
            this.TongTienThanhToanNT1,
            this.MucThueSuat1,
            this.TongSoTienBangChu1,
            this.Text37,
            this.TienVatNT1,
            this.Text21,
            this.Text32,
            this.NguoiLapPhieu1,
            this.Text33,
            this.SumofSoLuong1,
            this.SumofThanhTienBanLe3});
            this.ReportFooter.HeightF = 207.01F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang,
            this.PageNumber1});
            this.PageFooter.HeightF = 23.68F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text14
            // 
            this.Text14.CanGrow = false;
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(250F, 100F);
            this.Text14.Multiline = true;
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(308.33F, 33.33F);
            this.Text14.Text = "HÓA ĐƠN BÁN HÀNG";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Text13
            // 
            this.Text13.CanGrow = false;
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(541.67F, 191.67F);
            this.Text13.Multiline = true;
            this.Text13.Name = "Text13";
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.SizeF = new System.Drawing.SizeF(58.33F, 25F);
            this.Text13.Text = "Số";
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text13.WordWrap = false;
            this.Text13.AutoWidth = true;
            // 
            // Text12
            // 
            this.Text12.CanGrow = false;
            this.Text12.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(541.67F, 166.67F);
            this.Text12.Multiline = true;
            this.Text12.Name = "Text12";
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.SizeF = new System.Drawing.SizeF(58.33F, 25F);
            this.Text12.Text = "Ký hiệu";
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text12.WordWrap = false;
            this.Text12.AutoWidth = true;
            // 
            // Text10
            // 
            this.Text10.CanGrow = false;
            this.Text10.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 216.67F);
            this.Text10.Multiline = true;
            this.Text10.Name = "Text10";
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.SizeF = new System.Drawing.SizeF(83.33F, 25F);
            this.Text10.Text = "Mã số thuế:";
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text10.WordWrap = false;
            this.Text10.AutoWidth = true;
            // 
            // Text9
            // 
            this.Text9.CanGrow = false;
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 191.67F);
            this.Text9.Multiline = true;
            this.Text9.Name = "Text9";
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.SizeF = new System.Drawing.SizeF(58.33F, 25F);
            this.Text9.Text = "Địa chỉ:";
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text9.WordWrap = false;
            this.Text9.AutoWidth = true;
            // 
            // Text8
            // 
            this.Text8.CanGrow = false;
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 166.67F);
            this.Text8.Multiline = true;
            this.Text8.Name = "Text8";
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.SizeF = new System.Drawing.SizeF(91.67F, 25F);
            this.Text8.Text = "Khách hàng:";
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;
            // 
            // Text1
            // 
            this.Text1.CanGrow = false;
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(541.67F, 216.67F);
            this.Text1.Multiline = true;
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(66.67F, 24.93F);
            this.Text1.Text = "Loại tiền";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text1.WordWrap = false;
            this.Text1.AutoWidth = true;
            // 
            // KyHieuHoaDon1
            // 
            this.KyHieuHoaDon1.CanGrow = false;
            this.KyHieuHoaDon1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.KyHieuHoaDon1.ForeColor = System.Drawing.Color.Black;
            this.KyHieuHoaDon1.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 166.67F);
            this.KyHieuHoaDon1.Name = "KyHieuHoaDon1";
            this.KyHieuHoaDon1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.KyHieuHoaDon1.SizeF = new System.Drawing.SizeF(138.54F, 15.35F);
            this.KyHieuHoaDon1.Tag = "CrFit:0.85";
            this.KyHieuHoaDon1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.KyHieuHoaDon1.WordWrap = false;
            this.KyHieuHoaDon1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanHang.KyHieuHoaDon]")});
            // 
            // SoHieuHoaDon1
            // 
            this.SoHieuHoaDon1.CanGrow = false;
            this.SoHieuHoaDon1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.SoHieuHoaDon1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuHoaDon1.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 191.67F);
            this.SoHieuHoaDon1.Name = "SoHieuHoaDon1";
            this.SoHieuHoaDon1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieuHoaDon1.SizeF = new System.Drawing.SizeF(138.54F, 15.35F);
            this.SoHieuHoaDon1.Tag = "CrFit:0.85";
            this.SoHieuHoaDon1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoHieuHoaDon1.WordWrap = false;
            this.SoHieuHoaDon1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanHang.SoHieuHoaDon]")});
            // 
            // MaTienTe1
            // 
            this.MaTienTe1.CanGrow = false;
            this.MaTienTe1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.MaTienTe1.ForeColor = System.Drawing.Color.Black;
            this.MaTienTe1.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 216.67F);
            this.MaTienTe1.Name = "MaTienTe1";
            this.MaTienTe1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaTienTe1.SizeF = new System.Drawing.SizeF(133.33F, 15.35F);
            this.MaTienTe1.Tag = "CrFit:0.85";
            this.MaTienTe1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.MaTienTe1.WordWrap = false;
            this.MaTienTe1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanHang.MaTienTe]")});
            // 
            // TenKH1
            // 
            this.TenKH1.CanGrow = false;
            this.TenKH1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TenKH1.ForeColor = System.Drawing.Color.Black;
            this.TenKH1.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 166.67F);
            this.TenKH1.Name = "TenKH1";
            this.TenKH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKH1.SizeF = new System.Drawing.SizeF(400F, 25F);
            this.TenKH1.Tag = "CrFit:0.85";
            this.TenKH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenKH1.WordWrap = false;
            this.TenKH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanHang.TenKH]")});
            // 
            // DiaChiKH1
            // 
            this.DiaChiKH1.CanGrow = false;
            this.DiaChiKH1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChiKH1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiKH1.LocationFloat = new DevExpress.Utils.PointFloat(83.33F, 191.67F);
            this.DiaChiKH1.Name = "DiaChiKH1";
            this.DiaChiKH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiKH1.SizeF = new System.Drawing.SizeF(425F, 25F);
            this.DiaChiKH1.Tag = "CrFit:0.85";
            this.DiaChiKH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChiKH1.WordWrap = false;
            this.DiaChiKH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanHang.DiaChiKH]")});
            // 
            // MaSoThueKH1
            // 
            this.MaSoThueKH1.CanGrow = false;
            this.MaSoThueKH1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.MaSoThueKH1.ForeColor = System.Drawing.Color.Black;
            this.MaSoThueKH1.LocationFloat = new DevExpress.Utils.PointFloat(100F, 216.67F);
            this.MaSoThueKH1.Name = "MaSoThueKH1";
            this.MaSoThueKH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaSoThueKH1.SizeF = new System.Drawing.SizeF(408.33F, 25F);
            this.MaSoThueKH1.Tag = "CrFit:0.85";
            this.MaSoThueKH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.MaSoThueKH1.WordWrap = false;
            this.MaSoThueKH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanHang.MaSoThueKH]")});
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Arial", 10F);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(633.33F, 25F);
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoanhNghiep1.WordWrap = false;
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            // 
            // DiaChi1
            // 
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.Font = new System.Drawing.Font("Arial", 10F);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 33.33F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.SizeF = new System.Drawing.SizeF(641.67F, 25F);
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi1.WordWrap = false;
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            // 
            // Text36
            // 
            this.Text36.CanGrow = false;
            this.Text36.Font = new System.Drawing.Font("Arial", 10F);
            this.Text36.ForeColor = System.Drawing.Color.Black;
            this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 58.33F);
            this.Text36.Multiline = true;
            this.Text36.Name = "Text36";
            this.Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text36.SizeF = new System.Drawing.SizeF(83.33F, 25F);
            this.Text36.Text = "Điện thoại: ........................";
            this.Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DienThoai1
            // 
            this.DienThoai1.CanGrow = false;
            this.DienThoai1.Font = new System.Drawing.Font("Arial", 10F);
            this.DienThoai1.ForeColor = System.Drawing.Color.Black;
            this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(75F, 58.33F);
            this.DienThoai1.Name = "DienThoai1";
            this.DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienThoai1.SizeF = new System.Drawing.SizeF(358.33F, 25F);
            this.DienThoai1.Tag = "CrFit:0.85";
            this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienThoai1.WordWrap = false;
            this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
            // 
            // Ngay1
            // 
            this.Ngay1.CanGrow = false;
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(250F, 133.33F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.SizeF = new System.Drawing.SizeF(308.26F, 18.06F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Ngay1.WordWrap = false;
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietHoaDonBanHang.Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\', " +
                    "\'PM\')")});
            // 
            // Line3
            // 
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line3.LineWidth = 1F;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(100F, 182.33F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(416.67F, 2F);
            // 
            // Line4
            // 
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line4.LineWidth = 1F;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(75F, 207.33F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(441.67F, 2F);
            // 
            // Line13
            // 
            this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line13.LineWidth = 1F;
            this.Line13.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 232.33F);
            this.Line13.Name = "Line13";
            this.Line13.SizeF = new System.Drawing.SizeF(425F, 2F);
            // 
            // Line14
            // 
            this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line14.LineWidth = 1F;
            this.Line14.LocationFloat = new DevExpress.Utils.PointFloat(608.33F, 182.33F);
            this.Line14.Name = "Line14";
            this.Line14.SizeF = new System.Drawing.SizeF(150F, 2F);
            // 
            // Line15
            // 
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line15.LineWidth = 1F;
            this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(608.33F, 207.33F);
            this.Line15.Name = "Line15";
            this.Line15.SizeF = new System.Drawing.SizeF(150F, 2F);
            // 
            // Line16
            // 
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line16.LineWidth = 1F;
            this.Line16.LocationFloat = new DevExpress.Utils.PointFloat(608.33F, 232.33F);
            this.Line16.Name = "Line16";
            this.Line16.SizeF = new System.Drawing.SizeF(150F, 2F);
            // 
            // Text18
            // 
            this.Text18.CanGrow = false;
            this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 241.67F);
            this.Text18.Multiline = true;
            this.Text18.Name = "Text18";
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.SizeF = new System.Drawing.SizeF(66.67F, 24.93F);
            this.Text18.Text = "Diễn giải:";
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text18.WordWrap = false;
            this.Text18.AutoWidth = true;
            // 
            // Line17
            // 
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line17.LineWidth = 1F;
            this.Line17.LocationFloat = new DevExpress.Utils.PointFloat(83.33F, 257.33F);
            this.Line17.Name = "Line17";
            this.Line17.SizeF = new System.Drawing.SizeF(433.33F, 2F);
            // 
            // DienGiai1
            // 
            this.DienGiai1.CanGrow = true;
            this.DienGiai1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DienGiai1.ForeColor = System.Drawing.Color.Black;
            this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 241.67F);
            this.DienGiai1.Name = "DienGiai1";
            this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienGiai1.SizeF = new System.Drawing.SizeF(416.67F, 25F);
            this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienGiai1.WordWrap = true;
            this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanHang.DienGiai]")});
            // 
            // Text6
            // 
            this.Text6.CanGrow = false;
            this.Text6.Font = new System.Drawing.Font("Arial", 10F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(579.17F, 280.21F);
            this.Text6.Multiline = true;
            this.Text6.Name = "Text6";
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.SizeF = new System.Drawing.SizeF(33.33F, 33.33F);
            this.Text6.Text = "% \r\nCK";
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text17
            // 
            this.Text17.CanGrow = false;
            this.Text17.Font = new System.Drawing.Font("Arial", 10F);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(0F, 286.11F);
            this.Text17.Multiline = true;
            this.Text17.Name = "Text17";
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.SizeF = new System.Drawing.SizeF(41.67F, 25F);
            this.Text17.Text = "STT";
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.CanGrow = false;
            this.Text3.Font = new System.Drawing.Font("Arial", 10F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 287.15F);
            this.Text3.Multiline = true;
            this.Text3.Name = "Text3";
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.SizeF = new System.Drawing.SizeF(91.67F, 25F);
            this.Text3.Text = "Mã hàng";
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.CanGrow = false;
            this.Text2.Font = new System.Drawing.Font("Arial", 10F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(175F, 287.15F);
            this.Text2.Multiline = true;
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(258.33F, 25F);
            this.Text2.Text = "Tên hàng hóa";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // Text34
            // 
            this.Text34.CanGrow = false;
            this.Text34.Font = new System.Drawing.Font("Arial", 10F);
            this.Text34.ForeColor = System.Drawing.Color.Black;
            this.Text34.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 287.15F);
            this.Text34.Multiline = true;
            this.Text34.Name = "Text34";
            this.Text34.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text34.SizeF = new System.Drawing.SizeF(34.72F, 25F);
            this.Text34.Text = "SL";
            this.Text34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text34.WordWrap = false;
            // 
            // Text11
            // 
            this.Text11.CanGrow = false;
            this.Text11.Font = new System.Drawing.Font("Arial", 10F);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(508.33F, 280.21F);
            this.Text11.Multiline = true;
            this.Text11.Name = "Text11";
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.SizeF = new System.Drawing.SizeF(58.33F, 33.33F);
            this.Text11.Text = "Đơn giá \r\nbán lẻ";
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text7
            // 
            this.Text7.CanGrow = false;
            this.Text7.Font = new System.Drawing.Font("Arial", 10F);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(623.96F, 280.21F);
            this.Text7.Multiline = true;
            this.Text7.Name = "Text7";
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.SizeF = new System.Drawing.SizeF(69.44F, 33.33F);
            this.Text7.Text = "Đơn giá\r\nthanh toán";
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text16
            // 
            this.Text16.CanGrow = false;
            this.Text16.Font = new System.Drawing.Font("Arial", 10F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(704.17F, 280.21F);
            this.Text16.Multiline = true;
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(66.67F, 34.72F);
            this.Text16.Text = "Thành tiền\r\nthanh toán";
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 272.92F);
            this.Box1_Trai.WidthF = 2F;
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(774.04F, 0F);
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(774.04F, 272.92F);
            this.Box1_Phai.WidthF = 2F;
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LineWidth = 2F;
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 271.42F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LineWidth = 2F;
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            // 
            // Box1_DongTrang
            // 
            this.Box1_DongTrang.LineWidth = 2F;
            this.Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_DongTrang.Name = "Box1_DongTrang";
            this.Box1_DongTrang.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            // 
            // Box1_MoTrang
            // 
            this.Box1_MoTrang.LineWidth = 2F;
            this.Box1_MoTrang.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_MoTrang.Name = "Box1_MoTrang";
            this.Box1_MoTrang.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            // 
            // Line26
            // 
            this.Line26.EndBand = this.ReportFooter;
            this.Line26.EndPointFloat = new DevExpress.Utils.PointFloat(616.17F, 0F);
            this.Line26.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line26.Name = "Line26";
            this.Line26.StartBand = this.ReportHeader;
            this.Line26.StartPointFloat = new DevExpress.Utils.PointFloat(616.17F, 273.96F);
            this.Line26.WidthF = 1F;
            // 
            // Line20
            // 
            this.Line20.EndBand = this.ReportFooter;
            this.Line20.EndPointFloat = new DevExpress.Utils.PointFloat(574.5F, 0F);
            this.Line20.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line20.Name = "Line20";
            this.Line20.StartBand = this.ReportHeader;
            this.Line20.StartPointFloat = new DevExpress.Utils.PointFloat(574.5F, 275.35F);
            this.Line20.WidthF = 1F;
            // 
            // Line22
            // 
            this.Line22.EndBand = this.ReportFooter;
            this.Line22.EndPointFloat = new DevExpress.Utils.PointFloat(499.5F, 0F);
            this.Line22.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line22.Name = "Line22";
            this.Line22.StartBand = this.ReportHeader;
            this.Line22.StartPointFloat = new DevExpress.Utils.PointFloat(499.5F, 273.96F);
            this.Line22.WidthF = 1F;
            // 
            // Line23
            // 
            this.Line23.EndBand = this.ReportFooter;
            this.Line23.EndPointFloat = new DevExpress.Utils.PointFloat(457.83F, 0F);
            this.Line23.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line23.Name = "Line23";
            this.Line23.StartBand = this.ReportHeader;
            this.Line23.StartPointFloat = new DevExpress.Utils.PointFloat(457.83F, 274.31F);
            this.Line23.WidthF = 1F;
            // 
            // Line24
            // 
            this.Line24.EndBand = this.ReportFooter;
            this.Line24.EndPointFloat = new DevExpress.Utils.PointFloat(141.17F, 0F);
            this.Line24.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line24.Name = "Line24";
            this.Line24.StartBand = this.ReportHeader;
            this.Line24.StartPointFloat = new DevExpress.Utils.PointFloat(141.17F, 274.31F);
            this.Line24.WidthF = 1F;
            // 
            // Line25
            // 
            this.Line25.EndBand = this.ReportFooter;
            this.Line25.EndPointFloat = new DevExpress.Utils.PointFloat(32.83F, 0F);
            this.Line25.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line25.Name = "Line25";
            this.Line25.StartBand = this.ReportHeader;
            this.Line25.StartPointFloat = new DevExpress.Utils.PointFloat(32.83F, 274.31F);
            this.Line25.WidthF = 1F;
            // 
            // Line19
            // 
            this.Line19.EndBand = this.ReportFooter;
            this.Line19.EndPointFloat = new DevExpress.Utils.PointFloat(699.5F, 0F);
            this.Line19.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line19.Name = "Line19";
            this.Line19.StartBand = this.ReportHeader;
            this.Line19.StartPointFloat = new DevExpress.Utils.PointFloat(699.5F, 275.35F);
            this.Line19.WidthF = 1F;
            // 
            // Text25
            // 
            this.Text25.CanGrow = false;
            this.Text25.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text25.ForeColor = System.Drawing.Color.Black;
            this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(541.67F, 241.67F);
            this.Text25.Multiline = true;
            this.Text25.Name = "Text25";
            this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text25.SizeF = new System.Drawing.SizeF(58.33F, 24.93F);
            this.Text25.Text = "Kho\r\n";
            this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line27
            // 
            this.Line27.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line27.LineWidth = 1F;
            this.Line27.LocationFloat = new DevExpress.Utils.PointFloat(608.33F, 257.33F);
            this.Line27.Name = "Line27";
            this.Line27.SizeF = new System.Drawing.SizeF(150F, 2F);
            // 
            // Kho1
            // 
            this.Kho1.CanGrow = false;
            this.Kho1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.Kho1.ForeColor = System.Drawing.Color.Black;
            this.Kho1.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 241.67F);
            this.Kho1.Name = "Kho1";
            this.Kho1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Kho1.SizeF = new System.Drawing.SizeF(138.54F, 15.35F);
            this.Kho1.Tag = "CrFit:0.85";
            this.Kho1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Kho1.WordWrap = false;
            this.Kho1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanHang.Kho]")});
            // 
            // Text22
            // 
            this.Text22.CanGrow = false;
            this.Text22.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(600F, 166.67F);
            this.Text22.Multiline = true;
            this.Text22.Name = "Text22";
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.SizeF = new System.Drawing.SizeF(8.33F, 25F);
            this.Text22.Text = ":";
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text27
            // 
            this.Text27.CanGrow = false;
            this.Text27.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(600F, 191.67F);
            this.Text27.Multiline = true;
            this.Text27.Name = "Text27";
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.SizeF = new System.Drawing.SizeF(8.33F, 25F);
            this.Text27.Text = ":";
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text30
            // 
            this.Text30.CanGrow = false;
            this.Text30.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text30.ForeColor = System.Drawing.Color.Black;
            this.Text30.LocationFloat = new DevExpress.Utils.PointFloat(600F, 216.67F);
            this.Text30.Multiline = true;
            this.Text30.Name = "Text30";
            this.Text30.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text30.SizeF = new System.Drawing.SizeF(8.33F, 25F);
            this.Text30.Text = ":";
            this.Text30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text31
            // 
            this.Text31.CanGrow = false;
            this.Text31.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text31.ForeColor = System.Drawing.Color.Black;
            this.Text31.LocationFloat = new DevExpress.Utils.PointFloat(600F, 241.67F);
            this.Text31.Multiline = true;
            this.Text31.Name = "Text31";
            this.Text31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text31.SizeF = new System.Drawing.SizeF(8.33F, 25F);
            this.Text31.Text = ":";
            this.Text31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Line1
            // 
            this.Line1.LineWidth = 2F;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 316.9F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(772.57F, 3F);
            // 
            // Line2
            // 
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line2.LineWidth = 1F;
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // RecordNumber1
            // 
            this.RecordNumber1.CanGrow = true;
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 8F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(2.78F, 4.51F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(25F, 18.06F);
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.Summary = xrSummary1;
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.RecordNumber1.WordWrap = false;
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            // 
            // SoLuong1
            // 
            this.SoLuong1.CanGrow = true;
            this.SoLuong1.Font = new System.Drawing.Font("Arial", 9F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(458.33F, 4.51F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.SizeF = new System.Drawing.SizeF(36.53F, 15.56F);
            this.SoLuong1.Tag = "CrFit";
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoLuong1.WordWrap = false;
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \' \', \'.\', False)")});
            // 
            // Ma1
            // 
            this.Ma1.CanGrow = true;
            this.Ma1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ma1.ForeColor = System.Drawing.Color.Black;
            this.Ma1.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 4.51F);
            this.Ma1.Name = "Ma1";
            this.Ma1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ma1.SizeF = new System.Drawing.SizeF(100F, 15.56F);
            this.Ma1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Ma1.WordWrap = true;
            this.Ma1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma]")});
            // 
            // Ten1
            // 
            this.Ten1.CanGrow = true;
            this.Ten1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ten1.ForeColor = System.Drawing.Color.Black;
            this.Ten1.LocationFloat = new DevExpress.Utils.PointFloat(150F, 4.51F);
            this.Ten1.Name = "Ten1";
            this.Ten1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ten1.SizeF = new System.Drawing.SizeF(306.94F, 15.56F);
            this.Ten1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Ten1.WordWrap = true;
            this.Ten1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten]")});
            // 
            // DonGiaThanhToan1
            // 
            this.DonGiaThanhToan1.CanGrow = true;
            this.DonGiaThanhToan1.Font = new System.Drawing.Font("Arial", 9F);
            this.DonGiaThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.DonGiaThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 4.51F);
            this.DonGiaThanhToan1.Name = "DonGiaThanhToan1";
            this.DonGiaThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonGiaThanhToan1.SizeF = new System.Drawing.SizeF(75F, 15.56F);
            this.DonGiaThanhToan1.Tag = "CrFit";
            this.DonGiaThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.DonGiaThanhToan1.WordWrap = false;
            this.DonGiaThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGiaThanhToan], 0, \' \', \'.\', False)")});
            // 
            // ThanhTienThanhToan1
            // 
            this.ThanhTienThanhToan1.CanGrow = true;
            this.ThanhTienThanhToan1.Font = new System.Drawing.Font("Arial", 9F);
            this.ThanhTienThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTienThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(700F, 4.51F);
            this.ThanhTienThanhToan1.Name = "ThanhTienThanhToan1";
            this.ThanhTienThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTienThanhToan1.SizeF = new System.Drawing.SizeF(73.12F, 15.56F);
            this.ThanhTienThanhToan1.Tag = "CrFit";
            this.ThanhTienThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.ThanhTienThanhToan1.WordWrap = false;
            this.ThanhTienThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienThanhToan], 0, \' \', \'.\', False)")});
            // 
            // ChietKhau1
            // 
            this.ChietKhau1.CanGrow = true;
            this.ChietKhau1.Font = new System.Drawing.Font("Arial", 9F);
            this.ChietKhau1.ForeColor = System.Drawing.Color.Black;
            this.ChietKhau1.LocationFloat = new DevExpress.Utils.PointFloat(579.17F, 4.51F);
            this.ChietKhau1.Name = "ChietKhau1";
            this.ChietKhau1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ChietKhau1.SizeF = new System.Drawing.SizeF(33.75F, 15.56F);
            this.ChietKhau1.Tag = "CrFit";
            this.ChietKhau1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.ChietKhau1.WordWrap = false;
            this.ChietKhau1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChietKhau], 0, \' \', \'.\', False)")});
            // 
            // DonGiaBanLe1
            // 
            this.DonGiaBanLe1.CanGrow = true;
            this.DonGiaBanLe1.Font = new System.Drawing.Font("Arial", 9F);
            this.DonGiaBanLe1.ForeColor = System.Drawing.Color.Black;
            this.DonGiaBanLe1.LocationFloat = new DevExpress.Utils.PointFloat(504.17F, 4.51F);
            this.DonGiaBanLe1.Name = "DonGiaBanLe1";
            this.DonGiaBanLe1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonGiaBanLe1.SizeF = new System.Drawing.SizeF(66.67F, 15.56F);
            this.DonGiaBanLe1.Tag = "CrFit";
            this.DonGiaBanLe1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.DonGiaBanLe1.WordWrap = false;
            this.DonGiaBanLe1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGiaBanLe], 0, \' \', \'.\', False)")});
            // 
            // Line7
            // 
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line7.LineWidth = 1F;
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // Line7_Cuoi
            // 
            this.Line7_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line7_Cuoi.LineWidth = 1F;
            this.Line7_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line7_Cuoi.Name = "Line7_Cuoi";
            this.Line7_Cuoi.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // Text23
            // 
            this.Text23.CanGrow = false;
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(200F, 125F);
            this.Text23.Multiline = true;
            this.Text23.Name = "Text23";
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text23.Text = "Người mua hàng";
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text23.WordWrap = false;
            // 
            // Text19
            // 
            this.Text19.CanGrow = false;
            this.Text19.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(383.33F, 125F);
            this.Text19.Multiline = true;
            this.Text19.Name = "Text19";
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text19.Text = "Kế toán trưởng";
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text19.WordWrap = false;
            // 
            // Text24
            // 
            this.Text24.CanGrow = false;
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 91.67F);
            this.Text24.Multiline = true;
            this.Text24.Name = "Text24";
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.SizeF = new System.Drawing.SizeF(166.67F, 25F);
            this.Text24.Text = "Số tiền viết bằng chữ:";
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text24.WordWrap = false;
            this.Text24.AutoWidth = true;
            // 
            // Line5
            // 
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line5.LineWidth = 1F;
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(200F, 107.33F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(558.33F, 2F);
            // 
            // Text28
            // 
            this.Text28.CanGrow = false;
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(575F, 125F);
            this.Text28.Multiline = true;
            this.Text28.Name = "Text28";
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text28.Text = "Thủ trưởng đơn vị";
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            // 
            // Text26
            // 
            this.Text26.CanGrow = false;
            this.Text26.Font = new System.Drawing.Font("Arial", 10F);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(508.33F, 58.33F);
            this.Text26.Multiline = true;
            this.Text26.Name = "Text26";
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.SizeF = new System.Drawing.SizeF(175F, 25F);
            this.Text26.Text = "Tổng tiền thanh toán:";
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text26.WordWrap = false;
            // 
            // Text29
            // 
            this.Text29.CanGrow = false;
            this.Text29.Font = new System.Drawing.Font("Arial", 10F);
            this.Text29.ForeColor = System.Drawing.Color.Black;
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(341.67F, 33.33F);
            this.Text29.Multiline = true;
            this.Text29.Name = "Text29";
            this.Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text29.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            this.Text29.Text = "%Thuế:";
            this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text29.WordWrap = false;
            // 
            // Text15
            // 
            this.Text15.CanGrow = false;
            this.Text15.Font = new System.Drawing.Font("Arial", 10F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(566.67F, 8.33F);
            this.Text15.Multiline = true;
            this.Text15.Name = "Text15";
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.SizeF = new System.Drawing.SizeF(116.67F, 25F);
            this.Text15.Text = "Tổng tiền hàng:";
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text15.WordWrap = false;
            // 
            // TienHangNT1
            // 
            this.TienHangNT1.CanGrow = false;
            this.TienHangNT1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.TienHangNT1.ForeColor = System.Drawing.Color.Black;
            this.TienHangNT1.LocationFloat = new DevExpress.Utils.PointFloat(691.67F, 8.33F);
            this.TienHangNT1.Name = "TienHangNT1";
            this.TienHangNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TienHangNT1.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.TienHangNT1.Tag = "CrFit";
            this.TienHangNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.TienHangNT1.WordWrap = false;
            this.TienHangNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonBanHang.TienHangNT], 0, \' \', \'.\', False)")});
            // 
            // TongTienThanhToanNT1
            // 
            this.TongTienThanhToanNT1.CanGrow = false;
            this.TongTienThanhToanNT1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.TongTienThanhToanNT1.ForeColor = System.Drawing.Color.Black;
            this.TongTienThanhToanNT1.LocationFloat = new DevExpress.Utils.PointFloat(691.67F, 58.33F);
            this.TongTienThanhToanNT1.Name = "TongTienThanhToanNT1";
            this.TongTienThanhToanNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongTienThanhToanNT1.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.TongTienThanhToanNT1.Tag = "CrFit";
            this.TongTienThanhToanNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.TongTienThanhToanNT1.WordWrap = false;
            this.TongTienThanhToanNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonBanHang.TongTienThanhToanNT], 0, \' \', \'.\', False)")});
            // 
            // MucThueSuat1
            // 
            this.MucThueSuat1.CanGrow = false;
            this.MucThueSuat1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.MucThueSuat1.ForeColor = System.Drawing.Color.Black;
            this.MucThueSuat1.LocationFloat = new DevExpress.Utils.PointFloat(416.67F, 33.33F);
            this.MucThueSuat1.Name = "MucThueSuat1";
            this.MucThueSuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MucThueSuat1.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.MucThueSuat1.Tag = "CrFit";
            this.MucThueSuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.MucThueSuat1.WordWrap = false;
            this.MucThueSuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonBanHang.MucThueSuat], 0, \' \', \'.\', False)")});
            // 
            // TongSoTienBangChu1
            // 
            this.TongSoTienBangChu1.CanGrow = true;
            this.TongSoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(208.33F, 91.67F);
            this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
            this.TongSoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTienBangChu1.SizeF = new System.Drawing.SizeF(533.33F, 25F);
            this.TongSoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TongSoTienBangChu1.WordWrap = true;
            this.TongSoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanHang.TongSoTienBangChu]")});
            // 
            // Text37
            // 
            this.Text37.CanGrow = false;
            this.Text37.Font = new System.Drawing.Font("Arial", 10F);
            this.Text37.ForeColor = System.Drawing.Color.Black;
            this.Text37.LocationFloat = new DevExpress.Utils.PointFloat(583.33F, 33.33F);
            this.Text37.Multiline = true;
            this.Text37.Name = "Text37";
            this.Text37.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text37.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.Text37.Text = "Tiền thuế:";
            this.Text37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text37.WordWrap = false;
            // 
            // TienVatNT1
            // 
            this.TienVatNT1.CanGrow = false;
            this.TienVatNT1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.TienVatNT1.ForeColor = System.Drawing.Color.Black;
            this.TienVatNT1.LocationFloat = new DevExpress.Utils.PointFloat(691.67F, 33.33F);
            this.TienVatNT1.Name = "TienVatNT1";
            this.TienVatNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TienVatNT1.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.TienVatNT1.Tag = "CrFit";
            this.TienVatNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.TienVatNT1.WordWrap = false;
            this.TienVatNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonBanHang.TienVatNT], 0, \' \', \'.\', False)")});
            // 
            // Text21
            // 
            this.Text21.CanGrow = false;
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 125F);
            this.Text21.Multiline = true;
            this.Text21.Name = "Text21";
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text21.Text = "Người lập phiếu";
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            // 
            // Text32
            // 
            this.Text32.CanGrow = false;
            this.Text32.Font = new System.Drawing.Font("Arial", 10F);
            this.Text32.ForeColor = System.Drawing.Color.Black;
            this.Text32.LocationFloat = new DevExpress.Utils.PointFloat(341.67F, 8.33F);
            this.Text32.Multiline = true;
            this.Text32.Name = "Text32";
            this.Text32.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text32.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            this.Text32.Text = "Tổng SL:";
            this.Text32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text32.WordWrap = false;
            // 
            // NguoiLapPhieu1
            // 
            this.NguoiLapPhieu1.CanGrow = false;
            this.NguoiLapPhieu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.NguoiLapPhieu1.ForeColor = System.Drawing.Color.Black;
            this.NguoiLapPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 183.33F);
            this.NguoiLapPhieu1.Name = "NguoiLapPhieu1";
            this.NguoiLapPhieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NguoiLapPhieu1.SizeF = new System.Drawing.SizeF(150F, 23.68F);
            this.NguoiLapPhieu1.Tag = "CrFit:0.85";
            this.NguoiLapPhieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.NguoiLapPhieu1.WordWrap = false;
            this.NguoiLapPhieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[User.NguoiLapPhieu]")});
            // 
            // Text33
            // 
            this.Text33.CanGrow = false;
            this.Text33.Font = new System.Drawing.Font("Arial", 10F);
            this.Text33.ForeColor = System.Drawing.Color.Black;
            this.Text33.LocationFloat = new DevExpress.Utils.PointFloat(233.33F, 58.33F);
            this.Text33.Multiline = true;
            this.Text33.Name = "Text33";
            this.Text33.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text33.SizeF = new System.Drawing.SizeF(175F, 25F);
            this.Text33.Text = "Tổng tiền giá bán lẻ:";
            this.Text33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text33.WordWrap = false;
            // 
            // SumofSoLuong1
            // 
            this.SumofSoLuong1.CanGrow = false;
            this.SumofSoLuong1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(441.67F, 8.33F);
            this.SumofSoLuong1.Name = "SumofSoLuong1";
            this.SumofSoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong1.SizeF = new System.Drawing.SizeF(50F, 25F);
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuong1.Summary = xrSummary2;
            this.SumofSoLuong1.Tag = "CrFit";
            this.SumofSoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofSoLuong1.WordWrap = false;
            this.SumofSoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \' \', \'.\', False)")});
            // 
            // SumofThanhTienBanLe3
            // 
            this.SumofThanhTienBanLe3.CanGrow = false;
            this.SumofThanhTienBanLe3.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofThanhTienBanLe3.ForeColor = System.Drawing.Color.Black;
            this.SumofThanhTienBanLe3.LocationFloat = new DevExpress.Utils.PointFloat(408.33F, 58.33F);
            this.SumofThanhTienBanLe3.Name = "SumofThanhTienBanLe3";
            this.SumofThanhTienBanLe3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofThanhTienBanLe3.SizeF = new System.Drawing.SizeF(83.33F, 25F);
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofThanhTienBanLe3.Summary = xrSummary3;
            this.SumofThanhTienBanLe3.Tag = "CrFit";
            this.SumofThanhTienBanLe3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofThanhTienBanLe3.WordWrap = false;
            this.SumofThanhTienBanLe3.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([ThanhTienBanLe]), 0, \' \', \'.\', False)")});
            // 
            // PageNumber1
            // 
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(713.54F, 6.53F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.SizeF = new System.Drawing.SizeF(61.46F, 15.35F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsHoaDonBanHang1
            // 
            this.dsHoaDonBanHang1.DataSetName = "DsHoaDonBanHang";
            this.dsHoaDonBanHang1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPrintHoaDon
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
            this.Line26,
            this.Line20,
            this.Line22,
            this.Line23,
            this.Line24,
            this.Line25,
            this.Line19});
            this.DataMember = "KhoanMucHoaDonBanHang";
            this.DataSource = this.dsHoaDonBanHang1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 0);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsHoaDonBanHang1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
