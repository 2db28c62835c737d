/*
 * Lays out a printable cash-fund ledger as a DevExpress report. The report header prints the
 * titles, the company name and address, the period and account from ChiTietSoQuyTienMat, the
 * column headings and the opening balance. The detail band prints one row per record. The footer
 * adds the period totals and the closing balance, and its sub-band adds the page count, the
 * signature blocks and the print date. The table grid is drawn by vertical cross-band lines from
 * header to footer, with horizontal lines placed in each band. The constructor calls Register
 * before InitializeComponent, which creates the bindings that call CrNum and CrDate, and attaches
 * its handlers only once the controls exist.
 */
namespace ReportTemplates.QuanLyQuy.SoQuy
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.Utils;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// Cash-fund ledger on A4 with 25-unit margins, leaving 777 units of width. The table frame and
    /// column lines end near 776, so widening any of them spills past the margin. Detail rows come
    /// from KhoanMucSoQuyTienMat. Header fields name their own tables in full.
    /// </summary>
    public class XtraReportSoChiTietQuyTienMat : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        /// <summary>
        /// Has zero height and no controls, so the column headings print once in the ReportHeader
        /// and are not repeated on later pages.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        /// <summary>
        /// A sub-band of ReportFooter, so the page-count sentence and signatures print right after
        /// the totals; KeepTogether stops that block from splitting across pages.
        /// </summary>
        private DevExpress.XtraReports.UI.SubBand ReportFooter_Sub1;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel Text25;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        /// <summary>
        /// Does not grow or wrap, so a long period text must fit in its 533-unit width on one line.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel KyBaoCao1;
        private DevExpress.XtraReports.UI.XRLabel TaiKhoan1;
        /// <summary>
        /// Unlike the other header fields, this one and DiaChi1 can grow and wrap, so a long name
        /// or address takes extra lines instead of running on.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel Text41;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        /// <summary>
        /// Spans 516.67 to 683.33 under the Số phát sinh heading, between the column lines at
        /// 516.17 and 682.83, and splits that heading from its Nợ and Có sub-headings.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line20;
        /// <summary>
        /// This 2-unit rule at Y 256.83 closes the heading row; Line3 at 290.67 closes the
        /// opening-balance row beneath it.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line2;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        /// <summary>
        /// Splits the document-number heading from Thu and Chi across 133.33 to 300, matching the
        /// column lines at 132.83 and 299.5.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line14;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLine Line3;
        /// <summary>
        /// Cross-band lines run from the report header to the report footer. Moving a column means
        /// changing its line's start and end X together with the header labels and detail fields
        /// under it.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box6_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box6_Phai;
        private DevExpress.XtraReports.UI.XRLine Box6_Tren;
        private DevExpress.XtraReports.UI.XRLine Box6_Duoi;
        /// <summary>
        /// Sits at the top of the page footer so the table box is closed on pages where the report
        /// footer does not appear.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box6_DongTrang;
        /// <summary>
        /// Each column line runs from Y 193.06 in the header to about Y 68 in the footer, so it
        /// crosses every detail row in between.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line7;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line11;
        /// <summary>
        /// Starts at Y 225 instead of 193, below the merged heading, so it divides only the Thu and
        /// Chi sub-columns; Line17 does the same for Nợ and Có.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line18;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line12;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line13;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line15;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line17;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line16;
        private DevExpress.XtraReports.UI.XRLabel Text42;
        /// <summary>
        /// Passes ' ' and '.' to CrNum where the detail amounts pass '.' and ','. The same opening
        /// balance feeds TonCuoiKy1.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel DuNoDauKy1;
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        private DevExpress.XtraReports.UI.XRLine Line9;
        /// <summary>
        /// Same geometry as the Detail row line, so the last row gets its dotted separator inside
        /// the footer.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line9_Cuoi;
        /// <summary>
        /// Together with Ngay1, it formats the date fields through CrDate with a dd/MM/yyyy
        /// pattern.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel NgayGhiSo1;
        private DevExpress.XtraReports.UI.XRLabel SoHieuChungTuThu1;
        private DevExpress.XtraReports.UI.XRLabel SoHieuChungTuChi1;
        /// <summary>
        /// The only detail field allowed to grow and wrap, so a long description makes its row
        /// taller than 28.12.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel DienGiai1;
        private DevExpress.XtraReports.UI.XRLabel SoHieuTaiKhoanDoiUng1;
        private DevExpress.XtraReports.UI.XRLabel No1;
        private DevExpress.XtraReports.UI.XRLabel Co1;
        private DevExpress.XtraReports.UI.XRLabel Ton1;
        /// <summary>
        /// Sits at Y 35.1 between the totals row at 8.33 and the closing-balance row at 41.67.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line10;
        private DevExpress.XtraReports.UI.XRLabel Text18;
        private DevExpress.XtraReports.UI.XRLabel Text20;
        /// <summary>
        /// Running over the whole report, this total covers every detail row rather than one page.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofNo1;
        private DevExpress.XtraReports.UI.XRLabel SumofCo1;
        /// <summary>
        /// Each 'x' label fills a cell with no value: Text15 and Text12 mark the account and
        /// balance cells of the totals row, and Text17, Text19 and Text22 mark the account, Nợ and
        /// Có cells of the closing row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRLabel Text15;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel Text19;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        /// <summary>
        /// Closing balance is opening plus receipts minus payments, e.g. 1,000,000 + 500,000 −
        /// 200,000 = 1,300,000.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel TonCuoiKy1;
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLabel Text29;
        private DevExpress.XtraReports.UI.XRLabel Text32;
        private DevExpress.XtraReports.UI.XRLabel Text24;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel Text27;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        /// <summary>
        /// Shows the day of printing, not the end of the reported period.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel PrintDate1;
        private DevExpress.XtraReports.UI.XRLine Line5;
        /// <summary>
        /// PageInfo.Total prints the document's page count; the dotted Line5 at the same X
        /// underlines it.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo TotalPageCount1;
        private DevExpress.XtraReports.UI.XRLabel Text30;
        /// <summary>
        /// Shows the same total as TotalPageCount1, filling both blanks of the page-count sentence.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo TotalPageCount2;
        private DevExpress.XtraReports.UI.XRLine Line6;
        /// <summary>
        /// A dotted blank drawn after the Ngày mở sổ label; no value is bound to it.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line1;
        private DevExpress.XtraReports.UI.XRLabel Text31;
        /// <summary>
        /// Printed in every page footer, right-aligned near the table's right edge.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        /// <summary>
        /// The DataSource; InitializeComponent only sets its name and schema mode and adds no rows.
        /// </summary>
        private DsSoQuy dsSoQuy1;
        private IContainer components = null;
        public XtraReportSoChiTietQuyTienMat()
        {
            // Runs before InitializeComponent, whose expression bindings call CrNum and CrDate.
            XtraCrystalFunctions.Register();
            InitializeComponent();
            // Called after InitializeComponent so the bands and controls already exist when the
            // report is handed over.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
            XtraCrystalFunctions.AttachGroupNumber(this);
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from a finalizer; the
            // null check covers the case where components was never assigned.
            if (disposing && this.components != null)
            {
                this.components.Dispose();	
            }
            // Runs in every case, so the report's own bands and controls are released even when
            // components is null.
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            this.ReportFooter_Sub1 = new DevExpress.XtraReports.UI.SubBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.KyBaoCao1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text41 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line20 = new DevExpress.XtraReports.UI.XRLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line14 = new DevExpress.XtraReports.UI.XRLine();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.Box6_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box6_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box6_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box6_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box6_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Line7 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line11 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line18 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line13 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line15 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line17 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text42 = new DevExpress.XtraReports.UI.XRLabel();
            this.DuNoDauKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Line9_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.NgayGhiSo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuChungTuThu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuChungTuChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuTaiKhoanDoiUng1 = new DevExpress.XtraReports.UI.XRLabel();
            this.No1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Co1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ton1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line10 = new DevExpress.XtraReports.UI.XRLine();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofCo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.TonCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Text29 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text32 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.PrintDate1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.TotalPageCount1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.Text30 = new DevExpress.XtraReports.UI.XRLabel();
            this.TotalPageCount2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.Line6 = new DevExpress.XtraReports.UI.XRLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Text31 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsSoQuy1 = new DsSoQuy();
            ((System.ComponentModel.ISupportInitialize)(this.dsSoQuy1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.TopMargin.HeightF = 25F;
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.HeightF = 25F;
            this.BottomMargin.Name = "BottomMargin";
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line20,
            this.Line2,
            this.Line14,
            this.Line3,
            this.Box6_Tren,
            this.Text14,
            this.Text21,
            this.Text25,
            this.Text13,
            this.Text16,
            this.KyBaoCao1,
            this.TaiKhoan1,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Text41,
            this.Text3,
            this.Text11,
            this.Text8,
            this.Text10,
            this.Text9,
            this.Text4,
            this.Text5,
            this.Text7,
            this.Text2,
            this.Text6,
            this.Text1,
            this.Text42,
            this.DuNoDauKy1});
            this.ReportHeader.HeightF = 291.6667F;
            this.ReportHeader.KeepTogether = true;
            this.ReportHeader.Name = "ReportHeader";
            this.PageHeader.HeightF = 0F;
            this.PageHeader.Name = "PageHeader";
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line9,
            this.Ngay1,
            this.NgayGhiSo1,
            this.SoHieuChungTuThu1,
            this.SoHieuChungTuChi1,
            this.DienGiai1,
            this.SoHieuTaiKhoanDoiUng1,
            this.No1,
            this.Co1,
            this.Ton1});
            this.Detail.HeightF = 28.12F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box6_Duoi,
            this.Line9_Cuoi,
            this.Line10,
            this.Line4,
            this.Text18,
            this.Text20,
            this.SumofNo1,
            this.SumofCo1,
            this.Text12,
            this.Text15,
            this.Text17,
            this.Text19,
            this.Text22,
            this.TonCuoiKy1});
            this.ReportFooter.HeightF = 69.1F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter_Sub1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line5,
            this.Line6,
            this.Line1,
            this.Text29,
            this.Text32,
            this.Text24,
            this.Text26,
            this.Text27,
            this.Text28,
            this.Text23,
            this.PrintDate1,
            this.TotalPageCount1,
            this.Text30,
            this.TotalPageCount2,
            this.Text31});
            this.ReportFooter_Sub1.HeightF = 204.1666F;
            this.ReportFooter_Sub1.KeepTogether = true;
            this.ReportFooter.SubBands.AddRange(new DevExpress.XtraReports.UI.SubBand[] {
            this.ReportFooter_Sub1});
            this.ReportFooter_Sub1.Name = "ReportFooter_Sub1";
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box6_DongTrang,
            this.PageNumber1});
            this.PageFooter.HeightF = 25.07118F;
            this.PageFooter.Name = "PageFooter";
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(183.3333F, 83.33333F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new System.Drawing.SizeF(450F, 33.33333F);
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.Text = "SỔ KẾ TOÁN CHI TIẾT QUỸ TIỀN MẶT";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 8.333333F);
            this.Text21.Name = "Text21";
            this.Text21.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.Text = "Đơn vị:........................";
            this.Text21.Multiline = true;
            this.Text21.CanGrow = false;
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text21.WordWrap = false;
            this.Text21.AutoWidth = true;
            this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 33.33333F);
            this.Text25.Name = "Text25";
            this.Text25.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text25.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text25.ForeColor = System.Drawing.Color.Black;
            this.Text25.Text = "Địa chỉ:......................";
            this.Text25.Multiline = true;
            this.Text25.CanGrow = false;
            this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text25.WordWrap = false;
            this.Text25.AutoWidth = true;
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(508.3333F, 33.33333F);
            this.Text13.Name = "Text13";
            this.Text13.SizeF = new System.Drawing.SizeF(266.6667F, 41.66666F);
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.Text = "(Ban hành theo QĐ số 15/2006/QĐ-BTC \r\nngày 20/3/2006 của Bộ trường BTC)";
            this.Text13.Multiline = true;
            this.Text13.CanGrow = false;
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(541.6667F, 8.333333F);
            this.Text16.Name = "Text16";
            this.Text16.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.Text16.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.Text = "Mẫu số S07a-DN";
            this.Text16.Multiline = true;
            this.Text16.CanGrow = false;
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text16.WordWrap = false;
            this.KyBaoCao1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietSoQuyTienMat.KyBaoCao]")});
            this.KyBaoCao1.LocationFloat = new DevExpress.Utils.PointFloat(133.3333F, 141.6667F);
            this.KyBaoCao1.Name = "KyBaoCao1";
            this.KyBaoCao1.SizeF = new System.Drawing.SizeF(533.3333F, 25F);
            this.KyBaoCao1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.KyBaoCao1.ForeColor = System.Drawing.Color.Black;
            this.KyBaoCao1.CanGrow = false;
            this.KyBaoCao1.Tag = "CrFit:0.85";
            this.KyBaoCao1.WordWrap = false;
            this.KyBaoCao1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.KyBaoCao1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.TaiKhoan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietSoQuyTienMat.TaiKhoan]")});
            this.TaiKhoan1.LocationFloat = new DevExpress.Utils.PointFloat(366.6667F, 116.6667F);
            this.TaiKhoan1.Name = "TaiKhoan1";
            this.TaiKhoan1.SizeF = new System.Drawing.SizeF(138.5433F, 16.66667F);
            this.TaiKhoan1.Font = new System.Drawing.Font("Arial", 10F);
            this.TaiKhoan1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoan1.CanGrow = false;
            this.TaiKhoan1.Tag = "CrFit:0.85";
            this.TaiKhoan1.WordWrap = false;
            this.TaiKhoan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(65.61902F, 9.383065F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(409.375F, 16.04F);
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Italic);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.CanGrow = true;
            this.TenDoanhNghiep1.WordWrap = true;
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(66.66666F, 33.33333F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new System.Drawing.SizeF(408.3333F, 16.04F);
            this.DiaChi1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = true;
            this.DiaChi1.WordWrap = true;
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text41.LocationFloat = new DevExpress.Utils.PointFloat(291.6667F, 116.6666F);
            this.Text41.Name = "Text41";
            this.Text41.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text41.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text41.ForeColor = System.Drawing.Color.Black;
            this.Text41.Text = "Tài khoản:...............";
            this.Text41.Multiline = true;
            this.Text41.CanGrow = false;
            this.Text41.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text41.WordWrap = false;
            this.Text41.AutoWidth = true;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 200F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new System.Drawing.SizeF(58.33333F, 50F);
            this.Text3.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.Text = "Ngày tháng";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Line20.LineWidth = 1;
            this.Line20.LocationFloat = new DevExpress.Utils.PointFloat(516.6667F, 224F);
            this.Line20.Name = "Line20";
            this.Line20.SizeF = new System.Drawing.SizeF(166.6667F, 2F);
            this.Line2.LineWidth = 2;
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 256.8333F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(775F, 3F);
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(683.3333F, 208.3333F);
            this.Text11.Name = "Text11";
            this.Text11.SizeF = new System.Drawing.SizeF(83.33333F, 25F);
            this.Text11.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.Text = "Số tồn";
            this.Text11.Multiline = true;
            this.Text11.CanGrow = false;
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text11.WordWrap = false;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(608.3333F, 233.3333F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new System.Drawing.SizeF(66.66666F, 25F);
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.Text = "Có";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text8.WordWrap = false;
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(533.3333F, 191.6667F);
            this.Text10.Name = "Text10";
            this.Text10.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text10.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.Text = "Số phát sinh";
            this.Text10.Multiline = true;
            this.Text10.CanGrow = false;
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text10.WordWrap = false;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(525F, 233.3333F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new System.Drawing.SizeF(66.66666F, 25F);
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.Text = "Nợ";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text9.WordWrap = false;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(466.6667F, 191.6667F);
            this.Text4.Name = "Text4";
            this.Text4.SizeF = new System.Drawing.SizeF(41.66666F, 58.33333F);
            this.Text4.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.Text = "TK \r\nđối \r\nứng";
            this.Text4.Multiline = true;
            this.Text4.CanGrow = false;
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(291.6667F, 208.3333F);
            this.Text5.Name = "Text5";
            this.Text5.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text5.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.Text = "Diễn giải";
            this.Text5.Multiline = true;
            this.Text5.CanGrow = false;
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text5.WordWrap = false;
            this.Line14.LineWidth = 1;
            this.Line14.LocationFloat = new DevExpress.Utils.PointFloat(133.3333F, 224.35F);
            this.Line14.Name = "Line14";
            this.Line14.SizeF = new System.Drawing.SizeF(166.6667F, 2F);
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(225F, 233.3333F);
            this.Text7.Name = "Text7";
            this.Text7.SizeF = new System.Drawing.SizeF(66.66666F, 25F);
            this.Text7.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.Text = "Chi";
            this.Text7.Multiline = true;
            this.Text7.CanGrow = false;
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text7.WordWrap = false;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(158.3333F, 200F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new System.Drawing.SizeF(125F, 25F);
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.Text = "Số hiệu chứng từ";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(133.3333F, 233.3333F);
            this.Text6.Name = "Text6";
            this.Text6.SizeF = new System.Drawing.SizeF(66.66666F, 25F);
            this.Text6.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.Text = "Thu";
            this.Text6.Multiline = true;
            this.Text6.CanGrow = false;
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text6.WordWrap = false;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(66.66666F, 191.6667F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new System.Drawing.SizeF(58.33333F, 66.66666F);
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.Text = "Ngày tháng\r\nchứng từ";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Line3.LineWidth = 1;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 290.6667F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(775F, 2F);
            this.Box6_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 191.6667F);
            this.Box6_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 69.03418F);
            this.Box6_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box6_Trai.StartBand = this.ReportHeader;
            this.Box6_Trai.Name = "Box6_Trai";
            this.Box6_Trai.EndBand = this.ReportFooter;
            this.Box6_Trai.WidthF = 2F;
            this.Box6_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(774.0417F, 191.6667F);
            this.Box6_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(774.0417F, 69.03418F);
            this.Box6_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box6_Phai.StartBand = this.ReportHeader;
            this.Box6_Phai.Name = "Box6_Phai";
            this.Box6_Phai.EndBand = this.ReportFooter;
            this.Box6_Phai.WidthF = 2F;
            this.Box6_Tren.LineWidth = 2;
            this.Box6_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 190.1667F);
            this.Box6_Tren.Name = "Box6_Tren";
            this.Box6_Tren.SizeF = new System.Drawing.SizeF(776.0417F, 3F);
            this.Box6_Duoi.LineWidth = 2;
            this.Box6_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 67.53418F);
            this.Box6_Duoi.Name = "Box6_Duoi";
            this.Box6_Duoi.SizeF = new System.Drawing.SizeF(776.0417F, 3F);
            this.Box6_DongTrang.LineWidth = 2;
            this.Box6_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box6_DongTrang.Name = "Box6_DongTrang";
            this.Box6_DongTrang.SizeF = new System.Drawing.SizeF(776.0417F, 3F);
            this.Line7.StartPointFloat = new DevExpress.Utils.PointFloat(66.16666F, 193.0625F);
            this.Line7.EndPointFloat = new DevExpress.Utils.PointFloat(66.16666F, 68.0625F);
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line7.StartBand = this.ReportHeader;
            this.Line7.Name = "Line7";
            this.Line7.EndBand = this.ReportFooter;
            this.Line7.WidthF = 1F;
            this.Line11.StartPointFloat = new DevExpress.Utils.PointFloat(132.8333F, 193.0625F);
            this.Line11.EndPointFloat = new DevExpress.Utils.PointFloat(132.8333F, 68.0625F);
            this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line11.StartBand = this.ReportHeader;
            this.Line11.Name = "Line11";
            this.Line11.EndBand = this.ReportFooter;
            this.Line11.WidthF = 1F;
            this.Line18.StartPointFloat = new DevExpress.Utils.PointFloat(216.1667F, 225F);
            this.Line18.EndPointFloat = new DevExpress.Utils.PointFloat(216.1667F, 69.03418F);
            this.Line18.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line18.StartBand = this.ReportHeader;
            this.Line18.Name = "Line18";
            this.Line18.EndBand = this.ReportFooter;
            this.Line18.WidthF = 1F;
            this.Line12.StartPointFloat = new DevExpress.Utils.PointFloat(299.5F, 193.0625F);
            this.Line12.EndPointFloat = new DevExpress.Utils.PointFloat(299.5F, 68.0625F);
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line12.StartBand = this.ReportHeader;
            this.Line12.Name = "Line12";
            this.Line12.EndBand = this.ReportFooter;
            this.Line12.WidthF = 1F;
            this.Line13.StartPointFloat = new DevExpress.Utils.PointFloat(466.1667F, 193.0625F);
            this.Line13.EndPointFloat = new DevExpress.Utils.PointFloat(466.1667F, 66.67418F);
            this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line13.StartBand = this.ReportHeader;
            this.Line13.Name = "Line13";
            this.Line13.EndBand = this.ReportFooter;
            this.Line13.WidthF = 1F;
            this.Line15.StartPointFloat = new DevExpress.Utils.PointFloat(516.1667F, 193.0625F);
            this.Line15.EndPointFloat = new DevExpress.Utils.PointFloat(516.1667F, 68.0625F);
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line15.StartBand = this.ReportHeader;
            this.Line15.Name = "Line15";
            this.Line15.EndBand = this.ReportFooter;
            this.Line15.WidthF = 1F;
            this.Line17.StartPointFloat = new DevExpress.Utils.PointFloat(599.5F, 225F);
            this.Line17.EndPointFloat = new DevExpress.Utils.PointFloat(599.5F, 69.03418F);
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line17.StartBand = this.ReportHeader;
            this.Line17.Name = "Line17";
            this.Line17.EndBand = this.ReportFooter;
            this.Line17.WidthF = 1F;
            this.Line16.StartPointFloat = new DevExpress.Utils.PointFloat(682.8333F, 193.0625F);
            this.Line16.EndPointFloat = new DevExpress.Utils.PointFloat(682.8333F, 68.0625F);
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line16.StartBand = this.ReportHeader;
            this.Line16.Name = "Line16";
            this.Line16.EndBand = this.ReportFooter;
            this.Line16.WidthF = 1F;
            this.Text42.LocationFloat = new DevExpress.Utils.PointFloat(308.3333F, 266.6667F);
            this.Text42.Name = "Text42";
            this.Text42.SizeF = new System.Drawing.SizeF(158.3333F, 24.93F);
            this.Text42.Font = new System.Drawing.Font("Arial", 9F);
            this.Text42.ForeColor = System.Drawing.Color.Black;
            this.Text42.Text = "- Số tồn đầu kỳ";
            this.Text42.Multiline = true;
            this.Text42.CanGrow = false;
            this.Text42.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text42.WordWrap = false;
            this.Text42.AutoWidth = true;
            this.DuNoDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietSoQuyTienMat.DuNoDauKy], 0, \' \', \'.\', False)")});
            this.DuNoDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(691.6667F, 266.6667F);
            this.DuNoDauKy1.Name = "DuNoDauKy1";
            this.DuNoDauKy1.SizeF = new System.Drawing.SizeF(75F, 14.51F);
            this.DuNoDauKy1.Font = new System.Drawing.Font("Arial", 9F);
            this.DuNoDauKy1.ForeColor = System.Drawing.Color.Black;
            this.DuNoDauKy1.CanGrow = false;
            this.DuNoDauKy1.Tag = "CrFit";
            this.DuNoDauKy1.WordWrap = false;
            this.DuNoDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DuNoDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \'AM\', \'PM\')")});
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(75F, 8.333333F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.SizeF = new System.Drawing.SizeF(62.78F, 12.85F);
            this.Ngay1.Font = new System.Drawing.Font("Arial", 8F);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = false;
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line9.LineWidth = 1;
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(1.388889F, 0.3888885F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(772.2222F, 2F);
            this.Line9_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line9_Cuoi.LineWidth = 1;
            this.Line9_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(1.388889F, 0.3888885F);
            this.Line9_Cuoi.Name = "Line9_Cuoi";
            this.Line9_Cuoi.SizeF = new System.Drawing.SizeF(772.2222F, 2F);
            this.NgayGhiSo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([NgayGhiSo], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \'AM\', \'PM\')")});
            this.NgayGhiSo1.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 8.333333F);
            this.NgayGhiSo1.Name = "NgayGhiSo1";
            this.NgayGhiSo1.SizeF = new System.Drawing.SizeF(58.33333F, 12.85F);
            this.NgayGhiSo1.Font = new System.Drawing.Font("Arial", 8F);
            this.NgayGhiSo1.ForeColor = System.Drawing.Color.Black;
            this.NgayGhiSo1.CanGrow = false;
            this.NgayGhiSo1.WordWrap = false;
            this.NgayGhiSo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NgayGhiSo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoHieuChungTuThu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuChungTuThu]")});
            this.SoHieuChungTuThu1.LocationFloat = new DevExpress.Utils.PointFloat(141.6667F, 8.333333F);
            this.SoHieuChungTuThu1.Name = "SoHieuChungTuThu1";
            this.SoHieuChungTuThu1.SizeF = new System.Drawing.SizeF(75F, 15.97F);
            this.SoHieuChungTuThu1.Font = new System.Drawing.Font("Arial", 8F);
            this.SoHieuChungTuThu1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuChungTuThu1.CanGrow = false;
            this.SoHieuChungTuThu1.Tag = "CrFit:0.85";
            this.SoHieuChungTuThu1.WordWrap = false;
            this.SoHieuChungTuThu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieuChungTuThu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoHieuChungTuChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuChungTuChi]")});
            this.SoHieuChungTuChi1.LocationFloat = new DevExpress.Utils.PointFloat(225F, 8.333333F);
            this.SoHieuChungTuChi1.Name = "SoHieuChungTuChi1";
            this.SoHieuChungTuChi1.SizeF = new System.Drawing.SizeF(75F, 15.97F);
            this.SoHieuChungTuChi1.Font = new System.Drawing.Font("Arial", 8F);
            this.SoHieuChungTuChi1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuChungTuChi1.CanGrow = false;
            this.SoHieuChungTuChi1.Tag = "CrFit:0.85";
            this.SoHieuChungTuChi1.WordWrap = false;
            this.SoHieuChungTuChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieuChungTuChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DienGiai]")});
            this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(308.3333F, 8.333333F);
            this.DienGiai1.Name = "DienGiai1";
            this.DienGiai1.SizeF = new System.Drawing.SizeF(158.3333F, 15.97F);
            this.DienGiai1.Font = new System.Drawing.Font("Arial", 8F);
            this.DienGiai1.ForeColor = System.Drawing.Color.Black;
            this.DienGiai1.CanGrow = true;
            this.DienGiai1.WordWrap = true;
            this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoHieuTaiKhoanDoiUng1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuTaiKhoanDoiUng]")});
            this.SoHieuTaiKhoanDoiUng1.LocationFloat = new DevExpress.Utils.PointFloat(475F, 8.333333F);
            this.SoHieuTaiKhoanDoiUng1.Name = "SoHieuTaiKhoanDoiUng1";
            this.SoHieuTaiKhoanDoiUng1.SizeF = new System.Drawing.SizeF(41.66666F, 15.97F);
            this.SoHieuTaiKhoanDoiUng1.Font = new System.Drawing.Font("Arial", 8F);
            this.SoHieuTaiKhoanDoiUng1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuTaiKhoanDoiUng1.CanGrow = false;
            this.SoHieuTaiKhoanDoiUng1.Tag = "CrFit:0.85";
            this.SoHieuTaiKhoanDoiUng1.WordWrap = false;
            this.SoHieuTaiKhoanDoiUng1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieuTaiKhoanDoiUng1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.No1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([No], 0, \'.\', \',\', False)")});
            this.No1.LocationFloat = new DevExpress.Utils.PointFloat(516.6667F, 8.333333F);
            this.No1.Name = "No1";
            this.No1.SizeF = new System.Drawing.SizeF(79.16666F, 12.85F);
            this.No1.Font = new System.Drawing.Font("Arial", 8F);
            this.No1.ForeColor = System.Drawing.Color.Black;
            this.No1.CanGrow = false;
            this.No1.Tag = "CrFit";
            this.No1.WordWrap = false;
            this.No1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.No1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Co1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Co], 0, \'.\', \',\', False)")});
            this.Co1.LocationFloat = new DevExpress.Utils.PointFloat(600F, 8.333333F);
            this.Co1.Name = "Co1";
            this.Co1.SizeF = new System.Drawing.SizeF(79.16666F, 12.85F);
            this.Co1.Font = new System.Drawing.Font("Arial", 8F);
            this.Co1.ForeColor = System.Drawing.Color.Black;
            this.Co1.CanGrow = false;
            this.Co1.Tag = "CrFit";
            this.Co1.WordWrap = false;
            this.Co1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Co1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Ton1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Ton], 0, \'.\', \',\', False)")});
            this.Ton1.LocationFloat = new DevExpress.Utils.PointFloat(683.3333F, 8.333333F);
            this.Ton1.Name = "Ton1";
            this.Ton1.SizeF = new System.Drawing.SizeF(86.45833F, 12.85F);
            this.Ton1.Font = new System.Drawing.Font("Arial", 8F);
            this.Ton1.ForeColor = System.Drawing.Color.Black;
            this.Ton1.CanGrow = false;
            this.Ton1.Tag = "CrFit";
            this.Ton1.WordWrap = false;
            this.Ton1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ton1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Line10.LineWidth = 1;
            this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(1.388889F, 35.10689F);
            this.Line10.Name = "Line10";
            this.Line10.SizeF = new System.Drawing.SizeF(773.6111F, 2F);
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(308.3333F, 8.333333F);
            this.Text18.Name = "Text18";
            this.Text18.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text18.Font = new System.Drawing.Font("Arial", 8F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.Text = "- Cộng số phát sinh trong kỳ";
            this.Text18.Multiline = true;
            this.Text18.CanGrow = false;
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text18.WordWrap = false;
            this.Text18.AutoWidth = true;
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(308.3333F, 41.66666F);
            this.Text20.Name = "Text20";
            this.Text20.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text20.Font = new System.Drawing.Font("Arial", 9F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.Text = "- Số tồn cuối kỳ";
            this.Text20.Multiline = true;
            this.Text20.CanGrow = false;
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text20.WordWrap = false;
            this.Text20.AutoWidth = true;
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([No]), 0, \'.\', \',\', False)")});
            this.SumofNo1.LocationFloat = new DevExpress.Utils.PointFloat(516.6667F, 8.333333F);
            this.SumofNo1.Name = "SumofNo1";
            this.SumofNo1.SizeF = new System.Drawing.SizeF(77.08334F, 13.33F);
            this.SumofNo1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofNo1.ForeColor = System.Drawing.Color.Black;
            this.SumofNo1.CanGrow = false;
            this.SumofNo1.Tag = "CrFit";
            this.SumofNo1.WordWrap = false;
            this.SumofNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofNo1.Summary = xrSummary1;
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([Co]), 0, \'.\', \',\', False)")});
            this.SumofCo1.LocationFloat = new DevExpress.Utils.PointFloat(600F, 8.333333F);
            this.SumofCo1.Name = "SumofCo1";
            this.SumofCo1.SizeF = new System.Drawing.SizeF(79.16666F, 13.33F);
            this.SumofCo1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofCo1.ForeColor = System.Drawing.Color.Black;
            this.SumofCo1.CanGrow = false;
            this.SumofCo1.Tag = "CrFit";
            this.SumofCo1.WordWrap = false;
            this.SumofCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofCo1.Summary = xrSummary2;
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(716.6667F, 8.333333F);
            this.Text12.Name = "Text12";
            this.Text12.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text12.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.Text = "x";
            this.Text12.Multiline = true;
            this.Text12.CanGrow = false;
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text12.WordWrap = false;
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(475F, 8.333333F);
            this.Text15.Name = "Text15";
            this.Text15.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text15.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.Text = "x";
            this.Text15.Multiline = true;
            this.Text15.CanGrow = false;
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text15.WordWrap = false;
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(475F, 41.66666F);
            this.Text17.Name = "Text17";
            this.Text17.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text17.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.Text = "x";
            this.Text17.Multiline = true;
            this.Text17.CanGrow = false;
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(558.3333F, 41.66666F);
            this.Text19.Name = "Text19";
            this.Text19.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text19.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.Text = "x";
            this.Text19.Multiline = true;
            this.Text19.CanGrow = false;
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text19.WordWrap = false;
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(633.3333F, 41.66666F);
            this.Text22.Name = "Text22";
            this.Text22.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text22.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.Text = "x";
            this.Text22.Multiline = true;
            this.Text22.CanGrow = false;
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text22.WordWrap = false;
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.TonCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietSoQuyTienMat.DuNoDauKy] + sumSum([No]) - sumSum([Co]), 0, \'.\', \'," +
                    "\', False)")});
            this.TonCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(683.3333F, 41.66666F);
            this.TonCuoiKy1.Name = "TonCuoiKy1";
            this.TonCuoiKy1.SizeF = new System.Drawing.SizeF(83.33333F, 13.33F);
            this.TonCuoiKy1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.TonCuoiKy1.ForeColor = System.Drawing.Color.Black;
            this.TonCuoiKy1.CanGrow = false;
            this.TonCuoiKy1.Tag = "CrFit";
            this.TonCuoiKy1.WordWrap = false;
            this.TonCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TonCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.TonCuoiKy1.Summary = xrSummary3;
            this.Line4.LineWidth = 1;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(773.6111F, 2F);
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 8.333333F);
            this.Text29.Name = "Text29";
            this.Text29.SizeF = new System.Drawing.SizeF(66.66666F, 25F);
            this.Text29.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text29.ForeColor = System.Drawing.Color.Black;
            this.Text29.Text = "Sổ này có";
            this.Text29.Multiline = true;
            this.Text29.CanGrow = false;
            this.Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text29.WordWrap = false;
            this.Text29.AutoWidth = true;
            this.Text32.LocationFloat = new DevExpress.Utils.PointFloat(600F, 141.6667F);
            this.Text32.Name = "Text32";
            this.Text32.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text32.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text32.ForeColor = System.Drawing.Color.Black;
            this.Text32.Text = "(Ký, họ tên, đóng dấu)";
            this.Text32.Multiline = true;
            this.Text32.CanGrow = false;
            this.Text32.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text32.WordWrap = false;
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(608.3333F, 116.6667F);
            this.Text24.Name = "Text24";
            this.Text24.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.Text = "Giám đốc";
            this.Text24.Multiline = true;
            this.Text24.CanGrow = false;
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text24.WordWrap = false;
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(266.6667F, 141.6667F);
            this.Text26.Name = "Text26";
            this.Text26.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.Text26.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.Text = "(Ký, họ tên)";
            this.Text26.Multiline = true;
            this.Text26.CanGrow = false;
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text26.WordWrap = false;
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(266.6667F, 116.6667F);
            this.Text27.Name = "Text27";
            this.Text27.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text27.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.Text = "Kế toán trưởng";
            this.Text27.Multiline = true;
            this.Text27.CanGrow = false;
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text27.WordWrap = false;
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 141.6667F);
            this.Text28.Name = "Text28";
            this.Text28.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.Text = "(Ký, họ tên)";
            this.Text28.Multiline = true;
            this.Text28.CanGrow = false;
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 116.6667F);
            this.Text23.Name = "Text23";
            this.Text23.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.Text = "Người ghi sổ";
            this.Text23.Multiline = true;
            this.Text23.CanGrow = false;
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text23.WordWrap = false;
            this.PrintDate1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate(Today(), \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \' AM\', \' PM\')")});
            this.PrintDate1.LocationFloat = new DevExpress.Utils.PointFloat(516.6667F, 83.33333F);
            this.PrintDate1.Name = "PrintDate1";
            this.PrintDate1.SizeF = new System.Drawing.SizeF(246.0417F, 19.72F);
            this.PrintDate1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.PrintDate1.ForeColor = System.Drawing.Color.Black;
            this.PrintDate1.CanGrow = false;
            this.PrintDate1.WordWrap = false;
            this.PrintDate1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PrintDate1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line5.LineWidth = 1;
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(75F, 24F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(50F, 2F);
            this.TotalPageCount1.LocationFloat = new DevExpress.Utils.PointFloat(75F, 8.333333F);
            this.TotalPageCount1.Name = "TotalPageCount1";
            this.TotalPageCount1.SizeF = new System.Drawing.SizeF(35.07F, 19.72F);
            this.TotalPageCount1.PageInfo = DevExpress.XtraPrinting.PageInfo.Total;
            this.TotalPageCount1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.TotalPageCount1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text30.LocationFloat = new DevExpress.Utils.PointFloat(116.6667F, 8.333333F);
            this.Text30.Name = "Text30";
            this.Text30.SizeF = new System.Drawing.SizeF(241.6667F, 25F);
            this.Text30.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text30.ForeColor = System.Drawing.Color.Black;
            this.Text30.Text = "trang, đánh số từ trang 01 đến trang";
            this.Text30.Multiline = true;
            this.Text30.CanGrow = false;
            this.Text30.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text30.WordWrap = false;
            this.Text30.AutoWidth = true;
            this.TotalPageCount2.LocationFloat = new DevExpress.Utils.PointFloat(358.3333F, 8.333333F);
            this.TotalPageCount2.Name = "TotalPageCount2";
            this.TotalPageCount2.SizeF = new System.Drawing.SizeF(41.66666F, 19.72F);
            this.TotalPageCount2.PageInfo = DevExpress.XtraPrinting.PageInfo.Total;
            this.TotalPageCount2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.TotalPageCount2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line6.LineWidth = 1;
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(358.3333F, 24F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(50F, 2F);
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line1.LineWidth = 1;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(91.66666F, 49F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(141.6667F, 2F);
            this.Text31.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 33.33333F);
            this.Text31.Name = "Text31";
            this.Text31.SizeF = new System.Drawing.SizeF(91.66666F, 25F);
            this.Text31.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text31.ForeColor = System.Drawing.Color.Black;
            this.Text31.Text = "Ngày mở sổ:";
            this.Text31.Multiline = true;
            this.Text31.CanGrow = false;
            this.Text31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text31.WordWrap = false;
            this.Text31.AutoWidth = true;
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(708.3333F, 5.9f);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.SizeF = new System.Drawing.SizeF(66.31836F, 15.68917F);
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.dsSoQuy1.DataSetName = "ReportTemplates.QuanLyQuy.SoQuy.DsSoQuy";
            this.dsSoQuy1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.ReportFooter,
            this.PageFooter});
            this.CrossBandControls.AddRange(new DevExpress.XtraReports.UI.XRCrossBandControl[] {
            this.Box6_Trai,
            this.Box6_Phai,
            this.Line7,
            this.Line11,
            this.Line18,
            this.Line12,
            this.Line13,
            this.Line15,
            this.Line17,
            this.Line16});
            this.DataMember = "KhoanMucSoQuyTienMat";
            this.DataSource = this.dsSoQuy1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsSoQuy1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
