/*
 * Builds an A4 transfer slip as a DevExpress report. Header fields bind to the
 * ChiTietPhieuChuyenKho and ThongTinDoanhNghiep tables, detail cells to the report's data member,
 * and footer totals are running sums over those rows. Cross-band lines join the header, detail and
 * footer into one framed table, so column X positions are shared across all three bands. The
 * constructor must register the custom expression functions before building the layout and attach
 * the extra behaviours after it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace ReportTemplates.QuanLyKho.PhieuChuyenKhoPELROREN
{
    /// <summary>
    /// A4 warehouse transfer slip. The ReportHeader holds the slip fields and column headings,
    /// Detail prints one row per goods line, and ReportFooter holds the totals, the amount in words
    /// and the signature blocks.
    /// </summary>
    public class XtraReportPhieuChuyenKho : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Both margin bands are 25 high, matching Margins of 25 on each side. Width 827 minus 50
        /// leaves 777 printable, and the frame's right edge (773 plus width 2) stays inside it.
        /// </summary>
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        /// <summary>
        /// PageHeader has height 0 and no controls. The column headings sit in ReportHeader, which
        /// prints once at the start of the report.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLabel Text19;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        /// <summary>
        /// Each dotted underline sits 15.67 below the top of the value label it underlines
        /// (TenKhoNhap1 at 208.33, Line6 at 224). Moving a value label means moving its line by the
        /// same amount.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line6;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLine Line11;
        private DevExpress.XtraReports.UI.XRLine Line12;
        private DevExpress.XtraReports.UI.XRLabel Text18;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        /// <summary>
        /// Header labels like this one get their text from BeforePrint expression bindings on
        /// ChiTietPhieuChuyenKho fields. CanGrow is false, so long values are clipped instead of
        /// pushing the layout down.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel So1;
        /// <summary>
        /// The date and a day-month-year pattern are passed to CrDate. Unlike most bound header
        /// labels, this one has no Tag.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        private DevExpress.XtraReports.UI.XRLabel NguoiThucHien1;
        private DevExpress.XtraReports.UI.XRLabel TenKhoXuat1;
        private DevExpress.XtraReports.UI.XRLabel TenKhoNhap1;
        private DevExpress.XtraReports.UI.XRLabel TaiKhoanNo1;
        private DevExpress.XtraReports.UI.XRLabel TaiKhoanCo1;
        /// <summary>
        /// TenDoanhNghiep1 and DiaChi1 start at X 66.67 and 75, inside the Text19 and Text12
        /// captions. The bound value therefore prints over the caption's dotted fill.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        /// <summary>
        /// The two-line headings use \r\n and a height of 33.33 so both lines fit. Each heading
        /// sits between its dividers, for example Text35 spans 425 to 475, between Line13 at 424.5
        /// and Line10 at 474.5.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRLabel Text35;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        /// <summary>
        /// Box1_Trai and Box1_Phai are cross-band lines that run from ReportHeader to ReportFooter,
        /// forming the left and right sides of the table frame. Their X positions must stay equal
        /// to the ends of Box1_Tren and Box1_Duoi.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        /// <summary>
        /// Box1_Tren and Box1_Duoi both span X 7.33 to 775 (7.33 + 767.67), which covers Box1_Phai
        /// at 773 with its width of 2.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        /// <summary>
        /// Line14_Dong and Line16_Dong must keep the same X as Line14 and Line16 in the header
        /// (157.33 and 40.67). That way the detail column dividers join the heading dividers. Both
        /// are anchored top and bottom so they stretch when TenVTHH1 grows.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line14_Dong;
        private DevExpress.XtraReports.UI.XRLine Line16_Dong;
        /// <summary>
        /// Box1_Duoi sits at 33.57 in the footer. The column dividers end at 33.33 and the box
        /// sides at 35.07, so the dividers stop at this line and the sides reach through it.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        /// <summary>
        /// Line9, Line10, Line13 and Line5 are column dividers spanning header to footer, at X
        /// 557.83, 474.5, 424.5 and 657.83. Moving a detail or total column means moving the
        /// matching divider too.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line9;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line10;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line13;
        /// <summary>
        /// Line14 and Line16 start at 266.67 with length 45.14, ending at 311.81, exactly the
        /// ReportHeader height. The detail copies continue them from there.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line14;
        private DevExpress.XtraReports.UI.XRLine Line16;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line5;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLabel DienGiai1;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLine Line1;
        /// <summary>
        /// Line2 draws a dotted rule at the top of each detail row. Line2_Cuoi repeats it at the
        /// top of the footer so the last row is closed.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line2;
        private DevExpress.XtraReports.UI.XRLine Line2_Cuoi;
        /// <summary>
        /// RecordNumber1 has its summary running set to Report, so the row number counts across
        /// pages.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        /// <summary>
        /// SoLuong1, DonGiaBia1, ThanhTienTheoGiaBia1 and both footer sums pass the same trailing
        /// arguments to CrNum. A format change has to be made in all five bindings.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel MaVTHH1;
        private DevExpress.XtraReports.UI.XRLabel SoLuong1;
        private DevExpress.XtraReports.UI.XRLabel DonGiaBia1;
        private DevExpress.XtraReports.UI.XRLabel ThanhTienTheoGiaBia1;
        /// <summary>
        /// TenVTHH1 is the only detail label with CanGrow and WordWrap set. The other cells keep
        /// their fixed height and clip.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel TenVTHH1;
        private DevExpress.XtraReports.UI.XRLabel GhiChu1;
        /// <summary>
        /// The amount in words is bound to the TongSoTienBangChu field, not derived from
        /// SumofThanhTienTheoGiaBia1.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Text20;
        private DevExpress.XtraReports.UI.XRLabel Text24;
        /// <summary>
        /// Signature titles sit at Y 141.67 with their "(Ký, họ tên)" lines at 166.67, in four
        /// columns at X 8.33, 216.67, 433.33 and 625.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Text25;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel Text27;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel Text29;
        private DevExpress.XtraReports.UI.XRLabel Text36;
        private DevExpress.XtraReports.UI.XRLabel Text37;
        private DevExpress.XtraReports.UI.XRLine Line15;
        private DevExpress.XtraReports.UI.XRLabel TongSoTienBangChu1;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        /// <summary>
        /// Both footer sums have their summary running set to Report.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofThanhTienTheoGiaBia1;
        /// <summary>
        /// Each sum label uses the same X and width as its detail cell: 425 and 41.67 for quantity,
        /// 558.33 and 91.67 for amount. Totals therefore line up under their columns.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuong1;
        /// <summary>
        /// NguoiLapPhieu1 reads from the User table. It sits below the Text24 column, and its
        /// bottom at 243.06 equals the footer height.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel NguoiLapPhieu1;
        /// <summary>
        /// Text7 and Text10 print an "x" in the total row under the note and unit-price columns,
        /// which have no sum.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        /// <summary>
        /// The report binds to the KhoanMucPhieuChuyenKho_PELROREN member of this dataset. Detail
        /// fields like [MaVTHH] resolve against that member.
        /// </summary>
        private DsPhieuChuyenKho dsPhieuChuyenKho1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The custom functions are registered before InitializeComponent. The bindings created
        /// there call CrNum, CrDate and the sum functions by name.
        /// </summary>
        public XtraReportPhieuChuyenKho()
        {
            // Register the custom functions.
            XtraCrystalFunctions.Register();
            InitializeComponent();
            // These attach after InitializeComponent because they work on the bands and controls
            // it creates.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            // AttachShrinkToFit is attached after AttachFramePageBreakFix. Both receive the fully
            // built report.
            XtraCrystalFunctions.AttachShrinkToFit(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only set by the designer and can stay null.
            if (disposing && (components != null))
            {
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
            DevExpress.XtraReports.UI.XRSummary RecordNumber1_Summary = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary SumofThanhTienTheoGiaBia1_Summary = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary SumofSoLuong1_Summary = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.So1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NguoiThucHien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKhoXuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKhoNhap1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanCo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text35 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Line14_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line16_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Line9 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line10 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line13 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line14 = new DevExpress.XtraReports.UI.XRLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRLine();
            this.Line5 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.Line2_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaVTHH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTienTheoGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenVTHH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GhiChu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text29 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text36 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text37 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line15 = new DevExpress.XtraReports.UI.XRLine();
            this.TongSoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofThanhTienTheoGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NguoiLapPhieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.Line14,
            this.Line16,
            this.Line7,
            this.Line1,
            this.Text19,
            this.Text8,
            this.Text9,
            this.Text11,
            this.Text18,
            this.Text4,
            this.Text13,
            this.Text14,
            this.Text12,
            this.So1,
            this.Ngay1,
            this.NguoiThucHien1,
            this.TenKhoXuat1,
            this.TenKhoNhap1,
            this.TaiKhoanNo1,
            this.TaiKhoanCo1,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Text22,
            this.Text23,
            this.Text35,
            this.Text2,
            this.Text3,
            this.Text1,
            this.Text5,
            this.DienGiai1,
            this.Text6});
            this.ReportHeader.HeightF = 311.81F;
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
            this.Line14_Dong,
            this.Line16_Dong,
            this.Line2,
            this.RecordNumber1,
            this.MaVTHH1,
            this.SoLuong1,
            this.DonGiaBia1,
            this.ThanhTienTheoGiaBia1,
            this.TenVTHH1,
            this.GhiChu1});
            this.Detail.HeightF = 25F;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line2_Cuoi,
            this.Line15,
            this.Text20,
            this.Text24,
            this.Text25,
            this.Text26,
            this.Text27,
            this.Text28,
            this.Text29,
            this.Text36,
            this.Text37,
            this.TongSoTienBangChu1,
            this.Text17,
            this.SumofThanhTienTheoGiaBia1,
            this.SumofSoLuong1,
            this.NguoiLapPhieu1,
            this.Text7,
            this.Text10});
            this.ReportFooter.HeightF = 243.06F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PageNumber1});
            this.PageFooter.HeightF = 16.67F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text19
            // 
            this.Text19.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.Text19.Name = "Text19";
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            this.Text19.Text = "Đơn vị:........................";
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text19.Multiline = true;
            this.Text19.CanGrow = false;
            this.Text19.WordWrap = false;
            this.Text19.AutoWidth = true;
            // 
            // Text8
            // 
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 158.33F);
            this.Text8.Name = "Text8";
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.SizeF = new System.Drawing.SizeF(116.67F, 25F);
            this.Text8.Text = "Người thực hiện:";
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;
            // 
            // Text9
            // 
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 183.33F);
            this.Text9.Name = "Text9";
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text9.Text = "Kho xuất";
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.WordWrap = false;
            this.Text9.AutoWidth = true;
            // 
            // Text11
            // 
            this.Text11.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 208.33F);
            this.Text11.Name = "Text11";
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text11.Text = "Kho nhập";
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text11.Multiline = true;
            this.Text11.CanGrow = false;
            this.Text11.WordWrap = false;
            this.Text11.AutoWidth = true;
            // 
            // Line6
            // 
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line6.LineWidth = 1;
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(100F, 224F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(641.67F, 2F);
            // 
            // Line3
            // 
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line3.LineWidth = 1;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(100F, 199F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(641.67F, 2F);
            // 
            // Line4
            // 
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line4.LineWidth = 1;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(150F, 174F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(591.67F, 2F);
            // 
            // Line11
            // 
            this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line11.LineWidth = 1;
            this.Line11.LocationFloat = new DevExpress.Utils.PointFloat(658.33F, 149F);
            this.Line11.Name = "Line11";
            this.Line11.SizeF = new System.Drawing.SizeF(108.33F, 2F);
            // 
            // Line12
            // 
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line12.LineWidth = 1;
            this.Line12.LocationFloat = new DevExpress.Utils.PointFloat(650F, 115.67F);
            this.Line12.Name = "Line12";
            this.Line12.SizeF = new System.Drawing.SizeF(116.67F, 2F);
            // 
            // Text18
            // 
            this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(625F, 133.33F);
            this.Text18.Name = "Text18";
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text18.Text = "Có:";
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text18.Multiline = true;
            this.Text18.CanGrow = false;
            // 
            // Text4
            // 
            this.Text4.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(625F, 100F);
            this.Text4.Name = "Text4";
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.SizeF = new System.Drawing.SizeF(27.08F, 25F);
            this.Text4.Text = "Nợ:";
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text4.Multiline = true;
            this.Text4.CanGrow = false;
            // 
            // Text13
            // 
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(325F, 108.33F);
            this.Text13.Name = "Text13";
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text13.Text = "Số:";
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text13.Multiline = true;
            this.Text13.CanGrow = false;
            // 
            // Text14
            // 
            this.Text14.Font = new System.Drawing.Font("Arial", 19F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(250F, 66.67F);
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(275F, 33.33F);
            this.Text14.Text = "PHIẾU CHUYỂN KHO";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.WordWrap = false;
            // 
            // Text12
            // 
            this.Text12.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 33.33F);
            this.Text12.Name = "Text12";
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            this.Text12.Text = "Địa chỉ:......................";
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text12.Multiline = true;
            this.Text12.CanGrow = false;
            this.Text12.WordWrap = false;
            this.Text12.AutoWidth = true;
            // 
            // So1
            // 
            this.So1.Font = new System.Drawing.Font("Arial", 10F);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(366.67F, 108.33F);
            this.So1.Name = "So1";
            this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.SizeF = new System.Drawing.SizeF(138.54F, 16.67F);
            this.So1.Tag = "CrFit:0.85";
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.So]")});
            this.So1.CanGrow = false;
            this.So1.WordWrap = false;
            // 
            // Ngay1
            // 
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(291.67F, 133.33F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.SizeF = new System.Drawing.SizeF(280F, 20.83F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietPhieuChuyenKho.Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\', \'" +
                    "PM\')")});
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = false;
            // 
            // NguoiThucHien1
            // 
            this.NguoiThucHien1.Font = new System.Drawing.Font("Arial", 10F);
            this.NguoiThucHien1.ForeColor = System.Drawing.Color.Black;
            this.NguoiThucHien1.LocationFloat = new DevExpress.Utils.PointFloat(150F, 158.33F);
            this.NguoiThucHien1.Name = "NguoiThucHien1";
            this.NguoiThucHien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NguoiThucHien1.SizeF = new System.Drawing.SizeF(583.33F, 25F);
            this.NguoiThucHien1.Tag = "CrFit:0.85";
            this.NguoiThucHien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.NguoiThucHien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.NguoiThucHien]")});
            this.NguoiThucHien1.CanGrow = false;
            this.NguoiThucHien1.WordWrap = false;
            // 
            // TenKhoXuat1
            // 
            this.TenKhoXuat1.Font = new System.Drawing.Font("Arial", 10F);
            this.TenKhoXuat1.ForeColor = System.Drawing.Color.Black;
            this.TenKhoXuat1.LocationFloat = new DevExpress.Utils.PointFloat(150F, 183.33F);
            this.TenKhoXuat1.Name = "TenKhoXuat1";
            this.TenKhoXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKhoXuat1.SizeF = new System.Drawing.SizeF(566.67F, 25F);
            this.TenKhoXuat1.Tag = "CrFit:0.85";
            this.TenKhoXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenKhoXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.TenKhoXuat]")});
            this.TenKhoXuat1.CanGrow = false;
            this.TenKhoXuat1.WordWrap = false;
            // 
            // TenKhoNhap1
            // 
            this.TenKhoNhap1.Font = new System.Drawing.Font("Arial", 10F);
            this.TenKhoNhap1.ForeColor = System.Drawing.Color.Black;
            this.TenKhoNhap1.LocationFloat = new DevExpress.Utils.PointFloat(150F, 208.33F);
            this.TenKhoNhap1.Name = "TenKhoNhap1";
            this.TenKhoNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKhoNhap1.SizeF = new System.Drawing.SizeF(575F, 25F);
            this.TenKhoNhap1.Tag = "CrFit:0.85";
            this.TenKhoNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenKhoNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.TenKhoNhap]")});
            this.TenKhoNhap1.CanGrow = false;
            this.TenKhoNhap1.WordWrap = false;
            // 
            // TaiKhoanNo1
            // 
            this.TaiKhoanNo1.Font = new System.Drawing.Font("Arial", 10F);
            this.TaiKhoanNo1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanNo1.LocationFloat = new DevExpress.Utils.PointFloat(658.33F, 100F);
            this.TaiKhoanNo1.Name = "TaiKhoanNo1";
            this.TaiKhoanNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanNo1.SizeF = new System.Drawing.SizeF(108.33F, 16.67F);
            this.TaiKhoanNo1.Tag = "CrFit:0.85";
            this.TaiKhoanNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TaiKhoanNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.TaiKhoanNo]")});
            this.TaiKhoanNo1.CanGrow = false;
            this.TaiKhoanNo1.WordWrap = false;
            // 
            // TaiKhoanCo1
            // 
            this.TaiKhoanCo1.Font = new System.Drawing.Font("Arial", 10F);
            this.TaiKhoanCo1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanCo1.LocationFloat = new DevExpress.Utils.PointFloat(658.33F, 133.33F);
            this.TaiKhoanCo1.Name = "TaiKhoanCo1";
            this.TaiKhoanCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanCo1.SizeF = new System.Drawing.SizeF(108.33F, 16.67F);
            this.TaiKhoanCo1.Tag = "CrFit:0.85";
            this.TaiKhoanCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TaiKhoanCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.TaiKhoanCo]")});
            this.TaiKhoanCo1.CanGrow = false;
            this.TaiKhoanCo1.WordWrap = false;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Arial", 10F);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 8.33F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(666.67F, 25F);
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.WordWrap = false;
            // 
            // DiaChi1
            // 
            this.DiaChi1.Font = new System.Drawing.Font("Arial", 10F);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(75F, 33.33F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.SizeF = new System.Drawing.SizeF(666.67F, 25F);
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.WordWrap = false;
            // 
            // Text22
            // 
            this.Text22.Font = new System.Drawing.Font("Arial", 10F);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(566.67F, 275F);
            this.Text22.Name = "Text22";
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.SizeF = new System.Drawing.SizeF(91.67F, 33.33F);
            this.Text22.Text = "Thành tiền \r\nbán lẻ";
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text22.Multiline = true;
            this.Text22.CanGrow = false;
            // 
            // Text23
            // 
            this.Text23.Font = new System.Drawing.Font("Arial", 10F);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(483.33F, 275F);
            this.Text23.Name = "Text23";
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.SizeF = new System.Drawing.SizeF(75F, 33.33F);
            this.Text23.Text = "Đơn giá \r\nbán lẻ";
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text23.Multiline = true;
            this.Text23.CanGrow = false;
            // 
            // Text35
            // 
            this.Text35.Font = new System.Drawing.Font("Arial", 10F);
            this.Text35.ForeColor = System.Drawing.Color.Black;
            this.Text35.LocationFloat = new DevExpress.Utils.PointFloat(425F, 275F);
            this.Text35.Name = "Text35";
            this.Text35.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text35.SizeF = new System.Drawing.SizeF(50F, 33.33F);
            this.Text35.Text = "Số lượng";
            this.Text35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text35.Multiline = true;
            this.Text35.CanGrow = false;
            // 
            // Text2
            // 
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(200F, 283.33F);
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(183.33F, 25F);
            this.Text2.Text = "Tên hàng";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(75F, 283.33F);
            this.Text3.Name = "Text3";
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            this.Text3.Text = "Mã hàng";
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.WordWrap = false;
            this.Text3.AutoWidth = true;
            // 
            // Text1
            // 
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 283.33F);
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(33.33F, 25F);
            this.Text1.Text = "STT";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.WordWrap = false;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(7.33F, 35.07F);
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(7.33F, 266.67F);
            this.Box1_Trai.WidthF = 2F;
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(773F, 35.07F);
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(773F, 266.67F);
            this.Box1_Phai.WidthF = 2F;
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LineWidth = 2;
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(7.33F, 265.17F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(767.67F, 3F);
            // 
            // Line14_Dong
            // 
            this.Line14_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Line14_Dong.LineWidth = 1;
            this.Line14_Dong.LocationFloat = new DevExpress.Utils.PointFloat(157.33F, 0F);
            this.Line14_Dong.Name = "Line14_Dong";
            this.Line14_Dong.SizeF = new System.Drawing.SizeF(2F, 25F);
            this.Line14_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            // 
            // Line16_Dong
            // 
            this.Line16_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Line16_Dong.LineWidth = 1;
            this.Line16_Dong.LocationFloat = new DevExpress.Utils.PointFloat(40.67F, 0F);
            this.Line16_Dong.Name = "Line16_Dong";
            this.Line16_Dong.SizeF = new System.Drawing.SizeF(2F, 25F);
            this.Line16_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LineWidth = 2;
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(7.33F, 33.57F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(767.67F, 3F);
            // 
            // Line9
            // 
            this.Line9.EndBand = this.ReportFooter;
            this.Line9.EndPointFloat = new DevExpress.Utils.PointFloat(557.83F, 33.33F);
            this.Line9.Name = "Line9";
            this.Line9.StartBand = this.ReportHeader;
            this.Line9.StartPointFloat = new DevExpress.Utils.PointFloat(557.83F, 266.67F);
            this.Line9.WidthF = 1F;
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // 
            // Line10
            // 
            this.Line10.EndBand = this.ReportFooter;
            this.Line10.EndPointFloat = new DevExpress.Utils.PointFloat(474.5F, 33.33F);
            this.Line10.Name = "Line10";
            this.Line10.StartBand = this.ReportHeader;
            this.Line10.StartPointFloat = new DevExpress.Utils.PointFloat(474.5F, 266.67F);
            this.Line10.WidthF = 1F;
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // 
            // Line13
            // 
            this.Line13.EndBand = this.ReportFooter;
            this.Line13.EndPointFloat = new DevExpress.Utils.PointFloat(424.5F, 33.33F);
            this.Line13.Name = "Line13";
            this.Line13.StartBand = this.ReportHeader;
            this.Line13.StartPointFloat = new DevExpress.Utils.PointFloat(424.5F, 266.67F);
            this.Line13.WidthF = 1F;
            this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // 
            // Line14
            // 
            this.Line14.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Line14.LocationFloat = new DevExpress.Utils.PointFloat(157.33F, 266.67F);
            this.Line14.Name = "Line14";
            this.Line14.SizeF = new System.Drawing.SizeF(2F, 45.14F);
            this.Line14.LineWidth = 1;
            // 
            // Line16
            // 
            this.Line16.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Line16.LocationFloat = new DevExpress.Utils.PointFloat(40.67F, 266.67F);
            this.Line16.Name = "Line16";
            this.Line16.SizeF = new System.Drawing.SizeF(2F, 45.14F);
            this.Line16.LineWidth = 1;
            // 
            // Line5
            // 
            this.Line5.EndBand = this.ReportFooter;
            this.Line5.EndPointFloat = new DevExpress.Utils.PointFloat(657.83F, 33.33F);
            this.Line5.Name = "Line5";
            this.Line5.StartBand = this.ReportHeader;
            this.Line5.StartPointFloat = new DevExpress.Utils.PointFloat(657.83F, 266.67F);
            this.Line5.WidthF = 1F;
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // 
            // Text5
            // 
            this.Text5.Font = new System.Drawing.Font("Arial", 10F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(666.67F, 283.33F);
            this.Text5.Name = "Text5";
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.SizeF = new System.Drawing.SizeF(91.67F, 25F);
            this.Text5.Text = "Ghi chú";
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text5.Multiline = true;
            this.Text5.CanGrow = false;
            this.Text5.WordWrap = false;
            // 
            // DienGiai1
            // 
            this.DienGiai1.Font = new System.Drawing.Font("Arial", 10F);
            this.DienGiai1.ForeColor = System.Drawing.Color.Black;
            this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(150F, 233.33F);
            this.DienGiai1.Name = "DienGiai1";
            this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienGiai1.SizeF = new System.Drawing.SizeF(575F, 25F);
            this.DienGiai1.Tag = "CrFit:0.85";
            this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.DienGiai]")});
            this.DienGiai1.CanGrow = false;
            this.DienGiai1.WordWrap = false;
            // 
            // Line7
            // 
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line7.LineWidth = 1;
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(100F, 249F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(641.67F, 2F);
            // 
            // Text6
            // 
            this.Text6.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 233.33F);
            this.Text6.Name = "Text6";
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text6.Text = "Diễn giải:";
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text6.Multiline = true;
            this.Text6.CanGrow = false;
            this.Text6.WordWrap = false;
            this.Text6.AutoWidth = true;
            // 
            // Line1
            // 
            this.Line1.LineWidth = 2;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 310.31F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(764.58F, 3F);
            // 
            // Line2
            // 
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line2.LineWidth = 1;
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(766.67F, 2F);
            // 
            // Line2_Cuoi
            // 
            this.Line2_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line2_Cuoi.LineWidth = 1;
            this.Line2_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0F);
            this.Line2_Cuoi.Name = "Line2_Cuoi";
            this.Line2_Cuoi.SizeF = new System.Drawing.SizeF(766.67F, 2F);
            // 
            // RecordNumber1
            // 
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 8F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(30.76F, 14.58F);
            RecordNumber1_Summary.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.Summary = RecordNumber1_Summary;
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.WordWrap = false;
            // 
            // MaVTHH1
            // 
            this.MaVTHH1.Font = new System.Drawing.Font("Arial", 8F);
            this.MaVTHH1.ForeColor = System.Drawing.Color.Black;
            this.MaVTHH1.LocationFloat = new DevExpress.Utils.PointFloat(50F, 8.33F);
            this.MaVTHH1.Name = "MaVTHH1";
            this.MaVTHH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaVTHH1.SizeF = new System.Drawing.SizeF(110.42F, 16.67F);
            this.MaVTHH1.Tag = "CrFit:0.85";
            this.MaVTHH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.MaVTHH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaVTHH]")});
            this.MaVTHH1.CanGrow = false;
            this.MaVTHH1.WordWrap = false;
            // 
            // SoLuong1
            // 
            this.SoLuong1.Font = new System.Drawing.Font("Arial", 8F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(425F, 8.33F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.SizeF = new System.Drawing.SizeF(41.67F, 14.58F);
            this.SoLuong1.Tag = "CrFit";
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \'.\', \',\', False)")});
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.WordWrap = false;
            // 
            // DonGiaBia1
            // 
            this.DonGiaBia1.Font = new System.Drawing.Font("Arial", 8F);
            this.DonGiaBia1.ForeColor = System.Drawing.Color.Black;
            this.DonGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(475F, 8.33F);
            this.DonGiaBia1.Name = "DonGiaBia1";
            this.DonGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonGiaBia1.SizeF = new System.Drawing.SizeF(75F, 14.58F);
            this.DonGiaBia1.Tag = "CrFit";
            this.DonGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.DonGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGiaBia], 0, \'.\', \',\', False)")});
            this.DonGiaBia1.CanGrow = false;
            this.DonGiaBia1.WordWrap = false;
            // 
            // ThanhTienTheoGiaBia1
            // 
            this.ThanhTienTheoGiaBia1.Font = new System.Drawing.Font("Arial", 8F);
            this.ThanhTienTheoGiaBia1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTienTheoGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(558.33F, 8.33F);
            this.ThanhTienTheoGiaBia1.Name = "ThanhTienTheoGiaBia1";
            this.ThanhTienTheoGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTienTheoGiaBia1.SizeF = new System.Drawing.SizeF(91.67F, 14.58F);
            this.ThanhTienTheoGiaBia1.Tag = "CrFit";
            this.ThanhTienTheoGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.ThanhTienTheoGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienTheoGiaBia], 0, \'.\', \',\', False)")});
            this.ThanhTienTheoGiaBia1.CanGrow = false;
            this.ThanhTienTheoGiaBia1.WordWrap = false;
            // 
            // TenVTHH1
            // 
            this.TenVTHH1.Font = new System.Drawing.Font("Arial", 8F);
            this.TenVTHH1.ForeColor = System.Drawing.Color.Black;
            this.TenVTHH1.LocationFloat = new DevExpress.Utils.PointFloat(166.67F, 8.33F);
            this.TenVTHH1.Name = "TenVTHH1";
            this.TenVTHH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenVTHH1.SizeF = new System.Drawing.SizeF(275F, 16.67F);
            this.TenVTHH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenVTHH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenVTHH]")});
            this.TenVTHH1.CanGrow = true;
            this.TenVTHH1.WordWrap = true;
            // 
            // GhiChu1
            // 
            this.GhiChu1.Font = new System.Drawing.Font("Arial", 8F);
            this.GhiChu1.ForeColor = System.Drawing.Color.Black;
            this.GhiChu1.LocationFloat = new DevExpress.Utils.PointFloat(666.67F, 8.33F);
            this.GhiChu1.Name = "GhiChu1";
            this.GhiChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GhiChu1.SizeF = new System.Drawing.SizeF(108.33F, 16.67F);
            this.GhiChu1.Tag = "CrFit:0.85";
            this.GhiChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.GhiChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GhiChu]")});
            this.GhiChu1.CanGrow = false;
            this.GhiChu1.WordWrap = false;
            // 
            // Text20
            // 
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(25F, 66.67F);
            this.Text20.Name = "Text20";
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.Text20.Text = "- Tổng số tiền (Viết bằng chữ):";
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text20.Multiline = true;
            this.Text20.CanGrow = false;
            this.Text20.WordWrap = false;
            this.Text20.AutoWidth = true;
            // 
            // Text24
            // 
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(433.33F, 141.67F);
            this.Text24.Name = "Text24";
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text24.Text = "Người lập phiếu";
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text24.Multiline = true;
            this.Text24.CanGrow = false;
            this.Text24.WordWrap = false;
            // 
            // Text25
            // 
            this.Text25.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text25.ForeColor = System.Drawing.Color.Black;
            this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(433.33F, 166.67F);
            this.Text25.Name = "Text25";
            this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text25.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text25.Text = "(Ký, họ tên)";
            this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text25.Multiline = true;
            this.Text25.CanGrow = false;
            this.Text25.WordWrap = false;
            // 
            // Text26
            // 
            this.Text26.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 141.67F);
            this.Text26.Name = "Text26";
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text26.Text = "Người nhận hàng";
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text26.Multiline = true;
            this.Text26.CanGrow = false;
            this.Text26.WordWrap = false;
            // 
            // Text27
            // 
            this.Text27.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 166.67F);
            this.Text27.Name = "Text27";
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.Text27.Text = "(Ký, họ tên)";
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text27.Multiline = true;
            this.Text27.CanGrow = false;
            this.Text27.WordWrap = false;
            // 
            // Text28
            // 
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(625F, 141.67F);
            this.Text28.Name = "Text28";
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text28.Text = "Thủ trưởng đơn vị";
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text28.Multiline = true;
            this.Text28.CanGrow = false;
            this.Text28.WordWrap = false;
            this.Text28.AutoWidth = true;
            // 
            // Text29
            // 
            this.Text29.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text29.ForeColor = System.Drawing.Color.Black;
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(625F, 166.67F);
            this.Text29.Name = "Text29";
            this.Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text29.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.Text29.Text = "(Ký, họ tên)";
            this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text29.Multiline = true;
            this.Text29.CanGrow = false;
            this.Text29.WordWrap = false;
            // 
            // Text36
            // 
            this.Text36.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text36.ForeColor = System.Drawing.Color.Black;
            this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(216.67F, 141.67F);
            this.Text36.Name = "Text36";
            this.Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text36.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text36.Text = "Thủ kho xuất";
            this.Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text36.Multiline = true;
            this.Text36.CanGrow = false;
            this.Text36.WordWrap = false;
            // 
            // Text37
            // 
            this.Text37.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text37.ForeColor = System.Drawing.Color.Black;
            this.Text37.LocationFloat = new DevExpress.Utils.PointFloat(216.67F, 166.67F);
            this.Text37.Name = "Text37";
            this.Text37.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text37.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.Text37.Text = "(Ký, họ tên)";
            this.Text37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text37.Multiline = true;
            this.Text37.CanGrow = false;
            this.Text37.WordWrap = false;
            // 
            // Line15
            // 
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line15.LineWidth = 1;
            this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(233.33F, 82.33F);
            this.Line15.Name = "Line15";
            this.Line15.SizeF = new System.Drawing.SizeF(516.67F, 2F);
            // 
            // TongSoTienBangChu1
            // 
            this.TongSoTienBangChu1.Font = new System.Drawing.Font("Arial", 10F);
            this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(233.33F, 66.67F);
            this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
            this.TongSoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTienBangChu1.SizeF = new System.Drawing.SizeF(525F, 25F);
            this.TongSoTienBangChu1.Tag = "CrFit:0.85";
            this.TongSoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TongSoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuChuyenKho.TongSoTienBangChu]")});
            this.TongSoTienBangChu1.CanGrow = false;
            this.TongSoTienBangChu1.WordWrap = false;
            // 
            // Text17
            // 
            this.Text17.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(195.83F, 1.74F);
            this.Text17.Name = "Text17";
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.SizeF = new System.Drawing.SizeF(175F, 25F);
            this.Text17.Text = "Cộng";
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text17.Multiline = true;
            this.Text17.CanGrow = false;
            this.Text17.WordWrap = false;
            this.Text17.AutoWidth = true;
            // 
            // SumofThanhTienTheoGiaBia1
            // 
            this.SumofThanhTienTheoGiaBia1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofThanhTienTheoGiaBia1.ForeColor = System.Drawing.Color.Black;
            this.SumofThanhTienTheoGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(558.33F, 8.33F);
            this.SumofThanhTienTheoGiaBia1.Name = "SumofThanhTienTheoGiaBia1";
            this.SumofThanhTienTheoGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofThanhTienTheoGiaBia1.SizeF = new System.Drawing.SizeF(91.67F, 14.58F);
            SumofThanhTienTheoGiaBia1_Summary.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofThanhTienTheoGiaBia1.Summary = SumofThanhTienTheoGiaBia1_Summary;
            this.SumofThanhTienTheoGiaBia1.Tag = "CrFit";
            this.SumofThanhTienTheoGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofThanhTienTheoGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([ThanhTienTheoGiaBia]), 0, \'.\', \',\', False)")});
            this.SumofThanhTienTheoGiaBia1.CanGrow = false;
            this.SumofThanhTienTheoGiaBia1.WordWrap = false;
            // 
            // SumofSoLuong1
            // 
            this.SumofSoLuong1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(425F, 8.33F);
            this.SumofSoLuong1.Name = "SumofSoLuong1";
            this.SumofSoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong1.SizeF = new System.Drawing.SizeF(41.67F, 14.58F);
            SumofSoLuong1_Summary.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuong1.Summary = SumofSoLuong1_Summary;
            this.SumofSoLuong1.Tag = "CrFit";
            this.SumofSoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofSoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \'.\', \',\', False)")});
            this.SumofSoLuong1.CanGrow = false;
            this.SumofSoLuong1.WordWrap = false;
            // 
            // NguoiLapPhieu1
            // 
            this.NguoiLapPhieu1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.NguoiLapPhieu1.ForeColor = System.Drawing.Color.Black;
            this.NguoiLapPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(425F, 218.06F);
            this.NguoiLapPhieu1.Name = "NguoiLapPhieu1";
            this.NguoiLapPhieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NguoiLapPhieu1.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            this.NguoiLapPhieu1.Tag = "CrFit:0.85";
            this.NguoiLapPhieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.NguoiLapPhieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[User.NguoiLapPhieu]")});
            this.NguoiLapPhieu1.CanGrow = false;
            this.NguoiLapPhieu1.WordWrap = false;
            // 
            // Text7
            // 
            this.Text7.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(702.08F, 6.25F);
            this.Text7.Name = "Text7";
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.SizeF = new System.Drawing.SizeF(16.67F, 16.67F);
            this.Text7.Text = "x";
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text7.Multiline = true;
            this.Text7.CanGrow = false;
            this.Text7.WordWrap = false;
            // 
            // Text10
            // 
            this.Text10.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(508.33F, 6.25F);
            this.Text10.Name = "Text10";
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.SizeF = new System.Drawing.SizeF(16.67F, 16.67F);
            this.Text10.Text = "x";
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text10.Multiline = true;
            this.Text10.CanGrow = false;
            this.Text10.WordWrap = false;
            // 
            // PageNumber1
            // 
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(709.38F, 0F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.SizeF = new System.Drawing.SizeF(63.54F, 16.67F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsPhieuChuyenKho1
            // 
            this.dsPhieuChuyenKho1.DataSetName = "DsPhieuChuyenKho";
            this.dsPhieuChuyenKho1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPhieuChuyenKho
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
            this.Line5});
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
