/*
 * Lays out a printable A4 table report with a single Detail band, one row per record of the
 * dataset's Detail table. Each row shows ChiTieu, TaiKhoan, Value1 and Value2. The report header
 * shows company fields from ThongTinDoanhNghiep, two date ranges from Master and the column
 * headings. The footer shows today's date and Master.NguoiLapPhieu. Cross-band lines draw the
 * outer box and the column dividers from the heading row down to the footer. The constructor
 * registers the expression functions, builds the layout, and then attaches helpers to the built
 * report.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using System.Resources;
using DevExpress.XtraPrinting;
namespace ReportTemplates.Khac.BaoCaoKetQuaHoatDongVelletixDoanh
{
    /// <summary>
    /// A4 portrait, 827 x 1169 hundredths of an inch, with margins 25/25/25/0. That leaves 777 of
    /// usable width, and the box lines ending near x 771.9 fit inside it.
    /// </summary>
    public class XtraReportBaoCaoKetQuaHoatDongVelletixDoanh : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Its height of 25 equals the top margin of 25 set on the report.
        /// </summary>
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private PageHeaderBand PageHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        /// <summary>
        /// Holds only Box3_DongTrang, while the ReportFooter holds Box3_Duoi.
        /// </summary>
        private PageFooterBand PageFooter;
        private XRLabel Text14;
        private XRLabel Text12;
        private XRLabel Text36;
        /// <summary>
        /// Box3_Trai and Box3_Phai run from y 196.67 in ReportHeader down to ReportFooter. They
        /// must stay level with the top edge of Box3_Tren at 195.17 so the box corners meet.
        /// </summary>
        private XRCrossBandLine Box3_Trai;
        private XRCrossBandLine Box3_Phai;
        /// <summary>
        /// Starts at x 1.78 and is 770.1 wide, so it ends at 771.88, which is Box3_Phai's x of
        /// 769.88 plus its width of 2.
        /// </summary>
        private XRLine Box3_Tren;
        /// <summary>
        /// Sits at y 0 of ReportFooter, where every cross-band line ends, so it closes the box
        /// under the last row.
        /// </summary>
        private XRLine Box3_Duoi;
        /// <summary>
        /// Box3_DongTrang and Box3_MoTrang close and reopen the box on each page break. The page
        /// header skips the page that carries the report header, where Box3_Tren opens the box.
        /// </summary>
        private XRLine Box3_DongTrang;
        private XRLine Box3_MoTrang;
        private XRLabel Text33;
        private XRLabel Text11;
        private XRLabel Text34;
        private XRLabel Text3;
        private XRLine Line1;
        private XRLabel TenDoanhNghiep1;
        private XRLabel DiaChi1;
        private XRLabel DienThoai1;
        private XRLabel Text1;
        private XRLabel Text2;
        private XRLabel Text4;
        private XRLabel Text5;
        /// <summary>
        /// Separates the heading text from the column numbers 1 to 4 below it at y 243.
        /// </summary>
        private XRLine Line2;
        /// <summary>
        /// The column dividers at x 381.72, 492.83 and 630.89 sit just left of the detail labels at
        /// 385.83, 497.5 and 636.39. Move the divider and the label together.
        /// </summary>
        private XRCrossBandLine Line10;
        private XRCrossBandLine Line11;
        private XRCrossBandLine Line12;
        private XRLabel NgayBatDau1;
        private XRLabel NgayKetThuc1;
        private XRLabel Text15;
        private XRLabel Text16;
        private XRLabel NgayBatDau21;
        private XRLabel NgayKetThuc21;
        private XRLabel Text6;
        private XRLabel Text7;
        /// <summary>
        /// Each sits at y 0, so Line9 rules the top of every detail row and Line9_Cuoi closes the
        /// bottom of the last row.
        /// </summary>
        private XRLine Line9;
        private XRLine Line9_Cuoi;
        /// <summary>
        /// CanGrow and WordWrap are true here, so long ChiTieu text makes the row taller.
        /// </summary>
        private XRLabel ChiTieu1;
        private XRLabel TaiKhoan1;
        /// <summary>
        /// CanGrow and WordWrap are false and the Tag is CrFit, so the formatted amount stays on
        /// one line at a fixed height.
        /// </summary>
        private XRLabel Value11;
        private XRLabel Value21;
        private XRLabel Text23;
        /// <summary>
        /// Bound to Today(), so it shows the date of printing rather than a dataset value.
        /// </summary>
        private XRLabel PrintDate1;
        private XRLabel NguoiLapPhieu1;
        /// <summary>
        /// The report's DataMember is Detail, so header bindings qualify their fields with
        /// ThongTinDoanhNghiep or Master.
        /// </summary>
        private DsBaoCaoKetQuaHoatDongVelletixDoanh dsBaoCaoKetQuaHoatDongVelletixDoanh1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public XtraReportBaoCaoKetQuaHoatDongVelletixDoanh()
        {
            // Register runs before InitializeComponent because the bindings created there call
            // CrDate and CrNum.
            XtraCrystalFunctions.Register();
            InitializeComponent();
            // These attach to bands and controls, so they run only after InitializeComponent has
            // built them.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
            XtraCrystalFunctions.AttachGroupNumber(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so it stays null and this check is what prevents
            // a crash.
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
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text36 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box3_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box3_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box3_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box3_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box3_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Box3_MoTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Text33 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text34 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.Line10 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line11 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.NgayBatDau1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NgayKetThuc1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.NgayBatDau21 = new DevExpress.XtraReports.UI.XRLabel();
            this.NgayKetThuc21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Line9_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.ChiTieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Value11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Value21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.PrintDate1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NguoiLapPhieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.dsBaoCaoKetQuaHoatDongVelletixDoanh1 = new ReportTemplates.Khac.BaoCaoKetQuaHoatDongVelletixDoanh.DsBaoCaoKetQuaHoatDongVelletixDoanh();
            ((System.ComponentModel.ISupportInitialize)(this.dsBaoCaoKetQuaHoatDongVelletixDoanh1)).BeginInit();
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
            this.Box3_Tren,
            this.Line1,
            this.Line2,
            this.Text14,
            this.Text12,
            this.Text36,
            this.Text33,
            this.Text11,
            this.Text34,
            this.Text3,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.DienThoai1,
            this.Text1,
            this.Text2,
            this.Text4,
            this.Text5,
            this.NgayBatDau1,
            this.NgayKetThuc1,
            this.Text15,
            this.Text16,
            this.NgayBatDau21,
            this.NgayKetThuc21,
            this.Text6,
            this.Text7});
            this.ReportHeader.HeightF = 262.5F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box3_MoTrang});
            this.PageHeader.HeightF = 3F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.PrintOn = DevExpress.XtraReports.UI.PrintOnPages.NotWithReportHeader;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line9,
            this.ChiTieu1,
            this.TaiKhoan1,
            this.Value11,
            this.Value21});
            this.Detail.HeightF = 32.08F;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box3_Duoi,
            this.Line9_Cuoi,
            this.Text23,
            this.PrintDate1,
            this.NguoiLapPhieu1});
            this.ReportFooter.HeightF = 134.03F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box3_DongTrang});
            this.PageFooter.HeightF = 3F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text14
            // 
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(149.31F, 80.21F);
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(498.61F, 33.33F);
            this.Text14.Text = "BÁO CÁO KẾT QUẢ HOẠT ĐỘNG VELLETIX DOANH ";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text14.Multiline = true;
            this.Text14.WordWrap = false;
            this.Text14.CanGrow = false;
            this.Text14.AutoWidth = true;
            // 
            // Text12
            // 
            this.Text12.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(625.83F, 169.44F);
            this.Text12.Name = "Text12";
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.SizeF = new System.Drawing.SizeF(140.62F, 22.22F);
            this.Text12.Text = "Đơn vị tính: Đồng";
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text12.Multiline = true;
            this.Text12.WordWrap = false;
            this.Text12.CanGrow = false;
            // 
            // Text36
            // 
            this.Text36.Font = new System.Drawing.Font("Times New Roman", 13F);
            this.Text36.ForeColor = System.Drawing.Color.Black;
            this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(7.99F, 49.31F);
            this.Text36.Name = "Text36";
            this.Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text36.SizeF = new System.Drawing.SizeF(83.33F, 23.61F);
            this.Text36.Text = "Điện thoại:";
            this.Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text36.Multiline = true;
            this.Text36.WordWrap = false;
            this.Text36.CanGrow = false;
            this.Text36.AutoWidth = true;
            // 
            // Box3_Trai
            // 
            this.Box3_Trai.EndBand = this.ReportFooter;
            this.Box3_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(1.78F, 0F);
            this.Box3_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box3_Trai.Name = "Box3_Trai";
            this.Box3_Trai.StartBand = this.ReportHeader;
            this.Box3_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(1.78F, 196.67F);
            this.Box3_Trai.WidthF = 2F;
            // 
            // Box3_Phai
            // 
            this.Box3_Phai.EndBand = this.ReportFooter;
            this.Box3_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(769.88F, 0F);
            this.Box3_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box3_Phai.Name = "Box3_Phai";
            this.Box3_Phai.StartBand = this.ReportHeader;
            this.Box3_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(769.88F, 196.67F);
            this.Box3_Phai.WidthF = 2F;
            // 
            // Box3_Tren
            // 
            this.Box3_Tren.LocationFloat = new DevExpress.Utils.PointFloat(1.78F, 195.17F);
            this.Box3_Tren.LineWidth = 2;
            this.Box3_Tren.Name = "Box3_Tren";
            this.Box3_Tren.SizeF = new System.Drawing.SizeF(770.1F, 3F);
            // 
            // Box3_Duoi
            // 
            this.Box3_Duoi.LineWidth = 2;
            this.Box3_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(1.78F, 0F);
            this.Box3_Duoi.Name = "Box3_Duoi";
            this.Box3_Duoi.SizeF = new System.Drawing.SizeF(770.1F, 3F);
            // 
            // Box3_DongTrang
            // 
            this.Box3_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(1.78F, 0F);
            this.Box3_DongTrang.LineWidth = 2;
            this.Box3_DongTrang.Name = "Box3_DongTrang";
            this.Box3_DongTrang.SizeF = new System.Drawing.SizeF(770.1F, 3F);
            // 
            // Box3_MoTrang
            // 
            this.Box3_MoTrang.LocationFloat = new DevExpress.Utils.PointFloat(1.78F, 0F);
            this.Box3_MoTrang.LineWidth = 2;
            this.Box3_MoTrang.Name = "Box3_MoTrang";
            this.Box3_MoTrang.SizeF = new System.Drawing.SizeF(770.1F, 3F);
            // 
            // Text33
            // 
            this.Text33.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.Text33.ForeColor = System.Drawing.Color.Black;
            this.Text33.LocationFloat = new DevExpress.Utils.PointFloat(634.72F, 206.94F);
            this.Text33.Name = "Text33";
            this.Text33.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text33.SizeF = new System.Drawing.SizeF(130.56F, 20.83F);
            this.Text33.Text = "Số tiền kỳ trước";
            this.Text33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text33.Multiline = true;
            this.Text33.WordWrap = false;
            this.Text33.CanGrow = false;
            // 
            // Text11
            // 
            this.Text11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(495.14F, 208.33F);
            this.Text11.Name = "Text11";
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.SizeF = new System.Drawing.SizeF(130.56F, 20.83F);
            this.Text11.Text = "Số tiền kỳ này";
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text11.Multiline = true;
            this.Text11.WordWrap = false;
            this.Text11.CanGrow = false;
            // 
            // Text34
            // 
            this.Text34.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.Text34.ForeColor = System.Drawing.Color.Black;
            this.Text34.LocationFloat = new DevExpress.Utils.PointFloat(392.36F, 198.61F);
            this.Text34.Name = "Text34";
            this.Text34.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text34.SizeF = new System.Drawing.SizeF(97.22F, 37.5F);
            this.Text34.Text = "Tài khoản\r\n(công thức)";
            this.Text34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text34.Multiline = true;
            this.Text34.CanGrow = false;
            // 
            // Text3
            // 
            this.Text3.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(113.89F, 205.56F);
            this.Text3.Name = "Text3";
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.SizeF = new System.Drawing.SizeF(130.56F, 20.83F);
            this.Text3.Text = "CHỈ TIÊU";
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.Multiline = true;
            this.Text3.WordWrap = false;
            this.Text3.CanGrow = false;
            // 
            // Line1
            // 
            this.Line1.LineWidth = 1;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(2.78F, 261.5F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(768.06F, 2F);
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 13F);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(7.99F, 3.12F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(749.31F, 18.75F);
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.WordWrap = false;
            // 
            // DiaChi1
            // 
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 13F);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(7.99F, 26.04F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.SizeF = new System.Drawing.SizeF(749.31F, 18.75F);
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.WordWrap = false;
            // 
            // DienThoai1
            // 
            this.DienThoai1.Font = new System.Drawing.Font("Times New Roman", 13F);
            this.DienThoai1.ForeColor = System.Drawing.Color.Black;
            this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(99.65F, 48.96F);
            this.DienThoai1.Name = "DienThoai1";
            this.DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienThoai1.SizeF = new System.Drawing.SizeF(243.75F, 18.75F);
            this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
            this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienThoai1.Tag = "CrFit:0.85";
            this.DienThoai1.CanGrow = false;
            this.DienThoai1.WordWrap = false;
            // 
            // Text1
            // 
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(140.28F, 243.33F);
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(75F, 16.6F);
            this.Text1.Text = "1";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text1.Multiline = true;
            this.Text1.WordWrap = false;
            this.Text1.CanGrow = false;
            // 
            // Text2
            // 
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(384.03F, 243.33F);
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(75F, 16.6F);
            this.Text2.Text = "2";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.Multiline = true;
            this.Text2.WordWrap = false;
            this.Text2.CanGrow = false;
            // 
            // Text4
            // 
            this.Text4.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(517.36F, 243.75F);
            this.Text4.Name = "Text4";
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.SizeF = new System.Drawing.SizeF(75F, 16.6F);
            this.Text4.Text = "3";
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text4.Multiline = true;
            this.Text4.WordWrap = false;
            this.Text4.CanGrow = false;
            // 
            // Text5
            // 
            this.Text5.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(661.11F, 243.75F);
            this.Text5.Name = "Text5";
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.SizeF = new System.Drawing.SizeF(75F, 16.6F);
            this.Text5.Text = "4";
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text5.Multiline = true;
            this.Text5.WordWrap = false;
            this.Text5.CanGrow = false;
            // 
            // Line2
            // 
            this.Line2.LineWidth = 2;
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(4.44F, 237.67F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(765.28F, 3F);
            // 
            // Line10
            // 
            this.Line10.EndBand = this.ReportFooter;
            this.Line10.EndPointFloat = new DevExpress.Utils.PointFloat(381.72F, 0F);
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line10.Name = "Line10";
            this.Line10.StartBand = this.ReportHeader;
            this.Line10.StartPointFloat = new DevExpress.Utils.PointFloat(381.72F, 199.44F);
            this.Line10.WidthF = 1F;
            // 
            // Line11
            // 
            this.Line11.EndBand = this.ReportFooter;
            this.Line11.EndPointFloat = new DevExpress.Utils.PointFloat(492.83F, 0F);
            this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line11.Name = "Line11";
            this.Line11.StartBand = this.ReportHeader;
            this.Line11.StartPointFloat = new DevExpress.Utils.PointFloat(492.83F, 199.44F);
            this.Line11.WidthF = 1F;
            // 
            // Line12
            // 
            this.Line12.EndBand = this.ReportFooter;
            this.Line12.EndPointFloat = new DevExpress.Utils.PointFloat(630.89F, 0F);
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line12.Name = "Line12";
            this.Line12.StartBand = this.ReportHeader;
            this.Line12.StartPointFloat = new DevExpress.Utils.PointFloat(630.89F, 198.61F);
            this.Line12.WidthF = 1F;
            // 
            // NgayBatDau1
            // 
            this.NgayBatDau1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.NgayBatDau1.ForeColor = System.Drawing.Color.Black;
            this.NgayBatDau1.LocationFloat = new DevExpress.Utils.PointFloat(275.83F, 116.11F);
            this.NgayBatDau1.Name = "NgayBatDau1";
            this.NgayBatDau1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NgayBatDau1.SizeF = new System.Drawing.SizeF(145.62F, 23.61F);
            this.NgayBatDau1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Master.NgayBatDau], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\'\'  \'\'HH\'\':\'\'mm\'\':\'\'ss\', \'" +
                    "AM\', \'PM\')")});
            this.NgayBatDau1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.NgayBatDau1.CanGrow = false;
            this.NgayBatDau1.WordWrap = false;
            // 
            // NgayKetThuc1
            // 
            this.NgayKetThuc1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.NgayKetThuc1.ForeColor = System.Drawing.Color.Black;
            this.NgayKetThuc1.LocationFloat = new DevExpress.Utils.PointFloat(494.17F, 116.11F);
            this.NgayKetThuc1.Name = "NgayKetThuc1";
            this.NgayKetThuc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NgayKetThuc1.SizeF = new System.Drawing.SizeF(150.35F, 23.61F);
            this.NgayKetThuc1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Master.NgayKetThuc], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\'\'  \'\'HH\'\':\'\'mm\'\':\'\'ss\', " +
                    "\'AM\', \'PM\')")});
            this.NgayKetThuc1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.NgayKetThuc1.CanGrow = false;
            this.NgayKetThuc1.WordWrap = false;
            // 
            // Text15
            // 
            this.Text15.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(152.78F, 114.72F);
            this.Text15.Name = "Text15";
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.SizeF = new System.Drawing.SizeF(119.44F, 23.61F);
            this.Text15.Text = "Kỳ này:    từ ngày";
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text15.Multiline = true;
            this.Text15.WordWrap = false;
            this.Text15.CanGrow = false;
            this.Text15.AutoWidth = true;
            // 
            // Text16
            // 
            this.Text16.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(425.28F, 114.72F);
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(65.28F, 23.61F);
            this.Text16.Text = "đến ngày";
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text16.Multiline = true;
            this.Text16.WordWrap = false;
            this.Text16.CanGrow = false;
            this.Text16.AutoWidth = true;
            // 
            // NgayBatDau21
            // 
            this.NgayBatDau21.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.NgayBatDau21.ForeColor = System.Drawing.Color.Black;
            this.NgayBatDau21.LocationFloat = new DevExpress.Utils.PointFloat(274.72F, 143.33F);
            this.NgayBatDau21.Name = "NgayBatDau21";
            this.NgayBatDau21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NgayBatDau21.SizeF = new System.Drawing.SizeF(145.62F, 23.61F);
            this.NgayBatDau21.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Master.NgayBatDau2], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\'\'  \'\'HH\'\':\'\'mm\'\':\'\'ss" +
                    "\', \'AM\', \'PM\')")});
            this.NgayBatDau21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.NgayBatDau21.CanGrow = false;
            this.NgayBatDau21.WordWrap = false;
            // 
            // NgayKetThuc21
            // 
            this.NgayKetThuc21.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.NgayKetThuc21.ForeColor = System.Drawing.Color.Black;
            this.NgayKetThuc21.LocationFloat = new DevExpress.Utils.PointFloat(493.06F, 143.33F);
            this.NgayKetThuc21.Name = "NgayKetThuc21";
            this.NgayKetThuc21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NgayKetThuc21.SizeF = new System.Drawing.SizeF(150.35F, 23.61F);
            this.NgayKetThuc21.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Master.NgayKetThuc2], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\'\'  \'\'HH\'\':\'\'mm\'\':\'\'s" +
                    "s\', \'AM\', \'PM\')")});
            this.NgayKetThuc21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.NgayKetThuc21.CanGrow = false;
            this.NgayKetThuc21.WordWrap = false;
            // 
            // Text6
            // 
            this.Text6.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(152.78F, 143.33F);
            this.Text6.Name = "Text6";
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.SizeF = new System.Drawing.SizeF(118.06F, 23.61F);
            this.Text6.Text = "Kỳ trước: từ ngày";
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text6.Multiline = true;
            this.Text6.WordWrap = false;
            this.Text6.CanGrow = false;
            this.Text6.AutoWidth = true;
            // 
            // Text7
            // 
            this.Text7.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(425.28F, 140.83F);
            this.Text7.Name = "Text7";
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.SizeF = new System.Drawing.SizeF(65.28F, 23.61F);
            this.Text7.Text = "đến ngày";
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text7.Multiline = true;
            this.Text7.WordWrap = false;
            this.Text7.CanGrow = false;
            this.Text7.AutoWidth = true;
            // 
            // Line9
            // 
            this.Line9.LineWidth = 1;
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(3.06F, 0F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(766.67F, 2F);
            // 
            // Line9_Cuoi
            // 
            this.Line9_Cuoi.LineWidth = 1;
            this.Line9_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(3.06F, 0F);
            this.Line9_Cuoi.Name = "Line9_Cuoi";
            this.Line9_Cuoi.SizeF = new System.Drawing.SizeF(766.67F, 2F);
            // 
            // ChiTieu1
            // 
            this.ChiTieu1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.ChiTieu1.ForeColor = System.Drawing.Color.Black;
            this.ChiTieu1.LocationFloat = new DevExpress.Utils.PointFloat(8.06F, 5.28F);
            this.ChiTieu1.Name = "ChiTieu1";
            this.ChiTieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ChiTieu1.SizeF = new System.Drawing.SizeF(369.93F, 21.18F);
            this.ChiTieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTieu]")});
            this.ChiTieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.ChiTieu1.CanGrow = true;
            this.ChiTieu1.WordWrap = true;
            // 
            // TaiKhoan1
            // 
            this.TaiKhoan1.Font = new System.Drawing.Font("Times New Roman", 13F);
            this.TaiKhoan1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoan1.LocationFloat = new DevExpress.Utils.PointFloat(385.83F, 5.28F);
            this.TaiKhoan1.Name = "TaiKhoan1";
            this.TaiKhoan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoan1.SizeF = new System.Drawing.SizeF(105.21F, 20.9F);
            this.TaiKhoan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TaiKhoan]")});
            this.TaiKhoan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.TaiKhoan1.CanGrow = true;
            this.TaiKhoan1.WordWrap = true;
            // 
            // Value11
            // 
            this.Value11.Font = new System.Drawing.Font("Times New Roman", 13F);
            this.Value11.ForeColor = System.Drawing.Color.Black;
            this.Value11.LocationFloat = new DevExpress.Utils.PointFloat(497.5F, 5.28F);
            this.Value11.Name = "Value11";
            this.Value11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Value11.SizeF = new System.Drawing.SizeF(130.21F, 20.9F);
            this.Value11.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Value1], 0, \'.\', \'.\', False)")});
            this.Value11.Tag = "CrFit";
            this.Value11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Value11.CanGrow = false;
            this.Value11.WordWrap = false;
            // 
            // Value21
            // 
            this.Value21.Font = new System.Drawing.Font("Times New Roman", 13F);
            this.Value21.ForeColor = System.Drawing.Color.Black;
            this.Value21.LocationFloat = new DevExpress.Utils.PointFloat(636.39F, 5.28F);
            this.Value21.Name = "Value21";
            this.Value21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Value21.SizeF = new System.Drawing.SizeF(128.82F, 20.9F);
            this.Value21.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Value2], 0, \'.\', \'.\', False)")});
            this.Value21.Tag = "CrFit";
            this.Value21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Value21.CanGrow = false;
            this.Value21.WordWrap = false;
            // 
            // Text23
            // 
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(47.92F, 23.61F);
            this.Text23.Name = "Text23";
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text23.Text = "Người lập báo cáo";
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text23.Multiline = true;
            this.Text23.WordWrap = false;
            this.Text23.CanGrow = false;
            // 
            // PrintDate1
            // 
            this.PrintDate1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Italic);
            this.PrintDate1.ForeColor = System.Drawing.Color.Black;
            this.PrintDate1.LocationFloat = new DevExpress.Utils.PointFloat(562.85F, 6.94F);
            this.PrintDate1.Name = "PrintDate1";
            this.PrintDate1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PrintDate1.SizeF = new System.Drawing.SizeF(205.97F, 21.32F);
            this.PrintDate1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate(Today(), \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \' AM\', \' PM\')")});
            this.PrintDate1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.PrintDate1.CanGrow = false;
            this.PrintDate1.WordWrap = false;
            // 
            // NguoiLapPhieu1
            // 
            this.NguoiLapPhieu1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Italic);
            this.NguoiLapPhieu1.ForeColor = System.Drawing.Color.Black;
            this.NguoiLapPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(19.72F, 109.72F);
            this.NguoiLapPhieu1.Name = "NguoiLapPhieu1";
            this.NguoiLapPhieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NguoiLapPhieu1.SizeF = new System.Drawing.SizeF(189.93F, 20.9F);
            this.NguoiLapPhieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master.NguoiLapPhieu]")});
            this.NguoiLapPhieu1.Tag = "CrFit:0.85";
            this.NguoiLapPhieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.NguoiLapPhieu1.CanGrow = false;
            this.NguoiLapPhieu1.WordWrap = false;
            // 
            // dsBaoCaoKetQuaHoatDongVelletixDoanh1
            // 
            this.dsBaoCaoKetQuaHoatDongVelletixDoanh1.DataSetName = "ReportTemplates.Khac.BaoCaoKetQuaHoatDongVelletixDoanh.DsBaoCaoKetQuaHoatDongVelletixDoanh";
            this.dsBaoCaoKetQuaHoatDongVelletixDoanh1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportBaoCaoKetQuaHoatDongVelletixDoanh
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
            this.Box3_Trai,
            this.Box3_Phai,
            this.Line10,
            this.Line11,
            this.Line12});
            this.DataMember = "Detail";
            this.DataSource = this.dsBaoCaoKetQuaHoatDongVelletixDoanh1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 0);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsBaoCaoKetQuaHoatDongVelletixDoanh1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
