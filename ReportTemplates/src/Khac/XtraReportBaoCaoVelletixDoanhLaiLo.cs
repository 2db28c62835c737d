/*
 * Builds a landscape A4 print layout of item rows with stock, purchase, sale, discount and profit
 * columns. PageHeader holds the company lines, title, period and two-row column titles. Detail
 * prints one row per item, grouped by item group name. GroupFooter1 prints per-group sums, and
 * ReportFooter prints grand sums, the page-count sentence and the print date. Cross-band lines run
 * from PageHeader or Detail down into ReportFooter to draw the frame and the column grid. The
 * constructor registers the CrNum and CrDate expression functions, builds the layout, then
 * attaches XtraCrystalFunctions handlers to the finished report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ReportTemplates.Khac
{
    /// <summary>
    /// Landscape A4 report over DataMember KhoanMucBaoCaoVelletixDoanhLaiLo, grouped ascending by
    /// TenNhomVatTuHangHoa. Page 1169 wide less 25+25 margins leaves 1119 printable, so the
    /// 1117.708 frame lines just fit.
    /// </summary>
    public class XtraReportBaoCaoVelletixDoanhLaiLo : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Both margin bands are 25 high, matching Margins(25, 25, 25, 25) set at the end of
        /// InitializeComponent, so change them together.
        /// </summary>
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// ReportHeader is hidden, so the title and company lines sit in PageHeader and print on
        /// every page.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        /// <summary>
        /// Groups on TenNhomVatTuHangHoa; every row of the data member needs that column, and the
        /// group label prints it above a dotted line.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        /// <summary>
        /// TenVatTuHangHoa1 is the only detail label with CanGrow and WordWrap true, so a long item
        /// name can make a row taller than 25.35 and the cross-band lines stretch with it.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        /// <summary>
        /// KeepTogether on GroupFooter1 stops a group's sum row from splitting across a page break.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        /// <summary>
        /// Box1_DongTrang at y 0 spans the full frame width, closing the frame at the bottom of
        /// each page.
        /// </summary>
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        /// <summary>
        /// The frame runs from PageHeader y 108.33 to ReportFooter y 34.72. Box1_Tren and Box1_Duoi
        /// close it at the same heights, so move all four together.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        /// <summary>
        /// The y of 106.83 plus half of the 3-high line is 108.33, where the vertical frame lines
        /// start; Box1_Duoi likewise gives 33.22 + 1.5 = 34.72.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        /// <summary>
        /// Column dividers cross from PageHeader to ReportFooter. A moved column needs its header
        /// label, detail label and both footer sums moved to match.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line14;
        /// <summary>
        /// Text5 ends at 19.79 + 61.11 = 80.90, just before TenDoanhNghiep1 at 81.25, so widening
        /// this label overlaps the bound name.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        /// <summary>
        /// At y 165.67 in a 166.67-high band, this rule lies along the bottom edge of the header,
        /// under the column titles.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line24;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        /// <summary>
        /// Dividers that start at 141.67 split a column into sub-columns below Line9 and Line22:
        /// Line1 391.17, Line12 499.5, Line27 574.5, Line3 632.83, Line18 713.39, Line28 785.61,
        /// Line19 839.78, Line21 941.17. Full-height ones start at 108.33: Line14, Line2, Line16,
        /// Line15, Line23 and Line11.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line1;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line2;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line3;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line11;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line15;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        /// <summary>
        /// Line9 spans x 348.96 to 687.5 at y 140.67, the base of the top title row for the
        /// stock-in and purchase columns; Line22 does the same from 641.67 to 1008.33.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line9;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel Text27;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line12;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line16;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line18;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line19;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line21;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line23;
        private DevExpress.XtraReports.UI.XRLabel Text50;
        private DevExpress.XtraReports.UI.XRLine Line22;
        /// <summary>
        /// Line25, Line26 and Line20 are 2-wide back-slant lines, so in practice they are
        /// near-vertical dividers in the header at x 40.67, 129.56 and 311.15. Line13, Line5 and
        /// Line17 continue them from Detail at 41.17, 130.06 and 310.61.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line25;
        private DevExpress.XtraReports.UI.XRLine Line26;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel KyBaoCao1;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line28;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLabel Text20;
        private DevExpress.XtraReports.UI.XRLabel Text15;
        private DevExpress.XtraReports.UI.XRLabel Text19;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line27;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text25;
        private DevExpress.XtraReports.UI.XRLine Line20;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLine Line29;
        private DevExpress.XtraReports.UI.XRLabel GroupNameTenNhomVatTuHangHoa1;
        private DevExpress.XtraReports.UI.XRLine Line10;
        /// <summary>
        /// Line10 draws a dotted line at the top of every detail row, and Line10_Cuoi repeats it at
        /// the top of ReportFooter, so the last row is also closed before the grand totals.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line10_Cuoi;
        /// <summary>
        /// Running is Report, so sumRecordNumber counts 1, 2, 3 across the whole report and does
        /// not restart at a new group.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLabel MaVatTuHangHoa1;
        private DevExpress.XtraReports.UI.XRLabel TenVatTuHangHoa1;
        /// <summary>
        /// Every numeric label passes the same trailing CrNum arguments; keep them identical so
        /// that all columns format alike.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SoLuongTonDauKy1;
        private DevExpress.XtraReports.UI.XRLabel GiaTriTonDauKy1;
        private DevExpress.XtraReports.UI.XRLabel SoLuongMua1;
        private DevExpress.XtraReports.UI.XRLabel GiaTriMua1;
        private DevExpress.XtraReports.UI.XRLabel SoLuongHangMuaTraLai1;
        private DevExpress.XtraReports.UI.XRLabel GiaTriBan1;
        private DevExpress.XtraReports.UI.XRLabel LaiGop1;
        private DevExpress.XtraReports.UI.XRLabel SoLuongTonCuoi1;
        private DevExpress.XtraReports.UI.XRLabel GiaTriTonCuoi1;
        private DevExpress.XtraReports.UI.XRLabel SoLuongBan1;
        private DevExpress.XtraReports.UI.XRLabel SoLuongHangBanTraLai1;
        /// <summary>
        /// Starts in Detail, not PageHeader, so it does not cut through the header's slanted lines.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line13;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line5;
        private DevExpress.XtraReports.UI.XRLabel TongTienChietKhau1;
        /// <summary>
        /// Shows GiaTriMua / SoLuongMua, or 0 when the quantity is 0, which avoids a division by
        /// zero. Example: 1,200,000 / 40 = 30,000.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel GiaMuaTrungBinh1;
        /// <summary>
        /// Same rule with GiaTriBan / SoLuongBan.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel GiaBanTrungBinh1;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line17;
        private DevExpress.XtraReports.UI.XRLabel DonViTinh1;
        private DevExpress.XtraReports.UI.XRLine Line4;
        /// <summary>
        /// Group and grand sums use the same sumSum expression, and only Summary.Running sets the
        /// scope. For example, if group A has LaiGop 100 and 50 and group B has 30, the group
        /// footers show 150 and 30 and ReportFooter shows 180.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofLaiGop2;
        /// <summary>
        /// Despite the name, this binds sumSum([TongTienChietKhau]), a group sum.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel VarofTongTienChietKhau1;
        /// <summary>
        /// Each sum label keeps the x of its detail column, for example GiaTriBan at 717.36 in
        /// Detail, GroupFooter1 and ReportFooter.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofGiaTriBan2;
        private DevExpress.XtraReports.UI.XRLabel SumofGiaTriMua1;
        private DevExpress.XtraReports.UI.XRLabel SumofGiaTriTonCuoi1;
        private DevExpress.XtraReports.UI.XRLabel SumofGiaTriTonDauKy1;
        /// <summary>
        /// Text28 and Text18 sit at the same x of 141.67 in different bands, under the item-name
        /// column.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel Text29;
        private DevExpress.XtraReports.UI.XRLine Line8;
        /// <summary>
        /// TotalPageCount1 and TotalPageCount2 both show the total page count, placed on either
        /// side of Text30 so the sentence reads count, text, count.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo TotalPageCount1;
        private DevExpress.XtraReports.UI.XRLabel Text30;
        private DevExpress.XtraReports.UI.XRPageInfo TotalPageCount2;
        private DevExpress.XtraReports.UI.XRLine Line6;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLabel Text31;
        /// <summary>
        /// Today() is evaluated when the report prints, so the date shown does not come from the
        /// data.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel PrintDate3;
        private DevExpress.XtraReports.UI.XRLabel Text18;
        private DevExpress.XtraReports.UI.XRLabel SumofLaiGop1;
        private DevExpress.XtraReports.UI.XRLabel SumofGiaTriBan1;
        private DevExpress.XtraReports.UI.XRLabel SumofTongTienChietKhau2;
        private DevExpress.XtraReports.UI.XRLabel SumofGiaTriMua2;
        private DevExpress.XtraReports.UI.XRLabel SumofGiaTriTonCuoi2;
        /// <summary>
        /// Despite the name, this binds sumSum([GiaTriTonDauKy]), a sum, not an average.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel AvgofGiaTriTonDauKy1;
        private DevExpress.XtraReports.UI.XRLine Line30;
        /// <summary>
        /// PageNumber1 is right-aligned at x 1050 with a width of 66.32, so it ends at 1116.32,
        /// inside the right frame line.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        /// <summary>
        /// Besides the detail table, bindings read ThongTinDoanhNghiep and
        /// ChiTietBaoCaoVelletixDoanhLaiLo.KyBaoCao, so the caller fills those tables too.
        /// </summary>
        private DsBaoCaoVelletixDoanhLaiLo dsBaoCaoVelletixDoanhLaiLo1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public XtraReportBaoCaoVelletixDoanhLaiLo()
        {
            // Called before InitializeComponent, because the bindings created there use CrNum and
            // CrDate, which are not built-in expression functions.
            XtraCrystalFunctions.Register();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // These hooks run after InitializeComponent, since they act on bands and controls that
            // only exist once it has run.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            // Many labels are CanGrow false and WordWrap false, with Tag "CrFit" or "CrFit:0.85".
            // Keep those tags when adding a label of the same kind.
            XtraCrystalFunctions.AttachShrinkToFit(this);
            XtraCrystalFunctions.AttachGroupNumber(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this file, so it stays null and the guard skips the
            // call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // base.Dispose runs whether disposing is true or false, so the report's own cleanup
            // always takes place.
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary5 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary7 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary8 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary11 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary12 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary13 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary14 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary15 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary16 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary17 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line14 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line24 = new DevExpress.XtraReports.UI.XRLine();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line1 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line2 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line3 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line11 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line15 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line12 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line18 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line19 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line21 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line23 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text50 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line22 = new DevExpress.XtraReports.UI.XRLine();
            this.Line25 = new DevExpress.XtraReports.UI.XRLine();
            this.Line26 = new DevExpress.XtraReports.UI.XRLine();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.KyBaoCao1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line28 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line27 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line20 = new DevExpress.XtraReports.UI.XRLine();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line29 = new DevExpress.XtraReports.UI.XRLine();
            this.GroupNameTenNhomVatTuHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line10 = new DevExpress.XtraReports.UI.XRLine();
            this.Line10_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaVatTuHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenVatTuHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuongTonDauKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaTriTonDauKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuongMua1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaTriMua1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuongHangMuaTraLai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaTriBan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.LaiGop1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuongTonCuoi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaTriTonCuoi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuongBan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuongHangBanTraLai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line13 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line5 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.TongTienChietKhau1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaMuaTrungBinh1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaBanTrungBinh1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line17 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.DonViTinh1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.SumofLaiGop2 = new DevExpress.XtraReports.UI.XRLabel();
            this.VarofTongTienChietKhau1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofGiaTriBan2 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofGiaTriMua1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofGiaTriTonCuoi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofGiaTriTonDauKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text29 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.TotalPageCount1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.Text30 = new DevExpress.XtraReports.UI.XRLabel();
            this.TotalPageCount2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.Line6 = new DevExpress.XtraReports.UI.XRLine();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Text31 = new DevExpress.XtraReports.UI.XRLabel();
            this.PrintDate3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofLaiGop1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofGiaTriBan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofTongTienChietKhau2 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofGiaTriMua2 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofGiaTriTonCuoi2 = new DevExpress.XtraReports.UI.XRLabel();
            this.AvgofGiaTriTonDauKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line30 = new DevExpress.XtraReports.UI.XRLine();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsBaoCaoVelletixDoanhLaiLo1 = new ReportTemplates.Khac.DsBaoCaoVelletixDoanhLaiLo();
            ((System.ComponentModel.ISupportInitialize)(this.dsBaoCaoVelletixDoanhLaiLo1)).BeginInit();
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
            this.ReportHeader.HeightF = 15.28F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.Visible = false;
            this.ReportHeader.KeepTogether = true;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Tren,
            this.Line24,
            this.Line9,
            this.Line22,
            this.Line25,
            this.Line26,
            this.Line20,
            this.Text14,
            this.Text17,
            this.Text5,
            this.Text6,
            this.Text1,
            this.Text2,
            this.Text4,
            this.Text8,
            this.Text9,
            this.Text12,
            this.Text13,
            this.Text21,
            this.Text26,
            this.Text27,
            this.Text50,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.KyBaoCao1,
            this.Text3,
            this.Text7,
            this.Text11,
            this.Text10,
            this.Text20,
            this.Text15,
            this.Text19,
            this.Text16,
            this.Text25,
            this.Text22});
            this.PageHeader.HeightF = 166.6667F;
            this.PageHeader.Name = "PageHeader";
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line29,
            this.GroupNameTenNhomVatTuHangHoa1});
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("TenNhomVatTuHangHoa", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.HeightF = 25F;
            this.GroupHeader1.Level = 0;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line10,
            this.RecordNumber1,
            this.MaVatTuHangHoa1,
            this.TenVatTuHangHoa1,
            this.SoLuongTonDauKy1,
            this.GiaTriTonDauKy1,
            this.SoLuongMua1,
            this.GiaTriMua1,
            this.SoLuongHangMuaTraLai1,
            this.GiaTriBan1,
            this.LaiGop1,
            this.SoLuongTonCuoi1,
            this.GiaTriTonCuoi1,
            this.SoLuongBan1,
            this.SoLuongHangBanTraLai1,
            this.TongTienChietKhau1,
            this.GiaMuaTrungBinh1,
            this.GiaBanTrungBinh1,
            this.DonViTinh1});
            this.Detail.HeightF = 25.35417F;
            this.Detail.Name = "Detail";
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line4,
            this.SumofLaiGop2,
            this.VarofTongTienChietKhau1,
            this.SumofGiaTriBan2,
            this.SumofGiaTriMua1,
            this.SumofGiaTriTonCuoi1,
            this.SumofGiaTriTonDauKy1,
            this.Text28});
            this.GroupFooter1.HeightF = 24.02649F;
            this.GroupFooter1.Level = 0;
            this.GroupFooter1.KeepTogether = true;
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line10_Cuoi,
            this.Line8,
            this.Line6,
            this.Line7,
            this.Line30,
            this.Text29,
            this.TotalPageCount1,
            this.Text30,
            this.TotalPageCount2,
            this.Text31,
            this.PrintDate3,
            this.Text18,
            this.SumofLaiGop1,
            this.SumofGiaTriBan1,
            this.SumofTongTienChietKhau2,
            this.SumofGiaTriMua2,
            this.SumofGiaTriTonCuoi2,
            this.AvgofGiaTriTonDauKy1});
            this.ReportFooter.HeightF = 91.66667F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang,
            this.PageNumber1});
            this.PageFooter.HeightF = 15.69F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text14
            // 
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(183.3333F, 50F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new System.Drawing.SizeF(766.6667F, 25F);
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.Text = "BÁO CÁO MUA BÁN LÃI LỖ";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 34.72222F);
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.StartBand = this.PageHeader;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 108.3333F);
            this.Box1_Trai.WidthF = 2F;
            this.Box1_Trai.Name = "Box1_Trai";
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(1115.708F, 34.72222F);
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.StartBand = this.PageHeader;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(1115.708F, 108.3333F);
            this.Box1_Phai.WidthF = 2F;
            this.Box1_Phai.Name = "Box1_Phai";
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 106.8333F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(1117.708F, 3F);
            this.Box1_Tren.LineWidth = 2F;
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 33.22222F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(1117.708F, 3F);
            this.Box1_Duoi.LineWidth = 2F;
            // 
            // Box1_DongTrang
            // 
            this.Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_DongTrang.Name = "Box1_DongTrang";
            this.Box1_DongTrang.SizeF = new System.Drawing.SizeF(1117.708F, 3F);
            this.Box1_DongTrang.LineWidth = 2F;
            // 
            // Text17
            // 
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(0F, 126.3889F);
            this.Text17.Name = "Text17";
            this.Text17.SizeF = new System.Drawing.SizeF(41.66666F, 15.69444F);
            this.Text17.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.Text = "STT";
            this.Text17.Multiline = true;
            this.Text17.CanGrow = false;
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Line14
            // 
            this.Line14.EndBand = this.ReportFooter;
            this.Line14.EndPointFloat = new DevExpress.Utils.PointFloat(348.1111F, 33.61111F);
            this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line14.StartBand = this.PageHeader;
            this.Line14.StartPointFloat = new DevExpress.Utils.PointFloat(348.1111F, 108.3333F);
            this.Line14.WidthF = 1F;
            this.Line14.Name = "Line14";
            // 
            // Text5
            // 
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(19.79167F, 0.6944885F);
            this.Text5.Name = "Text5";
            this.Text5.SizeF = new System.Drawing.SizeF(61.11108F, 25F);
            this.Text5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.Text = "Đơn vị:";
            this.Text5.Multiline = true;
            this.Text5.CanGrow = false;
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text5.WordWrap = false;
            this.Text5.AutoWidth = true;
            // 
            // Text6
            // 
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(19.44443F, 26.38888F);
            this.Text6.Name = "Text6";
            this.Text6.SizeF = new System.Drawing.SizeF(61.11108F, 25F);
            this.Text6.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.Text = "Địa chỉ:";
            this.Text6.Multiline = true;
            this.Text6.CanGrow = false;
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text6.WordWrap = false;
            this.Text6.AutoWidth = true;
            // 
            // Line24
            // 
            this.Line24.LocationFloat = new DevExpress.Utils.PointFloat(0F, 165.6667F);
            this.Line24.Name = "Line24";
            this.Line24.SizeF = new System.Drawing.SizeF(1116.667F, 2F);
            this.Line24.LineWidth = 1F;
            // 
            // Text1
            // 
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(41.66666F, 126.3889F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new System.Drawing.SizeF(83.33334F, 15.69444F);
            this.Text1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.Text = "Mã";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text1.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(358.3333F, 116.6667F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.Text = "Tồn đầu";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // Line1
            // 
            this.Line1.EndBand = this.ReportFooter;
            this.Line1.EndPointFloat = new DevExpress.Utils.PointFloat(391.1667F, 33.61111F);
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line1.StartBand = this.PageHeader;
            this.Line1.StartPointFloat = new DevExpress.Utils.PointFloat(391.1667F, 141.6667F);
            this.Line1.WidthF = 1F;
            this.Line1.Name = "Line1";
            // 
            // Text4
            // 
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(500F, 116.6667F);
            this.Text4.Name = "Text4";
            this.Text4.SizeF = new System.Drawing.SizeF(105.2117F, 25F);
            this.Text4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.Text = "Nhập";
            this.Text4.Multiline = true;
            this.Text4.CanGrow = false;
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text4.WordWrap = false;
            // 
            // Line2
            // 
            this.Line2.EndBand = this.ReportFooter;
            this.Line2.EndPointFloat = new DevExpress.Utils.PointFloat(457.8333F, 33.61111F);
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line2.StartBand = this.PageHeader;
            this.Line2.StartPointFloat = new DevExpress.Utils.PointFloat(457.8333F, 108.3333F);
            this.Line2.WidthF = 1F;
            this.Line2.Name = "Line2";
            // 
            // Line3
            // 
            this.Line3.EndBand = this.ReportFooter;
            this.Line3.EndPointFloat = new DevExpress.Utils.PointFloat(632.8333F, 33.61111F);
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line3.StartBand = this.PageHeader;
            this.Line3.StartPointFloat = new DevExpress.Utils.PointFloat(632.8333F, 141.6667F);
            this.Line3.WidthF = 1F;
            this.Line3.Name = "Line3";
            // 
            // Text8
            // 
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(712.5001F, 116.3194F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new System.Drawing.SizeF(108.3333F, 16.66666F);
            this.Text8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.Text = "Xuất";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text8.WordWrap = false;
            // 
            // Text9
            // 
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(908.3334F, 116.6667F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new System.Drawing.SizeF(108.3333F, 16.66666F);
            this.Text9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.Text = "Tồn cuối";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text9.WordWrap = false;
            // 
            // Text12
            // 
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(141.6667F, 126.3889F);
            this.Text12.Name = "Text12";
            this.Text12.SizeF = new System.Drawing.SizeF(141.6667F, 15.69444F);
            this.Text12.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.Text = "Tên hàng";
            this.Text12.Multiline = true;
            this.Text12.CanGrow = false;
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text12.WordWrap = false;
            // 
            // Line11
            // 
            this.Line11.EndBand = this.ReportFooter;
            this.Line11.EndPointFloat = new DevExpress.Utils.PointFloat(1057.833F, 33.61111F);
            this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line11.StartBand = this.PageHeader;
            this.Line11.StartPointFloat = new DevExpress.Utils.PointFloat(1057.833F, 108.3333F);
            this.Line11.WidthF = 1F;
            this.Line11.Name = "Line11";
            // 
            // Line15
            // 
            this.Line15.EndBand = this.ReportFooter;
            this.Line15.EndPointFloat = new DevExpress.Utils.PointFloat(894.9899F, 33.96132F);
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line15.StartBand = this.PageHeader;
            this.Line15.StartPointFloat = new DevExpress.Utils.PointFloat(894.9899F, 108.6813F);
            this.Line15.WidthF = 1F;
            this.Line15.Name = "Line15";
            // 
            // Text13
            // 
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(358.3333F, 141.6667F);
            this.Text13.Name = "Text13";
            this.Text13.SizeF = new System.Drawing.SizeF(33.33334F, 15.69444F);
            this.Text13.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.Text = "SL";
            this.Text13.Multiline = true;
            this.Text13.CanGrow = false;
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text13.WordWrap = false;
            // 
            // Line9
            // 
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(348.9583F, 140.6667F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(338.5417F, 2F);
            this.Line9.LineWidth = 1F;
            // 
            // Text21
            // 
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(633.3334F, 141.6667F);
            this.Text21.Name = "Text21";
            this.Text21.SizeF = new System.Drawing.SizeF(41.66663F, 25F);
            this.Text21.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.Text = "Trả lại";
            this.Text21.Multiline = true;
            this.Text21.CanGrow = false;
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            // 
            // Text26
            // 
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(1008.333F, 116.6667F);
            this.Text26.Name = "Text26";
            this.Text26.SizeF = new System.Drawing.SizeF(49.99998F, 50F);
            this.Text26.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.Text = "Tổng chiết khấu";
            this.Text26.Multiline = true;
            this.Text26.CanGrow = false;
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text27
            // 
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(1066.667F, 125.0001F);
            this.Text27.Name = "Text27";
            this.Text27.SizeF = new System.Drawing.SizeF(50F, 24.02748F);
            this.Text27.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.Text = "Lãi";
            this.Text27.Multiline = true;
            this.Text27.CanGrow = false;
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text27.WordWrap = false;
            // 
            // Line12
            // 
            this.Line12.EndBand = this.ReportFooter;
            this.Line12.EndPointFloat = new DevExpress.Utils.PointFloat(499.5F, 33.61111F);
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line12.StartBand = this.PageHeader;
            this.Line12.StartPointFloat = new DevExpress.Utils.PointFloat(499.5F, 141.6667F);
            this.Line12.WidthF = 1F;
            this.Line12.Name = "Line12";
            // 
            // Line16
            // 
            this.Line16.EndBand = this.ReportFooter;
            this.Line16.EndPointFloat = new DevExpress.Utils.PointFloat(673.1111F, 33.61111F);
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line16.StartBand = this.PageHeader;
            this.Line16.StartPointFloat = new DevExpress.Utils.PointFloat(673.1111F, 108.3333F);
            this.Line16.WidthF = 1F;
            this.Line16.Name = "Line16";
            // 
            // Line18
            // 
            this.Line18.EndBand = this.ReportFooter;
            this.Line18.EndPointFloat = new DevExpress.Utils.PointFloat(713.39F, 33.61111F);
            this.Line18.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line18.StartBand = this.PageHeader;
            this.Line18.StartPointFloat = new DevExpress.Utils.PointFloat(713.39F, 141.6667F);
            this.Line18.WidthF = 1F;
            this.Line18.Name = "Line18";
            // 
            // Line19
            // 
            this.Line19.EndBand = this.ReportFooter;
            this.Line19.EndPointFloat = new DevExpress.Utils.PointFloat(839.7824F, 33.61111F);
            this.Line19.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line19.StartBand = this.PageHeader;
            this.Line19.StartPointFloat = new DevExpress.Utils.PointFloat(839.7824F, 141.6667F);
            this.Line19.WidthF = 1F;
            this.Line19.Name = "Line19";
            // 
            // Line21
            // 
            this.Line21.EndBand = this.ReportFooter;
            this.Line21.EndPointFloat = new DevExpress.Utils.PointFloat(941.1736F, 33.61111F);
            this.Line21.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line21.StartBand = this.PageHeader;
            this.Line21.StartPointFloat = new DevExpress.Utils.PointFloat(941.1736F, 141.6667F);
            this.Line21.WidthF = 1F;
            this.Line21.Name = "Line21";
            // 
            // Line23
            // 
            this.Line23.EndBand = this.ReportFooter;
            this.Line23.EndPointFloat = new DevExpress.Utils.PointFloat(1007.833F, 33.61111F);
            this.Line23.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line23.StartBand = this.PageHeader;
            this.Line23.StartPointFloat = new DevExpress.Utils.PointFloat(1007.833F, 108.3333F);
            this.Line23.WidthF = 1F;
            this.Line23.Name = "Line23";
            // 
            // Text50
            // 
            this.Text50.LocationFloat = new DevExpress.Utils.PointFloat(838.8889F, 141.6667F);
            this.Text50.Name = "Text50";
            this.Text50.SizeF = new System.Drawing.SizeF(58.33337F, 25F);
            this.Text50.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text50.ForeColor = System.Drawing.Color.Black;
            this.Text50.Text = "Khách trả";
            this.Text50.Multiline = true;
            this.Text50.CanGrow = false;
            this.Text50.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text50.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text50.WordWrap = false;
            // 
            // Line22
            // 
            this.Line22.LocationFloat = new DevExpress.Utils.PointFloat(641.6667F, 140.6667F);
            this.Line22.Name = "Line22";
            this.Line22.SizeF = new System.Drawing.SizeF(366.6671F, 2F);
            this.Line22.LineWidth = 1F;
            // 
            // Line25
            // 
            this.Line25.LocationFloat = new DevExpress.Utils.PointFloat(40.66666F, 108.3333F);
            this.Line25.Name = "Line25";
            this.Line25.SizeF = new System.Drawing.SizeF(2F, 58.26397F);
            this.Line25.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line25.LineWidth = 1F;
            // 
            // Line26
            // 
            this.Line26.LocationFloat = new DevExpress.Utils.PointFloat(129.5555F, 108.3333F);
            this.Line26.Name = "Line26";
            this.Line26.SizeF = new System.Drawing.SizeF(2F, 58.26389F);
            this.Line26.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line26.LineWidth = 1F;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(81.25F, 2.430689F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(628.82F, 16.66667F);
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Arial", 10F);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.WordWrap = false;
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChi1
            // 
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(83.33333F, 29.16601F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new System.Drawing.SizeF(615.2801F, 16.66667F);
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Arial", 10F);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.WordWrap = false;
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // KyBaoCao1
            // 
            this.KyBaoCao1.LocationFloat = new DevExpress.Utils.PointFloat(383.3333F, 83.33334F);
            this.KyBaoCao1.Name = "KyBaoCao1";
            this.KyBaoCao1.SizeF = new System.Drawing.SizeF(400F, 16.66667F);
            this.KyBaoCao1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietBaoCaoVelletixDoanhLaiLo.KyBaoCao]")});
            this.KyBaoCao1.Font = new System.Drawing.Font("Arial", 10F);
            this.KyBaoCao1.ForeColor = System.Drawing.Color.Black;
            this.KyBaoCao1.CanGrow = false;
            this.KyBaoCao1.Tag = "CrFit:0.85";
            this.KyBaoCao1.WordWrap = false;
            this.KyBaoCao1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.KyBaoCao1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line28
            // 
            this.Line28.EndBand = this.ReportFooter;
            this.Line28.EndPointFloat = new DevExpress.Utils.PointFloat(785.6054F, 33.61111F);
            this.Line28.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line28.StartBand = this.PageHeader;
            this.Line28.StartPointFloat = new DevExpress.Utils.PointFloat(785.6054F, 141.6667F);
            this.Line28.WidthF = 1F;
            this.Line28.Name = "Line28";
            // 
            // Text3
            // 
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(904.1667F, 141.6667F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new System.Drawing.SizeF(33.33331F, 15.69444F);
            this.Text3.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.Text = "SL";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.WordWrap = false;
            // 
            // Text7
            // 
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(950F, 141.6667F);
            this.Text7.Name = "Text7";
            this.Text7.SizeF = new System.Drawing.SizeF(50F, 15.69444F);
            this.Text7.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.Text = "Giá trị";
            this.Text7.Multiline = true;
            this.Text7.CanGrow = false;
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text7.WordWrap = false;
            // 
            // Text11
            // 
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(678.8196F, 140.9723F);
            this.Text11.Name = "Text11";
            this.Text11.SizeF = new System.Drawing.SizeF(33.33334F, 15.69444F);
            this.Text11.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.Text = "SL";
            this.Text11.Multiline = true;
            this.Text11.CanGrow = false;
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text11.WordWrap = false;
            // 
            // Text10
            // 
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(729.1667F, 141.6667F);
            this.Text10.Name = "Text10";
            this.Text10.SizeF = new System.Drawing.SizeF(50F, 15.69444F);
            this.Text10.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.Text = "Giá trị";
            this.Text10.Multiline = true;
            this.Text10.CanGrow = false;
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text10.WordWrap = false;
            // 
            // Text20
            // 
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(786.1111F, 141.6667F);
            this.Text20.Name = "Text20";
            this.Text20.SizeF = new System.Drawing.SizeF(50F, 15.69444F);
            this.Text20.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.Text = "Giá TB";
            this.Text20.Multiline = true;
            this.Text20.CanGrow = false;
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text20.WordWrap = false;
            // 
            // Text15
            // 
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(500F, 141.6667F);
            this.Text15.Name = "Text15";
            this.Text15.SizeF = new System.Drawing.SizeF(50F, 15.69444F);
            this.Text15.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.Text = "Giá trị";
            this.Text15.Multiline = true;
            this.Text15.CanGrow = false;
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text15.WordWrap = false;
            // 
            // Text19
            // 
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(458.3333F, 141.6667F);
            this.Text19.Name = "Text19";
            this.Text19.SizeF = new System.Drawing.SizeF(41.66663F, 15.69444F);
            this.Text19.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.Text = "SL";
            this.Text19.Multiline = true;
            this.Text19.CanGrow = false;
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text19.WordWrap = false;
            // 
            // Line27
            // 
            this.Line27.EndBand = this.ReportFooter;
            this.Line27.EndPointFloat = new DevExpress.Utils.PointFloat(574.5F, 33.61111F);
            this.Line27.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line27.StartBand = this.PageHeader;
            this.Line27.StartPointFloat = new DevExpress.Utils.PointFloat(574.5F, 141.6667F);
            this.Line27.WidthF = 1F;
            this.Line27.Name = "Line27";
            // 
            // Text16
            // 
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(400F, 141.6667F);
            this.Text16.Name = "Text16";
            this.Text16.SizeF = new System.Drawing.SizeF(50F, 15.69444F);
            this.Text16.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.Text = "Giá trị";
            this.Text16.Multiline = true;
            this.Text16.CanGrow = false;
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text16.WordWrap = false;
            // 
            // Text25
            // 
            this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(583.3333F, 141.6667F);
            this.Text25.Name = "Text25";
            this.Text25.SizeF = new System.Drawing.SizeF(50F, 15.69444F);
            this.Text25.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text25.ForeColor = System.Drawing.Color.Black;
            this.Text25.Text = "Giá TB";
            this.Text25.Multiline = true;
            this.Text25.CanGrow = false;
            this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text25.WordWrap = false;
            // 
            // Line20
            // 
            this.Line20.LocationFloat = new DevExpress.Utils.PointFloat(311.1458F, 111.4583F);
            this.Line20.Name = "Line20";
            this.Line20.SizeF = new System.Drawing.SizeF(2F, 55.14235F);
            this.Line20.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line20.LineWidth = 1F;
            // 
            // Text22
            // 
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(314.5833F, 126.3889F);
            this.Text22.Name = "Text22";
            this.Text22.SizeF = new System.Drawing.SizeF(36.11133F, 15.69444F);
            this.Text22.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.Text = "ĐVT";
            this.Text22.Multiline = true;
            this.Text22.CanGrow = false;
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text22.WordWrap = false;
            // 
            // Line29
            // 
            this.Line29.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line29.Name = "Line29";
            this.Line29.SizeF = new System.Drawing.SizeF(1116.667F, 2F);
            this.Line29.LineWidth = 1F;
            this.Line29.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // GroupNameTenNhomVatTuHangHoa1
            // 
            this.GroupNameTenNhomVatTuHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(141.6667F, 8.333336F);
            this.GroupNameTenNhomVatTuHangHoa1.Name = "GroupNameTenNhomVatTuHangHoa1";
            this.GroupNameTenNhomVatTuHangHoa1.SizeF = new System.Drawing.SizeF(166.6667F, 16.66667F);
            this.GroupNameTenNhomVatTuHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNhomVatTuHangHoa]")});
            this.GroupNameTenNhomVatTuHangHoa1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.GroupNameTenNhomVatTuHangHoa1.ForeColor = System.Drawing.Color.Black;
            this.GroupNameTenNhomVatTuHangHoa1.CanGrow = false;
            this.GroupNameTenNhomVatTuHangHoa1.Tag = "CrFit:0.85";
            this.GroupNameTenNhomVatTuHangHoa1.WordWrap = false;
            this.GroupNameTenNhomVatTuHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupNameTenNhomVatTuHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line10
            // 
            this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line10.Name = "Line10";
            this.Line10.SizeF = new System.Drawing.SizeF(1116.667F, 2F);
            this.Line10.LineWidth = 1F;
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line10_Cuoi
            // 
            this.Line10_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line10_Cuoi.Name = "Line10_Cuoi";
            this.Line10_Cuoi.SizeF = new System.Drawing.SizeF(1116.667F, 2F);
            this.Line10_Cuoi.LineWidth = 1F;
            this.Line10_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // RecordNumber1
            // 
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8.333336F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(38.54166F, 12.5F);
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 7F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.WordWrap = false;
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.Summary = xrSummary1;
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // MaVatTuHangHoa1
            // 
            this.MaVatTuHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(45.83334F, 8.333336F);
            this.MaVatTuHangHoa1.Name = "MaVatTuHangHoa1";
            this.MaVatTuHangHoa1.SizeF = new System.Drawing.SizeF(83.33334F, 16.66667F);
            this.MaVatTuHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaVatTuHangHoa]")});
            this.MaVatTuHangHoa1.Font = new System.Drawing.Font("Arial", 7F);
            this.MaVatTuHangHoa1.ForeColor = System.Drawing.Color.Black;
            this.MaVatTuHangHoa1.CanGrow = false;
            this.MaVatTuHangHoa1.Tag = "CrFit:0.85";
            this.MaVatTuHangHoa1.WordWrap = false;
            this.MaVatTuHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaVatTuHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenVatTuHangHoa1
            // 
            this.TenVatTuHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(134.7222F, 8.333336F);
            this.TenVatTuHangHoa1.Name = "TenVatTuHangHoa1";
            this.TenVatTuHangHoa1.SizeF = new System.Drawing.SizeF(174.9999F, 16.66667F);
            this.TenVatTuHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenVatTuHangHoa]")});
            this.TenVatTuHangHoa1.Font = new System.Drawing.Font("Arial", 7F);
            this.TenVatTuHangHoa1.ForeColor = System.Drawing.Color.Black;
            this.TenVatTuHangHoa1.CanGrow = true;
            this.TenVatTuHangHoa1.WordWrap = true;
            this.TenVatTuHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenVatTuHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoLuongTonDauKy1
            // 
            this.SoLuongTonDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(350F, 8.333336F);
            this.SoLuongTonDauKy1.Name = "SoLuongTonDauKy1";
            this.SoLuongTonDauKy1.SizeF = new System.Drawing.SizeF(37.5F, 12.5F);
            this.SoLuongTonDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongTonDauKy], 0, \' \', \',\', False)")});
            this.SoLuongTonDauKy1.Font = new System.Drawing.Font("Arial", 7F);
            this.SoLuongTonDauKy1.ForeColor = System.Drawing.Color.Black;
            this.SoLuongTonDauKy1.CanGrow = false;
            this.SoLuongTonDauKy1.Tag = "CrFit";
            this.SoLuongTonDauKy1.WordWrap = false;
            this.SoLuongTonDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuongTonDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GiaTriTonDauKy1
            // 
            this.GiaTriTonDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(391.6667F, 8.333336F);
            this.GiaTriTonDauKy1.Name = "GiaTriTonDauKy1";
            this.GiaTriTonDauKy1.SizeF = new System.Drawing.SizeF(62.08331F, 12.5F);
            this.GiaTriTonDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTriTonDauKy], 0, \' \', \',\', False)")});
            this.GiaTriTonDauKy1.Font = new System.Drawing.Font("Arial", 7F);
            this.GiaTriTonDauKy1.ForeColor = System.Drawing.Color.Black;
            this.GiaTriTonDauKy1.CanGrow = false;
            this.GiaTriTonDauKy1.Tag = "CrFit";
            this.GiaTriTonDauKy1.WordWrap = false;
            this.GiaTriTonDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaTriTonDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoLuongMua1
            // 
            this.SoLuongMua1.LocationFloat = new DevExpress.Utils.PointFloat(458.3333F, 8.333336F);
            this.SoLuongMua1.Name = "SoLuongMua1";
            this.SoLuongMua1.SizeF = new System.Drawing.SizeF(38.54163F, 12.5F);
            this.SoLuongMua1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongMua], 0, \' \', \',\', False)")});
            this.SoLuongMua1.Font = new System.Drawing.Font("Arial", 7F);
            this.SoLuongMua1.ForeColor = System.Drawing.Color.Black;
            this.SoLuongMua1.CanGrow = false;
            this.SoLuongMua1.Tag = "CrFit";
            this.SoLuongMua1.WordWrap = false;
            this.SoLuongMua1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuongMua1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GiaTriMua1
            // 
            this.GiaTriMua1.LocationFloat = new DevExpress.Utils.PointFloat(500F, 8.333336F);
            this.GiaTriMua1.Name = "GiaTriMua1";
            this.GiaTriMua1.SizeF = new System.Drawing.SizeF(70.83334F, 12.5F);
            this.GiaTriMua1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTriMua], 0, \' \', \',\', False)")});
            this.GiaTriMua1.Font = new System.Drawing.Font("Arial", 7F);
            this.GiaTriMua1.ForeColor = System.Drawing.Color.Black;
            this.GiaTriMua1.CanGrow = false;
            this.GiaTriMua1.Tag = "CrFit";
            this.GiaTriMua1.WordWrap = false;
            this.GiaTriMua1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaTriMua1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoLuongHangMuaTraLai1
            // 
            this.SoLuongHangMuaTraLai1.LocationFloat = new DevExpress.Utils.PointFloat(633.3334F, 8.333336F);
            this.SoLuongHangMuaTraLai1.Name = "SoLuongHangMuaTraLai1";
            this.SoLuongHangMuaTraLai1.SizeF = new System.Drawing.SizeF(36.66666F, 12.5F);
            this.SoLuongHangMuaTraLai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongHangMuaTraLai], 0, \' \', \',\', False)")});
            this.SoLuongHangMuaTraLai1.Font = new System.Drawing.Font("Arial", 7F);
            this.SoLuongHangMuaTraLai1.ForeColor = System.Drawing.Color.Black;
            this.SoLuongHangMuaTraLai1.CanGrow = false;
            this.SoLuongHangMuaTraLai1.Tag = "CrFit";
            this.SoLuongHangMuaTraLai1.WordWrap = false;
            this.SoLuongHangMuaTraLai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuongHangMuaTraLai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GiaTriBan1
            // 
            this.GiaTriBan1.LocationFloat = new DevExpress.Utils.PointFloat(717.3612F, 8.681583F);
            this.GiaTriBan1.Name = "GiaTriBan1";
            this.GiaTriBan1.SizeF = new System.Drawing.SizeF(66.66669F, 12.5F);
            this.GiaTriBan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTriBan], 0, \' \', \',\', False)")});
            this.GiaTriBan1.Font = new System.Drawing.Font("Arial", 7F);
            this.GiaTriBan1.ForeColor = System.Drawing.Color.Black;
            this.GiaTriBan1.CanGrow = false;
            this.GiaTriBan1.Tag = "CrFit";
            this.GiaTriBan1.WordWrap = false;
            this.GiaTriBan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaTriBan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // LaiGop1
            // 
            this.LaiGop1.LocationFloat = new DevExpress.Utils.PointFloat(1056.944F, 8.333336F);
            this.LaiGop1.Name = "LaiGop1";
            this.LaiGop1.SizeF = new System.Drawing.SizeF(56.25F, 12.5F);
            this.LaiGop1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([LaiGop], 0, \' \', \',\', False)")});
            this.LaiGop1.Font = new System.Drawing.Font("Arial", 7F);
            this.LaiGop1.ForeColor = System.Drawing.Color.Black;
            this.LaiGop1.CanGrow = false;
            this.LaiGop1.Tag = "CrFit";
            this.LaiGop1.WordWrap = false;
            this.LaiGop1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.LaiGop1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoLuongTonCuoi1
            // 
            this.SoLuongTonCuoi1.LocationFloat = new DevExpress.Utils.PointFloat(898.6111F, 8.333336F);
            this.SoLuongTonCuoi1.Name = "SoLuongTonCuoi1";
            this.SoLuongTonCuoi1.SizeF = new System.Drawing.SizeF(40.27771F, 12.5F);
            this.SoLuongTonCuoi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongTonCuoi], 0, \' \', \',\', False)")});
            this.SoLuongTonCuoi1.Font = new System.Drawing.Font("Arial", 7F);
            this.SoLuongTonCuoi1.ForeColor = System.Drawing.Color.Black;
            this.SoLuongTonCuoi1.CanGrow = false;
            this.SoLuongTonCuoi1.Tag = "CrFit";
            this.SoLuongTonCuoi1.WordWrap = false;
            this.SoLuongTonCuoi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuongTonCuoi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GiaTriTonCuoi1
            // 
            this.GiaTriTonCuoi1.LocationFloat = new DevExpress.Utils.PointFloat(941.6667F, 8.333336F);
            this.GiaTriTonCuoi1.Name = "GiaTriTonCuoi1";
            this.GiaTriTonCuoi1.SizeF = new System.Drawing.SizeF(63.88889F, 12.5F);
            this.GiaTriTonCuoi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTriTonCuoi], 0, \' \', \',\', False)")});
            this.GiaTriTonCuoi1.Font = new System.Drawing.Font("Arial", 7F);
            this.GiaTriTonCuoi1.ForeColor = System.Drawing.Color.Black;
            this.GiaTriTonCuoi1.CanGrow = false;
            this.GiaTriTonCuoi1.Tag = "CrFit";
            this.GiaTriTonCuoi1.WordWrap = false;
            this.GiaTriTonCuoi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaTriTonCuoi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoLuongBan1
            // 
            this.SoLuongBan1.LocationFloat = new DevExpress.Utils.PointFloat(676.3889F, 8.333336F);
            this.SoLuongBan1.Name = "SoLuongBan1";
            this.SoLuongBan1.SizeF = new System.Drawing.SizeF(35.83334F, 12.5F);
            this.SoLuongBan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongBan], 0, \' \', \',\', False)")});
            this.SoLuongBan1.Font = new System.Drawing.Font("Arial", 7F);
            this.SoLuongBan1.ForeColor = System.Drawing.Color.Black;
            this.SoLuongBan1.CanGrow = false;
            this.SoLuongBan1.Tag = "CrFit";
            this.SoLuongBan1.WordWrap = false;
            this.SoLuongBan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuongBan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoLuongHangBanTraLai1
            // 
            this.SoLuongHangBanTraLai1.LocationFloat = new DevExpress.Utils.PointFloat(843.0555F, 8.333336F);
            this.SoLuongHangBanTraLai1.Name = "SoLuongHangBanTraLai1";
            this.SoLuongHangBanTraLai1.SizeF = new System.Drawing.SizeF(50F, 12.5F);
            this.SoLuongHangBanTraLai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongHangBanTraLai], 0, \' \', \',\', False)")});
            this.SoLuongHangBanTraLai1.Font = new System.Drawing.Font("Arial", 7F);
            this.SoLuongHangBanTraLai1.ForeColor = System.Drawing.Color.Black;
            this.SoLuongHangBanTraLai1.CanGrow = false;
            this.SoLuongHangBanTraLai1.Tag = "CrFit";
            this.SoLuongHangBanTraLai1.WordWrap = false;
            this.SoLuongHangBanTraLai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuongHangBanTraLai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Line13
            // 
            this.Line13.EndBand = this.ReportFooter;
            this.Line13.EndPointFloat = new DevExpress.Utils.PointFloat(41.16666F, 34.30864F);
            this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line13.StartBand = this.Detail;
            this.Line13.StartPointFloat = new DevExpress.Utils.PointFloat(41.16666F, 0F);
            this.Line13.WidthF = 1F;
            this.Line13.Name = "Line13";
            // 
            // Line5
            // 
            this.Line5.EndBand = this.ReportFooter;
            this.Line5.EndPointFloat = new DevExpress.Utils.PointFloat(130.0556F, 34.30864F);
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line5.StartBand = this.Detail;
            this.Line5.StartPointFloat = new DevExpress.Utils.PointFloat(130.0556F, 0F);
            this.Line5.WidthF = 1F;
            this.Line5.Name = "Line5";
            // 
            // TongTienChietKhau1
            // 
            this.TongTienChietKhau1.LocationFloat = new DevExpress.Utils.PointFloat(1009.722F, 8.333336F);
            this.TongTienChietKhau1.Name = "TongTienChietKhau1";
            this.TongTienChietKhau1.SizeF = new System.Drawing.SizeF(45F, 12.5F);
            this.TongTienChietKhau1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([TongTienChietKhau], 0, \' \', \',\', False)")});
            this.TongTienChietKhau1.Font = new System.Drawing.Font("Arial", 7F);
            this.TongTienChietKhau1.ForeColor = System.Drawing.Color.Black;
            this.TongTienChietKhau1.CanGrow = false;
            this.TongTienChietKhau1.Tag = "CrFit";
            this.TongTienChietKhau1.WordWrap = false;
            this.TongTienChietKhau1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongTienChietKhau1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GiaMuaTrungBinh1
            // 
            this.GiaMuaTrungBinh1.LocationFloat = new DevExpress.Utils.PointFloat(576.3889F, 8.333336F);
            this.GiaMuaTrungBinh1.Name = "GiaMuaTrungBinh1";
            this.GiaMuaTrungBinh1.SizeF = new System.Drawing.SizeF(53.12489F, 12.5F);
            this.GiaMuaTrungBinh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(Iif([SoLuongMua] <> 0, [GiaTriMua] / [SoLuongMua], 0), 0, \' \', \',\', False)")});
            this.GiaMuaTrungBinh1.Font = new System.Drawing.Font("Arial", 7F);
            this.GiaMuaTrungBinh1.ForeColor = System.Drawing.Color.Black;
            this.GiaMuaTrungBinh1.CanGrow = false;
            this.GiaMuaTrungBinh1.Tag = "CrFit";
            this.GiaMuaTrungBinh1.WordWrap = false;
            this.GiaMuaTrungBinh1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaMuaTrungBinh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GiaBanTrungBinh1
            // 
            this.GiaBanTrungBinh1.LocationFloat = new DevExpress.Utils.PointFloat(787.5F, 8.333336F);
            this.GiaBanTrungBinh1.Name = "GiaBanTrungBinh1";
            this.GiaBanTrungBinh1.SizeF = new System.Drawing.SizeF(50F, 12.49999F);
            this.GiaBanTrungBinh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(Iif([SoLuongBan] <> 0, [GiaTriBan] / [SoLuongBan], 0), 0, \' \', \',\', False)")});
            this.GiaBanTrungBinh1.Font = new System.Drawing.Font("Arial", 7F);
            this.GiaBanTrungBinh1.ForeColor = System.Drawing.Color.Black;
            this.GiaBanTrungBinh1.CanGrow = false;
            this.GiaBanTrungBinh1.Tag = "CrFit";
            this.GiaBanTrungBinh1.WordWrap = false;
            this.GiaBanTrungBinh1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaBanTrungBinh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Line17
            // 
            this.Line17.EndBand = this.ReportFooter;
            this.Line17.EndPointFloat = new DevExpress.Utils.PointFloat(310.6113F, 36.03724F);
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line17.StartBand = this.Detail;
            this.Line17.StartPointFloat = new DevExpress.Utils.PointFloat(310.6113F, 1.73866F);
            this.Line17.WidthF = 1F;
            this.Line17.Name = "Line17";
            // 
            // DonViTinh1
            // 
            this.DonViTinh1.LocationFloat = new DevExpress.Utils.PointFloat(315.6249F, 8.333336F);
            this.DonViTinh1.Name = "DonViTinh1";
            this.DonViTinh1.SizeF = new System.Drawing.SizeF(30.2081F, 12.5F);
            this.DonViTinh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DonViTinh]")});
            this.DonViTinh1.Font = new System.Drawing.Font("Arial", 7F);
            this.DonViTinh1.ForeColor = System.Drawing.Color.Black;
            this.DonViTinh1.CanGrow = false;
            this.DonViTinh1.Tag = "CrFit:0.85";
            this.DonViTinh1.WordWrap = false;
            this.DonViTinh1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonViTinh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line4
            // 
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(1116.667F, 2F);
            this.Line4.LineWidth = 1F;
            // 
            // SumofLaiGop2
            // 
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofLaiGop2.LocationFloat = new DevExpress.Utils.PointFloat(1059.375F, 8.333336F);
            this.SumofLaiGop2.Name = "SumofLaiGop2";
            this.SumofLaiGop2.SizeF = new System.Drawing.SizeF(55.21F, 10.41666F);
            this.SumofLaiGop2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([LaiGop]), 0, \' \', \',\', False)")});
            this.SumofLaiGop2.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.SumofLaiGop2.ForeColor = System.Drawing.Color.Black;
            this.SumofLaiGop2.CanGrow = false;
            this.SumofLaiGop2.Tag = "CrFit";
            this.SumofLaiGop2.WordWrap = false;
            this.SumofLaiGop2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofLaiGop2.Summary = xrSummary2;
            this.SumofLaiGop2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // VarofTongTienChietKhau1
            // 
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.VarofTongTienChietKhau1.LocationFloat = new DevExpress.Utils.PointFloat(1008.333F, 8.333336F);
            this.VarofTongTienChietKhau1.Name = "VarofTongTienChietKhau1";
            this.VarofTongTienChietKhau1.SizeF = new System.Drawing.SizeF(45F, 10.41666F);
            this.VarofTongTienChietKhau1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([TongTienChietKhau]), 0, \' \', \',\', False)")});
            this.VarofTongTienChietKhau1.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.VarofTongTienChietKhau1.ForeColor = System.Drawing.Color.Black;
            this.VarofTongTienChietKhau1.CanGrow = false;
            this.VarofTongTienChietKhau1.Tag = "CrFit";
            this.VarofTongTienChietKhau1.WordWrap = false;
            this.VarofTongTienChietKhau1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.VarofTongTienChietKhau1.Summary = xrSummary3;
            this.VarofTongTienChietKhau1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SumofGiaTriBan2
            // 
            xrSummary5.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofGiaTriBan2.LocationFloat = new DevExpress.Utils.PointFloat(717.3612F, 8.333336F);
            this.SumofGiaTriBan2.Name = "SumofGiaTriBan2";
            this.SumofGiaTriBan2.SizeF = new System.Drawing.SizeF(66.66669F, 10.41666F);
            this.SumofGiaTriBan2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriBan]), 0, \' \', \',\', False)")});
            this.SumofGiaTriBan2.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTriBan2.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTriBan2.CanGrow = false;
            this.SumofGiaTriBan2.Tag = "CrFit";
            this.SumofGiaTriBan2.WordWrap = false;
            this.SumofGiaTriBan2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTriBan2.Summary = xrSummary5;
            this.SumofGiaTriBan2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SumofGiaTriMua1
            // 
            xrSummary7.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofGiaTriMua1.LocationFloat = new DevExpress.Utils.PointFloat(500F, 8.333336F);
            this.SumofGiaTriMua1.Name = "SumofGiaTriMua1";
            this.SumofGiaTriMua1.SizeF = new System.Drawing.SizeF(70.83334F, 10.41666F);
            this.SumofGiaTriMua1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriMua]), 0, \' \', \',\', False)")});
            this.SumofGiaTriMua1.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTriMua1.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTriMua1.CanGrow = false;
            this.SumofGiaTriMua1.Tag = "CrFit";
            this.SumofGiaTriMua1.WordWrap = false;
            this.SumofGiaTriMua1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTriMua1.Summary = xrSummary7;
            this.SumofGiaTriMua1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SumofGiaTriTonCuoi1
            // 
            xrSummary8.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofGiaTriTonCuoi1.LocationFloat = new DevExpress.Utils.PointFloat(941.6667F, 8.333336F);
            this.SumofGiaTriTonCuoi1.Name = "SumofGiaTriTonCuoi1";
            this.SumofGiaTriTonCuoi1.SizeF = new System.Drawing.SizeF(63.54165F, 10.41666F);
            this.SumofGiaTriTonCuoi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriTonCuoi]), 0, \' \', \',\', False)")});
            this.SumofGiaTriTonCuoi1.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTriTonCuoi1.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTriTonCuoi1.CanGrow = false;
            this.SumofGiaTriTonCuoi1.Tag = "CrFit";
            this.SumofGiaTriTonCuoi1.WordWrap = false;
            this.SumofGiaTriTonCuoi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTriTonCuoi1.Summary = xrSummary8;
            this.SumofGiaTriTonCuoi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SumofGiaTriTonDauKy1
            // 
            xrSummary11.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofGiaTriTonDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(391.6667F, 8.333336F);
            this.SumofGiaTriTonDauKy1.Name = "SumofGiaTriTonDauKy1";
            this.SumofGiaTriTonDauKy1.SizeF = new System.Drawing.SizeF(61.45834F, 10.41666F);
            this.SumofGiaTriTonDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriTonDauKy]), 0, \' \', \',\', False)")});
            this.SumofGiaTriTonDauKy1.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTriTonDauKy1.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTriTonDauKy1.CanGrow = false;
            this.SumofGiaTriTonDauKy1.Tag = "CrFit";
            this.SumofGiaTriTonDauKy1.WordWrap = false;
            this.SumofGiaTriTonDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTriTonDauKy1.Summary = xrSummary11;
            this.SumofGiaTriTonDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text28
            // 
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(141.6667F, 8.333336F);
            this.Text28.Name = "Text28";
            this.Text28.SizeF = new System.Drawing.SizeF(133.3333F, 15.69444F);
            this.Text28.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.Text = "Tổng theo nhóm hàng";
            this.Text28.Multiline = true;
            this.Text28.CanGrow = false;
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            // 
            // Text29
            // 
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(41.66666F, 41.66667F);
            this.Text29.Name = "Text29";
            this.Text29.SizeF = new System.Drawing.SizeF(66.66664F, 25F);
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
            // Line8
            // 
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(108.3333F, 57.33333F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(50F, 2F);
            this.Line8.LineWidth = 1F;
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // TotalPageCount1
            // 
            this.TotalPageCount1.LocationFloat = new DevExpress.Utils.PointFloat(108.3333F, 41.66667F);
            this.TotalPageCount1.Name = "TotalPageCount1";
            this.TotalPageCount1.PageInfo = DevExpress.XtraPrinting.PageInfo.Total;
            this.TotalPageCount1.SizeF = new System.Drawing.SizeF(35.06661F, 19.71661F);
            this.TotalPageCount1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.TotalPageCount1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text30
            // 
            this.Text30.LocationFloat = new DevExpress.Utils.PointFloat(150F, 41.66667F);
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
            // 
            // TotalPageCount2
            // 
            this.TotalPageCount2.LocationFloat = new DevExpress.Utils.PointFloat(391.6667F, 41.66667F);
            this.TotalPageCount2.Name = "TotalPageCount2";
            this.TotalPageCount2.PageInfo = DevExpress.XtraPrinting.PageInfo.Total;
            this.TotalPageCount2.SizeF = new System.Drawing.SizeF(41.66661F, 19.71661F);
            this.TotalPageCount2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.TotalPageCount2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line6
            // 
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(391.6667F, 57.33333F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(50F, 2F);
            this.Line6.LineWidth = 1F;
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line7
            // 
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(100F, 82.33333F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(108.3333F, 2F);
            this.Line7.LineWidth = 1F;
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text31
            // 
            this.Text31.LocationFloat = new DevExpress.Utils.PointFloat(41.66666F, 66.66667F);
            this.Text31.Name = "Text31";
            this.Text31.SizeF = new System.Drawing.SizeF(91.66669F, 25F);
            this.Text31.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text31.ForeColor = System.Drawing.Color.Black;
            this.Text31.Text = "Ngày in:";
            this.Text31.Multiline = true;
            this.Text31.CanGrow = false;
            this.Text31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text31.WordWrap = false;
            this.Text31.AutoWidth = true;
            // 
            // PrintDate3
            // 
            this.PrintDate3.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate(Today(), \'d\'\'/\'\'M\'\'/\'\'yyyy\', \' AM\', \' PM\')")});
            this.PrintDate3.LocationFloat = new DevExpress.Utils.PointFloat(100F, 66.66667F);
            this.PrintDate3.Name = "PrintDate3";
            this.PrintDate3.SizeF = new System.Drawing.SizeF(116.6667F, 19.71661F);
            this.PrintDate3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.PrintDate3.ForeColor = System.Drawing.Color.Black;
            this.PrintDate3.CanGrow = false;
            this.PrintDate3.WordWrap = false;
            this.PrintDate3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PrintDate3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text18
            // 
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(141.6667F, 8.333336F);
            this.Text18.Name = "Text18";
            this.Text18.SizeF = new System.Drawing.SizeF(133.3333F, 15.69444F);
            this.Text18.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.Text = "Tổng cộng";
            this.Text18.Multiline = true;
            this.Text18.CanGrow = false;
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text18.WordWrap = false;
            this.Text18.AutoWidth = true;
            // 
            // SumofLaiGop1
            // 
            xrSummary12.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofLaiGop1.LocationFloat = new DevExpress.Utils.PointFloat(1060.833F, 8.333336F);
            this.SumofLaiGop1.Name = "SumofLaiGop1";
            this.SumofLaiGop1.SizeF = new System.Drawing.SizeF(53.75F, 10.41666F);
            this.SumofLaiGop1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([LaiGop]), 0, \' \', \',\', False)")});
            this.SumofLaiGop1.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.SumofLaiGop1.ForeColor = System.Drawing.Color.Black;
            this.SumofLaiGop1.CanGrow = false;
            this.SumofLaiGop1.Tag = "CrFit";
            this.SumofLaiGop1.WordWrap = false;
            this.SumofLaiGop1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofLaiGop1.Summary = xrSummary12;
            this.SumofLaiGop1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SumofGiaTriBan1
            // 
            xrSummary13.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofGiaTriBan1.LocationFloat = new DevExpress.Utils.PointFloat(717.3612F, 8.333336F);
            this.SumofGiaTriBan1.Name = "SumofGiaTriBan1";
            this.SumofGiaTriBan1.SizeF = new System.Drawing.SizeF(66.66667F, 10.41666F);
            this.SumofGiaTriBan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriBan]), 0, \' \', \',\', False)")});
            this.SumofGiaTriBan1.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTriBan1.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTriBan1.CanGrow = false;
            this.SumofGiaTriBan1.Tag = "CrFit";
            this.SumofGiaTriBan1.WordWrap = false;
            this.SumofGiaTriBan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTriBan1.Summary = xrSummary13;
            this.SumofGiaTriBan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SumofTongTienChietKhau2
            // 
            xrSummary14.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofTongTienChietKhau2.LocationFloat = new DevExpress.Utils.PointFloat(1008.333F, 8.333336F);
            this.SumofTongTienChietKhau2.Name = "SumofTongTienChietKhau2";
            this.SumofTongTienChietKhau2.SizeF = new System.Drawing.SizeF(46.66669F, 10.41666F);
            this.SumofTongTienChietKhau2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([TongTienChietKhau]), 0, \' \', \',\', False)")});
            this.SumofTongTienChietKhau2.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.SumofTongTienChietKhau2.ForeColor = System.Drawing.Color.Black;
            this.SumofTongTienChietKhau2.CanGrow = false;
            this.SumofTongTienChietKhau2.Tag = "CrFit";
            this.SumofTongTienChietKhau2.WordWrap = false;
            this.SumofTongTienChietKhau2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofTongTienChietKhau2.Summary = xrSummary14;
            this.SumofTongTienChietKhau2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SumofGiaTriMua2
            // 
            xrSummary15.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofGiaTriMua2.LocationFloat = new DevExpress.Utils.PointFloat(500F, 8.333336F);
            this.SumofGiaTriMua2.Name = "SumofGiaTriMua2";
            this.SumofGiaTriMua2.SizeF = new System.Drawing.SizeF(70.83334F, 10.41666F);
            this.SumofGiaTriMua2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriMua]), 0, \' \', \',\', False)")});
            this.SumofGiaTriMua2.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTriMua2.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTriMua2.CanGrow = false;
            this.SumofGiaTriMua2.Tag = "CrFit";
            this.SumofGiaTriMua2.WordWrap = false;
            this.SumofGiaTriMua2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTriMua2.Summary = xrSummary15;
            this.SumofGiaTriMua2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SumofGiaTriTonCuoi2
            // 
            xrSummary16.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofGiaTriTonCuoi2.LocationFloat = new DevExpress.Utils.PointFloat(941.6667F, 8.333336F);
            this.SumofGiaTriTonCuoi2.Name = "SumofGiaTriTonCuoi2";
            this.SumofGiaTriTonCuoi2.SizeF = new System.Drawing.SizeF(63.5417F, 10.41666F);
            this.SumofGiaTriTonCuoi2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriTonCuoi]), 0, \' \', \',\', False)")});
            this.SumofGiaTriTonCuoi2.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTriTonCuoi2.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTriTonCuoi2.CanGrow = false;
            this.SumofGiaTriTonCuoi2.Tag = "CrFit";
            this.SumofGiaTriTonCuoi2.WordWrap = false;
            this.SumofGiaTriTonCuoi2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTriTonCuoi2.Summary = xrSummary16;
            this.SumofGiaTriTonCuoi2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // AvgofGiaTriTonDauKy1
            // 
            xrSummary17.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.AvgofGiaTriTonDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(391.6667F, 8.333336F);
            this.AvgofGiaTriTonDauKy1.Name = "AvgofGiaTriTonDauKy1";
            this.AvgofGiaTriTonDauKy1.SizeF = new System.Drawing.SizeF(63.54169F, 10.41666F);
            this.AvgofGiaTriTonDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriTonDauKy]), 0, \' \', \',\', False)")});
            this.AvgofGiaTriTonDauKy1.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.AvgofGiaTriTonDauKy1.ForeColor = System.Drawing.Color.Black;
            this.AvgofGiaTriTonDauKy1.CanGrow = false;
            this.AvgofGiaTriTonDauKy1.Tag = "CrFit";
            this.AvgofGiaTriTonDauKy1.WordWrap = false;
            this.AvgofGiaTriTonDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.AvgofGiaTriTonDauKy1.Summary = xrSummary17;
            this.AvgofGiaTriTonDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Line30
            // 
            this.Line30.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line30.Name = "Line30";
            this.Line30.SizeF = new System.Drawing.SizeF(1116.667F, 2F);
            this.Line30.LineWidth = 1F;
            // 
            // PageNumber1
            // 
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(1050F, 0F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.SizeF = new System.Drawing.SizeF(66.32178F, 15.69444F);
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsBaoCaoVelletixDoanhLaiLo1
            // 
            this.dsBaoCaoVelletixDoanhLaiLo1.DataSetName = "ReportTemplates.Khac.DsBaoCaoVelletixDoanhLaiLo";
            this.dsBaoCaoVelletixDoanhLaiLo1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportBaoCaoVelletixDoanhLaiLo
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.GroupHeader1,
            this.Detail,
            this.GroupFooter1,
            this.ReportFooter,
            this.PageFooter});
            this.CrossBandControls.AddRange(new DevExpress.XtraReports.UI.XRCrossBandControl[] {
            this.Box1_Trai,
            this.Box1_Phai,
            this.Line14,
            this.Line1,
            this.Line2,
            this.Line3,
            this.Line11,
            this.Line15,
            this.Line12,
            this.Line16,
            this.Line18,
            this.Line19,
            this.Line21,
            this.Line23,
            this.Line28,
            this.Line27,
            this.Line13,
            this.Line5,
            this.Line17});
            this.DataMember = "KhoanMucBaoCaoVelletixDoanhLaiLo";
            this.DataSource = this.dsBaoCaoVelletixDoanhLaiLo1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsBaoCaoVelletixDoanhLaiLo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
