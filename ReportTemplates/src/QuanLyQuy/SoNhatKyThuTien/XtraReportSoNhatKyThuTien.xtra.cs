/*
 * Defines a printed cash-receipts journal report on A4 paper with 25-unit margins. It takes its
 * data from a DsSoNhatKyThuTien dataset. The Detail band repeats once for each row of the
 * KhoanMucSoNhatKyThuTien table, printing dates through CrDate, an amount through CrNum, and text
 * and account fields as they are stored. ReportHeader shows the company name and address, the
 * reporting period and the column headings, while ReportFooter shows the page-count sentence, the
 * print date and the signature captions. Cross-band lines run from the header to the footer to
 * draw the outer frame and the column dividers, and thin lines in PageHeader and PageFooter close
 * and reopen that frame across page breaks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.Resources;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.BarCode;
using System.Data.SqlClient;

using DevExpress.XtraPrinting;

namespace ReportTemplates.QuanLyQuy.SoNhatKyThuTien
{
    /// <summary>
    /// Summary description for XtraReportSoNhatKyThuTien.
    /// </summary>
    public class XtraReportSoNhatKyThuTien : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Both margin bands are 25 high, matching the 25-unit Margins set on the report.
        /// </summary>
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// ReportHeader has KeepTogether set, so the title and the column headings print as one
        /// block, and Line1 near its foot rules off the headings from the first row.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        /// <summary>
        /// PageHeader is 3 high, exactly the height of Box1_MoTrang, so it adds no gap above the
        /// rows it continues.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        /// <summary>
        /// Detail has KeepTogether set, so a row is not split across pages. Each row begins with
        /// the dotted Line4 at its top, which places a dotted rule between rows.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        /// <summary>
        /// The cross-band lines end at y 0 of ReportFooter, where Box1_Duoi draws the bottom edge
        /// of the frame directly under the last row.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel Text25;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        /// <summary>
        /// KyBaoCao1 binds to the ChiTietSoNhatKyThuTien table, not to the report's DataMember.
        /// CanGrow and WordWrap are both false, so the period stays on one line inside its 500-wide
        /// box.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel KyBaoCao1;
        /// <summary>
        /// TenDoanhNghiep1 starts at x 66.67, over the dotted part of Text21, so the name prints
        /// after the "Đơn vị:" caption. DiaChi1 does the same over Text25. Both can grow and wrap.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        /// <summary>
        /// Box1_Trai and Box1_Phai run from ReportHeader to ReportFooter. Together with Box1_Tren
        /// and Box1_Duoi they frame the table, and their x positions (0 and 774.04) match the
        /// 776.04 width of those lines.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        /// <summary>
        /// Box1_DongTrang in PageFooter closes the frame at the foot of every page. Box1_MoTrang in
        /// PageHeader reopens it on the next page, but it is skipped on the page that holds
        /// ReportHeader, where Box1_Tren opens it.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
        private DevExpress.XtraReports.UI.XRLine Box1_MoTrang;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        /// <summary>
        /// These verticals divide the columns between the header labels and the detail fields.
        /// Line12 starts at 188.54, below Line2 at 187.54, so it splits only the lower half of the
        /// voucher header.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line6;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line8;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line9;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line10;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line5;
        private DevExpress.XtraReports.UI.XRLine Line2;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line12;
        private DevExpress.XtraReports.UI.XRLine Line1;
        private DevExpress.XtraReports.UI.XRLine Line4;
        /// <summary>
        /// Line4_Cuoi has the same geometry as Line4 in Detail and draws the closing dotted rule
        /// under the last row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line4_Cuoi;
        /// <summary>
        /// Ngay1 and NgayGhiSo1 call CrDate with a day/month/year pattern. That function must
        /// already be registered when the bindings are evaluated.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        private DevExpress.XtraReports.UI.XRLabel NgayGhiSo1;
        private DevExpress.XtraReports.UI.XRLabel So1;
        /// <summary>
        /// DienGiai1 and the two account fields can grow and wrap, so long text makes the Detail
        /// row taller.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel DienGiai1;
        private DevExpress.XtraReports.UI.XRLabel SoHieuTaiKhoanNo1;
        private DevExpress.XtraReports.UI.XRLabel SoHieuTaiKhoanCo1;
        /// <summary>
        /// GiaTri1 calls CrNum with 0 as its second argument and is right-aligned, so the amounts
        /// line up at x 766.67, inside the right frame line at 774.04.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel GiaTri1;
        private DevExpress.XtraReports.UI.XRLabel Text32;
        private DevExpress.XtraReports.UI.XRLabel Text24;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel Text27;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        /// <summary>
        /// PrintDate1 formats Today(), so it shows the date the report is rendered, not a value
        /// from the data.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel PrintDate1;
        private DevExpress.XtraReports.UI.XRLabel Text29;
        private DevExpress.XtraReports.UI.XRLine Line13;
        /// <summary>
        /// TotalPageCount1 and TotalPageCount2 both print the total page count, one on each side of
        /// Text30.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo TotalPageCount1;
        private DevExpress.XtraReports.UI.XRLabel Text30;
        private DevExpress.XtraReports.UI.XRPageInfo TotalPageCount2;
        /// <summary>
        /// Line13 and Line14 are dotted underlines at y 32.33, under the two page-count fields.
        /// Line15 leaves a dotted blank after Text31 for the opening date.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line14;
        private DevExpress.XtraReports.UI.XRLine Line15;
        private DevExpress.XtraReports.UI.XRLabel Text31;
        /// <summary>
        /// PageNumber1 prints the current page number at the right end of every page footer.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        /// <summary>
        /// dsSoNhatKyThuTien1 is the report's DataSource, and the report's DataMember chooses the
        /// table that drives the Detail rows.
        /// </summary>
        private DsSoNhatKyThuTien dsSoNhatKyThuTien1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Register runs before InitializeComponent, which sets up the bindings that call CrDate
        /// and CrNum, so keep this order. The Attach calls come after it so the bands and controls
        /// they are given already exist.
        /// </summary>
        public XtraReportSoNhatKyThuTien()
        {
            XtraCrystalFunctions.Register();
            InitializeComponent();
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);

            XtraCrystalFunctions.AttachGroupNumber(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are disposed only on the explicit dispose path, but base.Dispose
            // runs in both cases.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.KyBaoCao1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_MoTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line6 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line8 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line9 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line10 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line5 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Line4_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NgayGhiSo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.So1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuTaiKhoanNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuTaiKhoanCo1 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.dsSoNhatKyThuTien1 = new ReportTemplates.QuanLyQuy.SoNhatKyThuTien.DsSoNhatKyThuTien();
            ((System.ComponentModel.ISupportInitialize)(this.dsSoNhatKyThuTien1)).BeginInit();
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
            this.Line2,
            this.Line1,
            this.Text14,
            this.Text21,
            this.Text25,
            this.Text4,
            this.Text2,
            this.KyBaoCao1,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Text12,
            this.Text6,
            this.Text11,
            this.Text3,
            this.Text5,
            this.Text16,
            this.Text1,
            this.Text8});
            this.ReportHeader.HeightF = 215.62F;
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
            this.Line4,
            this.Ngay1,
            this.NgayGhiSo1,
            this.So1,
            this.DienGiai1,
            this.SoHieuTaiKhoanNo1,
            this.SoHieuTaiKhoanCo1,
            this.GiaTri1});
            this.Detail.HeightF = 33.26F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line4_Cuoi,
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
            this.ReportFooter.HeightF = 175F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang,
            this.PageNumber1});
            this.PageFooter.HeightF = 22.92F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text14
            // 
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(241.67F, 83.33F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new System.Drawing.SizeF(308.33F, 33.33F);
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.Text = "SỔ NHẬT KÝ THU TIỀN";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Text21
            // 
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.Text21.Name = "Text21";
            this.Text21.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.Text = "Đơn vị:........................";
            this.Text21.Multiline = true;
            this.Text21.CanGrow = false;
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text21.WordWrap = false;
            this.Text21.AutoWidth = true;
            // 
            // Text25
            // 
            this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 33.33F);
            this.Text25.Name = "Text25";
            this.Text25.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            this.Text25.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text25.ForeColor = System.Drawing.Color.Black;
            this.Text25.Text = "Địa chỉ:......................";
            this.Text25.Multiline = true;
            this.Text25.CanGrow = false;
            this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text25.WordWrap = false;
            this.Text25.AutoWidth = true;
            // 
            // Text4
            // 
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(508.33F, 33.33F);
            this.Text4.Name = "Text4";
            this.Text4.SizeF = new System.Drawing.SizeF(266.67F, 41.67F);
            this.Text4.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.Text = "(Ban hành theo QĐ số 15/2006/QĐ-BTC \r\nngày 20/3/2006 của Bộ trường BTC)";
            this.Text4.Multiline = true;
            this.Text4.CanGrow = false;
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text2
            // 
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(550F, 8.33F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.Text = "Mẫu số S03a1-DN";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // KyBaoCao1
            // 
            this.KyBaoCao1.LocationFloat = new DevExpress.Utils.PointFloat(183.33F, 116.67F);
            this.KyBaoCao1.Name = "KyBaoCao1";
            this.KyBaoCao1.SizeF = new System.Drawing.SizeF(500F, 25F);
            this.KyBaoCao1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietSoNhatKyThuTien.KyBaoCao]")});
            this.KyBaoCao1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.KyBaoCao1.ForeColor = System.Drawing.Color.Black;
            this.KyBaoCao1.CanGrow = false;
            this.KyBaoCao1.Tag = "CrFit:0.85";
            this.KyBaoCao1.WordWrap = false;
            this.KyBaoCao1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.KyBaoCao1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 8.33F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(364.24F, 20.83F);
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.CanGrow = true;
            this.TenDoanhNghiep1.WordWrap = true;
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChi1
            // 
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(75F, 33.33F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new System.Drawing.SizeF(357.08F, 20.83F);
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = true;
            this.DiaChi1.WordWrap = true;
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 155.21F);
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_Trai.WidthF = 2F;
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(774.04F, 155.21F);
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(774.04F, 0F);
            this.Box1_Phai.WidthF = 2F;
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 153.71F);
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
            // Text12
            // 
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(275.35F, 171.88F);
            this.Text12.Name = "Text12";
            this.Text12.SizeF = new System.Drawing.SizeF(241.67F, 25F);
            this.Text12.Font = new System.Drawing.Font("Arial", 10F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.Text = "Diễn giải";
            this.Text12.Multiline = true;
            this.Text12.CanGrow = false;
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text12.WordWrap = false;
            // 
            // Text6
            // 
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(8.68F, 171.88F);
            this.Text6.Name = "Text6";
            this.Text6.SizeF = new System.Drawing.SizeF(83.33F, 33.33F);
            this.Text6.Font = new System.Drawing.Font("Arial", 10F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.Text = "Ngày,tháng \r\nghi sổ";
            this.Text6.Multiline = true;
            this.Text6.CanGrow = false;
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text11
            // 
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(92.01F, 159.38F);
            this.Text11.Name = "Text11";
            this.Text11.SizeF = new System.Drawing.SizeF(175F, 25F);
            this.Text11.Font = new System.Drawing.Font("Arial", 10F);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.Text = "Chứng từ ghi sổ";
            this.Text11.Multiline = true;
            this.Text11.CanGrow = false;
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text11.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(92.01F, 192.71F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new System.Drawing.SizeF(83.33F, 18.06F);
            this.Text3.Font = new System.Drawing.Font("Arial", 10F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.Text = "Số hiệu";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.WordWrap = false;
            // 
            // Text5
            // 
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(175.35F, 192.71F);
            this.Text5.Name = "Text5";
            this.Text5.SizeF = new System.Drawing.SizeF(91.67F, 18.06F);
            this.Text5.Font = new System.Drawing.Font("Arial", 10F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.Text = "Ngày tháng";
            this.Text5.Multiline = true;
            this.Text5.CanGrow = false;
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text5.WordWrap = false;
            // 
            // Text16
            // 
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(533.68F, 163.54F);
            this.Text16.Name = "Text16";
            this.Text16.SizeF = new System.Drawing.SizeF(58.33F, 33.33F);
            this.Text16.Font = new System.Drawing.Font("Arial", 10F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.Text = "Ghi nợ tài khoản";
            this.Text16.Multiline = true;
            this.Text16.CanGrow = false;
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text1
            // 
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(600.35F, 163.54F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new System.Drawing.SizeF(58.33F, 41.67F);
            this.Text1.Font = new System.Drawing.Font("Arial", 10F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.Text = "Ghi có\r\ntài khoản";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text8
            // 
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(675.35F, 171.88F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new System.Drawing.SizeF(83.33F, 25F);
            this.Text8.Font = new System.Drawing.Font("Arial", 10F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.Text = "Số phát sinh";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text8.WordWrap = false;
            // 
            // Line6
            // 
            this.Line6.StartBand = this.ReportHeader;
            this.Line6.EndBand = this.ReportFooter;
            this.Line6.StartPointFloat = new DevExpress.Utils.PointFloat(266.17F, 156.6F);
            this.Line6.EndPointFloat = new DevExpress.Utils.PointFloat(266.17F, 0F);
            this.Line6.WidthF = 1F;
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line6.Name = "Line6";
            // 
            // Line8
            // 
            this.Line8.StartBand = this.ReportHeader;
            this.Line8.EndBand = this.ReportFooter;
            this.Line8.StartPointFloat = new DevExpress.Utils.PointFloat(524.5F, 156.6F);
            this.Line8.EndPointFloat = new DevExpress.Utils.PointFloat(524.5F, 0F);
            this.Line8.WidthF = 1F;
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line8.Name = "Line8";
            // 
            // Line9
            // 
            this.Line9.StartBand = this.ReportHeader;
            this.Line9.EndBand = this.ReportFooter;
            this.Line9.StartPointFloat = new DevExpress.Utils.PointFloat(591.17F, 156.6F);
            this.Line9.EndPointFloat = new DevExpress.Utils.PointFloat(591.17F, 0F);
            this.Line9.WidthF = 1F;
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line9.Name = "Line9";
            // 
            // Line10
            // 
            this.Line10.StartBand = this.ReportHeader;
            this.Line10.EndBand = this.ReportFooter;
            this.Line10.StartPointFloat = new DevExpress.Utils.PointFloat(657.83F, 156.6F);
            this.Line10.EndPointFloat = new DevExpress.Utils.PointFloat(657.83F, 0F);
            this.Line10.WidthF = 1F;
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line10.Name = "Line10";
            // 
            // Line5
            // 
            this.Line5.StartBand = this.ReportHeader;
            this.Line5.EndBand = this.ReportFooter;
            this.Line5.StartPointFloat = new DevExpress.Utils.PointFloat(90.12F, 156.6F);
            this.Line5.EndPointFloat = new DevExpress.Utils.PointFloat(90.12F, 0F);
            this.Line5.WidthF = 1F;
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line5.Name = "Line5";
            // 
            // Line2
            // 
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 187.54F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(175F, 2F);
            this.Line2.LineWidth = 1F;
            // 
            // Line12
            // 
            this.Line12.StartBand = this.ReportHeader;
            this.Line12.EndBand = this.ReportFooter;
            this.Line12.StartPointFloat = new DevExpress.Utils.PointFloat(174.5F, 188.54F);
            this.Line12.EndPointFloat = new DevExpress.Utils.PointFloat(174.5F, 0F);
            this.Line12.WidthF = 1F;
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line12.Name = "Line12";
            // 
            // Line1
            // 
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 214.12F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(773.61F, 3F);
            this.Line1.LineWidth = 2F;
            // 
            // Line4
            // 
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 0.39F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(773.61F, 2F);
            this.Line4.LineWidth = 1F;
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line4_Cuoi
            // 
            this.Line4_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 0.39F);
            this.Line4_Cuoi.Name = "Line4_Cuoi";
            this.Line4_Cuoi.SizeF = new System.Drawing.SizeF(773.61F, 2F);
            this.Line4_Cuoi.LineWidth = 1F;
            this.Line4_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Ngay1
            // 
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(183.33F, 8.33F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.SizeF = new System.Drawing.SizeF(83.33F, 15.62F);
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \'AM\', \'PM\')")});
            this.Ngay1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = false;
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // NgayGhiSo1
            // 
            this.NgayGhiSo1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.NgayGhiSo1.Name = "NgayGhiSo1";
            this.NgayGhiSo1.SizeF = new System.Drawing.SizeF(83.33F, 15.62F);
            this.NgayGhiSo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([NgayGhiSo], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \'AM\', \'PM\')")});
            this.NgayGhiSo1.Font = new System.Drawing.Font("Arial", 9F);
            this.NgayGhiSo1.ForeColor = System.Drawing.Color.Black;
            this.NgayGhiSo1.CanGrow = false;
            this.NgayGhiSo1.WordWrap = false;
            this.NgayGhiSo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NgayGhiSo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // So1
            // 
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(100F, 8.33F);
            this.So1.Name = "So1";
            this.So1.SizeF = new System.Drawing.SizeF(75F, 16.67F);
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[So]")});
            this.So1.Font = new System.Drawing.Font("Arial", 9F);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.CanGrow = false;
            this.So1.Tag = "CrFit:0.85";
            this.So1.WordWrap = false;
            this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DienGiai1
            // 
            this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(275F, 8.33F);
            this.DienGiai1.Name = "DienGiai1";
            this.DienGiai1.SizeF = new System.Drawing.SizeF(250F, 16.67F);
            this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DienGiai]")});
            this.DienGiai1.Font = new System.Drawing.Font("Arial", 9F);
            this.DienGiai1.ForeColor = System.Drawing.Color.Black;
            this.DienGiai1.CanGrow = true;
            this.DienGiai1.WordWrap = true;
            this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoHieuTaiKhoanNo1
            // 
            this.SoHieuTaiKhoanNo1.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 8.33F);
            this.SoHieuTaiKhoanNo1.Name = "SoHieuTaiKhoanNo1";
            this.SoHieuTaiKhoanNo1.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
            this.SoHieuTaiKhoanNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuTaiKhoanNo]")});
            this.SoHieuTaiKhoanNo1.Font = new System.Drawing.Font("Arial", 9F);
            this.SoHieuTaiKhoanNo1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuTaiKhoanNo1.CanGrow = true;
            this.SoHieuTaiKhoanNo1.WordWrap = true;
            this.SoHieuTaiKhoanNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieuTaiKhoanNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoHieuTaiKhoanCo1
            // 
            this.SoHieuTaiKhoanCo1.LocationFloat = new DevExpress.Utils.PointFloat(600F, 8.33F);
            this.SoHieuTaiKhoanCo1.Name = "SoHieuTaiKhoanCo1";
            this.SoHieuTaiKhoanCo1.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
            this.SoHieuTaiKhoanCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuTaiKhoanCo]")});
            this.SoHieuTaiKhoanCo1.Font = new System.Drawing.Font("Arial", 9F);
            this.SoHieuTaiKhoanCo1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuTaiKhoanCo1.CanGrow = true;
            this.SoHieuTaiKhoanCo1.WordWrap = true;
            this.SoHieuTaiKhoanCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieuTaiKhoanCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GiaTri1
            // 
            this.GiaTri1.LocationFloat = new DevExpress.Utils.PointFloat(666.67F, 8.33F);
            this.GiaTri1.Name = "GiaTri1";
            this.GiaTri1.SizeF = new System.Drawing.SizeF(100F, 15.62F);
            this.GiaTri1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTri], 0, \'.\', \',\', False)")});
            this.GiaTri1.Font = new System.Drawing.Font("Arial", 9F);
            this.GiaTri1.ForeColor = System.Drawing.Color.Black;
            this.GiaTri1.CanGrow = false;
            this.GiaTri1.Tag = "CrFit";
            this.GiaTri1.WordWrap = false;
            this.GiaTri1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaTri1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text32
            // 
            this.Text32.LocationFloat = new DevExpress.Utils.PointFloat(591.67F, 150F);
            this.Text32.Name = "Text32";
            this.Text32.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            this.Text32.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text32.ForeColor = System.Drawing.Color.Black;
            this.Text32.Text = "(Ký, họ tên, đóng dấu)";
            this.Text32.Multiline = true;
            this.Text32.CanGrow = false;
            this.Text32.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text32.WordWrap = false;
            // 
            // Text24
            // 
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(600F, 125F);
            this.Text24.Name = "Text24";
            this.Text24.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.Text = "Giám đốc";
            this.Text24.Multiline = true;
            this.Text24.CanGrow = false;
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text24.WordWrap = false;
            // 
            // Text26
            // 
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(300F, 150F);
            this.Text26.Name = "Text26";
            this.Text26.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.Text26.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.Text = "(Ký, họ tên)";
            this.Text26.Multiline = true;
            this.Text26.CanGrow = false;
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text26.WordWrap = false;
            // 
            // Text27
            // 
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(300F, 125F);
            this.Text27.Name = "Text27";
            this.Text27.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text27.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.Text = "Kế toán trưởng";
            this.Text27.Multiline = true;
            this.Text27.CanGrow = false;
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text27.WordWrap = false;
            // 
            // Text28
            // 
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 150F);
            this.Text28.Name = "Text28";
            this.Text28.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.Text = "(Ký, họ tên)";
            this.Text28.Multiline = true;
            this.Text28.CanGrow = false;
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            // 
            // Text23
            // 
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 125F);
            this.Text23.Name = "Text23";
            this.Text23.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.Text = "Thủ quỹ";
            this.Text23.Multiline = true;
            this.Text23.CanGrow = false;
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text23.WordWrap = false;
            // 
            // PrintDate1
            // 
            this.PrintDate1.LocationFloat = new DevExpress.Utils.PointFloat(516.67F, 75F);
            this.PrintDate1.Name = "PrintDate1";
            this.PrintDate1.SizeF = new System.Drawing.SizeF(246.04F, 19.72F);
            this.PrintDate1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate(Today(), \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \' AM\', \' PM\')")});
            this.PrintDate1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.PrintDate1.ForeColor = System.Drawing.Color.Black;
            this.PrintDate1.CanGrow = false;
            this.PrintDate1.WordWrap = false;
            this.PrintDate1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PrintDate1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text29
            // 
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 16.67F);
            this.Text29.Name = "Text29";
            this.Text29.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            this.Text29.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text29.ForeColor = System.Drawing.Color.Black;
            this.Text29.Text = "Sổ này có";
            this.Text29.Multiline = true;
            this.Text29.CanGrow = false;
            this.Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text29.WordWrap = false;
            this.Text29.AutoWidth = true;
            // 
            // Line13
            // 
            this.Line13.LocationFloat = new DevExpress.Utils.PointFloat(75F, 32.33F);
            this.Line13.Name = "Line13";
            this.Line13.SizeF = new System.Drawing.SizeF(50F, 2F);
            this.Line13.LineWidth = 1F;
            this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // TotalPageCount1
            // 
            this.TotalPageCount1.LocationFloat = new DevExpress.Utils.PointFloat(75F, 16.67F);
            this.TotalPageCount1.Name = "TotalPageCount1";
            this.TotalPageCount1.SizeF = new System.Drawing.SizeF(35.07F, 19.72F);
            this.TotalPageCount1.PageInfo = DevExpress.XtraPrinting.PageInfo.TotalPageCount;
            this.TotalPageCount1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.TotalPageCount1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text30
            // 
            this.Text30.LocationFloat = new DevExpress.Utils.PointFloat(116.67F, 16.67F);
            this.Text30.Name = "Text30";
            this.Text30.SizeF = new System.Drawing.SizeF(241.67F, 25F);
            this.Text30.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text30.ForeColor = System.Drawing.Color.Black;
            this.Text30.Text = "trang, đánh số từ trang 01 đến trang";
            this.Text30.Multiline = true;
            this.Text30.CanGrow = false;
            this.Text30.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text30.WordWrap = false;
            this.Text30.AutoWidth = true;
            // 
            // TotalPageCount2
            // 
            this.TotalPageCount2.LocationFloat = new DevExpress.Utils.PointFloat(358.33F, 16.67F);
            this.TotalPageCount2.Name = "TotalPageCount2";
            this.TotalPageCount2.SizeF = new System.Drawing.SizeF(41.67F, 19.72F);
            this.TotalPageCount2.PageInfo = DevExpress.XtraPrinting.PageInfo.TotalPageCount;
            this.TotalPageCount2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.TotalPageCount2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line14
            // 
            this.Line14.LocationFloat = new DevExpress.Utils.PointFloat(358.33F, 32.33F);
            this.Line14.Name = "Line14";
            this.Line14.SizeF = new System.Drawing.SizeF(50F, 2F);
            this.Line14.LineWidth = 1F;
            this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line15
            // 
            this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 57.33F);
            this.Line15.Name = "Line15";
            this.Line15.SizeF = new System.Drawing.SizeF(141.67F, 2F);
            this.Line15.LineWidth = 1F;
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text31
            // 
            this.Text31.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 41.67F);
            this.Text31.Name = "Text31";
            this.Text31.SizeF = new System.Drawing.SizeF(91.67F, 25F);
            this.Text31.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text31.ForeColor = System.Drawing.Color.Black;
            this.Text31.Text = "Ngày mở sổ:";
            this.Text31.Multiline = true;
            this.Text31.CanGrow = false;
            this.Text31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text31.WordWrap = false;
            this.Text31.AutoWidth = true;
            // 
            // PageNumber1
            // 
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(709.38F, 4.24F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.SizeF = new System.Drawing.SizeF(63.54F, 16.67F);
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsSoNhatKyThuTien1
            // 
            this.dsSoNhatKyThuTien1.DataSetName = "ReportTemplates.QuanLyQuy.SoNhatKyThuTien.DsSoNhatKyThuTien";
            this.dsSoNhatKyThuTien1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportSoNhatKyThuTien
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
            this.Line8,
            this.Line9,
            this.Line10,
            this.Line5,
            this.Line12});
            this.DataMember = "KhoanMucSoNhatKyThuTien";
            this.DataSource = this.dsSoNhatKyThuTien1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsSoNhatKyThuTien1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
