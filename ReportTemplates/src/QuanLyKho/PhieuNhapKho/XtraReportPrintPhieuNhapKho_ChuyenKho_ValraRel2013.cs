/*
 * Builds a DevExpress report that prints an A4 goods-received note from a DsPhieuNhapKho data set,
 * with one detail row per KhoanMucPhieuNhapKho record. The constructor registers the custom
 * expression functions, then InitializeComponent creates and places every control, then the two
 * attach helpers adjust the finished layout. ReportHeader holds the company, voucher and warehouse
 * fields and the column captions, and ReportFooter holds the report-wide totals, the amount in
 * words and the signature captions. Cross-band lines run from ReportHeader into ReportFooter and
 * draw the table frame and column dividers around every detail row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using DevExpress.XtraReports.UI;

namespace ReportTemplates.QuanLyKho.PhieuNhapKho
{
    /// <summary>
    /// A4 goods-received note for a warehouse transfer. Item rows come from the
    /// KhoanMucPhieuNhapKho table of DsPhieuNhapKho. Header and footer fields read
    /// ChiTietPhieuNhapKho and ThongTinDoanhNghiep.
    /// </summary>
    public class XtraReportPrintPhieuNhapKho_ChuyenKho_ValraRel2013 : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// TopMargin's 25F height matches the top value in Margins. With 25 left and 25 right on a
        /// PageWidth of 827, the printable width is 827 − 25 − 25 = 777, so the right frame line at
        /// x 769.53, 2 wide, still fits.
        /// </summary>
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        /// <summary>
        /// PageHeader is empty and 0 high, so the column captions print only once, in ReportHeader.
        /// Rows that spill onto later pages have no caption row above them.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        /// <summary>
        /// Detail has KeepTogether set, so a row is not split across pages. Ten1 can grow with
        /// wrapped names and makes its row taller.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        private DevExpress.XtraReports.UI.XRLabel Text18;
        private DevExpress.XtraReports.UI.XRLine Line6;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLine Line10;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLine Line1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel SoChungTuGoc1;
        /// <summary>
        /// A doubled single quote is how a single quote is written inside a string literal of the
        /// expression language. CrDate therefore receives a pattern in which the Vietnamese words
        /// are quoted as literal text around d, M and yyyy.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        /// <summary>
        /// So1 is the only header field that may wrap and grow. The other bound header labels have
        /// a fixed height, and most of them carry the CrFit:0.85 tag.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel So1;
        private DevExpress.XtraReports.UI.XRLabel NgayChungTuGoc1;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text15;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        /// <summary>
        /// Box1_Trai and Box1_Phai start at y 232.29 in ReportHeader, which matches Box1_Tren at
        /// 230.79 plus half its 3F height. They end at y 33.33 in ReportFooter, which matches
        /// Box1_Duoi at 31.83. If either band is resized, move these ends together with those
        /// lines.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        /// <summary>
        /// The column dividers sit at x 46.72, 153.67, 568.6, 609.92 and 683.53. The header
        /// captions and detail labels must each stay between two of them.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line14;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line13;
        private DevExpress.XtraReports.UI.XRLine Line12;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line2;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line16;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line17;
        private DevExpress.XtraReports.UI.XRLine Line21;
        private DevExpress.XtraReports.UI.XRLine Line8;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLabel TaiKhoanNo1;
        private DevExpress.XtraReports.UI.XRLabel TaiKhoanCo1;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLabel TenKhoNhap1;
        private DevExpress.XtraReports.UI.XRLabel TenKhoXuat1;
        private DevExpress.XtraReports.UI.XRLabel DiaChiKhoXuat1;
        private DevExpress.XtraReports.UI.XRLabel MaKhoNhap1;
        /// <summary>
        /// The summary runs over the whole report, so numbering continues across pages instead of
        /// restarting at 1.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        /// <summary>
        /// Each detail row draws a dotted rule along its top edge. Line20_Cuoi repeats it at the
        /// top of ReportFooter so the last row is closed too.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line20;
        private DevExpress.XtraReports.UI.XRLine Line20_Cuoi;
        /// <summary>
        /// Detail labels use bare column names such as [Ma] because DataMember already points the
        /// report at KhoanMucPhieuNhapKho. Header and footer fields name their table explicitly.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Ma1;
        private DevExpress.XtraReports.UI.XRLabel Ten1;
        /// <summary>
        /// Quantity, price and amount all go through CrNum with the same arguments. A change to
        /// number formatting means editing these three and the two totals in ReportFooter together.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SoLuong1;
        private DevExpress.XtraReports.UI.XRLabel GiaBia1;
        private DevExpress.XtraReports.UI.XRLabel ThanhTienGiaBia1;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLabel Text24;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLine Line9;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel Text20;
        private DevExpress.XtraReports.UI.XRLine Line11;
        /// <summary>
        /// Both totals run over the whole report, so they sum every row, not just the rows on the
        /// last page.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuong1;
        private DevExpress.XtraReports.UI.XRLabel SumofThanhTienGiaBia1;
        private DevExpress.XtraReports.UI.XRLabel Text30;
        /// <summary>
        /// The amount in words is read from ChiTietPhieuNhapKho and is not derived from
        /// SumofThanhTienGiaBia1. The two agree only if the data set supplies matching values.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel TongSoTienBangChu1;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        /// <summary>
        /// This instance is the report's DataSource, so rows must be loaded into it, or DataSource
        /// replaced, before the document is created.
        /// </summary>
        private DsPhieuNhapKho dsPhieuNhapKho1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Register comes first because the bindings set in InitializeComponent call CrDate and
        /// CrNum. The two Attach calls come afterwards because they work on controls, such as the
        /// labels tagged "CrFit", that exist only once InitializeComponent has run.
        /// </summary>
        public XtraReportPrintPhieuNhapKho_ChuyenKho_ValraRel2013()
        {
            XtraCrystalFunctions.Register();
            InitializeComponent();
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
        }

        /// <summary>
        /// components stays null unless the designer adds container-owned parts. The null check
        /// covers that case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Every control is created before any property is set. The BeginInit/EndInit pairs around
        /// the whole setup let the data set and the report defer initialization until all
        /// properties are in place.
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
            this.SoChungTuGoc1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.So1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NgayChungTuGoc1 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.Line14 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line13 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line17 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line21 = new DevExpress.XtraReports.UI.XRLine();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanCo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKhoNhap1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKhoXuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChiKhoXuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaKhoNhap1 = new DevExpress.XtraReports.UI.XRLabel();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line20 = new DevExpress.XtraReports.UI.XRLine();
            this.Line20_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.Ma1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ten1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTienGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line11 = new DevExpress.XtraReports.UI.XRLine();
            this.SumofSoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofThanhTienGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text30 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsPhieuNhapKho1 = new DsPhieuNhapKho();

            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuNhapKho1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            // TopMargin
            this.TopMargin.HeightF = 25F;
            this.TopMargin.Name = "TopMargin";

            // BottomMargin
            this.BottomMargin.HeightF = 0.21F;
            this.BottomMargin.Name = "BottomMargin";

            // ReportHeader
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
            this.SoChungTuGoc1,
            this.Ngay1,
            this.So1,
            this.NgayChungTuGoc1,
            this.Text1,
            this.Text16,
            this.Text15,
            this.Text4,
            this.Text3,
            this.Text2,
            this.Text23,
            this.Text12,
            this.Text10,
            this.TaiKhoanNo1,
            this.TaiKhoanCo1,
            this.Text11,
            this.TenKhoNhap1,
            this.TenKhoXuat1,
            this.DiaChiKhoXuat1,
            this.MaKhoNhap1});
            this.ReportHeader.HeightF = 258.68F;
            this.ReportHeader.KeepTogether = true;
            this.ReportHeader.Name = "ReportHeader";

            // PageHeader
            this.PageHeader.HeightF = 0F;
            this.PageHeader.Name = "PageHeader";

            // Detail
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line20,
            this.RecordNumber1,
            this.Ma1,
            this.Ten1,
            this.SoLuong1,
            this.GiaBia1,
            this.ThanhTienGiaBia1});
            this.Detail.HeightF = 24.03F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";

            // ReportFooter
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
            this.SumofSoLuong1,
            this.SumofThanhTienGiaBia1,
            this.Text30,
            this.TongSoTienBangChu1,
            this.Text5});
            this.ReportFooter.HeightF = 108.33F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";

            // PageFooter
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PageNumber1});
            this.PageFooter.HeightF = 18.82F;
            this.PageFooter.Name = "PageFooter";

            // Text9
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(50F, 166.67F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new System.Drawing.SizeF(183.33F, 25F);
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.Text = "Diễn giải/kèm theo CT số:";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text9.WordWrap = false;
            this.Text9.AutoWidth = true;

            // Text8
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(50F, 200F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new System.Drawing.SizeF(86.11F, 25F);
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.Text = "Đơn vị giao:";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;

            // Text13
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(308.33F, 100F);
            this.Text13.Name = "Text13";
            this.Text13.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.Text = "Số:";
            this.Text13.Multiline = true;
            this.Text13.CanGrow = false;
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // Text18
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(50F, 133.33F);
            this.Text18.Name = "Text18";
            this.Text18.SizeF = new System.Drawing.SizeF(91.67F, 25F);
            this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.Text = "Nhập tại kho:";
            this.Text18.Multiline = true;
            this.Text18.CanGrow = false;
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text18.WordWrap = false;
            this.Text18.AutoWidth = true;

            // Line6
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(466.67F, 218.44F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(291.67F, 2F);
            this.Line6.LineWidth = 1F;
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Line3
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(233.33F, 185.11F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(525F, 2F);
            this.Line3.LineWidth = 1F;
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Line4
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(141.67F, 151.78F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(480.56F, 2F);
            this.Line4.LineWidth = 1F;
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Line10
            this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(333.33F, 118.44F);
            this.Line10.Name = "Line10";
            this.Line10.SizeF = new System.Drawing.SizeF(166.67F, 2F);
            this.Line10.LineWidth = 1F;
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Text14
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(275F, 50F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new System.Drawing.SizeF(258.33F, 25F);
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.Text = "PHIẾU NHẬP KHO";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;

            // Text7
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(400F, 200F);
            this.Text7.Name = "Text7";
            this.Text7.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text7.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.Text = "Địa điểm:";
            this.Text7.Multiline = true;
            this.Text7.CanGrow = false;
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text7.WordWrap = false;
            this.Text7.AutoWidth = true;

            // Line1
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(141.67F, 218.44F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(258.33F, 2F);
            this.Line1.LineWidth = 1F;
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // DiaChi1
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(25F, 25F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new System.Drawing.SizeF(668.06F, 23.61F);
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.WordWrap = false;
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // TenDoanhNghiep1
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(21.88F, 8.33F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(714.93F, 23.61F);
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.WordWrap = false;
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // SoChungTuGoc1
            this.SoChungTuGoc1.LocationFloat = new DevExpress.Utils.PointFloat(233.33F, 166.67F);
            this.SoChungTuGoc1.Name = "SoChungTuGoc1";
            this.SoChungTuGoc1.SizeF = new System.Drawing.SizeF(123.61F, 15.69F);
            this.SoChungTuGoc1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.SoChungTuGoc]")});
            this.SoChungTuGoc1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.SoChungTuGoc1.ForeColor = System.Drawing.Color.Black;
            this.SoChungTuGoc1.CanGrow = false;
            this.SoChungTuGoc1.Tag = "CrFit:0.85";
            this.SoChungTuGoc1.WordWrap = false;
            this.SoChungTuGoc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoChungTuGoc1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // Ngay1
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(275F, 75F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.SizeF = new System.Drawing.SizeF(258.33F, 25F);
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietPhieuNhapKho.Ngay], '''Ngày ''d'' tháng ''M'' năm ''yyyy', 'AM', 'PM')")});
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = false;
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            // So1
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(341.67F, 98.96F);
            this.So1.Name = "So1";
            this.So1.SizeF = new System.Drawing.SizeF(161.53F, 19.38F);
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.So]")});
            this.So1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.CanGrow = true;
            this.So1.WordWrap = true;
            this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // NgayChungTuGoc1
            this.NgayChungTuGoc1.LocationFloat = new DevExpress.Utils.PointFloat(358.33F, 166.67F);
            this.NgayChungTuGoc1.Name = "NgayChungTuGoc1";
            this.NgayChungTuGoc1.SizeF = new System.Drawing.SizeF(400F, 19.72F);
            this.NgayChungTuGoc1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietPhieuNhapKho.NgayChungTuGoc], '''Ngày ''d'' tháng ''M'' năm ''yyyy', 'AM', 'PM')")});
            this.NgayChungTuGoc1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.NgayChungTuGoc1.ForeColor = System.Drawing.Color.Black;
            this.NgayChungTuGoc1.CanGrow = false;
            this.NgayChungTuGoc1.WordWrap = false;
            this.NgayChungTuGoc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NgayChungTuGoc1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // Text1
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 238.89F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new System.Drawing.SizeF(33.33F, 16.67F);
            this.Text1.Font = new System.Drawing.Font("Arial", 10F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.Text = "STT";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text1.WordWrap = false;
            this.Text1.AutoWidth = true;

            // Text16
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(691.67F, 238.89F);
            this.Text16.Name = "Text16";
            this.Text16.SizeF = new System.Drawing.SizeF(75F, 16.67F);
            this.Text16.Font = new System.Drawing.Font("Arial", 10F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.Text = "Thành tiền";
            this.Text16.Multiline = true;
            this.Text16.CanGrow = false;
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text16.WordWrap = false;

            // Text15
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 238.89F);
            this.Text15.Name = "Text15";
            this.Text15.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
            this.Text15.Font = new System.Drawing.Font("Arial", 10F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.Text = "Đơn giá ";
            this.Text15.Multiline = true;
            this.Text15.CanGrow = false;
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text15.WordWrap = false;

            // Text4
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(571.88F, 238.89F);
            this.Text4.Name = "Text4";
            this.Text4.SizeF = new System.Drawing.SizeF(38.19F, 16.67F);
            this.Text4.Font = new System.Drawing.Font("Arial", 10F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.Text = "SL";
            this.Text4.Multiline = true;
            this.Text4.CanGrow = false;
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text4.WordWrap = false;

            // Text3
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(75F, 238.89F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new System.Drawing.SizeF(50F, 19.44F);
            this.Text3.Font = new System.Drawing.Font("Arial", 10F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.Text = "Mã số";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text3.WordWrap = false;
            this.Text3.AutoWidth = true;

            // Text2
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(158.33F, 238.89F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new System.Drawing.SizeF(408.33F, 18.06F);
            this.Text2.Font = new System.Drawing.Font("Arial", 10F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.Text = "Hàng hóa";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;

            // Box1_Trai
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(3.17F, 232.29F);
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(3.17F, 33.33F);
            this.Box1_Trai.WidthF = 2F;
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";

            // Box1_Phai
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(769.53F, 232.29F);
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(769.53F, 33.33F);
            this.Box1_Phai.WidthF = 2F;
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";

            // Box1_Tren
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(3.17F, 230.79F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(768.36F, 3F);
            this.Box1_Tren.LineWidth = 2F;

            // Box1_Duoi
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(3.17F, 31.83F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(768.36F, 3F);
            this.Box1_Duoi.LineWidth = 2F;

            // Line14
            this.Line14.StartBand = this.ReportHeader;
            this.Line14.EndBand = this.ReportFooter;
            this.Line14.StartPointFloat = new DevExpress.Utils.PointFloat(153.67F, 233.33F);
            this.Line14.EndPointFloat = new DevExpress.Utils.PointFloat(153.67F, 0F);
            this.Line14.WidthF = 1F;
            this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line14.Name = "Line14";

            // Line13
            this.Line13.StartBand = this.ReportHeader;
            this.Line13.EndBand = this.ReportFooter;
            this.Line13.StartPointFloat = new DevExpress.Utils.PointFloat(46.72F, 233.33F);
            this.Line13.EndPointFloat = new DevExpress.Utils.PointFloat(46.72F, 0F);
            this.Line13.WidthF = 1F;
            this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line13.Name = "Line13";

            // Line12
            this.Line12.LocationFloat = new DevExpress.Utils.PointFloat(4.17F, 257.18F);
            this.Line12.Name = "Line12";
            this.Line12.SizeF = new System.Drawing.SizeF(767.01F, 3F);
            this.Line12.LineWidth = 2F;

            // Line2
            this.Line2.StartBand = this.ReportHeader;
            this.Line2.EndBand = this.ReportFooter;
            this.Line2.StartPointFloat = new DevExpress.Utils.PointFloat(609.92F, 233.33F);
            this.Line2.EndPointFloat = new DevExpress.Utils.PointFloat(609.92F, 0F);
            this.Line2.WidthF = 1F;
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line2.Name = "Line2";

            // Line16
            this.Line16.StartBand = this.ReportHeader;
            this.Line16.EndBand = this.ReportFooter;
            this.Line16.StartPointFloat = new DevExpress.Utils.PointFloat(683.53F, 233.33F);
            this.Line16.EndPointFloat = new DevExpress.Utils.PointFloat(683.53F, 0F);
            this.Line16.WidthF = 1F;
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line16.Name = "Line16";

            // Text23
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(633.33F, 133.33F);
            this.Text23.Name = "Text23";
            this.Text23.SizeF = new System.Drawing.SizeF(31.94F, 25F);
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.Text = "Mã:";
            this.Text23.Multiline = true;
            this.Text23.CanGrow = false;
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text23.WordWrap = false;
            this.Text23.AutoWidth = true;

            // Line17
            this.Line17.StartBand = this.ReportHeader;
            this.Line17.EndBand = this.ReportFooter;
            this.Line17.StartPointFloat = new DevExpress.Utils.PointFloat(568.6F, 233.33F);
            this.Line17.EndPointFloat = new DevExpress.Utils.PointFloat(568.6F, 0F);
            this.Line17.WidthF = 1F;
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line17.Name = "Line17";

            // Line21
            this.Line21.LocationFloat = new DevExpress.Utils.PointFloat(666.67F, 152.12F);
            this.Line21.Name = "Line21";
            this.Line21.SizeF = new System.Drawing.SizeF(91.32F, 2F);
            this.Line21.LineWidth = 1F;
            this.Line21.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Line8
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(632.29F, 89.97F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(108.33F, 2F);
            this.Line8.LineWidth = 1F;
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Line7
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(633.33F, 114.97F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(108.33F, 2F);
            this.Line7.LineWidth = 1F;
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Text12
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(600.35F, 74.31F);
            this.Text12.Name = "Text12";
            this.Text12.SizeF = new System.Drawing.SizeF(27.08F, 25F);
            this.Text12.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.Text = "Nợ:";
            this.Text12.Multiline = true;
            this.Text12.CanGrow = false;
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // Text10
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(600F, 100F);
            this.Text10.Name = "Text10";
            this.Text10.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text10.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.Text = "Có:";
            this.Text10.Multiline = true;
            this.Text10.CanGrow = false;
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // TaiKhoanNo1
            this.TaiKhoanNo1.LocationFloat = new DevExpress.Utils.PointFloat(628.82F, 71.88F);
            this.TaiKhoanNo1.Name = "TaiKhoanNo1";
            this.TaiKhoanNo1.SizeF = new System.Drawing.SizeF(138.54F, 18.12F);
            this.TaiKhoanNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.TaiKhoanNo]")});
            this.TaiKhoanNo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TaiKhoanNo1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanNo1.CanGrow = false;
            this.TaiKhoanNo1.Tag = "CrFit:0.85";
            this.TaiKhoanNo1.WordWrap = false;
            this.TaiKhoanNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // TaiKhoanCo1
            this.TaiKhoanCo1.LocationFloat = new DevExpress.Utils.PointFloat(625F, 100F);
            this.TaiKhoanCo1.Name = "TaiKhoanCo1";
            this.TaiKhoanCo1.SizeF = new System.Drawing.SizeF(138.54F, 18.12F);
            this.TaiKhoanCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.TaiKhoanCo]")});
            this.TaiKhoanCo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TaiKhoanCo1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanCo1.CanGrow = false;
            this.TaiKhoanCo1.Tag = "CrFit:0.85";
            this.TaiKhoanCo1.WordWrap = false;
            this.TaiKhoanCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // Text11
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(508.33F, 66.67F);
            this.Text11.Name = "Text11";
            this.Text11.SizeF = new System.Drawing.SizeF(31.94F, 25F);
            this.Text11.Font = new System.Drawing.Font("Times New Roman", 6F);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.Text = "CK";
            this.Text11.Multiline = true;
            this.Text11.CanGrow = false;
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text11.WordWrap = false;
            this.Text11.AutoWidth = true;

            // TenKhoNhap1
            this.TenKhoNhap1.LocationFloat = new DevExpress.Utils.PointFloat(141.67F, 133.33F);
            this.TenKhoNhap1.Name = "TenKhoNhap1";
            this.TenKhoNhap1.SizeF = new System.Drawing.SizeF(476.04F, 29.24F);
            this.TenKhoNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.TenKhoNhap]")});
            this.TenKhoNhap1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.TenKhoNhap1.ForeColor = System.Drawing.Color.Black;
            this.TenKhoNhap1.CanGrow = false;
            this.TenKhoNhap1.Tag = "CrFit:0.85";
            this.TenKhoNhap1.WordWrap = false;
            this.TenKhoNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKhoNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // TenKhoXuat1
            this.TenKhoXuat1.LocationFloat = new DevExpress.Utils.PointFloat(150F, 200F);
            this.TenKhoXuat1.Name = "TenKhoXuat1";
            this.TenKhoXuat1.SizeF = new System.Drawing.SizeF(245.49F, 25F);
            this.TenKhoXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.TenKhoXuat]")});
            this.TenKhoXuat1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenKhoXuat1.ForeColor = System.Drawing.Color.Black;
            this.TenKhoXuat1.CanGrow = false;
            this.TenKhoXuat1.Tag = "CrFit:0.85";
            this.TenKhoXuat1.WordWrap = false;
            this.TenKhoXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKhoXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // DiaChiKhoXuat1
            this.DiaChiKhoXuat1.LocationFloat = new DevExpress.Utils.PointFloat(475F, 200F);
            this.DiaChiKhoXuat1.Name = "DiaChiKhoXuat1";
            this.DiaChiKhoXuat1.SizeF = new System.Drawing.SizeF(278.82F, 25F);
            this.DiaChiKhoXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.DiaChiKhoXuat]")});
            this.DiaChiKhoXuat1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChiKhoXuat1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiKhoXuat1.CanGrow = false;
            this.DiaChiKhoXuat1.Tag = "CrFit:0.85";
            this.DiaChiKhoXuat1.WordWrap = false;
            this.DiaChiKhoXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiKhoXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // MaKhoNhap1
            this.MaKhoNhap1.LocationFloat = new DevExpress.Utils.PointFloat(663.89F, 134.03F);
            this.MaKhoNhap1.Name = "MaKhoNhap1";
            this.MaKhoNhap1.SizeF = new System.Drawing.SizeF(95.49F, 25.07F);
            this.MaKhoNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.MaKhoNhap]")});
            this.MaKhoNhap1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.MaKhoNhap1.ForeColor = System.Drawing.Color.Black;
            this.MaKhoNhap1.CanGrow = false;
            this.MaKhoNhap1.Tag = "CrFit:0.85";
            this.MaKhoNhap1.WordWrap = false;
            this.MaKhoNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaKhoNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // RecordNumber1
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(5.56F, 7.57F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(37.5F, 11.39F);
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 9F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.WordWrap = false;
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.RecordNumber1.Summary = xrSummary1;

            // Line20
            this.Line20.LocationFloat = new DevExpress.Utils.PointFloat(5.9F, 0F);
            this.Line20.Name = "Line20";
            this.Line20.SizeF = new System.Drawing.SizeF(764.93F, 2F);
            this.Line20.LineWidth = 1F;
            this.Line20.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Line20_Cuoi
            this.Line20_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(5.9F, 0F);
            this.Line20_Cuoi.Name = "Line20_Cuoi";
            this.Line20_Cuoi.SizeF = new System.Drawing.SizeF(764.93F, 2F);
            this.Line20_Cuoi.LineWidth = 1F;
            this.Line20_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Ma1
            this.Ma1.LocationFloat = new DevExpress.Utils.PointFloat(50.69F, 7.57F);
            this.Ma1.Name = "Ma1";
            this.Ma1.SizeF = new System.Drawing.SizeF(101.04F, 12.92F);
            this.Ma1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma]")});
            this.Ma1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ma1.ForeColor = System.Drawing.Color.Black;
            this.Ma1.CanGrow = false;
            this.Ma1.Tag = "CrFit:0.85";
            this.Ma1.WordWrap = false;
            this.Ma1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ma1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            // Ten1
            this.Ten1.LocationFloat = new DevExpress.Utils.PointFloat(159.72F, 7.57F);
            this.Ten1.Name = "Ten1";
            this.Ten1.SizeF = new System.Drawing.SizeF(406.94F, 12.92F);
            this.Ten1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten]")});
            this.Ten1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ten1.ForeColor = System.Drawing.Color.Black;
            this.Ten1.CanGrow = true;
            this.Ten1.WordWrap = true;
            this.Ten1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ten1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // SoLuong1
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(572.92F, 7.99F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.SizeF = new System.Drawing.SizeF(36.46F, 11.39F);
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, '.', '.', False)")});
            this.SoLuong1.Font = new System.Drawing.Font("Arial", 9F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.Tag = "CrFit";
            this.SoLuong1.WordWrap = false;
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            // GiaBia1
            this.GiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 8.33F);
            this.GiaBia1.Name = "GiaBia1";
            this.GiaBia1.SizeF = new System.Drawing.SizeF(58.33F, 11.39F);
            this.GiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaBia], 0, '.', '.', False)")});
            this.GiaBia1.Font = new System.Drawing.Font("Arial", 9F);
            this.GiaBia1.ForeColor = System.Drawing.Color.Black;
            this.GiaBia1.CanGrow = false;
            this.GiaBia1.Tag = "CrFit";
            this.GiaBia1.WordWrap = false;
            this.GiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;

            // ThanhTienGiaBia1
            this.ThanhTienGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(691.67F, 8.33F);
            this.ThanhTienGiaBia1.Name = "ThanhTienGiaBia1";
            this.ThanhTienGiaBia1.SizeF = new System.Drawing.SizeF(77.36F, 11.39F);
            this.ThanhTienGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienGiaBia], 0, '.', '.', False)")});
            this.ThanhTienGiaBia1.Font = new System.Drawing.Font("Arial", 9F);
            this.ThanhTienGiaBia1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTienGiaBia1.CanGrow = false;
            this.ThanhTienGiaBia1.Tag = "CrFit";
            this.ThanhTienGiaBia1.WordWrap = false;
            this.ThanhTienGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTienGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;

            // Text22
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 82.92F);
            this.Text22.Name = "Text22";
            this.Text22.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text22.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.Text = "Người lập phiếu";
            this.Text22.Multiline = true;
            this.Text22.CanGrow = false;
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text22.WordWrap = false;

            // Text24
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(175F, 82.92F);
            this.Text24.Name = "Text24";
            this.Text24.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.Text = "Người giao hàng";
            this.Text24.Multiline = true;
            this.Text24.CanGrow = false;
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text24.WordWrap = false;

            // Text28
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 82.92F);
            this.Text28.Name = "Text28";
            this.Text28.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.Text = "Thủ trưởng đơn vị";
            this.Text28.Multiline = true;
            this.Text28.CanGrow = false;
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.WordWrap = false;

            // Line9
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(222.22F, 69.83F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(547.22F, 2F);
            this.Line9.LineWidth = 1F;
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Text17
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(518.06F, 6.94F);
            this.Text17.Name = "Text17";
            this.Text17.SizeF = new System.Drawing.SizeF(42.36F, 17.64F);
            this.Text17.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.Text = "Cộng:";
            this.Text17.Multiline = true;
            this.Text17.CanGrow = false;
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text17.WordWrap = false;
            this.Text17.AutoWidth = true;

            // Text20
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(13.89F, 54.17F);
            this.Text20.Name = "Text20";
            this.Text20.SizeF = new System.Drawing.SizeF(216.67F, 25F);
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.Text = "- Tổng số tiền (Viết bằng chữ):";
            this.Text20.Multiline = true;
            this.Text20.CanGrow = false;
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text20.WordWrap = false;
            this.Text20.AutoWidth = true;

            // Line11
            this.Line11.LocationFloat = new DevExpress.Utils.PointFloat(5.56F, 0F);
            this.Line11.Name = "Line11";
            this.Line11.SizeF = new System.Drawing.SizeF(765.62F, 3F);
            this.Line11.LineWidth = 2F;

            // SumofSoLuong1
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(566.67F, 8.33F);
            this.SumofSoLuong1.Name = "SumofSoLuong1";
            this.SumofSoLuong1.SizeF = new System.Drawing.SizeF(48.68F, 15F);
            this.SumofSoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, '.', '.', False)")});
            this.SumofSoLuong1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong1.CanGrow = false;
            this.SumofSoLuong1.Tag = "CrFit";
            this.SumofSoLuong1.WordWrap = false;
            this.SumofSoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.SumofSoLuong1.Summary = xrSummary2;

            // SumofThanhTienGiaBia1
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofThanhTienGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(658.33F, 8.33F);
            this.SumofThanhTienGiaBia1.Name = "SumofThanhTienGiaBia1";
            this.SumofThanhTienGiaBia1.SizeF = new System.Drawing.SizeF(104.86F, 15F);
            this.SumofThanhTienGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([ThanhTienGiaBia]), 0, '.', '.', False)")});
            this.SumofThanhTienGiaBia1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofThanhTienGiaBia1.ForeColor = System.Drawing.Color.Black;
            this.SumofThanhTienGiaBia1.CanGrow = false;
            this.SumofThanhTienGiaBia1.Tag = "CrFit";
            this.SumofThanhTienGiaBia1.WordWrap = false;
            this.SumofThanhTienGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofThanhTienGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofThanhTienGiaBia1.Summary = xrSummary3;

            // Text30
            this.Text30.LocationFloat = new DevExpress.Utils.PointFloat(486.11F, 82.92F);
            this.Text30.Name = "Text30";
            this.Text30.SizeF = new System.Drawing.SizeF(109.72F, 25F);
            this.Text30.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text30.ForeColor = System.Drawing.Color.Black;
            this.Text30.Text = "Thủ kho";
            this.Text30.Multiline = true;
            this.Text30.CanGrow = false;
            this.Text30.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text30.WordWrap = false;

            // TongSoTienBangChu1
            this.TongSoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(227.08F, 54.1F);
            this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
            this.TongSoTienBangChu1.SizeF = new System.Drawing.SizeF(538.54F, 32.01F);
            this.TongSoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuNhapKho.TongSoTienBangChu]")});
            this.TongSoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTienBangChu1.CanGrow = true;
            this.TongSoTienBangChu1.WordWrap = true;
            this.TongSoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // Text5
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(335.42F, 82.92F);
            this.Text5.Name = "Text5";
            this.Text5.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.Text = "Người nhận hàng";
            this.Text5.Multiline = true;
            this.Text5.CanGrow = false;
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text5.WordWrap = false;

            // PageNumber1
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(700F, 0F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.SizeF = new System.Drawing.SizeF(61.46F, 15.35F);
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;

            // dsPhieuNhapKho1
            this.dsPhieuNhapKho1.DataSetName = "DsPhieuNhapKho";
            this.dsPhieuNhapKho1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            // Add bands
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

        #endregion
    }
}
