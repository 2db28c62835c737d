namespace ReportTemplates.Clinic.ThongKeSoKhamChuaBenh
{
    using DevExpress.XtraReports.UI;
    public class XtraReportThongKeSoKhamChuaBenh : DevExpress.XtraReports.UI.XtraReport
    {
        //declare controls
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private PageHeaderBand PageHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        private PageFooterBand PageFooter;
        private XRLabel Text14;
        private XRCrossBandLine Box1_Trai;
        private XRCrossBandLine Box1_Phai;
        private XRLine Box1_Tren;
        private XRLine Box1_Duoi;
        private XRLine Box1_DongTrang;
        private XRCrossBandLine Line3;
        private XRLine Line1;
        private XRLabel Text1;
        private XRLabel Text2;
        private XRLabel Text3;
        private XRCrossBandLine Line2;
        private XRCrossBandLine Line5;
        private XRCrossBandLine Line6;
        private XRCrossBandLine Line8;
        private XRLabel Text4;
        private XRLine Line7;
        private XRLabel Text5;
        private XRLabel Text6;
        private XRLabel Text7;
        private XRCrossBandLine Line9;
        private XRCrossBandLine Line10;
        private XRLabel Text8;
        private XRCrossBandLine Line14;
        private XRCrossBandLine Line11;
        private XRCrossBandLine Line12;
        private XRCrossBandLine Line13;
        private XRCrossBandLine Line15;
        private XRLabel Text9;
        private XRLabel Text10;
        private XRLabel Text11;
        private XRLabel Text13;
        private XRCrossBandLine Line16;
        private XRLabel Text15;
        private XRLabel Text16;
        private XRLabel Text17;
        private XRLine Line17;
        private XRLabel Text18;
        private XRLabel Text19;
        private XRLabel Text20;
        private XRLabel Text21;
        private XRLabel Text22;
        private XRLabel Text23;
        private XRLabel Text24;
        private XRLabel Text25;
        private XRLabel Text26;
        private XRLabel Text27;
        private XRLabel Text28;
        private XRLabel Text29;
        private XRLabel Text30;
        private XRLabel Text31;
        private XRLabel Ngay1;
        private XRLabel STT1;
        private XRLabel HoTenBN1;
        private XRLabel TuoiNam1;
        private XRLabel TuoiNu1;
        private XRLabel SoTheBHYT1;
        private XRLabel DiaChi1;
        private XRLabel NgheNghiep1;
        private XRLabel DanToc1;
        private XRLabel TrieuChung1;
        private XRLabel ChuanDoan1;
        private XRLabel BSKham1;
        private XRLabel PhuongPhapDieuTri1;
        private XRLine Line4;
        private DsClinicChung dsClinicChung1;

        //declare variables
        private System.ComponentModel.IContainer components = null;
        //constructor
        public XtraReportThongKeSoKhamChuaBenh()
        {
            XtraCrystalFunctions.Register();
            InitializeComponent();
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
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
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Line3 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line2 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line5 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line6 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line8 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line10 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line14 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line11 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line13 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line15 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line16 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line17 = new DevExpress.XtraReports.UI.XRLine();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text29 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text30 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text31 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.STT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.HoTenBN1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TuoiNam1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TuoiNu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTheBHYT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NgheNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DanToc1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TrieuChung1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ChuanDoan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.BSKham1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PhuongPhapDieuTri1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.dsClinicChung1 = new ReportTemplates.Clinic.DsClinicChung();
            ((System.ComponentModel.ISupportInitialize)(this.dsClinicChung1)).BeginInit();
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
            this.Text14});
            this.ReportHeader.HeightF = 45.83F;
            this.ReportHeader.KeepTogether = true;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Tren,
            this.Line1,
            this.Text1,
            this.Text2,
            this.Text3,
            this.Text4,
            this.Line7,
            this.Text5,
            this.Text6,
            this.Text7,
            this.Text8,
            this.Text9,
            this.Text10,
            this.Text11,
            this.Text13,
            this.Text15,
            this.Text16,
            this.Text17,
            this.Line17,
            this.Text18,
            this.Text19,
            this.Text20,
            this.Text21,
            this.Text22,
            this.Text23,
            this.Text24,
            this.Text25,
            this.Text26,
            this.Text27,
            this.Text28,
            this.Text29,
            this.Text30,
            this.Text31});
            this.PageHeader.HeightF = 72.91667F;
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Ngay1,
            this.STT1,
            this.HoTenBN1,
            this.TuoiNam1,
            this.TuoiNu1,
            this.SoTheBHYT1,
            this.DiaChi1,
            this.NgheNghiep1,
            this.DanToc1,
            this.TrieuChung1,
            this.ChuanDoan1,
            this.BSKham1,
            this.PhuongPhapDieuTri1,
            this.Line4});
            this.Detail.HeightF = 27.22097F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi});
            this.ReportFooter.HeightF = 2.083333F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang});
            this.PageFooter.HeightF = 25F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text14
            // 
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(375F, 16.32421F);
            this.Text14.Multiline = true;
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(308.3333F, 25F);
            this.Text14.CanGrow = false;
            this.Text14.Text = "SỔ KHÁM BỆNH";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(11.5F, 0F);
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.StartBand = this.PageHeader;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(11.5F, 3.125F);
            this.Box1_Trai.WidthF = 2F;
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(1103.208F, 0F);
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.StartBand = this.PageHeader;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(1103.208F, 3.125F);
            this.Box1_Phai.WidthF = 2F;
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LineWidth = 2;
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(11.5F, 1.625F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(1093.708F, 3F);
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LineWidth = 2;
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(11.5F, 0F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(1093.708F, 3F);
            // 
            // Box1_DongTrang
            // 
            this.Box1_DongTrang.LineWidth = 2;
            this.Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(11.5F, 0F);
            this.Box1_DongTrang.Name = "Box1_DongTrang";
            this.Box1_DongTrang.SizeF = new System.Drawing.SizeF(1093.708F, 3F);
            // 
            // Line3
            // 
            this.Line3.EndBand = this.ReportFooter;
            this.Line3.EndPointFloat = new DevExpress.Utils.PointFloat(91.16999F, 0F);
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line3.Name = "Line3";
            this.Line3.StartBand = this.PageHeader;
            this.Line3.StartPointFloat = new DevExpress.Utils.PointFloat(91.16999F, 4.166667F);
            this.Line3.WidthF = 1F;
            // 
            // Line1
            // 
            this.Line1.LineWidth = 2;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(12.5F, 49.54167F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(1090.97F, 3F);
            // 
            // Text1
            // 
            this.Text1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(30.20834F, 20.13833F);
            this.Text1.Multiline = true;
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(45.83334F, 19.44444F);
            this.Text1.CanGrow = false;
            this.Text1.Text = "Ngày";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text1.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(93.39916F, 20.1383F);
            this.Text2.Multiline = true;
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(29.16669F, 19.44444F);
            this.Text2.CanGrow = false;
            this.Text2.Text = "STT";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(131.94F, 20.13833F);
            this.Text3.Multiline = true;
            this.Text3.Name = "Text3";
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.SizeF = new System.Drawing.SizeF(78.12F, 19.44444F);
            this.Text3.CanGrow = false;
            this.Text3.Text = "Họ và tên";
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.WordWrap = false;
            // 
            // Line2
            // 
            this.Line2.EndBand = this.ReportFooter;
            this.Line2.EndPointFloat = new DevExpress.Utils.PointFloat(123.8057F, 0F);
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line2.Name = "Line2";
            this.Line2.StartBand = this.PageHeader;
            this.Line2.StartPointFloat = new DevExpress.Utils.PointFloat(123.8057F, 3.125F);
            this.Line2.WidthF = 1F;
            // 
            // Line5
            // 
            this.Line5.EndBand = this.ReportFooter;
            this.Line5.EndPointFloat = new DevExpress.Utils.PointFloat(216.5074F, 0F);
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line5.Name = "Line5";
            this.Line5.StartBand = this.PageHeader;
            this.Line5.StartPointFloat = new DevExpress.Utils.PointFloat(216.5074F, 5.208333F);
            this.Line5.WidthF = 1F;
            // 
            // Line6
            // 
            this.Line6.EndBand = this.ReportFooter;
            this.Line6.EndPointFloat = new DevExpress.Utils.PointFloat(246.0302F, 0F);
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line6.Name = "Line6";
            this.Line6.StartBand = this.PageHeader;
            this.Line6.StartPointFloat = new DevExpress.Utils.PointFloat(246.0302F, 27.08333F);
            this.Line6.WidthF = 1F;
            // 
            // Line8
            // 
            this.Line8.EndBand = this.ReportFooter;
            this.Line8.EndPointFloat = new DevExpress.Utils.PointFloat(275.8886F, 0F);
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line8.Name = "Line8";
            this.Line8.StartBand = this.PageHeader;
            this.Line8.StartPointFloat = new DevExpress.Utils.PointFloat(275.8886F, 4.166667F);
            this.Line8.WidthF = 1F;
            // 
            // Text4
            // 
            this.Text4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(221.5278F, 7.638589F);
            this.Text4.Multiline = true;
            this.Text4.Name = "Text4";
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.SizeF = new System.Drawing.SizeF(51.74011F, 19.44444F);
            this.Text4.CanGrow = false;
            this.Text4.Text = "Tuổi";
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text4.WordWrap = false;
            // 
            // Line7
            // 
            this.Line7.LineWidth = 2;
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(218.0576F, 25.58333F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(59.03003F, 3F);
            // 
            // Text5
            // 
            this.Text5.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(220.8261F, 33.32917F);
            this.Text5.Multiline = true;
            this.Text5.Name = "Text5";
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.SizeF = new System.Drawing.SizeF(25.35019F, 15.27777F);
            this.Text5.CanGrow = false;
            this.Text5.Text = "Nam";
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text6
            // 
            this.Text6.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(249.3096F, 33.32917F);
            this.Text6.Multiline = true;
            this.Text6.Name = "Text6";
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.SizeF = new System.Drawing.SizeF(25.35019F, 15.27777F);
            this.Text6.CanGrow = false;
            this.Text6.Text = "Nữ";
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text6.WordWrap = false;
            // 
            // Text7
            // 
            this.Text7.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(280.5631F, 11.81278F);
            this.Text7.Multiline = true;
            this.Text7.Name = "Text7";
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.SizeF = new System.Drawing.SizeF(46.53003F, 35.41666F);
            this.Text7.CanGrow = false;
            this.Text7.Text = "Số thẻ BHYT";
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line9
            // 
            this.Line9.EndBand = this.ReportFooter;
            this.Line9.EndPointFloat = new DevExpress.Utils.PointFloat(325.1865F, 0F);
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line9.Name = "Line9";
            this.Line9.StartBand = this.PageHeader;
            this.Line9.StartPointFloat = new DevExpress.Utils.PointFloat(325.1865F, 4.166667F);
            this.Line9.WidthF = 1F;
            // 
            // Line10
            // 
            this.Line10.EndBand = this.ReportFooter;
            this.Line10.EndPointFloat = new DevExpress.Utils.PointFloat(406.4428F, 0F);
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line10.Name = "Line10";
            this.Line10.StartBand = this.PageHeader;
            this.Line10.StartPointFloat = new DevExpress.Utils.PointFloat(406.4428F, 4.166667F);
            this.Line10.WidthF = 1F;
            // 
            // Text8
            // 
            this.Text8.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(334.7218F, 20.13917F);
            this.Text8.Multiline = true;
            this.Text8.Name = "Text8";
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.SizeF = new System.Drawing.SizeF(65.62018F, 19.44444F);
            this.Text8.CanGrow = false;
            this.Text8.Text = "Địa chỉ";
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text8.WordWrap = false;
            // 
            // Line14
            // 
            this.Line14.EndBand = this.ReportFooter;
            this.Line14.EndPointFloat = new DevExpress.Utils.PointFloat(451.5815F, 0F);
            this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line14.Name = "Line14";
            this.Line14.StartBand = this.PageHeader;
            this.Line14.StartPointFloat = new DevExpress.Utils.PointFloat(451.5815F, 4.166667F);
            this.Line14.WidthF = 1F;
            // 
            // Line11
            // 
            this.Line11.EndBand = this.ReportFooter;
            this.Line11.EndPointFloat = new DevExpress.Utils.PointFloat(493.9398F, 0F);
            this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line11.Name = "Line11";
            this.Line11.StartBand = this.PageHeader;
            this.Line11.StartPointFloat = new DevExpress.Utils.PointFloat(493.9398F, 4.166667F);
            this.Line11.WidthF = 1F;
            // 
            // Line12
            // 
            this.Line12.EndBand = this.ReportFooter;
            this.Line12.EndPointFloat = new DevExpress.Utils.PointFloat(639.7802F, 0F);
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line12.Name = "Line12";
            this.Line12.StartBand = this.PageHeader;
            this.Line12.StartPointFloat = new DevExpress.Utils.PointFloat(639.7802F, 3.472222F);
            this.Line12.WidthF = 1F;
            // 
            // Line13
            // 
            this.Line13.EndBand = this.ReportFooter;
            this.Line13.EndPointFloat = new DevExpress.Utils.PointFloat(802.9687F, 0F);
            this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line13.Name = "Line13";
            this.Line13.StartBand = this.PageHeader;
            this.Line13.StartPointFloat = new DevExpress.Utils.PointFloat(802.9687F, 4.166667F);
            this.Line13.WidthF = 1F;
            // 
            // Line15
            // 
            this.Line15.EndBand = this.ReportFooter;
            this.Line15.EndPointFloat = new DevExpress.Utils.PointFloat(993.9398F, 0F);
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line15.Name = "Line15";
            this.Line15.StartBand = this.PageHeader;
            this.Line15.StartPointFloat = new DevExpress.Utils.PointFloat(993.9398F, 4.166667F);
            this.Line15.WidthF = 1F;
            // 
            // Text9
            // 
            this.Text9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(409.0343F, 11.8125F);
            this.Text9.Multiline = true;
            this.Text9.Name = "Text9";
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.SizeF = new System.Drawing.SizeF(42.01032F, 34.72223F);
            this.Text9.CanGrow = false;
            this.Text9.Text = "Nghề nghiệp";
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text10
            // 
            this.Text10.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(455.5566F, 11.8125F);
            this.Text10.Multiline = true;
            this.Text10.Name = "Text10";
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.SizeF = new System.Drawing.SizeF(37.85002F, 34.72223F);
            this.Text10.CanGrow = false;
            this.Text10.Text = "Dân tộc";
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text11
            // 
            this.Text11.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(516.6744F, 20.13833F);
            this.Text11.Multiline = true;
            this.Text11.Name = "Text11";
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.SizeF = new System.Drawing.SizeF(92.01039F, 19.44444F);
            this.Text11.CanGrow = false;
            this.Text11.Text = "Triệu chứng";
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text11.WordWrap = false;
            // 
            // Text13
            // 
            this.Text13.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(675.6927F, 20.13833F);
            this.Text13.Multiline = true;
            this.Text13.Name = "Text13";
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.SizeF = new System.Drawing.SizeF(92.01037F, 19.44446F);
            this.Text13.CanGrow = false;
            this.Text13.Text = "Chuẩn đoán";
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text13.WordWrap = false;
            // 
            // Line16
            // 
            this.Line16.EndBand = this.ReportFooter;
            this.Line16.EndPointFloat = new DevExpress.Utils.PointFloat(1053.672F, 0F);
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line16.Name = "Line16";
            this.Line16.StartBand = this.PageHeader;
            this.Line16.StartPointFloat = new DevExpress.Utils.PointFloat(1053.672F, 4.166667F);
            this.Line16.WidthF = 1F;
            // 
            // Text15
            // 
            this.Text15.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(813.8894F, 20.13833F);
            this.Text15.Multiline = true;
            this.Text15.Name = "Text15";
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.SizeF = new System.Drawing.SizeF(176.3877F, 19.44444F);
            this.Text15.CanGrow = false;
            this.Text15.Text = "Phương pháp điều trị";
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text15.WordWrap = false;
            // 
            // Text16
            // 
            this.Text16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(996.53F, 6.247222F);
            this.Text16.Multiline = true;
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(55.55554F, 47.22222F);
            this.Text16.CanGrow = false;
            this.Text16.Text = "Y,BS khám bệnh";
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text17
            // 
            this.Text17.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(1060.423F, 11.80861F);
            this.Text17.Multiline = true;
            this.Text17.Name = "Text17";
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.SizeF = new System.Drawing.SizeF(37.85026F, 34.72217F);
            this.Text17.CanGrow = false;
            this.Text17.Text = "Ghi chú";
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line17
            // 
            this.Line17.LineWidth = 2;
            this.Line17.LocationFloat = new DevExpress.Utils.PointFloat(13.18866F, 71.41708F);
            this.Line17.Name = "Line17";
            this.Line17.SizeF = new System.Drawing.SizeF(1090.97F, 3F);
            // 
            // Text18
            // 
            this.Text18.Font = new System.Drawing.Font("Arial", 10F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(28.47427F, 56.25F);
            this.Text18.Multiline = true;
            this.Text18.Name = "Text18";
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.SizeF = new System.Drawing.SizeF(47.22222F, 15.20834F);
            this.Text18.CanGrow = false;
            this.Text18.Text = "1";
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text18.WordWrap = false;
            // 
            // Text19
            // 
            this.Text19.Font = new System.Drawing.Font("Arial", 10F);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(93.7542F, 56.25F);
            this.Text19.Multiline = true;
            this.Text19.Name = "Text19";
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.SizeF = new System.Drawing.SizeF(30.55556F, 15.20833F);
            this.Text19.CanGrow = false;
            this.Text19.Text = "2";
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text19.WordWrap = false;
            // 
            // Text20
            // 
            this.Text20.Font = new System.Drawing.Font("Arial", 10F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(152.4307F, 56.25F);
            this.Text20.Multiline = true;
            this.Text20.Name = "Text20";
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.SizeF = new System.Drawing.SizeF(30.55554F, 15.20832F);
            this.Text20.CanGrow = false;
            this.Text20.Text = "3";
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text20.WordWrap = false;
            // 
            // Text21
            // 
            this.Text21.Font = new System.Drawing.Font("Arial", 10F);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(220.8261F, 56.25F);
            this.Text21.Multiline = true;
            this.Text21.Name = "Text21";
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.SizeF = new System.Drawing.SizeF(23.61112F, 15.20834F);
            this.Text21.CanGrow = false;
            this.Text21.Text = "4";
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            // 
            // Text22
            // 
            this.Text22.Font = new System.Drawing.Font("Arial", 10F);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(251.387F, 56.25F);
            this.Text22.Multiline = true;
            this.Text22.Name = "Text22";
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.SizeF = new System.Drawing.SizeF(23.61113F, 15.20834F);
            this.Text22.CanGrow = false;
            this.Text22.Text = "5";
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text22.WordWrap = false;
            // 
            // Text23
            // 
            this.Text23.Font = new System.Drawing.Font("Arial", 10F);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(290.9723F, 56.25F);
            this.Text23.Multiline = true;
            this.Text23.Name = "Text23";
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.SizeF = new System.Drawing.SizeF(23.61113F, 15.20834F);
            this.Text23.CanGrow = false;
            this.Text23.Text = "6";
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text23.WordWrap = false;
            // 
            // Text24
            // 
            this.Text24.Font = new System.Drawing.Font("Arial", 10F);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(354.1666F, 56.25F);
            this.Text24.Multiline = true;
            this.Text24.Name = "Text24";
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.SizeF = new System.Drawing.SizeF(23.61117F, 15.20834F);
            this.Text24.CanGrow = false;
            this.Text24.Text = "7";
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text24.WordWrap = false;
            // 
            // Text25
            // 
            this.Text25.Font = new System.Drawing.Font("Arial", 10F);
            this.Text25.ForeColor = System.Drawing.Color.Black;
            this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(420.8333F, 56.25F);
            this.Text25.Multiline = true;
            this.Text25.Name = "Text25";
            this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text25.SizeF = new System.Drawing.SizeF(23.61127F, 15.20832F);
            this.Text25.CanGrow = false;
            this.Text25.Text = "8";
            this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text25.WordWrap = false;
            // 
            // Text26
            // 
            this.Text26.Font = new System.Drawing.Font("Arial", 10F);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(460.4166F, 56.25F);
            this.Text26.Multiline = true;
            this.Text26.Name = "Text26";
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.SizeF = new System.Drawing.SizeF(23.61127F, 15.20832F);
            this.Text26.CanGrow = false;
            this.Text26.Text = "9";
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text26.WordWrap = false;
            // 
            // Text27
            // 
            this.Text27.Font = new System.Drawing.Font("Arial", 10F);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(547.9167F, 56.25F);
            this.Text27.Multiline = true;
            this.Text27.Name = "Text27";
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.SizeF = new System.Drawing.SizeF(23.61127F, 15.20832F);
            this.Text27.CanGrow = false;
            this.Text27.Text = "10";
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text27.WordWrap = false;
            // 
            // Text28
            // 
            this.Text28.Font = new System.Drawing.Font("Arial", 10F);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(701.3904F, 56.25F);
            this.Text28.Multiline = true;
            this.Text28.Name = "Text28";
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.SizeF = new System.Drawing.SizeF(23.61121F, 15.20832F);
            this.Text28.CanGrow = false;
            this.Text28.Text = "11";
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            // 
            // Text29
            // 
            this.Text29.Font = new System.Drawing.Font("Arial", 10F);
            this.Text29.ForeColor = System.Drawing.Color.Black;
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(892.3619F, 56.25F);
            this.Text29.Multiline = true;
            this.Text29.Name = "Text29";
            this.Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text29.SizeF = new System.Drawing.SizeF(23.61121F, 15.20832F);
            this.Text29.CanGrow = false;
            this.Text29.Text = "12";
            this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text29.WordWrap = false;
            // 
            // Text30
            // 
            this.Text30.Font = new System.Drawing.Font("Arial", 10F);
            this.Text30.ForeColor = System.Drawing.Color.Black;
            this.Text30.LocationFloat = new DevExpress.Utils.PointFloat(1011.806F, 56.25F);
            this.Text30.Multiline = true;
            this.Text30.Name = "Text30";
            this.Text30.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text30.SizeF = new System.Drawing.SizeF(23.611F, 15.20832F);
            this.Text30.CanGrow = false;
            this.Text30.Text = "13";
            this.Text30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text30.WordWrap = false;
            // 
            // Text31
            // 
            this.Text31.Font = new System.Drawing.Font("Arial", 10F);
            this.Text31.ForeColor = System.Drawing.Color.Black;
            this.Text31.LocationFloat = new DevExpress.Utils.PointFloat(1068.056F, 56.25F);
            this.Text31.Multiline = true;
            this.Text31.Name = "Text31";
            this.Text31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text31.SizeF = new System.Drawing.SizeF(23.612F, 15.20832F);
            this.Text31.CanGrow = false;
            this.Text31.Text = "14";
            this.Text31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text31.WordWrap = false;
            // 
            // Ngay1
            // 
            this.Ngay1.Font = new System.Drawing.Font("Arial", 10F);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(18.05573F, 6.875555F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.SizeF = new System.Drawing.SizeF(70.49005F, 16.74144F);
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ngay]")});
            this.Ngay1.CanGrow = false;
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Ngay1.WordWrap = true;
            // 
            // STT1
            // 
            this.STT1.Font = new System.Drawing.Font("Arial", 10F);
            this.STT1.ForeColor = System.Drawing.Color.Black;
            this.STT1.LocationFloat = new DevExpress.Utils.PointFloat(95.83F, 6.875555F);
            this.STT1.Name = "STT1";
            this.STT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.STT1.SizeF = new System.Drawing.SizeF(26.03709F, 16.74144F);
            this.STT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[STT]")});
            this.STT1.CanGrow = false;
            this.STT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.STT1.WordWrap = true;
            // 
            // HoTenBN1
            // 
            this.HoTenBN1.Font = new System.Drawing.Font("Arial", 10F);
            this.HoTenBN1.ForeColor = System.Drawing.Color.Black;
            this.HoTenBN1.LocationFloat = new DevExpress.Utils.PointFloat(128.8161F, 6.875555F);
            this.HoTenBN1.Name = "HoTenBN1";
            this.HoTenBN1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.HoTenBN1.SizeF = new System.Drawing.SizeF(85.42017F, 16.74141F);
            this.HoTenBN1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[HoTenBN]")});
            this.HoTenBN1.CanGrow = true;
            this.HoTenBN1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.HoTenBN1.WordWrap = true;
            // 
            // TuoiNam1
            // 
            this.TuoiNam1.Font = new System.Drawing.Font("Arial", 10F);
            this.TuoiNam1.ForeColor = System.Drawing.Color.Black;
            this.TuoiNam1.LocationFloat = new DevExpress.Utils.PointFloat(222.5679F, 6.875555F);
            this.TuoiNam1.Name = "TuoiNam1";
            this.TuoiNam1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TuoiNam1.SizeF = new System.Drawing.SizeF(22.57F, 16.74144F);
            this.TuoiNam1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TuoiNam]")});
            this.TuoiNam1.CanGrow = false;
            this.TuoiNam1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.TuoiNam1.WordWrap = true;
            // 
            // TuoiNu1
            // 
            this.TuoiNu1.Font = new System.Drawing.Font("Arial", 10F);
            this.TuoiNu1.ForeColor = System.Drawing.Color.Black;
            this.TuoiNu1.LocationFloat = new DevExpress.Utils.PointFloat(250.0024F, 6.875555F);
            this.TuoiNu1.Name = "TuoiNu1";
            this.TuoiNu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TuoiNu1.SizeF = new System.Drawing.SizeF(23.26F, 16.74144F);
            this.TuoiNu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TuoiNu]")});
            this.TuoiNu1.CanGrow = false;
            this.TuoiNu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.TuoiNu1.WordWrap = true;
            // 
            // SoTheBHYT1
            // 
            this.SoTheBHYT1.Font = new System.Drawing.Font("Arial", 10F);
            this.SoTheBHYT1.ForeColor = System.Drawing.Color.Black;
            this.SoTheBHYT1.LocationFloat = new DevExpress.Utils.PointFloat(279.5056F, 6.875555F);
            this.SoTheBHYT1.Name = "SoTheBHYT1";
            this.SoTheBHYT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTheBHYT1.SizeF = new System.Drawing.SizeF(42.01026F, 16.74135F);
            this.SoTheBHYT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoTheBHYT]")});
            this.SoTheBHYT1.CanGrow = true;
            this.SoTheBHYT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoTheBHYT1.WordWrap = true;
            // 
            // DiaChi1
            // 
            this.DiaChi1.Font = new System.Drawing.Font("Arial", 10F);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(329.8554F, 6.875555F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.SizeF = new System.Drawing.SizeF(74.65033F, 16.74F);
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DiaChi]")});
            this.DiaChi1.CanGrow = true;
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi1.WordWrap = true;
            // 
            // NgheNghiep1
            // 
            this.NgheNghiep1.Font = new System.Drawing.Font("Arial", 10F);
            this.NgheNghiep1.ForeColor = System.Drawing.Color.Black;
            this.NgheNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(410.42F, 6.875555F);
            this.NgheNghiep1.Name = "NgheNghiep1";
            this.NgheNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NgheNghiep1.SizeF = new System.Drawing.SizeF(39.24173F, 16.74131F);
            this.NgheNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NgheNghiep]")});
            this.NgheNghiep1.CanGrow = true;
            this.NgheNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.NgheNghiep1.WordWrap = true;
            // 
            // DanToc1
            // 
            this.DanToc1.Font = new System.Drawing.Font("Arial", 10F);
            this.DanToc1.ForeColor = System.Drawing.Color.Black;
            this.DanToc1.LocationFloat = new DevExpress.Utils.PointFloat(455.9038F, 6.875555F);
            this.DanToc1.Name = "DanToc1";
            this.DanToc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DanToc1.SizeF = new System.Drawing.SizeF(36.11006F, 16.74166F);
            this.DanToc1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DanToc]")});
            this.DanToc1.CanGrow = true;
            this.DanToc1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DanToc1.WordWrap = true;
            // 
            // TrieuChung1
            // 
            this.TrieuChung1.Font = new System.Drawing.Font("Arial", 10F);
            this.TrieuChung1.ForeColor = System.Drawing.Color.Black;
            this.TrieuChung1.LocationFloat = new DevExpress.Utils.PointFloat(498.9622F, 6.875555F);
            this.TrieuChung1.Name = "TrieuChung1";
            this.TrieuChung1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TrieuChung1.SizeF = new System.Drawing.SizeF(137.1495F, 16.74166F);
            this.TrieuChung1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TrieuChung]")});
            this.TrieuChung1.CanGrow = true;
            this.TrieuChung1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TrieuChung1.WordWrap = true;
            // 
            // ChuanDoan1
            // 
            this.ChuanDoan1.Font = new System.Drawing.Font("Arial", 10F);
            this.ChuanDoan1.ForeColor = System.Drawing.Color.Black;
            this.ChuanDoan1.LocationFloat = new DevExpress.Utils.PointFloat(644.0974F, 6.875555F);
            this.ChuanDoan1.Name = "ChuanDoan1";
            this.ChuanDoan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ChuanDoan1.SizeF = new System.Drawing.SizeF(156.5975F, 16.74166F);
            this.ChuanDoan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChuanDoan]")});
            this.ChuanDoan1.CanGrow = true;
            this.ChuanDoan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.ChuanDoan1.WordWrap = true;
            // 
            // BSKham1
            // 
            this.BSKham1.Font = new System.Drawing.Font("Arial", 10F);
            this.BSKham1.ForeColor = System.Drawing.Color.Black;
            this.BSKham1.LocationFloat = new DevExpress.Utils.PointFloat(996.5281F, 6.875555F);
            this.BSKham1.Name = "BSKham1";
            this.BSKham1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BSKham1.SizeF = new System.Drawing.SizeF(55.21017F, 16.74166F);
            this.BSKham1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[BSKham]")});
            this.BSKham1.CanGrow = true;
            this.BSKham1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.BSKham1.WordWrap = true;
            // 
            // PhuongPhapDieuTri1
            // 
            this.PhuongPhapDieuTri1.Font = new System.Drawing.Font("Arial", 10F);
            this.PhuongPhapDieuTri1.ForeColor = System.Drawing.Color.Black;
            this.PhuongPhapDieuTri1.LocationFloat = new DevExpress.Utils.PointFloat(808.3333F, 6.875555F);
            this.PhuongPhapDieuTri1.Name = "PhuongPhapDieuTri1";
            this.PhuongPhapDieuTri1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PhuongPhapDieuTri1.SizeF = new System.Drawing.SizeF(182.6362F, 16.74166F);
            this.PhuongPhapDieuTri1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PhuongPhapDieuTri]")});
            this.PhuongPhapDieuTri1.CanGrow = true;
            this.PhuongPhapDieuTri1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.PhuongPhapDieuTri1.WordWrap = true;
            // 
            // Line4
            // 
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line4.LineWidth = 1;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(14.58165F, 0.3175353F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(1089.58F, 2F);
            // 
            // dsClinicChung1
            // 
            this.dsClinicChung1.DataSetName = "ReportTemplates.Clinic.DsClinicChung";
            this.dsClinicChung1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportThongKeSoKhamChuaBenh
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
            this.Line3,
            this.Line2,
            this.Line5,
            this.Line6,
            this.Line8,
            this.Line9,
            this.Line10,
            this.Line14,
            this.Line11,
            this.Line12,
            this.Line13,
            this.Line15,
            this.Line16});
            this.DataMember = "ThongKeSoKhamChuaBenh";
            this.DataSource = this.dsClinicChung1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 25, 25);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsClinicChung1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
