/*
 * Lays out an A4 goods-receipt slip as a banded report. The report header prints the company
 * block, slip number, date, accounts, delivering party, warehouse lines and column captions once.
 * The detail band repeats one item row per record, and the report footer prints totals, the amount
 * in words and signature captions. Vertical cross-band lines plus top and bottom rules form a grid
 * that lengthens with the row count. InitializeComponent sets every binding and position, and the
 * constructor runs it between function registration and the two attach calls.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace ReportTemplates.QuanLyKho.PhieuNhapKho {
    /// <summary>
    /// A4 goods-receipt slip. Item rows come from the KhoanMucPhieuNhapKho table of DsPhieuNhapKho.
    /// The header and footer read the ChiTietPhieuNhapKho and ThongTinDoanhNghiep tables.
    /// </summary>
    public class XtraReportPrintPhieuNhapKho_ValraRel2013 : XtraReport {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        /// <summary>
        /// Zero height, so nothing repeats at the top of later pages; only the page footer's page
        /// number prints on every page.
        /// </summary>
        private PageHeaderBand PageHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        private PageFooterBand PageFooter;
        private XRLabel Text9;
        private XRLabel Text8;
        private XRLabel Text13;
        private XRLabel Text18;
        private XRLine Line6;
        private XRLine Line3;
        private XRLine Line4;
        private XRLine Line10;
        private XRLabel Text14;
        private XRLabel Text7;
        private XRLine Line1;
        private XRLabel DiaChi1;
        private XRLabel TenDoanhNghiep1;
        private XRLabel TenDoiTuongGiao1;
        private XRLabel Ngay1;
        private XRLabel So1;
        private XRLabel Text1;
        private XRLabel Text16;
        private XRLabel Text15;
        private XRLabel Text4;
        private XRLabel Text3;
        private XRLabel Text2;
        /// <summary>
        /// Each cross-band line runs from the report header to the report footer. Column borders
        /// therefore stretch with however many detail rows print.
        /// </summary>
        private XRCrossBandLine Box1_Trai;
        private XRCrossBandLine Box1_Phai;
        private XRLine Box1_Tren;
        /// <summary>
        /// Closes the grid box inside the report footer at y 31.83, just above where the two box
        /// sides end (33.33) and where Line17 ends (31.94).
        /// </summary>
        private XRLine Box1_Duoi;
        private XRCrossBandLine Line19;
        private XRCrossBandLine Line18;
        private XRCrossBandLine Line15;
        private XRCrossBandLine Line14;
        private XRCrossBandLine Line13;
        /// <summary>
        /// Thicker rule at y 272.46, just under the column captions, so the first detail row's
        /// dotted rule starts below the caption area.
        /// </summary>
        private XRLine Line12;
        private XRCrossBandLine Line2;
        private XRCrossBandLine Line16;
        private XRLabel Text5;
        private XRLabel Text6;
        private XRLabel MaDoiTuongNghiepVu1;
        private XRLabel Text23;
        /// <summary>
        /// Unlike the other inner column lines, which stop at the top of the report footer, this
        /// one runs on to y 31.94 there, so it also divides the Thành tiền BL total from the Thành
        /// tiền TT total in the totals row.
        /// </summary>
        private XRCrossBandLine Line17;
        private XRLabel Text26;
        private XRLine Line21;
        private XRLine Line8;
        private XRLine Line7;
        private XRLabel Text12;
        private XRLabel Text10;
        private XRLabel TaiKhoanNo1;
        private XRLabel TaiKhoanCo1;
        private XRLabel TenKhoXuat1;
        private XRLabel DiaChiKhoXuat1;
        private XRLabel LyDo1;
        /// <summary>
        /// Its summary runs over the whole report, so row numbers keep counting across page breaks
        /// instead of restarting.
        /// </summary>
        private XRLabel RecordNumber1;
        private XRLine Line20;
        /// <summary>
        /// This line sits at the top of the report footer, so it closes the last item row with the
        /// same dotted rule that each detail row starts with.
        /// </summary>
        private XRLine Line20_Cuoi;
        private XRLabel Ma1;
        private XRLabel Ten1;
        private XRLabel SoLuong1;
        private XRLabel GiaBia1;
        private XRLabel ThanhTienGiaBia1;
        private XRLabel DonGiaThanhToan1;
        private XRLabel ThanhTienThanhToan1;
        private XRLabel ChietKhau1;
        private XRLabel Text22;
        private XRLabel Text24;
        private XRLabel Text28;
        private XRLine Line9;
        private XRLabel Text17;
        private XRLabel Text20;
        private XRLabel TongSoTienBangChu1;
        private XRLine Line11;
        /// <summary>
        /// With Running set to Report, each of the three sums covers every detail row in the
        /// report, not just the current page, before CrNum formats it.
        /// </summary>
        private XRLabel SumofSoLuong1;
        private XRLabel SumofThanhTienGiaBia1;
        private XRLabel Text30;
        private XRLabel SumofThanhTienThanhToan1;
        private XRPageInfo PageNumber1;
        private DsPhieuNhapKho dsPhieuNhapKho1;
        private IContainer components = null;

        #region Constructors, Destructors, and Finalizers

        /// <summary>
        /// Registration runs before InitializeComponent so that the custom functions used in the
        /// expression bindings, such as CrDate and CrNum, are known when those bindings are
        /// created. The two attach calls come afterwards because they act on the bands and controls
        /// that InitializeComponent builds.
        /// </summary>
        public XtraReportPrintPhieuNhapKho_ValraRel2013() {
            XtraCrystalFunctions.Register();
            InitializeComponent();
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
        }


        #endregion

        /// <summary>
        /// Releases the designer container only on explicit disposal, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Margins of 25, 25, 25 and 0 on the 827-wide A4 page leave 777 units of print width, and
        /// the box spans from 3.17 to about 771.5, so it fits inside that width. Most labels have
        /// CanGrow false and a fixed height; only So1, LyDo1, Ten1 and TongSoTienBangChu1 can grow
        /// and wrap.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line6 = new DevExpress.XtraReports.UI.XRLine();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Line10 = new DevExpress.XtraReports.UI.XRLine();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoiTuongGiao1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.So1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Line19 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line18 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line15 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line14 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line13 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaDoiTuongNghiepVu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line17 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line21 = new DevExpress.XtraReports.UI.XRLine();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanCo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKhoXuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChiKhoXuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.LyDo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line20 = new DevExpress.XtraReports.UI.XRLine();
            this.Line20_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.Ma1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ten1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTienGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonGiaThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTienThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ChietKhau1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line11 = new DevExpress.XtraReports.UI.XRLine();
            this.SumofSoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofThanhTienGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text30 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofThanhTienThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsPhieuNhapKho1 = new ReportTemplates.QuanLyKho.PhieuNhapKho.DsPhieuNhapKho();
            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuNhapKho1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.HeightF = 25F;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.HeightF = 0.2083333F;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line6,
            this.Line3,
            this.Line4,
            this.Line10,
            this.Line1,
            this.Box1_Tren,
            this.Line12,
            this.Line21,
            this.Line8,
            this.Line7,
            this.Text9,
            this.Text8,
            this.Text13,
            this.Text18,
            this.Text14,
            this.Text7,
            this.DiaChi1,
            this.TenDoanhNghiep1,
            this.TenDoiTuongGiao1,
            this.Ngay1,
            this.So1,
            this.Text1,
            this.Text16,
            this.Text15,
            this.Text4,
            this.Text3,
            this.Text2,
            this.Text5,
            this.Text6,
            this.MaDoiTuongNghiepVu1,
            this.Text23,
            this.Text26,
            this.Text12,
            this.Text10,
            this.TaiKhoanNo1,
            this.TaiKhoanCo1,
            this.TenKhoXuat1,
            this.DiaChiKhoXuat1,
            this.LyDo1});
            this.ReportHeader.HeightF = 276.04F;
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
            this.Line20,
            this.RecordNumber1,
            this.Ma1,
            this.Ten1,
            this.SoLuong1,
            this.GiaBia1,
            this.ThanhTienGiaBia1,
            this.DonGiaThanhToan1,
            this.ThanhTienThanhToan1,
            this.ChietKhau1});
            this.Detail.HeightF = 24.02925F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line20_Cuoi,
            this.Line9,
            this.Line11,
            this.Text22,
            this.Text24,
            this.Text28,
            this.Text17,
            this.Text20,
            this.TongSoTienBangChu1,
            this.SumofSoLuong1,
            this.SumofThanhTienGiaBia1,
            this.Text30,
            this.SumofThanhTienThanhToan1});
            this.ReportFooter.HeightF = 110.6906F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PageNumber1});
            this.PageFooter.HeightF = 18.82108F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text9
            // 
            this.Text9.CanGrow = false;
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(58.33F, 158.33F);
            this.Text9.Multiline = true;
            this.Text9.Name = "Text9";
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.SizeF = new System.Drawing.SizeF(177.08F, 25F);
            this.Text9.Text = "Diễn giải/kèm theo CT số:";
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text9.WordWrap = false;
            this.Text9.AutoWidth = true;
            // 
            // Text8
            // 
            this.Text8.CanGrow = false;
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(58.33F, 125F);
            this.Text8.Multiline = true;
            this.Text8.Name = "Text8";
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.SizeF = new System.Drawing.SizeF(86.11F, 25F);
            this.Text8.Text = "Đơn vị giao:";
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;
            // 
            // Text13
            // 
            this.Text13.CanGrow = false;
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(316.67F, 91.67F);
            this.Text13.Multiline = true;
            this.Text13.Name = "Text13";
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text13.Text = "Số:";
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text18
            // 
            this.Text18.CanGrow = false;
            this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(58.33F, 191.67F);
            this.Text18.Multiline = true;
            this.Text18.Name = "Text18";
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.SizeF = new System.Drawing.SizeF(91.67F, 25F);
            this.Text18.Text = "Nhập tại kho:";
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text18.WordWrap = false;
            this.Text18.AutoWidth = true;
            // 
            // Line6
            // 
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line6.LineWidth = 1;
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(475F, 210.11F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(291.6667F, 2F);
            // 
            // Line3
            // 
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line3.LineWidth = 1;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(241.67F, 176.78F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(524.9999F, 2F);
            // 
            // Line4
            // 
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line4.LineWidth = 1;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(150F, 143.44F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(480.5555F, 2F);
            // 
            // Line10
            // 
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line10.LineWidth = 1;
            this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(341.67F, 110.11F);
            this.Line10.Name = "Line10";
            this.Line10.SizeF = new System.Drawing.SizeF(166.6667F, 2F);
            // 
            // Text14
            // 
            this.Text14.CanGrow = false;
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(275F, 41.67F);
            this.Text14.Multiline = true;
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(258.33F, 25F);
            this.Text14.Text = "PHIẾU NHẬP KHO";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Text7
            // 
            this.Text7.CanGrow = false;
            this.Text7.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(408.33F, 191.67F);
            this.Text7.Multiline = true;
            this.Text7.Name = "Text7";
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text7.Text = "Địa điểm:";
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text7.WordWrap = false;
            this.Text7.AutoWidth = true;
            // 
            // Line1
            // 
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line1.LineWidth = 1;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(150F, 210.11F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(258.3332F, 2F);
            // 
            // DiaChi1
            // 
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(25F, 25F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.SizeF = new System.Drawing.SizeF(668.0557F, 20.83333F);
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi1.WordWrap = false;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(21.87505F, 8.333347F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(714.9305F, 23.61115F);
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoanhNghiep1.WordWrap = false;
            // 
            // TenDoiTuongGiao1
            // 
            this.TenDoiTuongGiao1.CanGrow = false;
            this.TenDoiTuongGiao1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.TenDoiTuongGiao]")});
            this.TenDoiTuongGiao1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.TenDoiTuongGiao1.ForeColor = System.Drawing.Color.Black;
            this.TenDoiTuongGiao1.LocationFloat = new DevExpress.Utils.PointFloat(150F, 125F);
            this.TenDoiTuongGiao1.Name = "TenDoiTuongGiao1";
            this.TenDoiTuongGiao1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoiTuongGiao1.SizeF = new System.Drawing.SizeF(472.2222F, 15.69356F);
            this.TenDoiTuongGiao1.Tag = "CrFit:0.85";
            this.TenDoiTuongGiao1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoiTuongGiao1.WordWrap = false;
            // 
            // Ngay1
            // 
            this.Ngay1.CanGrow = false;
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietPhieuNhapKho.Ngay], \'\'\'Ngày \'\'d\'\' tháng \'\'M\'\' năm \'\'yyyy\', \'AM\', \'PM\')")});
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(233.33F, 66.67F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.SizeF = new System.Drawing.SizeF(325F, 25F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Ngay1.WordWrap = false;
            // 
            // So1
            // 
            this.So1.CanGrow = true;
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.So]")});
            this.So1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(341.67F, 91.67F);
            this.So1.Name = "So1";
            this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.SizeF = new System.Drawing.SizeF(161.5347F, 19.37891F);
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.So1.WordWrap = true;
            // 
            // Text1
            // 
            this.Text1.CanGrow = false;
            this.Text1.Font = new System.Drawing.Font("Arial", 10F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(13.89F, 236.11F);
            this.Text1.Multiline = true;
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(33.33F, 25F);
            this.Text1.Text = "STT";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text1.WordWrap = false;
            this.Text1.AutoWidth = true;
            // 
            // Text16
            // 
            this.Text16.CanGrow = false;
            this.Text16.Font = new System.Drawing.Font("Arial", 10F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(526.74F, 234.72F);
            this.Text16.Multiline = true;
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(66.67F, 33.33F);
            this.Text16.Text = "Thành tiền BL";
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text15
            // 
            this.Text15.CanGrow = false;
            this.Text15.Font = new System.Drawing.Font("Arial", 10F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(459.03F, 234.72F);
            this.Text15.Multiline = true;
            this.Text15.Name = "Text15";
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.SizeF = new System.Drawing.SizeF(62.15F, 34.72F);
            this.Text15.Text = "Đơn giá BL";
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text4
            // 
            this.Text4.CanGrow = false;
            this.Text4.Font = new System.Drawing.Font("Arial", 10F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(420.14F, 236.11F);
            this.Text4.Multiline = true;
            this.Text4.Name = "Text4";
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.SizeF = new System.Drawing.SizeF(26.74F, 32.99F);
            this.Text4.Text = "SL";
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text4.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.CanGrow = false;
            this.Text3.Font = new System.Drawing.Font("Arial", 10F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(77.08F, 236.11F);
            this.Text3.Multiline = true;
            this.Text3.Name = "Text3";
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.Text3.Text = "Mã số";
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text3.WordWrap = false;
            this.Text3.AutoWidth = true;
            // 
            // Text2
            // 
            this.Text2.CanGrow = false;
            this.Text2.Font = new System.Drawing.Font("Arial", 10F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(159.72F, 237.5F);
            this.Text2.Multiline = true;
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(252.78F, 28.12F);
            this.Text2.Text = "Hàng hóa";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(3.173832F, 33.33375F);
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(3.173832F, 227.0832F);
            this.Box1_Trai.WidthF = 2F;
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(769.5305F, 33.33375F);
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(769.5305F, 227.0832F);
            this.Box1_Phai.WidthF = 2F;
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LineWidth = 2;
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(3.17F, 225.58F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(768.3607F, 3F);
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LineWidth = 2;
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(3.17F, 31.83F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(768.3607F, 3F);
            // 
            // Line19
            // 
            this.Line19.EndBand = this.ReportFooter;
            this.Line19.EndPointFloat = new DevExpress.Utils.PointFloat(521.7222F, 0F);
            this.Line19.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line19.Name = "Line19";
            this.Line19.StartBand = this.ReportHeader;
            this.Line19.StartPointFloat = new DevExpress.Utils.PointFloat(521.7222F, 229.1667F);
            this.Line19.WidthF = 1F;
            // 
            // Line18
            // 
            this.Line18.EndBand = this.ReportFooter;
            this.Line18.EndPointFloat = new DevExpress.Utils.PointFloat(453.6662F, 0F);
            this.Line18.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line18.Name = "Line18";
            this.Line18.StartBand = this.ReportHeader;
            this.Line18.StartPointFloat = new DevExpress.Utils.PointFloat(453.6662F, 227.7775F);
            this.Line18.WidthF = 1F;
            // 
            // Line15
            // 
            this.Line15.EndBand = this.ReportFooter;
            this.Line15.EndPointFloat = new DevExpress.Utils.PointFloat(416.1665F, 0F);
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line15.Name = "Line15";
            this.Line15.StartBand = this.ReportHeader;
            this.Line15.StartPointFloat = new DevExpress.Utils.PointFloat(416.1665F, 229.1667F);
            this.Line15.WidthF = 1F;
            // 
            // Line14
            // 
            this.Line14.EndBand = this.ReportFooter;
            this.Line14.EndPointFloat = new DevExpress.Utils.PointFloat(153.6665F, 0F);
            this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line14.Name = "Line14";
            this.Line14.StartBand = this.ReportHeader;
            this.Line14.StartPointFloat = new DevExpress.Utils.PointFloat(153.6665F, 229.1667F);
            this.Line14.WidthF = 1F;
            // 
            // Line13
            // 
            this.Line13.EndBand = this.ReportFooter;
            this.Line13.EndPointFloat = new DevExpress.Utils.PointFloat(46.7223F, 0F);
            this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line13.Name = "Line13";
            this.Line13.StartBand = this.ReportHeader;
            this.Line13.StartPointFloat = new DevExpress.Utils.PointFloat(46.7223F, 229.1667F);
            this.Line13.WidthF = 1F;
            // 
            // Line12
            // 
            this.Line12.LineWidth = 2;
            this.Line12.LocationFloat = new DevExpress.Utils.PointFloat(5.21F, 272.46F);
            this.Line12.Name = "Line12";
            this.Line12.SizeF = new System.Drawing.SizeF(767.0138F, 3F);
            // 
            // Line2
            // 
            this.Line2.EndBand = this.ReportFooter;
            this.Line2.EndPointFloat = new DevExpress.Utils.PointFloat(626.5832F, 0F);
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line2.Name = "Line2";
            this.Line2.StartBand = this.ReportHeader;
            this.Line2.StartPointFloat = new DevExpress.Utils.PointFloat(626.5832F, 229.1667F);
            this.Line2.WidthF = 1F;
            // 
            // Line16
            // 
            this.Line16.EndBand = this.ReportFooter;
            this.Line16.EndPointFloat = new DevExpress.Utils.PointFloat(691.858F, 0F);
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line16.Name = "Line16";
            this.Line16.StartBand = this.ReportHeader;
            this.Line16.StartPointFloat = new DevExpress.Utils.PointFloat(691.858F, 228.4722F);
            this.Line16.WidthF = 1F;
            // 
            // Text5
            // 
            this.Text5.CanGrow = false;
            this.Text5.Font = new System.Drawing.Font("Arial", 10F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(630.21F, 236.11F);
            this.Text5.Multiline = true;
            this.Text5.Name = "Text5";
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.SizeF = new System.Drawing.SizeF(54.17F, 34.72F);
            this.Text5.Text = "Đơn giá TT";
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text6
            // 
            this.Text6.CanGrow = false;
            this.Text6.Font = new System.Drawing.Font("Arial", 10F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(698.26F, 236.11F);
            this.Text6.Multiline = true;
            this.Text6.Name = "Text6";
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.SizeF = new System.Drawing.SizeF(68.06F, 33.33F);
            this.Text6.Text = "Thành tiền TT";
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // MaDoiTuongNghiepVu1
            // 
            this.MaDoiTuongNghiepVu1.CanGrow = false;
            this.MaDoiTuongNghiepVu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaDoiTuongNghiepVu.MaDoiTuongNghiepVu]")});
            this.MaDoiTuongNghiepVu1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.MaDoiTuongNghiepVu1.ForeColor = System.Drawing.Color.Black;
            this.MaDoiTuongNghiepVu1.LocationFloat = new DevExpress.Utils.PointFloat(666.67F, 125F);
            this.MaDoiTuongNghiepVu1.Name = "MaDoiTuongNghiepVu1";
            this.MaDoiTuongNghiepVu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaDoiTuongNghiepVu1.SizeF = new System.Drawing.SizeF(95.49007F, 15.34996F);
            this.MaDoiTuongNghiepVu1.Tag = "CrFit:0.85";
            this.MaDoiTuongNghiepVu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.MaDoiTuongNghiepVu1.WordWrap = false;
            // 
            // Text23
            // 
            this.Text23.CanGrow = false;
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(633.33F, 125F);
            this.Text23.Multiline = true;
            this.Text23.Name = "Text23";
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.SizeF = new System.Drawing.SizeF(31.94F, 25F);
            this.Text23.Text = "Mã:";
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text23.WordWrap = false;
            this.Text23.AutoWidth = true;
            // 
            // Line17
            // 
            this.Line17.EndBand = this.ReportFooter;
            this.Line17.EndPointFloat = new DevExpress.Utils.PointFloat(599.1522F, 31.94436F);
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line17.Name = "Line17";
            this.Line17.StartBand = this.ReportHeader;
            this.Line17.StartPointFloat = new DevExpress.Utils.PointFloat(599.1522F, 228.4722F);
            this.Line17.WidthF = 1F;
            // 
            // Text26
            // 
            this.Text26.CanGrow = false;
            this.Text26.Font = new System.Drawing.Font("Arial", 10F);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(600.35F, 235.07F);
            this.Text26.Multiline = true;
            this.Text26.Name = "Text26";
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.SizeF = new System.Drawing.SizeF(22.22F, 31.94F);
            this.Text26.Text = "%CK";
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line21
            // 
            this.Line21.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line21.LineWidth = 1;
            this.Line21.LocationFloat = new DevExpress.Utils.PointFloat(675F, 143.79F);
            this.Line21.Name = "Line21";
            this.Line21.SizeF = new System.Drawing.SizeF(91.32068F, 2F);
            // 
            // Line8
            // 
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line8.LineWidth = 1;
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(633.33F, 73.31F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(108.3332F, 2F);
            // 
            // Line7
            // 
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line7.LineWidth = 1;
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(633.33F, 98.31F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(108.3332F, 2F);
            // 
            // Text12
            // 
            this.Text12.CanGrow = false;
            this.Text12.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(600F, 58.33F);
            this.Text12.Multiline = true;
            this.Text12.Name = "Text12";
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.SizeF = new System.Drawing.SizeF(27.08F, 25F);
            this.Text12.Text = "Nợ:";
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text10
            // 
            this.Text10.CanGrow = false;
            this.Text10.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(600F, 83.33F);
            this.Text10.Multiline = true;
            this.Text10.Name = "Text10";
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text10.Text = "Có:";
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TaiKhoanNo1
            // 
            this.TaiKhoanNo1.CanGrow = false;
            this.TaiKhoanNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.TaiKhoanNo]")});
            this.TaiKhoanNo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TaiKhoanNo1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanNo1.LocationFloat = new DevExpress.Utils.PointFloat(625F, 58.33F);
            this.TaiKhoanNo1.Name = "TaiKhoanNo1";
            this.TaiKhoanNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanNo1.SizeF = new System.Drawing.SizeF(138.54F, 18.12377F);
            this.TaiKhoanNo1.Tag = "CrFit:0.85";
            this.TaiKhoanNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TaiKhoanNo1.WordWrap = false;
            // 
            // TaiKhoanCo1
            // 
            this.TaiKhoanCo1.CanGrow = false;
            this.TaiKhoanCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.TaiKhoanCo]")});
            this.TaiKhoanCo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TaiKhoanCo1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanCo1.LocationFloat = new DevExpress.Utils.PointFloat(625F, 83.33F);
            this.TaiKhoanCo1.Name = "TaiKhoanCo1";
            this.TaiKhoanCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanCo1.SizeF = new System.Drawing.SizeF(138.54F, 18.12377F);
            this.TaiKhoanCo1.Tag = "CrFit:0.85";
            this.TaiKhoanCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TaiKhoanCo1.WordWrap = false;
            // 
            // TenKhoXuat1
            // 
            this.TenKhoXuat1.CanGrow = false;
            this.TenKhoXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.TenKhoXuat]")});
            this.TenKhoXuat1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenKhoXuat1.ForeColor = System.Drawing.Color.Black;
            this.TenKhoXuat1.LocationFloat = new DevExpress.Utils.PointFloat(158.33F, 191.67F);
            this.TenKhoXuat1.Name = "TenKhoXuat1";
            this.TenKhoXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKhoXuat1.SizeF = new System.Drawing.SizeF(239.9306F, 29.2359F);
            this.TenKhoXuat1.Tag = "CrFit:0.85";
            this.TenKhoXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenKhoXuat1.WordWrap = false;
            // 
            // DiaChiKhoXuat1
            // 
            this.DiaChiKhoXuat1.CanGrow = false;
            this.DiaChiKhoXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.DiaChiKhoXuat]")});
            this.DiaChiKhoXuat1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChiKhoXuat1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiKhoXuat1.LocationFloat = new DevExpress.Utils.PointFloat(480.5555F, 191.67F);
            this.DiaChiKhoXuat1.Name = "DiaChiKhoXuat1";
            this.DiaChiKhoXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiKhoXuat1.SizeF = new System.Drawing.SizeF(285.0692F, 29.2359F);
            this.DiaChiKhoXuat1.Tag = "CrFit:0.85";
            this.DiaChiKhoXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChiKhoXuat1.WordWrap = false;
            // 
            // LyDo1
            // 
            this.LyDo1.CanGrow = true;
            this.LyDo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.LyDo]")});
            this.LyDo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.LyDo1.ForeColor = System.Drawing.Color.Black;
            this.LyDo1.LocationFloat = new DevExpress.Utils.PointFloat(239.9304F, 159.0276F);
            this.LyDo1.Name = "LyDo1";
            this.LyDo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.LyDo1.SizeF = new System.Drawing.SizeF(520.4861F, 27.85033F);
            this.LyDo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.LyDo1.WordWrap = true;
            // 
            // RecordNumber1
            // 
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 9F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(5.555557F, 7.569448F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(37.5F, 11.38889F);
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.RecordNumber1.WordWrap = false;
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.Summary = xrSummary1;
            // 
            // Line20
            // 
            this.Line20.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line20.LineWidth = 1;
            this.Line20.LocationFloat = new DevExpress.Utils.PointFloat(5.9F, 0F);
            this.Line20.Name = "Line20";
            this.Line20.SizeF = new System.Drawing.SizeF(764.93F, 2F);
            // 
            // Line20_Cuoi
            // 
            this.Line20_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line20_Cuoi.LineWidth = 1;
            this.Line20_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(5.9F, 0F);
            this.Line20_Cuoi.Name = "Line20_Cuoi";
            this.Line20_Cuoi.SizeF = new System.Drawing.SizeF(764.93F, 2F);
            // 
            // Ma1
            // 
            this.Ma1.CanGrow = false;
            this.Ma1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma]")});
            this.Ma1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ma1.ForeColor = System.Drawing.Color.Black;
            this.Ma1.LocationFloat = new DevExpress.Utils.PointFloat(50.69474F, 7.569446F);
            this.Ma1.Name = "Ma1";
            this.Ma1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ma1.SizeF = new System.Drawing.SizeF(101.0417F, 12.91669F);
            this.Ma1.Tag = "CrFit:0.85";
            this.Ma1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Ma1.WordWrap = false;
            // 
            // Ten1
            // 
            this.Ten1.CanGrow = true;
            this.Ten1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten]")});
            this.Ten1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ten1.ForeColor = System.Drawing.Color.Black;
            this.Ten1.LocationFloat = new DevExpress.Utils.PointFloat(159.7222F, 7.569446F);
            this.Ten1.Name = "Ten1";
            this.Ten1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ten1.SizeF = new System.Drawing.SizeF(254.1668F, 12.91675F);
            this.Ten1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Ten1.WordWrap = true;
            // 
            // SoLuong1
            // 
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \'.\', \'.\', False)")});
            this.SoLuong1.Font = new System.Drawing.Font("Arial", 9F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(420.1389F, 7.569448F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.SizeF = new System.Drawing.SizeF(31.25003F, 11.38889F);
            this.SoLuong1.Tag = "CrFit";
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.SoLuong1.WordWrap = false;
            // 
            // GiaBia1
            // 
            this.GiaBia1.CanGrow = false;
            this.GiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaBia], 0, \'.\', \'.\', False)")});
            this.GiaBia1.Font = new System.Drawing.Font("Arial", 9F);
            this.GiaBia1.ForeColor = System.Drawing.Color.Black;
            this.GiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(458.3332F, 7.569438F);
            this.GiaBia1.Name = "GiaBia1";
            this.GiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaBia1.SizeF = new System.Drawing.SizeF(61.46026F, 11.38891F);
            this.GiaBia1.Tag = "CrFit";
            this.GiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.GiaBia1.WordWrap = false;
            // 
            // ThanhTienGiaBia1
            // 
            this.ThanhTienGiaBia1.CanGrow = false;
            this.ThanhTienGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienGiaBia], 0, \'.\', \'.\', False)")});
            this.ThanhTienGiaBia1.Font = new System.Drawing.Font("Arial", 9F);
            this.ThanhTienGiaBia1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTienGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(526.7362F, 7.569433F);
            this.ThanhTienGiaBia1.Name = "ThanhTienGiaBia1";
            this.ThanhTienGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTienGiaBia1.SizeF = new System.Drawing.SizeF(69.03479F, 11.38891F);
            this.ThanhTienGiaBia1.Tag = "CrFit";
            this.ThanhTienGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.ThanhTienGiaBia1.WordWrap = false;
            // 
            // DonGiaThanhToan1
            // 
            this.DonGiaThanhToan1.CanGrow = false;
            this.DonGiaThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGiaThanhToan], 0, \' \', \'.\', False)")});
            this.DonGiaThanhToan1.Font = new System.Drawing.Font("Arial", 9F);
            this.DonGiaThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.DonGiaThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(628.8193F, 7.569452F);
            this.DonGiaThanhToan1.Name = "DonGiaThanhToan1";
            this.DonGiaThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonGiaThanhToan1.SizeF = new System.Drawing.SizeF(59.58264F, 11.38886F);
            this.DonGiaThanhToan1.Tag = "CrFit";
            this.DonGiaThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.DonGiaThanhToan1.WordWrap = false;
            // 
            // ThanhTienThanhToan1
            // 
            this.ThanhTienThanhToan1.CanGrow = false;
            this.ThanhTienThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienThanhToan], 0, \'.\', \'.\', False)")});
            this.ThanhTienThanhToan1.Font = new System.Drawing.Font("Arial", 9F);
            this.ThanhTienThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTienThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(696.5278F, 7.569443F);
            this.ThanhTienThanhToan1.Name = "ThanhTienThanhToan1";
            this.ThanhTienThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTienThanhToan1.SizeF = new System.Drawing.SizeF(68.26415F, 11.38884F);
            this.ThanhTienThanhToan1.Tag = "CrFit";
            this.ThanhTienThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.ThanhTienThanhToan1.WordWrap = false;
            // 
            // ChietKhau1
            // 
            this.ChietKhau1.CanGrow = false;
            this.ChietKhau1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChietKhau], 0, \' \', \'.\', False)")});
            this.ChietKhau1.Font = new System.Drawing.Font("Arial", 9F);
            this.ChietKhau1.ForeColor = System.Drawing.Color.Black;
            this.ChietKhau1.LocationFloat = new DevExpress.Utils.PointFloat(602.7777F, 7.569448F);
            this.ChietKhau1.Name = "ChietKhau1";
            this.ChietKhau1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ChietKhau1.SizeF = new System.Drawing.SizeF(22.22221F, 14.16668F);
            this.ChietKhau1.Tag = "CrFit";
            this.ChietKhau1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.ChietKhau1.WordWrap = false;
            // 
            // Text22
            // 
            this.Text22.CanGrow = false;
            this.Text22.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(25F, 83.33F);
            this.Text22.Multiline = true;
            this.Text22.Name = "Text22";
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text22.Text = "Người lập phiếu";
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text22.WordWrap = false;
            // 
            // Text24
            // 
            this.Text24.CanGrow = false;
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(216.67F, 83.33F);
            this.Text24.Multiline = true;
            this.Text24.Name = "Text24";
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text24.Text = "Người giao hàng";
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text24.WordWrap = false;
            // 
            // Text28
            // 
            this.Text28.CanGrow = false;
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 83.33F);
            this.Text28.Multiline = true;
            this.Text28.Name = "Text28";
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text28.Text = "Thủ trưởng đơn vị";
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            // 
            // Line9
            // 
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line9.LineWidth = 1;
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(225F, 65.67F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(543.0557F, 2F);
            // 
            // Text17
            // 
            this.Text17.CanGrow = false;
            this.Text17.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(369.44F, 8.33F);
            this.Text17.Multiline = true;
            this.Text17.Name = "Text17";
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.SizeF = new System.Drawing.SizeF(43.75F, 25F);
            this.Text17.Text = "Cộng:";
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text17.WordWrap = false;
            this.Text17.AutoWidth = true;
            // 
            // Text20
            // 
            this.Text20.CanGrow = false;
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 50F);
            this.Text20.Multiline = true;
            this.Text20.Name = "Text20";
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.SizeF = new System.Drawing.SizeF(216.67F, 25F);
            this.Text20.Text = "- Tổng số tiền (Viết bằng chữ):";
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text20.WordWrap = false;
            this.Text20.AutoWidth = true;
            // 
            // TongSoTienBangChu1
            // 
            this.TongSoTienBangChu1.CanGrow = true;
            this.TongSoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.TongSoTienBangChu]")});
            this.TongSoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(225F, 50F);
            this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
            this.TongSoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTienBangChu1.SizeF = new System.Drawing.SizeF(534.7222F, 25.42334F);
            this.TongSoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TongSoTienBangChu1.WordWrap = true;
            // 
            // Line11
            // 
            this.Line11.LineWidth = 2;
            this.Line11.LocationFloat = new DevExpress.Utils.PointFloat(5.56F, 0F);
            this.Line11.Name = "Line11";
            this.Line11.SizeF = new System.Drawing.SizeF(765.62F, 3F);
            // 
            // SumofSoLuong1
            // 
            this.SumofSoLuong1.CanGrow = false;
            this.SumofSoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \'.\', \'.\', False)")});
            this.SumofSoLuong1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(416.6666F, 8.333311F);
            this.SumofSoLuong1.Name = "SumofSoLuong1";
            this.SumofSoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong1.SizeF = new System.Drawing.SizeF(50.00003F, 15F);
            this.SumofSoLuong1.Tag = "CrFit";
            this.SumofSoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.SumofSoLuong1.WordWrap = false;
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuong1.Summary = xrSummary2;
            // 
            // SumofThanhTienGiaBia1
            // 
            this.SumofThanhTienGiaBia1.CanGrow = false;
            this.SumofThanhTienGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([ThanhTienGiaBia]), 0, \'.\', \'.\', False)")});
            this.SumofThanhTienGiaBia1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofThanhTienGiaBia1.ForeColor = System.Drawing.Color.Black;
            this.SumofThanhTienGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(491.3193F, 8.333328F);
            this.SumofThanhTienGiaBia1.Name = "SumofThanhTienGiaBia1";
            this.SumofThanhTienGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofThanhTienGiaBia1.SizeF = new System.Drawing.SizeF(104.8611F, 15F);
            this.SumofThanhTienGiaBia1.Tag = "CrFit";
            this.SumofThanhTienGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofThanhTienGiaBia1.WordWrap = false;
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofThanhTienGiaBia1.Summary = xrSummary3;
            // 
            // Text30
            // 
            this.Text30.CanGrow = false;
            this.Text30.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text30.ForeColor = System.Drawing.Color.Black;
            this.Text30.LocationFloat = new DevExpress.Utils.PointFloat(425F, 83.33F);
            this.Text30.Multiline = true;
            this.Text30.Name = "Text30";
            this.Text30.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text30.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text30.Text = "Thủ kho";
            this.Text30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text30.WordWrap = false;
            // 
            // SumofThanhTienThanhToan1
            // 
            this.SumofThanhTienThanhToan1.CanGrow = false;
            this.SumofThanhTienThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([ThanhTienThanhToan]), 0, \'.\', \'.\', False)")});
            this.SumofThanhTienThanhToan1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofThanhTienThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.SumofThanhTienThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(639.5834F, 8.333334F);
            this.SumofThanhTienThanhToan1.Name = "SumofThanhTienThanhToan1";
            this.SumofThanhTienThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofThanhTienThanhToan1.SizeF = new System.Drawing.SizeF(126.1111F, 15F);
            this.SumofThanhTienThanhToan1.Tag = "CrFit";
            this.SumofThanhTienThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofThanhTienThanhToan1.WordWrap = false;
            xrSummary4.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofThanhTienThanhToan1.Summary = xrSummary4;
            // 
            // PageNumber1
            // 
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(716.67F, 1.39F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.SizeF = new System.Drawing.SizeF(59.65F, 15.35F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsPhieuNhapKho1
            // 
            this.dsPhieuNhapKho1.DataSetName = "DsPhieuNhapKho";
            this.dsPhieuNhapKho1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPrintPhieuNhapKho_ValraRel2013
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
            this.Line19,
            this.Line18,
            this.Line15,
            this.Line14,
            this.Line13,
            this.Line2,
            this.Line16,
            this.Line17});
            this.DataMember = "KhoanMucPhieuNhapKho";
            this.DataSource = this.dsPhieuNhapKho1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 0);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuNhapKho1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
