/*
 * Builds a DevExpress stock-out slip report on A4 paper. InitializeComponent creates every band
 * and control. It binds header and footer labels to named tables and detail labels to the current
 * KhoanMucPhieuXuatKho row, and draws the item grid with cross-band lines. The page header is
 * empty at height 0, and the page footer holds only the page number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;

namespace ReportTemplates.QuanLyKho.PhieuXuatKho
{
    /// <summary>
    /// Stock-out slip report. Detail rows come from the KhoanMucPhieuXuatKho table, while header
    /// and footer fields read ChiTietPhieuXuatKho, ThongTinDoanhNghiep and ThuocTinhKho. The page
    /// is 827 wide with 25 margins on each side, leaving 777 (827 - 25 - 25) for content, so every
    /// control must end before x = 777.
    /// </summary>
    public class XtraReportPrintPhieuXuatKho_ChuyenKho_ValraRel2013 : XtraReport
    {
        #region 1. Code auto-generated designer

        private TopMarginBand               TopMargin;
        private BottomMarginBand            BottomMargin;
        private ReportHeaderBand            ReportHeader;
        private PageHeaderBand              PageHeader;
        /// <summary>
        /// The dotted Line18 sits at the top of each row, separating it from the row above.
        /// KeepTogether stops a single row from being split across pages.
        /// </summary>
        private DetailBand                  Detail;
        private ReportFooterBand            ReportFooter;
        private PageFooterBand              PageFooter;

        private XRLabel                     Text8;
        private XRLabel                     Text13;
        private XRLabel                     Text11;
        private XRLine                      Line8;
        private XRLine                      Line7;
        private XRLabel                     Text12;
        private XRLabel                     Text18;
        private XRLine                      Line4;
        private XRLine                      Line3;
        private XRLabel                     Text20;
        private XRLine                      Line6;
        private XRLabel                     Text10;
        private XRLine                      Line5;
        private XRLabel                     Text31;
        private XRLabel                     Text1;
        private XRLabel                     Text3;
        private XRLabel                     Text2;
        /// <summary>
        /// The box sides and the column rules run from the report header into the report footer.
        /// Their x positions must match the column labels in the header and the detail fields, or
        /// the rules will cut through the text.
        /// </summary>
        private XRCrossBandLine             Box1_Trai;
        /// <summary>
        /// Box1_Tren spans y 232.88 to 235.88, so its centre, 234.38, is where the box sides start.
        /// Box1_Duoi centres on 33.89 (32.39 + 1.5), where they end. Both are 770.49 wide, reaching
        /// the outer edge of the 2-wide right side at 768.49.
        /// </summary>
        private XRCrossBandLine             Box1_Phai;
        private XRLine                      Box1_Tren;
        private XRLine                      Box1_Duoi;
        /// <summary>
        /// Each rule falls in a gap between detail fields: Line1 at 32.83 follows RecordNumber1,
        /// which ends at 31.74; Line2 at 132.83 follows Ma1 (130.91); Line11 at 544.29 follows Ten1
        /// (540.27); Line12 at 589.78 follows SoLuong1 (586.45); Line17 at 678.67 follows GiaBia1
        /// (674.65). These rules end at y 0 of the report footer, so the totals row is not divided
        /// into columns.
        /// </summary>
        private XRCrossBandLine             Line17;
        private XRCrossBandLine             Line2;
        private XRCrossBandLine             Line1;
        private XRLabel                     TenDoanhNghiep1;
        private XRLabel                     DiaChi1;
        private XRLine                      Line21;
        private XRLabel                     Text23;
        private XRLine                      Line19;
        private XRLabel                     Text16;
        private XRLabel                     Text15;
        private XRLabel                     Text4;
        private XRCrossBandLine             Line11;
        private XRCrossBandLine             Line12;
        private XRLabel                     Text14;
        /// <summary>
        /// So1 is the only header field with CanGrow and WordWrap on, so a long slip number wraps
        /// instead of being cut.
        /// </summary>
        private XRLabel                     So1;
        private XRLabel                     TaiKhoanNo1;
        private XRLabel                     TaiKhoanCo1;
        private XRLabel                     MaKhoNhap1;
        private XRLabel                     TenKhoNhap1;
        private XRLabel                     SoChungTuGoc1;
        private XRLabel                     TenKhoXuat1;
        private XRLabel                     DiaChiKhoXuat1;
        private XRLabel                     Ngay1;
        private XRLine                      Line10;
        /// <summary>
        /// The count runs over the whole report, so numbering continues across page breaks. For
        /// example, after 30 rows on page 1, the first row on page 2 shows 31.
        /// </summary>
        private XRLabel                     RecordNumber1;
        private XRLine                      Line18;
        /// <summary>
        /// Repeats Line18's geometry in the report footer, closing the bottom of the last detail
        /// row.
        /// </summary>
        private XRLine                      Line18_Cuoi;
        private XRLabel                     Ma1;
        private XRLabel                     Ten1;
        private XRLabel                     SoLuong1;
        private XRLabel                     GiaBia1;
        private XRLabel                     ThanhTienGiaBia1;
        private XRLabel                     Text22;
        private XRLabel                     Text24;
        private XRLabel                     Text28;
        private XRLabel                     Text9;
        private XRLine                      Line9;
        private XRLabel                     Text36;
        private XRLabel                     ThuocTinhKho1;
        private XRLine                      Line13;
        /// <summary>
        /// Both totals run over the whole report and use the same CrNum call as their detail
        /// columns, so they print in the same number format as the rows they add up.
        /// </summary>
        private XRLabel                     SumofThanhTienGiaBia1;
        private XRLabel                     SumofSoLuong1;
        private XRLabel                     Text7;
        /// <summary>
        /// The amount in words is read from ChiTietPhieuXuatKho rather than derived from
        /// SumofThanhTienGiaBia1, so the filled data set must supply it.
        /// </summary>
        private XRLabel                     TongSoTienBangChu1;
        private XRPageInfo                  PageNumber1;

        /// <summary>
        /// Typed data set that the report binds to. Callers fill it before printing.
        /// </summary>
        private DsPhieuXuatKho              dsPhieuXuatKho1;

        private System.ComponentModel.IContainer components = null;

        public XtraReportPrintPhieuXuatKho_ChuyenKho_ValraRel2013()
        {
            // Registration runs before InitializeComponent because the expressions set there call
            // CrNum and CrDate.
            XtraCrystalFunctions.Register();
            InitializeComponent();
            // These hooks run after InitializeComponent because they act on the bands and controls
            // created there, including the ones whose Tag is "CrFit" or "CrFit:0.85".
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
        }

        protected override void Dispose(bool disposing)
        {
            // components is not assigned in this class, so the null check is what keeps this line
            // from throwing.
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Header and footer bindings name their table, as in [ChiTietPhieuXuatKho.So]. Detail
        /// bindings such as [Ma] name no table and resolve against DataMember, so their values
        /// change row by row.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin                   = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin                = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader                = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader                  = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail                      = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter                = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter                  = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text8                       = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13                      = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11                      = new DevExpress.XtraReports.UI.XRLabel();
            this.Line8                       = new DevExpress.XtraReports.UI.XRLine();
            this.Line7                       = new DevExpress.XtraReports.UI.XRLine();
            this.Text12                      = new DevExpress.XtraReports.UI.XRLabel();
            this.Text18                      = new DevExpress.XtraReports.UI.XRLabel();
            this.Line4                       = new DevExpress.XtraReports.UI.XRLine();
            this.Line3                       = new DevExpress.XtraReports.UI.XRLine();
            this.Text20                      = new DevExpress.XtraReports.UI.XRLabel();
            this.Line6                       = new DevExpress.XtraReports.UI.XRLine();
            this.Text10                      = new DevExpress.XtraReports.UI.XRLabel();
            this.Line5                       = new DevExpress.XtraReports.UI.XRLine();
            this.Text31                      = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1                       = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3                       = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2                       = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai                   = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai                   = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren                   = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi                   = new DevExpress.XtraReports.UI.XRLine();
            this.Line17                      = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line2                       = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line1                       = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.TenDoanhNghiep1             = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1                     = new DevExpress.XtraReports.UI.XRLabel();
            this.Line21                      = new DevExpress.XtraReports.UI.XRLine();
            this.Text23                      = new DevExpress.XtraReports.UI.XRLabel();
            this.Line19                      = new DevExpress.XtraReports.UI.XRLine();
            this.Text16                      = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15                      = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4                       = new DevExpress.XtraReports.UI.XRLabel();
            this.Line11                      = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line12                      = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text14                      = new DevExpress.XtraReports.UI.XRLabel();
            this.So1                         = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanNo1                 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanCo1                 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaKhoNhap1                  = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKhoNhap1                 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoChungTuGoc1               = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKhoXuat1                 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChiKhoXuat1              = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1                       = new DevExpress.XtraReports.UI.XRLabel();
            this.Line10                      = new DevExpress.XtraReports.UI.XRLine();
            this.RecordNumber1               = new DevExpress.XtraReports.UI.XRLabel();
            this.Line18                      = new DevExpress.XtraReports.UI.XRLine();
            this.Line18_Cuoi                 = new DevExpress.XtraReports.UI.XRLine();
            this.Ma1                         = new DevExpress.XtraReports.UI.XRLabel();
            this.Ten1                        = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1                    = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaBia1                     = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTienGiaBia1            = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22                      = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24                      = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28                      = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9                       = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9                       = new DevExpress.XtraReports.UI.XRLine();
            this.Text36                      = new DevExpress.XtraReports.UI.XRLabel();
            this.ThuocTinhKho1               = new DevExpress.XtraReports.UI.XRLabel();
            this.Line13                      = new DevExpress.XtraReports.UI.XRLine();
            this.SumofThanhTienGiaBia1       = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuong1               = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7                       = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoTienBangChu1          = new DevExpress.XtraReports.UI.XRLabel();
            this.PageNumber1                 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsPhieuXuatKho1             = new DsPhieuXuatKho();
            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuXuatKho1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF  = 25F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF  = 25F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line8,
            this.Line7,
            this.Line4,
            this.Line3,
            this.Line6,
            this.Line5,
            this.Box1_Tren,
            this.Line21,
            this.Line19,
            this.Line10,
            this.Text8,
            this.Text13,
            this.Text11,
            this.Text12,
            this.Text18,
            this.Text20,
            this.Text10,
            this.Text31,
            this.Text1,
            this.Text3,
            this.Text2,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Text23,
            this.Text16,
            this.Text15,
            this.Text4,
            this.Text14,
            this.So1,
            this.TaiKhoanNo1,
            this.TaiKhoanCo1,
            this.MaKhoNhap1,
            this.TenKhoNhap1,
            this.SoChungTuGoc1,
            this.TenKhoXuat1,
            this.DiaChiKhoXuat1,
            this.Ngay1});
            this.ReportHeader.HeightF  = 263.89F;
            this.ReportHeader.KeepTogether = true;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.HeightF  = 0F;
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line18,
            this.RecordNumber1,
            this.Ma1,
            this.Ten1,
            this.SoLuong1,
            this.GiaBia1,
            this.ThanhTienGiaBia1});
            this.Detail.HeightF  = 24.65F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line18_Cuoi,
            this.Line9,
            this.Line13,
            this.Text22,
            this.Text24,
            this.Text28,
            this.Text9,
            this.Text36,
            this.ThuocTinhKho1,
            this.SumofThanhTienGiaBia1,
            this.SumofSoLuong1,
            this.Text7,
            this.TongSoTienBangChu1});
            this.ReportFooter.HeightF  = 100F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PageNumber1});
            this.PageFooter.HeightF  = 22.92F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text8
            // 
            this.Text8.LocationFloat  = new DevExpress.Utils.PointFloat(58.33F, 133.33F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF  = new System.Drawing.SizeF(84.72F, 25F);
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.Text = "Đơn vị nhận:";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;
            // 
            // Text13
            // 
            this.Text13.LocationFloat  = new DevExpress.Utils.PointFloat(316.67F, 100F);
            this.Text13.Name = "Text13";
            this.Text13.SizeF  = new System.Drawing.SizeF(25F, 15.69F);
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.Text = "Số:";
            this.Text13.Multiline = true;
            this.Text13.CanGrow = false;
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text11
            // 
            this.Text11.LocationFloat  = new DevExpress.Utils.PointFloat(266.67F, 50F);
            this.Text11.Name = "Text11";
            this.Text11.SizeF  = new System.Drawing.SizeF(258.33F, 25F);
            this.Text11.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.Text = "PHIẾU XUẤT KHO";
            this.Text11.Multiline = true;
            this.Text11.CanGrow = false;
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text11.WordWrap = false;
            // 
            // Line8
            // 
            this.Line8.LocationFloat  = new DevExpress.Utils.PointFloat(625F, 82.33F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF  = new System.Drawing.SizeF(116.67F, 2F);
            this.Line8.LineWidth  = 1F;
            this.Line8.LineStyle  = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line7
            // 
            this.Line7.LocationFloat  = new DevExpress.Utils.PointFloat(633.33F, 107.33F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF  = new System.Drawing.SizeF(108.33F, 2F);
            this.Line7.LineWidth  = 1F;
            this.Line7.LineStyle  = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text12
            // 
            this.Text12.LocationFloat  = new DevExpress.Utils.PointFloat(600F, 66.67F);
            this.Text12.Name = "Text12";
            this.Text12.SizeF  = new System.Drawing.SizeF(27.08F, 25F);
            this.Text12.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.Text = "Nợ:";
            this.Text12.Multiline = true;
            this.Text12.CanGrow = false;
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text18
            // 
            this.Text18.LocationFloat  = new DevExpress.Utils.PointFloat(600F, 91.67F);
            this.Text18.Name = "Text18";
            this.Text18.SizeF  = new System.Drawing.SizeF(25F, 25F);
            this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.Text = "Có:";
            this.Text18.Multiline = true;
            this.Text18.CanGrow = false;
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line4
            // 
            this.Line4.LocationFloat  = new DevExpress.Utils.PointFloat(141.67F, 149F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF  = new System.Drawing.SizeF(483.33F, 2F);
            this.Line4.LineWidth  = 1F;
            this.Line4.LineStyle  = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line3
            // 
            this.Line3.LocationFloat  = new DevExpress.Utils.PointFloat(225F, 182.33F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF  = new System.Drawing.SizeF(537.5F, 2F);
            this.Line3.LineWidth  = 1F;
            this.Line3.LineStyle  = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text20
            // 
            this.Text20.LocationFloat  = new DevExpress.Utils.PointFloat(58.33F, 166.67F);
            this.Text20.Name = "Text20";
            this.Text20.SizeF  = new System.Drawing.SizeF(170.83F, 25F);
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.Text = "Diễn giải/kèm theo CT số:";
            this.Text20.Multiline = true;
            this.Text20.CanGrow = false;
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text20.WordWrap = false;
            this.Text20.AutoWidth = true;
            // 
            // Line6
            // 
            this.Line6.LocationFloat  = new DevExpress.Utils.PointFloat(416.67F, 215.67F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF  = new System.Drawing.SizeF(351.39F, 2F);
            this.Line6.LineWidth  = 1F;
            this.Line6.LineStyle  = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text10
            // 
            this.Text10.LocationFloat  = new DevExpress.Utils.PointFloat(350F, 200F);
            this.Text10.Name = "Text10";
            this.Text10.SizeF  = new System.Drawing.SizeF(75F, 25F);
            this.Text10.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.Text = "Địa điểm:";
            this.Text10.Multiline = true;
            this.Text10.CanGrow = false;
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text10.WordWrap = false;
            this.Text10.AutoWidth = true;
            // 
            // Line5
            // 
            this.Line5.LocationFloat  = new DevExpress.Utils.PointFloat(150F, 215.67F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF  = new System.Drawing.SizeF(200F, 2F);
            this.Line5.LineWidth  = 1F;
            this.Line5.LineStyle  = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text31
            // 
            this.Text31.LocationFloat  = new DevExpress.Utils.PointFloat(58.33F, 200F);
            this.Text31.Name = "Text31";
            this.Text31.SizeF  = new System.Drawing.SizeF(91.67F, 25F);
            this.Text31.Font  = new System.Drawing.Font("Times New Roman", 12F);
            this.Text31.ForeColor = System.Drawing.Color.Black;
            this.Text31.Text = "Xuất tại kho:";
            this.Text31.Multiline = true;
            this.Text31.CanGrow = false;
            this.Text31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text31.WordWrap = false;
            this.Text31.AutoWidth = true;
            // 
            // Text1
            // 
            this.Text1.LocationFloat  = new DevExpress.Utils.PointFloat(0F, 240.28F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF  = new System.Drawing.SizeF(33.33F, 20.83F);
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.Text = "STT";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text1.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.LocationFloat  = new DevExpress.Utils.PointFloat(150F, 240.28F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF  = new System.Drawing.SizeF(390.28F, 20.83F);
            this.Text3.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.Text = "Hàng hóa";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.LocationFloat  = new DevExpress.Utils.PointFloat(50F, 240.28F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF  = new System.Drawing.SizeF(76.04F, 16.67F);
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.Text = "Mã số";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 234.38F);
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 33.89F);
            this.Box1_Trai.WidthF = 2F;
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(768.49F, 234.38F);
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(768.49F, 33.89F);
            this.Box1_Phai.WidthF = 2F;
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LocationFloat  = new DevExpress.Utils.PointFloat(0F, 232.88F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF  = new System.Drawing.SizeF(770.49F, 3F);
            this.Box1_Tren.LineWidth  = 2F;
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LocationFloat  = new DevExpress.Utils.PointFloat(0F, 32.39F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF  = new System.Drawing.SizeF(770.49F, 3F);
            this.Box1_Duoi.LineWidth  = 2F;
            // 
            // Line17
            // 
            this.Line17.StartBand = this.ReportHeader;
            this.Line17.EndBand = this.ReportFooter;
            this.Line17.StartPointFloat = new DevExpress.Utils.PointFloat(678.67F, 236.11F);
            this.Line17.EndPointFloat = new DevExpress.Utils.PointFloat(678.67F, 0F);
            this.Line17.WidthF = 1F;
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line17.Name = "Line17";
            // 
            // Line2
            // 
            this.Line2.StartBand = this.ReportHeader;
            this.Line2.EndBand = this.ReportFooter;
            this.Line2.StartPointFloat = new DevExpress.Utils.PointFloat(132.83F, 236.11F);
            this.Line2.EndPointFloat = new DevExpress.Utils.PointFloat(132.83F, 0F);
            this.Line2.WidthF = 1F;
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line2.Name = "Line2";
            // 
            // Line1
            // 
            this.Line1.StartBand = this.ReportHeader;
            this.Line1.EndBand = this.ReportFooter;
            this.Line1.StartPointFloat = new DevExpress.Utils.PointFloat(32.83F, 236.11F);
            this.Line1.EndPointFloat = new DevExpress.Utils.PointFloat(32.83F, 0F);
            this.Line1.WidthF = 1F;
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line1.Name = "Line1";
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.LocationFloat  = new DevExpress.Utils.PointFloat(20.83F, 7.29F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF  = new System.Drawing.SizeF(705.9F, 25F);
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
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
            this.DiaChi1.LocationFloat  = new DevExpress.Utils.PointFloat(26.04F, 26.39F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF  = new System.Drawing.SizeF(667.36F, 22.92F);
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.WordWrap = false;
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line21
            // 
            this.Line21.LocationFloat  = new DevExpress.Utils.PointFloat(1.39F, 262.39F);
            this.Line21.Name = "Line21";
            this.Line21.SizeF  = new System.Drawing.SizeF(768.06F, 3F);
            this.Line21.LineWidth  = 2F;
            // 
            // Text23
            // 
            this.Text23.LocationFloat  = new DevExpress.Utils.PointFloat(641.67F, 133.33F);
            this.Text23.Name = "Text23";
            this.Text23.SizeF  = new System.Drawing.SizeF(31.94F, 25F);
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.Text = "Mã:";
            this.Text23.Multiline = true;
            this.Text23.CanGrow = false;
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text23.WordWrap = false;
            this.Text23.AutoWidth = true;
            // 
            // Line19
            // 
            this.Line19.LocationFloat  = new DevExpress.Utils.PointFloat(675F, 148.65F);
            this.Line19.Name = "Line19";
            this.Line19.SizeF  = new System.Drawing.SizeF(91.32F, 2F);
            this.Line19.LineWidth  = 1F;
            this.Line19.LineStyle  = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text16
            // 
            this.Text16.LocationFloat  = new DevExpress.Utils.PointFloat(683.33F, 240.28F);
            this.Text16.Name = "Text16";
            this.Text16.SizeF  = new System.Drawing.SizeF(87.5F, 16.67F);
            this.Text16.Font = new System.Drawing.Font("Arial", 10F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.Text = "Thành tiền";
            this.Text16.Multiline = true;
            this.Text16.CanGrow = false;
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text16.WordWrap = false;
            // 
            // Text15
            // 
            this.Text15.LocationFloat  = new DevExpress.Utils.PointFloat(595.83F, 240.28F);
            this.Text15.Name = "Text15";
            this.Text15.SizeF  = new System.Drawing.SizeF(81.94F, 18.06F);
            this.Text15.Font = new System.Drawing.Font("Arial", 10F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.Text = "Đơn giá";
            this.Text15.Multiline = true;
            this.Text15.CanGrow = false;
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text15.WordWrap = false;
            // 
            // Text4
            // 
            this.Text4.LocationFloat  = new DevExpress.Utils.PointFloat(545.83F, 240.28F);
            this.Text4.Name = "Text4";
            this.Text4.SizeF  = new System.Drawing.SizeF(39.24F, 16.67F);
            this.Text4.Font = new System.Drawing.Font("Arial", 10F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.Text = "SL";
            this.Text4.Multiline = true;
            this.Text4.CanGrow = false;
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text4.WordWrap = false;
            // 
            // Line11
            // 
            this.Line11.StartBand = this.ReportHeader;
            this.Line11.EndBand = this.ReportFooter;
            this.Line11.StartPointFloat = new DevExpress.Utils.PointFloat(544.29F, 236.11F);
            this.Line11.EndPointFloat = new DevExpress.Utils.PointFloat(544.29F, 0F);
            this.Line11.WidthF = 1F;
            this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line11.Name = "Line11";
            // 
            // Line12
            // 
            this.Line12.StartBand = this.ReportHeader;
            this.Line12.EndBand = this.ReportFooter;
            this.Line12.StartPointFloat = new DevExpress.Utils.PointFloat(589.78F, 236.11F);
            this.Line12.EndPointFloat = new DevExpress.Utils.PointFloat(589.78F, 0F);
            this.Line12.WidthF = 1F;
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line12.Name = "Line12";
            // 
            // Text14
            // 
            this.Text14.LocationFloat  = new DevExpress.Utils.PointFloat(491.67F, 66.67F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF  = new System.Drawing.SizeF(31.94F, 25F);
            this.Text14.Font = new System.Drawing.Font("Times New Roman", 6F);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.Text = "CK";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text14.WordWrap = false;
            this.Text14.AutoWidth = true;
            // 
            // So1
            // 
            this.So1.LocationFloat  = new DevExpress.Utils.PointFloat(341.67F, 100F);
            this.So1.Name = "So1";
            this.So1.SizeF  = new System.Drawing.SizeF(144.1F, 20.76F);
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.So]")});
            this.So1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.CanGrow = true;
            this.So1.WordWrap = true;
            this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TaiKhoanNo1
            // 
            this.TaiKhoanNo1.LocationFloat  = new DevExpress.Utils.PointFloat(633.33F, 66.67F);
            this.TaiKhoanNo1.Name = "TaiKhoanNo1";
            this.TaiKhoanNo1.SizeF  = new System.Drawing.SizeF(143.54F, 25F);
            this.TaiKhoanNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TaiKhoanNo]")});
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
            this.TaiKhoanCo1.LocationFloat  = new DevExpress.Utils.PointFloat(633.33F, 91.67F);
            this.TaiKhoanCo1.Name = "TaiKhoanCo1";
            this.TaiKhoanCo1.SizeF  = new System.Drawing.SizeF(143.54F, 25F);
            this.TaiKhoanCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TaiKhoanCo]")});
            this.TaiKhoanCo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TaiKhoanCo1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanCo1.CanGrow = false;
            this.TaiKhoanCo1.Tag = "CrFit:0.85";
            this.TaiKhoanCo1.WordWrap = false;
            this.TaiKhoanCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // MaKhoNhap1
            // 
            this.MaKhoNhap1.LocationFloat  = new DevExpress.Utils.PointFloat(675F, 133.33F);
            this.MaKhoNhap1.Name = "MaKhoNhap1";
            this.MaKhoNhap1.SizeF  = new System.Drawing.SizeF(91.32F, 25F);
            this.MaKhoNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.MaKhoNhap]")});
            this.MaKhoNhap1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.MaKhoNhap1.ForeColor = System.Drawing.Color.Black;
            this.MaKhoNhap1.CanGrow = false;
            this.MaKhoNhap1.Tag = "CrFit:0.85";
            this.MaKhoNhap1.WordWrap = false;
            this.MaKhoNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaKhoNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenKhoNhap1
            // 
            this.TenKhoNhap1.LocationFloat  = new DevExpress.Utils.PointFloat(150F, 133.33F);
            this.TenKhoNhap1.Name = "TenKhoNhap1";
            this.TenKhoNhap1.SizeF  = new System.Drawing.SizeF(476.04F, 25F);
            this.TenKhoNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TenKhoNhap]")});
            this.TenKhoNhap1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.TenKhoNhap1.ForeColor = System.Drawing.Color.Black;
            this.TenKhoNhap1.CanGrow = false;
            this.TenKhoNhap1.Tag = "CrFit:0.85";
            this.TenKhoNhap1.WordWrap = false;
            this.TenKhoNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKhoNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoChungTuGoc1
            // 
            this.SoChungTuGoc1.LocationFloat  = new DevExpress.Utils.PointFloat(233.33F, 167.71F);
            this.SoChungTuGoc1.Name = "SoChungTuGoc1";
            this.SoChungTuGoc1.SizeF  = new System.Drawing.SizeF(157.29F, 25F);
            this.SoChungTuGoc1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.SoChungTuGoc]")});
            this.SoChungTuGoc1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.SoChungTuGoc1.ForeColor = System.Drawing.Color.Black;
            this.SoChungTuGoc1.CanGrow = false;
            this.SoChungTuGoc1.Tag = "CrFit:0.85";
            this.SoChungTuGoc1.WordWrap = false;
            this.SoChungTuGoc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoChungTuGoc1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenKhoXuat1
            // 
            this.TenKhoXuat1.LocationFloat  = new DevExpress.Utils.PointFloat(150F, 200F);
            this.TenKhoXuat1.Name = "TenKhoXuat1";
            this.TenKhoXuat1.SizeF  = new System.Drawing.SizeF(189.93F, 25F);
            this.TenKhoXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TenKhoXuat]")});
            this.TenKhoXuat1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenKhoXuat1.ForeColor = System.Drawing.Color.Black;
            this.TenKhoXuat1.CanGrow = false;
            this.TenKhoXuat1.Tag = "CrFit:0.85";
            this.TenKhoXuat1.WordWrap = false;
            this.TenKhoXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKhoXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChiKhoXuat1
            // 
            this.DiaChiKhoXuat1.LocationFloat  = new DevExpress.Utils.PointFloat(416.67F, 200F);
            this.DiaChiKhoXuat1.Name = "DiaChiKhoXuat1";
            this.DiaChiKhoXuat1.SizeF  = new System.Drawing.SizeF(345.49F, 25F);
            this.DiaChiKhoXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.DiaChiKhoXuat]")});
            this.DiaChiKhoXuat1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChiKhoXuat1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiKhoXuat1.CanGrow = false;
            this.DiaChiKhoXuat1.Tag = "CrFit:0.85";
            this.DiaChiKhoXuat1.WordWrap = false;
            this.DiaChiKhoXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiKhoXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Ngay1
            // 
            this.Ngay1.LocationFloat  = new DevExpress.Utils.PointFloat(300F, 75F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.SizeF  = new System.Drawing.SizeF(191.94F, 20.83F);
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietPhieuXuatKho.Ngay], \'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\', \'PM\')")});
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = false;
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line10
            // 
            this.Line10.LocationFloat  = new DevExpress.Utils.PointFloat(341.67F, 120.18F);
            this.Line10.Name = "Line10";
            this.Line10.SizeF  = new System.Drawing.SizeF(166.67F, 2F);
            this.Line10.LineWidth  = 1F;
            this.Line10.LineStyle  = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // RecordNumber1
            // 
            this.RecordNumber1.LocationFloat  = new DevExpress.Utils.PointFloat(0F, 8.68F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.SizeF  = new System.Drawing.SizeF(31.74F, 14.24F);
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 9F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.WordWrap = false;
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.Summary = xrSummary1;
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line18
            // 
            this.Line18.LocationFloat  = new DevExpress.Utils.PointFloat(1.74F, 0.04F);
            this.Line18.Name = "Line18";
            this.Line18.SizeF  = new System.Drawing.SizeF(767.36F, 2F);
            this.Line18.LineWidth  = 1F;
            this.Line18.LineStyle  = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line18_Cuoi
            // 
            this.Line18_Cuoi.LocationFloat  = new DevExpress.Utils.PointFloat(1.74F, 0.04F);
            this.Line18_Cuoi.Name = "Line18_Cuoi";
            this.Line18_Cuoi.SizeF  = new System.Drawing.SizeF(767.36F, 2F);
            this.Line18_Cuoi.LineWidth  = 1F;
            this.Line18_Cuoi.LineStyle  = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Ma1
            // 
            this.Ma1.LocationFloat  = new DevExpress.Utils.PointFloat(36.81F, 8.68F);
            this.Ma1.Name = "Ma1";
            this.Ma1.SizeF  = new System.Drawing.SizeF(94.1F, 15.28F);
            this.Ma1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma]")});
            this.Ma1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ma1.ForeColor = System.Drawing.Color.Black;
            this.Ma1.CanGrow = false;
            this.Ma1.Tag = "CrFit:0.85";
            this.Ma1.WordWrap = false;
            this.Ma1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ma1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Ten1
            // 
            this.Ten1.LocationFloat  = new DevExpress.Utils.PointFloat(138.19F, 8.68F);
            this.Ten1.Name = "Ten1";
            this.Ten1.SizeF  = new System.Drawing.SizeF(402.08F, 14.24F);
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
            this.SoLuong1.LocationFloat  = new DevExpress.Utils.PointFloat(548.12F, 8.33F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.SizeF  = new System.Drawing.SizeF(38.33F, 14.24F);
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \'.\', \'.\', False)")});
            this.SoLuong1.Font = new System.Drawing.Font("Arial", 9F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.Tag = "CrFit";
            this.SoLuong1.WordWrap = false;
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // GiaBia1
            // 
            this.GiaBia1.LocationFloat  = new DevExpress.Utils.PointFloat(595.83F, 8.33F);
            this.GiaBia1.Name = "GiaBia1";
            this.GiaBia1.SizeF  = new System.Drawing.SizeF(78.82F, 14.24F);
            this.GiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaBia], 0, \'.\', \'.\', False)")});
            this.GiaBia1.Font = new System.Drawing.Font("Arial", 9F);
            this.GiaBia1.ForeColor = System.Drawing.Color.Black;
            this.GiaBia1.CanGrow = false;
            this.GiaBia1.Tag = "CrFit";
            this.GiaBia1.WordWrap = false;
            this.GiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ThanhTienGiaBia1
            // 
            this.ThanhTienGiaBia1.LocationFloat  = new DevExpress.Utils.PointFloat(683.33F, 8.33F);
            this.ThanhTienGiaBia1.Name = "ThanhTienGiaBia1";
            this.ThanhTienGiaBia1.SizeF  = new System.Drawing.SizeF(81.04F, 14.24F);
            this.ThanhTienGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienGiaBia], 0, \'.\', \'.\', False)")});
            this.ThanhTienGiaBia1.Font = new System.Drawing.Font("Arial", 9F);
            this.ThanhTienGiaBia1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTienGiaBia1.CanGrow = false;
            this.ThanhTienGiaBia1.Tag = "CrFit";
            this.ThanhTienGiaBia1.WordWrap = false;
            this.ThanhTienGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTienGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text22
            // 
            this.Text22.LocationFloat  = new DevExpress.Utils.PointFloat(16.67F, 75F);
            this.Text22.Name = "Text22";
            this.Text22.SizeF  = new System.Drawing.SizeF(133.33F, 25F);
            this.Text22.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.Text = "Người lập phiếu";
            this.Text22.Multiline = true;
            this.Text22.CanGrow = false;
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text22.WordWrap = false;
            // 
            // Text24
            // 
            this.Text24.LocationFloat  = new DevExpress.Utils.PointFloat(325F, 75F);
            this.Text24.Name = "Text24";
            this.Text24.SizeF  = new System.Drawing.SizeF(133.33F, 25F);
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.Text = "Người nhận hàng";
            this.Text24.Multiline = true;
            this.Text24.CanGrow = false;
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text24.WordWrap = false;
            // 
            // Text28
            // 
            this.Text28.LocationFloat  = new DevExpress.Utils.PointFloat(625F, 75F);
            this.Text28.Name = "Text28";
            this.Text28.SizeF  = new System.Drawing.SizeF(133.33F, 25F);
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.Text = "Thủ trưởng đơn vị";
            this.Text28.Multiline = true;
            this.Text28.CanGrow = false;
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            // 
            // Text9
            // 
            this.Text9.LocationFloat  = new DevExpress.Utils.PointFloat(481.94F, 6.6F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF  = new System.Drawing.SizeF(43.06F, 20.14F);
            this.Text9.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.Text = "Cộng:";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text9.WordWrap = false;
            this.Text9.AutoWidth = true;
            // 
            // Line9
            // 
            this.Line9.LocationFloat  = new DevExpress.Utils.PointFloat(215.28F, 61.5F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF  = new System.Drawing.SizeF(551.39F, 2F);
            this.Line9.LineWidth  = 1F;
            this.Line9.LineStyle  = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text36
            // 
            this.Text36.LocationFloat  = new DevExpress.Utils.PointFloat(8.33F, 45.83F);
            this.Text36.Name = "Text36";
            this.Text36.SizeF  = new System.Drawing.SizeF(208.33F, 25F);
            this.Text36.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text36.ForeColor = System.Drawing.Color.Black;
            this.Text36.Text = "-Tổng số tiền (Viết bằng chữ):";
            this.Text36.Multiline = true;
            this.Text36.CanGrow = false;
            this.Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text36.WordWrap = false;
            this.Text36.AutoWidth = true;
            // 
            // ThuocTinhKho1
            // 
            this.ThuocTinhKho1.LocationFloat  = new DevExpress.Utils.PointFloat(475F, 75F);
            this.ThuocTinhKho1.Name = "ThuocTinhKho1";
            this.ThuocTinhKho1.SizeF  = new System.Drawing.SizeF(133.33F, 25F);
            this.ThuocTinhKho1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThuocTinhKho.ThuocTinhKho]")});
            this.ThuocTinhKho1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.ThuocTinhKho1.ForeColor = System.Drawing.Color.Black;
            this.ThuocTinhKho1.CanGrow = false;
            this.ThuocTinhKho1.Tag = "CrFit:0.85";
            this.ThuocTinhKho1.WordWrap = false;
            this.ThuocTinhKho1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThuocTinhKho1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line13
            // 
            this.Line13.LocationFloat  = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line13.Name = "Line13";
            this.Line13.SizeF  = new System.Drawing.SizeF(769.44F, 3F);
            this.Line13.LineWidth  = 2F;
            // 
            // SumofThanhTienGiaBia1
            // 
            this.SumofThanhTienGiaBia1.LocationFloat  = new DevExpress.Utils.PointFloat(658.33F, 8.33F);
            this.SumofThanhTienGiaBia1.Name = "SumofThanhTienGiaBia1";
            this.SumofThanhTienGiaBia1.SizeF  = new System.Drawing.SizeF(105.9F, 15.62F);
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofThanhTienGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([ThanhTienGiaBia]), 0, \'.\', \'.\', False)")});
            this.SumofThanhTienGiaBia1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofThanhTienGiaBia1.ForeColor = System.Drawing.Color.Black;
            this.SumofThanhTienGiaBia1.CanGrow = false;
            this.SumofThanhTienGiaBia1.Tag = "CrFit";
            this.SumofThanhTienGiaBia1.WordWrap = false;
            this.SumofThanhTienGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofThanhTienGiaBia1.Summary = xrSummary3;
            this.SumofThanhTienGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SumofSoLuong1
            // 
            this.SumofSoLuong1.LocationFloat  = new DevExpress.Utils.PointFloat(532.29F, 7.99F);
            this.SumofSoLuong1.Name = "SumofSoLuong1";
            this.SumofSoLuong1.SizeF  = new System.Drawing.SizeF(65.62F, 15.62F);
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \'.\', \'.\', False)")});
            this.SumofSoLuong1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong1.CanGrow = false;
            this.SumofSoLuong1.Tag = "CrFit";
            this.SumofSoLuong1.WordWrap = false;
            this.SumofSoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong1.Summary = xrSummary2;
            this.SumofSoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text7
            // 
            this.Text7.LocationFloat  = new DevExpress.Utils.PointFloat(166.67F, 75F);
            this.Text7.Name = "Text7";
            this.Text7.SizeF  = new System.Drawing.SizeF(133.33F, 25F);
            this.Text7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.Text = "Người giao hàng";
            this.Text7.Multiline = true;
            this.Text7.CanGrow = false;
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text7.WordWrap = false;
            // 
            // TongSoTienBangChu1
            // 
            this.TongSoTienBangChu1.LocationFloat  = new DevExpress.Utils.PointFloat(213.89F, 45.49F);
            this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
            this.TongSoTienBangChu1.SizeF  = new System.Drawing.SizeF(551.04F, 29.17F);
            this.TongSoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TongSoTienBangChu]")});
            this.TongSoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTienBangChu1.CanGrow = true;
            this.TongSoTienBangChu1.WordWrap = true;
            this.TongSoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageNumber1
            // 
            this.PageNumber1.LocationFloat  = new DevExpress.Utils.PointFloat(710.42F, 4.1F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.SizeF  = new System.Drawing.SizeF(63.54F, 16.67F);
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsPhieuXuatKho1
            // 
            this.dsPhieuXuatKho1.DataSetName = "DsPhieuXuatKho";
            this.dsPhieuXuatKho1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPrintPhieuXuatKho_ChuyenKho_ValraRel2013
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
            this.Line17,
            this.Line2,
            this.Line1,
            this.Line11,
            this.Line12});
            this.DataMember = "KhoanMucPhieuXuatKho";
            this.DataSource = this.dsPhieuXuatKho1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind  = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuXuatKho1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
