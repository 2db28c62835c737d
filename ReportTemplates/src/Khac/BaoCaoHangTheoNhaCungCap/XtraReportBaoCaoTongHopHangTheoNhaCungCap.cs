/*
 * Builds a landscape DevExpress table report. InitializeComponent creates the bands, puts the
 * static column captions in the ReportHeader, one row of bound value labels in the Detail band and
 * the bound total labels in the ReportFooter. It then binds the report to the
 * KhoanMucBaoCaoTongHopHangKyGui member of a typed dataset that it creates itself. Numeric cells
 * pass through CrNum expressions, and the footer totals wrap sumSum in report-running summaries.
 * Vertical grid lines are cross-band controls that span from the header into the footer, so they
 * stretch with however many detail rows print.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;

#endregion

namespace ReportTemplates.Khac.BaoCaoHangTheoNhaCungCap {
    /// <summary>
    /// Landscape A4 report whose rows come from the KhoanMucBaoCaoTongHopHangKyGui table. The
    /// header labels read the first row of the ChiTietBaoCaoTongHopHangKyGui and
    /// ThongTinDoanhNghiep tables, so both tables must be filled as well or the period, supplier,
    /// company name and address print blank.
    /// </summary>
    public class XtraReportBaoCaoTongHopHangTheoNhaCungCap: DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Each margin is 25, so a band-filled page has 827 - 25 - 25 = 777 units of printable
        /// height.
        /// </summary>
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        /// <summary>
        /// PageHeader has zero height and the column captions live in the ReportHeader, so the
        /// captions print once at the start of the report, not on every page.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        /// <summary>
        /// The caption X positions line up with the grid lines. For example, Text19 "SL" starts at
        /// 415.62 and is 50 wide, which lands just right of Line10 at 412 and ends at 465.62, where
        /// Text13 starts.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Text20;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLabel Text25;
        private DevExpress.XtraReports.UI.XRLabel KyBaoCao1;
        private DevExpress.XtraReports.UI.XRLabel TenNhaCungCap1;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text18;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text15;
        private DevExpress.XtraReports.UI.XRLabel Text19;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        /// <summary>
        /// Box1_Trai, Box1_Phai and the Line cross-band controls run from the ReportHeader to the
        /// ReportFooter to draw the table's column borders. Their X positions must match the column
        /// labels, so move them together with the labels.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        /// <summary>
        /// Box1_Tren's top edge is at y 155.79 and it is 3 high, so it ends at 158.79, where the
        /// side borders starting at 157.29 meet it. Box1_Duoi at footer y 31.07 meets the side
        /// borders' end at 32.57.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        /// <summary>
        /// Box1_DongTrang sits at y 0 of the PageFooter, so a 1125-wide line prints at the foot of
        /// every page.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
        /// <summary>
        /// Line1 runs from x 412.5 across 706.94 units, separating the group captions at y 160.42
        /// from the SL / Thành tiền sub-captions at 193.75. Cross-band lines that start near 190.6
        /// split only this lower row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line1;
        /// <summary>
        /// Line7, Line8 and Line9 end at footer y 0, unlike the others that end near 30.56. Their
        /// dividers therefore stop above the totals row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line7;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line8;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line12;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line15;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line16;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line5;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line10;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line11;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line13;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line14;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line4;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line17;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line9;
        /// <summary>
        /// At y 220.44 in a 221.94-high band, Line2 is the last thing drawn in the header.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line2;
        /// <summary>
        /// Line6 draws a dotted rule at the top of each detail row. Line6_Cuoi draws the same rule
        /// at the top of the footer.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line6;
        private DevExpress.XtraReports.UI.XRLine Line6_Cuoi;
        private DevExpress.XtraReports.UI.XRLabel MaVatTuHangHoa1;
        /// <summary>
        /// This is the only detail label with CanGrow and WordWrap both true. A long name wraps and
        /// makes the row taller, while every other detail label keeps its fixed height.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel TenVatTuHangHoa1;
        /// <summary>
        /// Every numeric detail and total label uses the same CrNum arguments, so change them all
        /// together to keep the columns formatted alike.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SoLuongNhap1;
        private DevExpress.XtraReports.UI.XRLabel GiaTriNhap1;
        private DevExpress.XtraReports.UI.XRLabel SoLuongXuat1;
        private DevExpress.XtraReports.UI.XRLabel GiaTriXuat1;
        private DevExpress.XtraReports.UI.XRLabel GiaTriCuoiKy1;
        /// <summary>
        /// Bound to sumRecordNumber() with a report-running summary, so the row number counts
        /// across pages.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLabel SoLuongCuoiKy1;
        private DevExpress.XtraReports.UI.XRLabel SoLuongXuatTra1;
        private DevExpress.XtraReports.UI.XRLabel GiaTriXuatTra1;
        private DevExpress.XtraReports.UI.XRLabel SoLuongXuatKhac1;
        private DevExpress.XtraReports.UI.XRLabel GiaTriXuatKhac1;
        /// <summary>
        /// GiaBia1 sits under the "Giá" caption, between Line9 at 353.67 and Line10 at 412. It has
        /// no total in the footer.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel GiaBia1;
        /// <summary>
        /// The Sumof labels use report-running summaries, so each figure covers the detail rows
        /// summed in that scope, not a stored value.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuongNhap1;
        /// <summary>
        /// Each total's X matches its detail label. For example, SumofGiaTriNhap1 and GiaTriNhap1
        /// both start at 466.67, so totals stay under their columns.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofGiaTriNhap1;
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuongXuat1;
        private DevExpress.XtraReports.UI.XRLabel SumofGiaTriXuat1;
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuongCuoiKy1;
        private DevExpress.XtraReports.UI.XRLabel SumofGiaTriCuoiKy1;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuongXuatTra1;
        private DevExpress.XtraReports.UI.XRLabel SumofGiaTriXuatTra1;
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuongXuatKhac1;
        private DevExpress.XtraReports.UI.XRLabel SumofGiaTriXuatKhac1;
        private DevExpress.XtraReports.UI.XRLine Line19;
        /// <summary>
        /// 1076.04 + 50 = 1126.04, which keeps the page number inside the 1169 page width.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        /// <summary>
        /// The report reads only from this instance. If its tables are empty, no detail rows print
        /// and the bound header labels stay blank.
        /// </summary>
        private DsBaoCaoHangTheoNhaCungCap dsBaoCaoHangTheoNhaCungCap1;
        /// <summary>
        /// Nothing here adds to this container, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The call order is required.
        /// </summary>
        public XtraReportBaoCaoTongHopHangTheoNhaCungCap()
        {
            // Register runs before InitializeComponent because the expression bindings created
            // there call CrNum and the sum functions by name.
            XtraCrystalFunctions.Register();
            // The Attach calls come after InitializeComponent because they receive this report and
            // can only act on bands and controls that already exist. Called earlier, they would
            // get an empty report.
            InitializeComponent();
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            // Labels tagged "CrFit" or "CrFit:0.85" are the ones given CanGrow = false and
            // WordWrap = false, so text that is too long has to be shrunk rather than wrapped.
            XtraCrystalFunctions.AttachShrinkToFit(this);
            XtraCrystalFunctions.AttachGroupNumber(this);
        }

        #region Designer generated code

        /// <summary>
        /// Disposes only the designer container. The base call releases the bands and controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Because components is never assigned, this branch does nothing unless a component is
            // added to the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs for both disposing and finalizer paths.
            base.Dispose(disposing);
        }
        /// <summary>
        /// The page is 1169 by 827 hundredths of an inch with zero side margins. Every control's X
        /// plus its width must stay within 1169, or the last columns are clipped. For example,
        /// Box1_Tren is 1125 wide from 0.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary5 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary6 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary7 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary8 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary9 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary10 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary11 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
            this.KyBaoCao1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenNhaCungCap1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Line7 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line8 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line15 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line5 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line10 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line11 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line13 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line14 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line17 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line9 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.Line6 = new DevExpress.XtraReports.UI.XRLine();
            this.Line6_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.MaVatTuHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenVatTuHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuongNhap1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaTriNhap1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuongXuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaTriXuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaTriCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuongCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuongXuatTra1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaTriXuatTra1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuongXuatKhac1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaTriXuatKhac1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuongNhap1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofGiaTriNhap1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuongXuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofGiaTriXuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuongCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofGiaTriCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuongXuatTra1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofGiaTriXuatTra1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuongXuatKhac1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofGiaTriXuatKhac1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line19 = new DevExpress.XtraReports.UI.XRLine();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsBaoCaoHangTheoNhaCungCap1 = new ReportTemplates.Khac.BaoCaoHangTheoNhaCungCap.DsBaoCaoHangTheoNhaCungCap();
            ((System.ComponentModel.ISupportInitialize)(this.dsBaoCaoHangTheoNhaCungCap1)).BeginInit();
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
            this.Line1,
            this.Line2,
            this.Text20,
            this.Text21,
            this.Text22,
            this.Text25,
            this.KyBaoCao1,
            this.TenNhaCungCap1,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Text16,
            this.Text18,
            this.Text1,
            this.Text2,
            this.Text4,
            this.Text17,
            this.Text23,
            this.Text3,
            this.Text15,
            this.Text19,
            this.Text13,
            this.Text11,
            this.Text10,
            this.Text9,
            this.Text8,
            this.Text5,
            this.Text6,
            this.Text12,
            this.Text14});
            this.ReportHeader.HeightF = 221.94F;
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
            this.Line6,
            this.MaVatTuHangHoa1,
            this.TenVatTuHangHoa1,
            this.SoLuongNhap1,
            this.GiaTriNhap1,
            this.SoLuongXuat1,
            this.GiaTriXuat1,
            this.GiaTriCuoiKy1,
            this.RecordNumber1,
            this.SoLuongCuoiKy1,
            this.SoLuongXuatTra1,
            this.GiaTriXuatTra1,
            this.SoLuongXuatKhac1,
            this.GiaTriXuatKhac1,
            this.GiaBia1});
            this.Detail.HeightF = 28.47F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line6_Cuoi,
            this.Line19,
            this.SumofSoLuongNhap1,
            this.SumofGiaTriNhap1,
            this.SumofSoLuongXuat1,
            this.SumofGiaTriXuat1,
            this.SumofSoLuongCuoiKy1,
            this.SumofGiaTriCuoiKy1,
            this.Text7,
            this.SumofSoLuongXuatTra1,
            this.SumofGiaTriXuatTra1,
            this.SumofSoLuongXuatKhac1,
            this.SumofGiaTriXuatKhac1});
            this.ReportFooter.HeightF = 32.85F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang,
            this.PageNumber1});
            this.PageFooter.HeightF = 17.78F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text20
            // 
            this.Text20.CanGrow = false;
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 16.67F);
            this.Text20.Multiline = true;
            this.Text20.Name = "Text20";
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.SizeF = new System.Drawing.SizeF(166.67F, 25F);
            this.Text20.Text = "Đơn vị:.........................";
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text20.WordWrap = false;
            this.Text20.AutoWidth = true;
            // 
            // Text21
            // 
            this.Text21.CanGrow = false;
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 41.67F);
            this.Text21.Multiline = true;
            this.Text21.Name = "Text21";
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.SizeF = new System.Drawing.SizeF(925F, 25F);
            this.Text21.Text = "Địa chỉ:...............................";
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text21.WordWrap = false;
            this.Text21.AutoWidth = true;
            // 
            // Text22
            // 
            this.Text22.CanGrow = false;
            this.Text22.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(141.67F, 66.67F);
            this.Text22.Multiline = true;
            this.Text22.Name = "Text22";
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.SizeF = new System.Drawing.SizeF(833.33F, 33.33F);
            this.Text22.Text = "BÁO CÁO TỔNG HỢP HÀNG THEO NHÀ CUNG CẤP";
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text22.WordWrap = false;
            // 
            // Text25
            // 
            this.Text25.CanGrow = false;
            this.Text25.Font = new System.Drawing.Font("Arial", 10F);
            this.Text25.ForeColor = System.Drawing.Color.Black;
            this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(258.33F, 133.33F);
            this.Text25.Multiline = true;
            this.Text25.Name = "Text25";
            this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text25.SizeF = new System.Drawing.SizeF(116.67F, 15.35F);
            this.Text25.Text = "Tên nhà cung cấp :\r\n";
            this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // KyBaoCao1
            // 
            this.KyBaoCao1.CanGrow = false;
            this.KyBaoCao1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietBaoCaoTongHopHangKyGui.KyBaoCao]")});
            this.KyBaoCao1.Font = new System.Drawing.Font("Arial", 10F);
            this.KyBaoCao1.ForeColor = System.Drawing.Color.Black;
            this.KyBaoCao1.LocationFloat = new DevExpress.Utils.PointFloat(325F, 108.33F);
            this.KyBaoCao1.Name = "KyBaoCao1";
            this.KyBaoCao1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.KyBaoCao1.SizeF = new System.Drawing.SizeF(500F, 25F);
            this.KyBaoCao1.Tag = "CrFit:0.85";
            this.KyBaoCao1.WordWrap = false;
            this.KyBaoCao1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenNhaCungCap1
            // 
            this.TenNhaCungCap1.CanGrow = false;
            this.TenNhaCungCap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietBaoCaoTongHopHangKyGui.TenNhaCungCap]")});
            this.TenNhaCungCap1.Font = new System.Drawing.Font("Arial", 10F);
            this.TenNhaCungCap1.ForeColor = System.Drawing.Color.Black;
            this.TenNhaCungCap1.LocationFloat = new DevExpress.Utils.PointFloat(383.33F, 133.33F);
            this.TenNhaCungCap1.Name = "TenNhaCungCap1";
            this.TenNhaCungCap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenNhaCungCap1.SizeF = new System.Drawing.SizeF(500F, 16.67F);
            this.TenNhaCungCap1.Tag = "CrFit:0.85";
            this.TenNhaCungCap1.WordWrap = false;
            this.TenNhaCungCap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Arial", 10F);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 16.67F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(879.17F, 25F);
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.WordWrap = false;
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChi1
            // 
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Arial", 10F);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 41.67F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.SizeF = new System.Drawing.SizeF(300F, 25F);
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.WordWrap = false;
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text16
            // 
            this.Text16.CanGrow = false;
            this.Text16.Font = new System.Drawing.Font("Arial", 10F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(582.29F, 160.42F);
            this.Text16.Multiline = true;
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(116.67F, 15.35F);
            this.Text16.Text = "Xuất bán\r\n";
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text18
            // 
            this.Text18.CanGrow = false;
            this.Text18.Font = new System.Drawing.Font("Arial", 10F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(7.29F, 177.08F);
            this.Text18.Multiline = true;
            this.Text18.Name = "Text18";
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.SizeF = new System.Drawing.SizeF(25F, 15.35F);
            this.Text18.Text = "STT";
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text1
            // 
            this.Text1.CanGrow = false;
            this.Text1.Font = new System.Drawing.Font("Arial", 10F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(40.62F, 177.08F);
            this.Text1.Multiline = true;
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(100F, 15.35F);
            this.Text1.Text = "Mã hàng hóa\r\n";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text2
            // 
            this.Text2.CanGrow = false;
            this.Text2.Font = new System.Drawing.Font("Arial", 10F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(144.79F, 177.08F);
            this.Text2.Multiline = true;
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(208.33F, 15.35F);
            this.Text2.Text = "Tên hàng hóa\r\n";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text4
            // 
            this.Text4.CanGrow = false;
            this.Text4.Font = new System.Drawing.Font("Arial", 10F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(365.62F, 177.08F);
            this.Text4.Multiline = true;
            this.Text4.Name = "Text4";
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.SizeF = new System.Drawing.SizeF(33.33F, 15.35F);
            this.Text4.Text = "Giá";
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text4.WordWrap = false;
            // 
            // Text17
            // 
            this.Text17.CanGrow = false;
            this.Text17.Font = new System.Drawing.Font("Arial", 10F);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(982.29F, 160.42F);
            this.Text17.Multiline = true;
            this.Text17.Name = "Text17";
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.SizeF = new System.Drawing.SizeF(141.67F, 15.35F);
            this.Text17.Text = "Tồn\r\n\r\nTồn";
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text23
            // 
            this.Text23.CanGrow = false;
            this.Text23.Font = new System.Drawing.Font("Arial", 10F);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(848.96F, 160.42F);
            this.Text23.Multiline = true;
            this.Text23.Name = "Text23";
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.Text23.Text = "Xuất khác";
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text23.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.CanGrow = false;
            this.Text3.Font = new System.Drawing.Font("Arial", 10F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(698.96F, 160.42F);
            this.Text3.Multiline = true;
            this.Text3.Name = "Text3";
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.Text3.Text = "Xuất trả NCC\r\n";
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text15
            // 
            this.Text15.CanGrow = false;
            this.Text15.Font = new System.Drawing.Font("Arial", 10F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(432.29F, 160.42F);
            this.Text15.Multiline = true;
            this.Text15.Name = "Text15";
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.SizeF = new System.Drawing.SizeF(116.67F, 15.35F);
            this.Text15.Text = "Mua\r\n";
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text19
            // 
            this.Text19.CanGrow = false;
            this.Text19.Font = new System.Drawing.Font("Arial", 10F);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(415.62F, 193.75F);
            this.Text19.Multiline = true;
            this.Text19.Name = "Text19";
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.SizeF = new System.Drawing.SizeF(50F, 15.35F);
            this.Text19.Text = "SL";
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text19.WordWrap = false;
            // 
            // Text13
            // 
            this.Text13.CanGrow = false;
            this.Text13.Font = new System.Drawing.Font("Arial", 10F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(465.62F, 193.75F);
            this.Text13.Multiline = true;
            this.Text13.Name = "Text13";
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.SizeF = new System.Drawing.SizeF(91.67F, 15.35F);
            this.Text13.Text = "Thành tiền";
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text13.WordWrap = false;
            // 
            // Text11
            // 
            this.Text11.CanGrow = false;
            this.Text11.Font = new System.Drawing.Font("Arial", 10F);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(557.29F, 193.75F);
            this.Text11.Multiline = true;
            this.Text11.Name = "Text11";
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.SizeF = new System.Drawing.SizeF(50F, 15.35F);
            this.Text11.Text = "SL";
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text11.WordWrap = false;
            // 
            // Text10
            // 
            this.Text10.CanGrow = false;
            this.Text10.Font = new System.Drawing.Font("Arial", 10F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(607.29F, 193.75F);
            this.Text10.Multiline = true;
            this.Text10.Name = "Text10";
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.SizeF = new System.Drawing.SizeF(91.67F, 15.35F);
            this.Text10.Text = "Thành tiền";
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text10.WordWrap = false;
            // 
            // Text9
            // 
            this.Text9.CanGrow = false;
            this.Text9.Font = new System.Drawing.Font("Arial", 10F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(698.96F, 193.75F);
            this.Text9.Multiline = true;
            this.Text9.Name = "Text9";
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.SizeF = new System.Drawing.SizeF(50F, 15.35F);
            this.Text9.Text = "SL";
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text9.WordWrap = false;
            // 
            // Text8
            // 
            this.Text8.CanGrow = false;
            this.Text8.Font = new System.Drawing.Font("Arial", 10F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(748.96F, 193.75F);
            this.Text8.Multiline = true;
            this.Text8.Name = "Text8";
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.SizeF = new System.Drawing.SizeF(91.67F, 15.35F);
            this.Text8.Text = "Thành tiền";
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text8.WordWrap = false;
            // 
            // Text5
            // 
            this.Text5.CanGrow = false;
            this.Text5.Font = new System.Drawing.Font("Arial", 10F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(840.62F, 193.75F);
            this.Text5.Multiline = true;
            this.Text5.Name = "Text5";
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.SizeF = new System.Drawing.SizeF(50F, 15.35F);
            this.Text5.Text = "SL";
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text5.WordWrap = false;
            // 
            // Text6
            // 
            this.Text6.CanGrow = false;
            this.Text6.Font = new System.Drawing.Font("Arial", 10F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(890.62F, 193.75F);
            this.Text6.Multiline = true;
            this.Text6.Name = "Text6";
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.SizeF = new System.Drawing.SizeF(91.67F, 15.35F);
            this.Text6.Text = "Thành tiền";
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text6.WordWrap = false;
            // 
            // Text12
            // 
            this.Text12.CanGrow = false;
            this.Text12.Font = new System.Drawing.Font("Arial", 10F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(982.29F, 193.75F);
            this.Text12.Multiline = true;
            this.Text12.Name = "Text12";
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.SizeF = new System.Drawing.SizeF(50F, 15.35F);
            this.Text12.Text = "SL";
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text12.WordWrap = false;
            // 
            // Text14
            // 
            this.Text14.CanGrow = false;
            this.Text14.Font = new System.Drawing.Font("Arial", 10F);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(1032.29F, 193.75F);
            this.Text14.Multiline = true;
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(91.67F, 15.35F);
            this.Text14.Text = "Thành tiền";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 32.57F);
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 157.29F);
            this.Box1_Trai.WidthF = 2F;
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(1123F, 32.57F);
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(1123F, 157.29F);
            this.Box1_Phai.WidthF = 2F;
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LineWidth = 2;
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 155.79F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(1125F, 3F);
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LineWidth = 2;
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 31.07F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(1125F, 3F);
            // 
            // Box1_DongTrang
            // 
            this.Box1_DongTrang.LineWidth = 2;
            this.Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_DongTrang.Name = "Box1_DongTrang";
            this.Box1_DongTrang.SizeF = new System.Drawing.SizeF(1125F, 3F);
            // 
            // Line1
            // 
            this.Line1.LineWidth = 1;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(412.5F, 189.56F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(706.94F, 2F);
            // 
            // Line7
            // 
            this.Line7.EndBand = this.ReportFooter;
            this.Line7.EndPointFloat = new DevExpress.Utils.PointFloat(32.83F, 0F);
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line7.Name = "Line7";
            this.Line7.StartBand = this.ReportHeader;
            this.Line7.StartPointFloat = new DevExpress.Utils.PointFloat(32.83F, 159.38F);
            this.Line7.WidthF = 1F;
            // 
            // Line8
            // 
            this.Line8.EndBand = this.ReportFooter;
            this.Line8.EndPointFloat = new DevExpress.Utils.PointFloat(137F, 0F);
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line8.Name = "Line8";
            this.Line8.StartBand = this.ReportHeader;
            this.Line8.StartPointFloat = new DevExpress.Utils.PointFloat(137F, 159.38F);
            this.Line8.WidthF = 1F;
            // 
            // Line12
            // 
            this.Line12.EndBand = this.ReportFooter;
            this.Line12.EndPointFloat = new DevExpress.Utils.PointFloat(696.38F, 30.56F);
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line12.Name = "Line12";
            this.Line12.StartBand = this.ReportHeader;
            this.Line12.StartPointFloat = new DevExpress.Utils.PointFloat(696.38F, 159.38F);
            this.Line12.WidthF = 1F;
            // 
            // Line15
            // 
            this.Line15.EndBand = this.ReportFooter;
            this.Line15.EndPointFloat = new DevExpress.Utils.PointFloat(746.38F, 30.56F);
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line15.Name = "Line15";
            this.Line15.StartBand = this.ReportHeader;
            this.Line15.StartPointFloat = new DevExpress.Utils.PointFloat(746.38F, 190.62F);
            this.Line15.WidthF = 1F;
            // 
            // Line16
            // 
            this.Line16.EndBand = this.ReportFooter;
            this.Line16.EndPointFloat = new DevExpress.Utils.PointFloat(1029.71F, 30.56F);
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line16.Name = "Line16";
            this.Line16.StartBand = this.ReportHeader;
            this.Line16.StartPointFloat = new DevExpress.Utils.PointFloat(1029.71F, 190.62F);
            this.Line16.WidthF = 1F;
            // 
            // Line5
            // 
            this.Line5.EndBand = this.ReportFooter;
            this.Line5.EndPointFloat = new DevExpress.Utils.PointFloat(888.04F, 30.56F);
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line5.Name = "Line5";
            this.Line5.StartBand = this.ReportHeader;
            this.Line5.StartPointFloat = new DevExpress.Utils.PointFloat(888.04F, 190.62F);
            this.Line5.WidthF = 1F;
            // 
            // Line10
            // 
            this.Line10.EndBand = this.ReportFooter;
            this.Line10.EndPointFloat = new DevExpress.Utils.PointFloat(412F, 31.39F);
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line10.Name = "Line10";
            this.Line10.StartBand = this.ReportHeader;
            this.Line10.StartPointFloat = new DevExpress.Utils.PointFloat(412F, 159.38F);
            this.Line10.WidthF = 1F;
            // 
            // Line11
            // 
            this.Line11.EndBand = this.ReportFooter;
            this.Line11.EndPointFloat = new DevExpress.Utils.PointFloat(553.67F, 30.56F);
            this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line11.Name = "Line11";
            this.Line11.StartBand = this.ReportHeader;
            this.Line11.StartPointFloat = new DevExpress.Utils.PointFloat(553.67F, 159.38F);
            this.Line11.WidthF = 1F;
            // 
            // Line13
            // 
            this.Line13.EndBand = this.ReportFooter;
            this.Line13.EndPointFloat = new DevExpress.Utils.PointFloat(838.04F, 30.56F);
            this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line13.Name = "Line13";
            this.Line13.StartBand = this.ReportHeader;
            this.Line13.StartPointFloat = new DevExpress.Utils.PointFloat(838.04F, 158.68F);
            this.Line13.WidthF = 1F;
            // 
            // Line14
            // 
            this.Line14.EndBand = this.ReportFooter;
            this.Line14.EndPointFloat = new DevExpress.Utils.PointFloat(603.67F, 30.56F);
            this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line14.Name = "Line14";
            this.Line14.StartBand = this.ReportHeader;
            this.Line14.StartPointFloat = new DevExpress.Utils.PointFloat(603.67F, 191.32F);
            this.Line14.WidthF = 1F;
            // 
            // Line4
            // 
            this.Line4.EndBand = this.ReportFooter;
            this.Line4.EndPointFloat = new DevExpress.Utils.PointFloat(979.71F, 30.56F);
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line4.Name = "Line4";
            this.Line4.StartBand = this.ReportHeader;
            this.Line4.StartPointFloat = new DevExpress.Utils.PointFloat(979.71F, 158.68F);
            this.Line4.WidthF = 1F;
            // 
            // Line17
            // 
            this.Line17.EndBand = this.ReportFooter;
            this.Line17.EndPointFloat = new DevExpress.Utils.PointFloat(462F, 30.56F);
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line17.Name = "Line17";
            this.Line17.StartBand = this.ReportHeader;
            this.Line17.StartPointFloat = new DevExpress.Utils.PointFloat(462F, 191.32F);
            this.Line17.WidthF = 1F;
            // 
            // Line9
            // 
            this.Line9.EndBand = this.ReportFooter;
            this.Line9.EndPointFloat = new DevExpress.Utils.PointFloat(353.67F, 0F);
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line9.Name = "Line9";
            this.Line9.StartBand = this.ReportHeader;
            this.Line9.StartPointFloat = new DevExpress.Utils.PointFloat(353.67F, 159.38F);
            this.Line9.WidthF = 1F;
            // 
            // Line2
            // 
            this.Line2.LineWidth = 2;
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(2.08F, 220.44F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(1120.83F, 3F);
            // 
            // Line6
            // 
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line6.LineWidth = 1;
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(2.43F, 0.39F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(1119.44F, 2F);
            // 
            // Line6_Cuoi
            // 
            this.Line6_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line6_Cuoi.LineWidth = 1;
            this.Line6_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(2.43F, 0.39F);
            this.Line6_Cuoi.Name = "Line6_Cuoi";
            this.Line6_Cuoi.SizeF = new System.Drawing.SizeF(1119.44F, 2F);
            // 
            // MaVatTuHangHoa1
            // 
            this.MaVatTuHangHoa1.CanGrow = false;
            this.MaVatTuHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaVatTuHangHoa]")});
            this.MaVatTuHangHoa1.Font = new System.Drawing.Font("Arial", 8F);
            this.MaVatTuHangHoa1.ForeColor = System.Drawing.Color.Black;
            this.MaVatTuHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 8.33F);
            this.MaVatTuHangHoa1.Name = "MaVatTuHangHoa1";
            this.MaVatTuHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaVatTuHangHoa1.SizeF = new System.Drawing.SizeF(100F, 15.35F);
            this.MaVatTuHangHoa1.Tag = "CrFit:0.85";
            this.MaVatTuHangHoa1.WordWrap = false;
            this.MaVatTuHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenVatTuHangHoa1
            // 
            this.TenVatTuHangHoa1.CanGrow = true;
            this.TenVatTuHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenVatTuHangHoa]")});
            this.TenVatTuHangHoa1.Font = new System.Drawing.Font("Arial", 8F);
            this.TenVatTuHangHoa1.ForeColor = System.Drawing.Color.Black;
            this.TenVatTuHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(145.83F, 4.93F);
            this.TenVatTuHangHoa1.Name = "TenVatTuHangHoa1";
            this.TenVatTuHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenVatTuHangHoa1.SizeF = new System.Drawing.SizeF(208.33F, 19.44F);
            this.TenVatTuHangHoa1.WordWrap = true;
            this.TenVatTuHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoLuongNhap1
            // 
            this.SoLuongNhap1.CanGrow = false;
            this.SoLuongNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongNhap], 0, \' \', \',\', False)")});
            this.SoLuongNhap1.Font = new System.Drawing.Font("Arial", 8F);
            this.SoLuongNhap1.ForeColor = System.Drawing.Color.Black;
            this.SoLuongNhap1.LocationFloat = new DevExpress.Utils.PointFloat(416.67F, 8.33F);
            this.SoLuongNhap1.Name = "SoLuongNhap1";
            this.SoLuongNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuongNhap1.SizeF = new System.Drawing.SizeF(41.67F, 12.85F);
            this.SoLuongNhap1.Tag = "CrFit";
            this.SoLuongNhap1.WordWrap = false;
            this.SoLuongNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GiaTriNhap1
            // 
            this.GiaTriNhap1.CanGrow = false;
            this.GiaTriNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTriNhap], 0, \' \', \',\', False)")});
            this.GiaTriNhap1.Font = new System.Drawing.Font("Arial", 8F);
            this.GiaTriNhap1.ForeColor = System.Drawing.Color.Black;
            this.GiaTriNhap1.LocationFloat = new DevExpress.Utils.PointFloat(466.67F, 8.33F);
            this.GiaTriNhap1.Name = "GiaTriNhap1";
            this.GiaTriNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaTriNhap1.SizeF = new System.Drawing.SizeF(82.57F, 12.85F);
            this.GiaTriNhap1.Tag = "CrFit";
            this.GiaTriNhap1.WordWrap = false;
            this.GiaTriNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoLuongXuat1
            // 
            this.SoLuongXuat1.CanGrow = false;
            this.SoLuongXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongXuat], 0, \' \', \',\', False)")});
            this.SoLuongXuat1.Font = new System.Drawing.Font("Arial", 8F);
            this.SoLuongXuat1.ForeColor = System.Drawing.Color.Black;
            this.SoLuongXuat1.LocationFloat = new DevExpress.Utils.PointFloat(558.33F, 8.33F);
            this.SoLuongXuat1.Name = "SoLuongXuat1";
            this.SoLuongXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuongXuat1.SizeF = new System.Drawing.SizeF(44.03F, 12.85F);
            this.SoLuongXuat1.Tag = "CrFit";
            this.SoLuongXuat1.WordWrap = false;
            this.SoLuongXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GiaTriXuat1
            // 
            this.GiaTriXuat1.CanGrow = false;
            this.GiaTriXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTriXuat], 0, \' \', \',\', False)")});
            this.GiaTriXuat1.Font = new System.Drawing.Font("Arial", 8F);
            this.GiaTriXuat1.ForeColor = System.Drawing.Color.Black;
            this.GiaTriXuat1.LocationFloat = new DevExpress.Utils.PointFloat(608.33F, 8.33F);
            this.GiaTriXuat1.Name = "GiaTriXuat1";
            this.GiaTriXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaTriXuat1.SizeF = new System.Drawing.SizeF(84.24F, 12.85F);
            this.GiaTriXuat1.Tag = "CrFit";
            this.GiaTriXuat1.WordWrap = false;
            this.GiaTriXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GiaTriCuoiKy1
            // 
            this.GiaTriCuoiKy1.CanGrow = false;
            this.GiaTriCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTriCuoiKy], 0, \' \', \',\', False)")});
            this.GiaTriCuoiKy1.Font = new System.Drawing.Font("Arial", 8F);
            this.GiaTriCuoiKy1.ForeColor = System.Drawing.Color.Black;
            this.GiaTriCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(1033.33F, 8.33F);
            this.GiaTriCuoiKy1.Name = "GiaTriCuoiKy1";
            this.GiaTriCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaTriCuoiKy1.SizeF = new System.Drawing.SizeF(83.33F, 12.85F);
            this.GiaTriCuoiKy1.Tag = "CrFit";
            this.GiaTriCuoiKy1.WordWrap = false;
            this.GiaTriCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // RecordNumber1
            // 
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 8F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(22.78F, 12.85F);
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.WordWrap = false;
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.Summary = xrSummary1;
            // 
            // SoLuongCuoiKy1
            // 
            this.SoLuongCuoiKy1.CanGrow = false;
            this.SoLuongCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongCuoiKy], 0, \' \', \',\', False)")});
            this.SoLuongCuoiKy1.Font = new System.Drawing.Font("Arial", 8F);
            this.SoLuongCuoiKy1.ForeColor = System.Drawing.Color.Black;
            this.SoLuongCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(983.33F, 8.33F);
            this.SoLuongCuoiKy1.Name = "SoLuongCuoiKy1";
            this.SoLuongCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuongCuoiKy1.SizeF = new System.Drawing.SizeF(44.79F, 12.85F);
            this.SoLuongCuoiKy1.Tag = "CrFit";
            this.SoLuongCuoiKy1.WordWrap = false;
            this.SoLuongCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoLuongXuatTra1
            // 
            this.SoLuongXuatTra1.CanGrow = false;
            this.SoLuongXuatTra1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongXuatTra], 0, \' \', \',\', False)")});
            this.SoLuongXuatTra1.Font = new System.Drawing.Font("Arial", 8F);
            this.SoLuongXuatTra1.ForeColor = System.Drawing.Color.Black;
            this.SoLuongXuatTra1.LocationFloat = new DevExpress.Utils.PointFloat(700F, 8.33F);
            this.SoLuongXuatTra1.Name = "SoLuongXuatTra1";
            this.SoLuongXuatTra1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuongXuatTra1.SizeF = new System.Drawing.SizeF(41.67F, 12.85F);
            this.SoLuongXuatTra1.Tag = "CrFit";
            this.SoLuongXuatTra1.WordWrap = false;
            this.SoLuongXuatTra1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GiaTriXuatTra1
            // 
            this.GiaTriXuatTra1.CanGrow = false;
            this.GiaTriXuatTra1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTriXuatTra], 0, \' \', \',\', False)")});
            this.GiaTriXuatTra1.Font = new System.Drawing.Font("Arial", 8F);
            this.GiaTriXuatTra1.ForeColor = System.Drawing.Color.Black;
            this.GiaTriXuatTra1.LocationFloat = new DevExpress.Utils.PointFloat(750F, 8.33F);
            this.GiaTriXuatTra1.Name = "GiaTriXuatTra1";
            this.GiaTriXuatTra1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaTriXuatTra1.SizeF = new System.Drawing.SizeF(83.54F, 12.85F);
            this.GiaTriXuatTra1.Tag = "CrFit";
            this.GiaTriXuatTra1.WordWrap = false;
            this.GiaTriXuatTra1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoLuongXuatKhac1
            // 
            this.SoLuongXuatKhac1.CanGrow = false;
            this.SoLuongXuatKhac1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongXuatKhac], 0, \' \', \',\', False)")});
            this.SoLuongXuatKhac1.Font = new System.Drawing.Font("Arial", 8F);
            this.SoLuongXuatKhac1.ForeColor = System.Drawing.Color.Black;
            this.SoLuongXuatKhac1.LocationFloat = new DevExpress.Utils.PointFloat(841.67F, 8.33F);
            this.SoLuongXuatKhac1.Name = "SoLuongXuatKhac1";
            this.SoLuongXuatKhac1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuongXuatKhac1.SizeF = new System.Drawing.SizeF(45.83F, 12.85F);
            this.SoLuongXuatKhac1.Tag = "CrFit";
            this.SoLuongXuatKhac1.WordWrap = false;
            this.SoLuongXuatKhac1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GiaTriXuatKhac1
            // 
            this.GiaTriXuatKhac1.CanGrow = false;
            this.GiaTriXuatKhac1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTriXuatKhac], 0, \' \', \',\', False)")});
            this.GiaTriXuatKhac1.Font = new System.Drawing.Font("Arial", 8F);
            this.GiaTriXuatKhac1.ForeColor = System.Drawing.Color.Black;
            this.GiaTriXuatKhac1.LocationFloat = new DevExpress.Utils.PointFloat(891.67F, 8.33F);
            this.GiaTriXuatKhac1.Name = "GiaTriXuatKhac1";
            this.GiaTriXuatKhac1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaTriXuatKhac1.SizeF = new System.Drawing.SizeF(83.33F, 12.85F);
            this.GiaTriXuatKhac1.Tag = "CrFit";
            this.GiaTriXuatKhac1.WordWrap = false;
            this.GiaTriXuatKhac1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GiaBia1
            // 
            this.GiaBia1.CanGrow = false;
            this.GiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaBia], 0, \' \', \',\', False)")});
            this.GiaBia1.Font = new System.Drawing.Font("Arial", 8F);
            this.GiaBia1.ForeColor = System.Drawing.Color.Black;
            this.GiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(358.33F, 8.33F);
            this.GiaBia1.Name = "GiaBia1";
            this.GiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaBia1.SizeF = new System.Drawing.SizeF(53.12F, 12.85F);
            this.GiaBia1.Tag = "CrFit";
            this.GiaBia1.WordWrap = false;
            this.GiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SumofSoLuongNhap1
            // 
            this.SumofSoLuongNhap1.CanGrow = false;
            this.SumofSoLuongNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuongNhap]), 0, \' \', \',\', False)")});
            this.SumofSoLuongNhap1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuongNhap1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuongNhap1.LocationFloat = new DevExpress.Utils.PointFloat(416.67F, 8.33F);
            this.SumofSoLuongNhap1.Name = "SumofSoLuongNhap1";
            this.SumofSoLuongNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuongNhap1.SizeF = new System.Drawing.SizeF(44.72F, 13.33F);
            this.SumofSoLuongNhap1.Tag = "CrFit";
            this.SumofSoLuongNhap1.WordWrap = false;
            this.SumofSoLuongNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuongNhap1.Summary = xrSummary2;
            // 
            // SumofGiaTriNhap1
            // 
            this.SumofGiaTriNhap1.CanGrow = false;
            this.SumofGiaTriNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriNhap]), 0, \' \', \',\', False)")});
            this.SumofGiaTriNhap1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTriNhap1.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTriNhap1.LocationFloat = new DevExpress.Utils.PointFloat(466.67F, 8.33F);
            this.SumofGiaTriNhap1.Name = "SumofGiaTriNhap1";
            this.SumofGiaTriNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTriNhap1.SizeF = new System.Drawing.SizeF(83.75F, 13.33F);
            this.SumofGiaTriNhap1.Tag = "CrFit";
            this.SumofGiaTriNhap1.WordWrap = false;
            this.SumofGiaTriNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofGiaTriNhap1.Summary = xrSummary3;
            // 
            // SumofSoLuongXuat1
            // 
            this.SumofSoLuongXuat1.CanGrow = false;
            this.SumofSoLuongXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuongXuat]), 0, \' \', \',\', False)")});
            this.SumofSoLuongXuat1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuongXuat1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuongXuat1.LocationFloat = new DevExpress.Utils.PointFloat(558.33F, 8.33F);
            this.SumofSoLuongXuat1.Name = "SumofSoLuongXuat1";
            this.SumofSoLuongXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuongXuat1.SizeF = new System.Drawing.SizeF(43.89F, 13.33F);
            this.SumofSoLuongXuat1.Tag = "CrFit";
            this.SumofSoLuongXuat1.WordWrap = false;
            this.SumofSoLuongXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrSummary4.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuongXuat1.Summary = xrSummary4;
            // 
            // SumofGiaTriXuat1
            // 
            this.SumofGiaTriXuat1.CanGrow = false;
            this.SumofGiaTriXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriXuat]), 0, \' \', \',\', False)")});
            this.SumofGiaTriXuat1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTriXuat1.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTriXuat1.LocationFloat = new DevExpress.Utils.PointFloat(608.33F, 8.33F);
            this.SumofGiaTriXuat1.Name = "SumofGiaTriXuat1";
            this.SumofGiaTriXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTriXuat1.SizeF = new System.Drawing.SizeF(82.92F, 13.33F);
            this.SumofGiaTriXuat1.Tag = "CrFit";
            this.SumofGiaTriXuat1.WordWrap = false;
            this.SumofGiaTriXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrSummary5.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofGiaTriXuat1.Summary = xrSummary5;
            // 
            // SumofSoLuongCuoiKy1
            // 
            this.SumofSoLuongCuoiKy1.CanGrow = false;
            this.SumofSoLuongCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuongCuoiKy]), 0, \' \', \',\', False)")});
            this.SumofSoLuongCuoiKy1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuongCuoiKy1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuongCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(983.33F, 8.33F);
            this.SumofSoLuongCuoiKy1.Name = "SumofSoLuongCuoiKy1";
            this.SumofSoLuongCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuongCuoiKy1.SizeF = new System.Drawing.SizeF(44.79F, 13.33F);
            this.SumofSoLuongCuoiKy1.Tag = "CrFit";
            this.SumofSoLuongCuoiKy1.WordWrap = false;
            this.SumofSoLuongCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrSummary6.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuongCuoiKy1.Summary = xrSummary6;
            // 
            // SumofGiaTriCuoiKy1
            // 
            this.SumofGiaTriCuoiKy1.CanGrow = false;
            this.SumofGiaTriCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriCuoiKy]), 0, \' \', \',\', False)")});
            this.SumofGiaTriCuoiKy1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTriCuoiKy1.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTriCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(1033.33F, 8.33F);
            this.SumofGiaTriCuoiKy1.Name = "SumofGiaTriCuoiKy1";
            this.SumofGiaTriCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTriCuoiKy1.SizeF = new System.Drawing.SizeF(83.33F, 13.33F);
            this.SumofGiaTriCuoiKy1.Tag = "CrFit";
            this.SumofGiaTriCuoiKy1.WordWrap = false;
            this.SumofGiaTriCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrSummary7.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofGiaTriCuoiKy1.Summary = xrSummary7;
            // 
            // Text7
            // 
            this.Text7.CanGrow = false;
            this.Text7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(208.33F, 8.33F);
            this.Text7.Multiline = true;
            this.Text7.Name = "Text7";
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.SizeF = new System.Drawing.SizeF(35.42F, 15.35F);
            this.Text7.Text = "Tổng: ";
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SumofSoLuongXuatTra1
            // 
            this.SumofSoLuongXuatTra1.CanGrow = false;
            this.SumofSoLuongXuatTra1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuongXuatTra]), 0, \' \', \',\', False)")});
            this.SumofSoLuongXuatTra1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuongXuatTra1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuongXuatTra1.LocationFloat = new DevExpress.Utils.PointFloat(700F, 8.33F);
            this.SumofSoLuongXuatTra1.Name = "SumofSoLuongXuatTra1";
            this.SumofSoLuongXuatTra1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuongXuatTra1.SizeF = new System.Drawing.SizeF(41.67F, 13.33F);
            this.SumofSoLuongXuatTra1.Tag = "CrFit";
            this.SumofSoLuongXuatTra1.WordWrap = false;
            this.SumofSoLuongXuatTra1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrSummary8.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuongXuatTra1.Summary = xrSummary8;
            // 
            // SumofGiaTriXuatTra1
            // 
            this.SumofGiaTriXuatTra1.CanGrow = false;
            this.SumofGiaTriXuatTra1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriXuatTra]), 0, \' \', \',\', False)")});
            this.SumofGiaTriXuatTra1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTriXuatTra1.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTriXuatTra1.LocationFloat = new DevExpress.Utils.PointFloat(750F, 8.33F);
            this.SumofGiaTriXuatTra1.Name = "SumofGiaTriXuatTra1";
            this.SumofGiaTriXuatTra1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTriXuatTra1.SizeF = new System.Drawing.SizeF(83.33F, 13.33F);
            this.SumofGiaTriXuatTra1.Tag = "CrFit";
            this.SumofGiaTriXuatTra1.WordWrap = false;
            this.SumofGiaTriXuatTra1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrSummary9.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofGiaTriXuatTra1.Summary = xrSummary9;
            // 
            // SumofSoLuongXuatKhac1
            // 
            this.SumofSoLuongXuatKhac1.CanGrow = false;
            this.SumofSoLuongXuatKhac1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuongXuatKhac]), 0, \' \', \',\', False)")});
            this.SumofSoLuongXuatKhac1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuongXuatKhac1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuongXuatKhac1.LocationFloat = new DevExpress.Utils.PointFloat(841.67F, 8.33F);
            this.SumofSoLuongXuatKhac1.Name = "SumofSoLuongXuatKhac1";
            this.SumofSoLuongXuatKhac1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuongXuatKhac1.SizeF = new System.Drawing.SizeF(45.83F, 13.33F);
            this.SumofSoLuongXuatKhac1.Tag = "CrFit";
            this.SumofSoLuongXuatKhac1.WordWrap = false;
            this.SumofSoLuongXuatKhac1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrSummary10.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuongXuatKhac1.Summary = xrSummary10;
            // 
            // SumofGiaTriXuatKhac1
            // 
            this.SumofGiaTriXuatKhac1.CanGrow = false;
            this.SumofGiaTriXuatKhac1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriXuatKhac]), 0, \' \', \',\', False)")});
            this.SumofGiaTriXuatKhac1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTriXuatKhac1.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTriXuatKhac1.LocationFloat = new DevExpress.Utils.PointFloat(891.67F, 8.33F);
            this.SumofGiaTriXuatKhac1.Name = "SumofGiaTriXuatKhac1";
            this.SumofGiaTriXuatKhac1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTriXuatKhac1.SizeF = new System.Drawing.SizeF(83.33F, 13.33F);
            this.SumofGiaTriXuatKhac1.Tag = "CrFit";
            this.SumofGiaTriXuatKhac1.WordWrap = false;
            this.SumofGiaTriXuatKhac1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrSummary11.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofGiaTriXuatKhac1.Summary = xrSummary11;
            // 
            // Line19
            // 
            this.Line19.LineWidth = 1;
            this.Line19.LocationFloat = new DevExpress.Utils.PointFloat(2.78F, 0F);
            this.Line19.Name = "Line19";
            this.Line19.SizeF = new System.Drawing.SizeF(1120.83F, 2F);
            // 
            // PageNumber1
            // 
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(1076.04F, 1.94F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.SizeF = new System.Drawing.SizeF(50F, 15.83F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // dsBaoCaoHangTheoNhaCungCap1
            // 
            this.dsBaoCaoHangTheoNhaCungCap1.DataSetName = "ReportTemplates.Khac.BaoCaoHangTheoNhaCungCap.DsBaoCaoHangTheoNhaCungCap";
            this.dsBaoCaoHangTheoNhaCungCap1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportBaoCaoTongHopHangTheoNhaCungCap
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
            this.Line7,
            this.Line8,
            this.Line12,
            this.Line15,
            this.Line16,
            this.Line5,
            this.Line10,
            this.Line11,
            this.Line13,
            this.Line14,
            this.Line4,
            this.Line17,
            this.Line9});
            this.DataMember = "KhoanMucBaoCaoTongHopHangKyGui";
            this.DataSource = this.dsBaoCaoHangTheoNhaCungCap1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 25, 25);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsBaoCaoHangTheoNhaCungCap1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
