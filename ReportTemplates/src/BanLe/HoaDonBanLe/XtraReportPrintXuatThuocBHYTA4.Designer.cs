namespace ReportTemplates.BanLe.HoaDonBanLe
{
    public class XtraReportPrintXuatThuocBHYTA4 : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLine Line15;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text34;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
        private DevExpress.XtraReports.UI.XRLine Box1_MoTrang;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line23;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line24;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line25;
        private DevExpress.XtraReports.UI.XRLabel Text27;
        private DevExpress.XtraReports.UI.XRLabel So1;
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        private DevExpress.XtraReports.UI.XRLabel TenKhachHang1;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel DienThoai1;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLine Line2;
        private DevExpress.XtraReports.UI.XRLabel TuoiBN1;
        private DevExpress.XtraReports.UI.XRLabel DiaChiSDTBN1;
        private DevExpress.XtraReports.UI.XRLabel GioiTinh1;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLine Line6;
        private DevExpress.XtraReports.UI.XRLine Line8;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line9;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRPictureBox AnhLogo1;
        private DevExpress.XtraReports.UI.XRLine Line1;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line4;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLabel MaHangHoa1;
        private DevExpress.XtraReports.UI.XRLabel TenHang1;
        private DevExpress.XtraReports.UI.XRLabel SoLuong1;
        private DevExpress.XtraReports.UI.XRLabel CachDung1;
        private DevExpress.XtraReports.UI.XRLabel DonViTinh1;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel Text33;
        private DevExpress.XtraReports.UI.XRLabel NguoiLapPhieu1;
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuong1;
        private DsHoaDonBanLe dsHoaDonBanLe1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public XtraReportPrintXuatThuocBHYTA4()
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
            if (disposing && components != null)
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
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.Line15 = new DevExpress.XtraReports.UI.XRLine();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text34 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_MoTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Line23 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line24 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line25 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.So1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKhachHang1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.TuoiBN1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChiSDTBN1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GioiTinh1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line6 = new DevExpress.XtraReports.UI.XRLine();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.Line9 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.AnhLogo1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.MaHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenHang1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.CachDung1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonViTinh1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text33 = new DevExpress.XtraReports.UI.XRLabel();
            this.NguoiLapPhieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.dsHoaDonBanLe1 = new DsHoaDonBanLe();
            ((System.ComponentModel.ISupportInitialize)(this.dsHoaDonBanLe1)).BeginInit();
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
            this.Text14,
            this.Text13,
            this.Line3,
            this.Line15,
            this.Text17,
            this.Text3,
            this.Text2,
            this.Text34,
            this.Box1_Tren,
            this.Text27,
            this.So1,
            this.Ngay1,
            this.TenKhachHang1,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.DienThoai1,
            this.Text1,
            this.Text5,
            this.Line2,
            this.TuoiBN1,
            this.DiaChiSDTBN1,
            this.GioiTinh1,
            this.Text8,
            this.Text9,
            this.Line6,
            this.Line8,
            this.Text10,
            this.Text6,
            this.AnhLogo1,
            this.Line1,
            this.Text4});
            this.ReportHeader.HeightF = 215.97F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_MoTrang});
            this.PageHeader.HeightF = 3F;
            this.PageHeader.PrintOn = DevExpress.XtraReports.UI.PrintOnPages.NotWithReportHeader;
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.RecordNumber1,
            this.Line7,
            this.MaHangHoa1,
            this.TenHang1,
            this.SoLuong1,
            this.CachDung1,
            this.DonViTinh1});
            this.Detail.HeightF = 24.31F;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Text23,
            this.Text21,
            this.Text33,
            this.NguoiLapPhieu1,
            this.SumofSoLuong1});
            this.ReportFooter.HeightF = 139.65F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang});
            this.PageFooter.HeightF = 20.9F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text14
            // 
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(236.11F, 64.24F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new System.Drawing.SizeF(297.22F, 33.33F);
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.Text = "PHIẾU XUẤT THUỐC BHYT";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Text13
            // 
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(559.38F, 126.39F);
            this.Text13.Name = "Text13";
            this.Text13.SizeF = new System.Drawing.SizeF(40.62F, 25F);
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.Text = "Số";
            this.Text13.Multiline = true;
            this.Text13.CanGrow = false;
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text13.WordWrap = false;
            this.Text13.AutoWidth = true;
            // 
            // Line3
            // 
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(113.89F, 139.28F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(171.18F, 2F);
            this.Line3.LineWidth = 1F;
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line15
            // 
            this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(608.33F, 139.28F);
            this.Line15.Name = "Line15";
            this.Line15.SizeF = new System.Drawing.SizeF(150F, 2F);
            this.Line15.LineWidth = 1F;
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text17
            // 
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(0F, 193.06F);
            this.Text17.Name = "Text17";
            this.Text17.SizeF = new System.Drawing.SizeF(41.67F, 18.06F);
            this.Text17.Font = new System.Drawing.Font("Arial", 10F);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.Text = "STT";
            this.Text17.Multiline = true;
            this.Text17.CanGrow = false;
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(38.89F, 194.1F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new System.Drawing.SizeF(91.67F, 18.06F);
            this.Text3.Font = new System.Drawing.Font("Arial", 10F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.Text = "Mã";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(143.4F, 193.06F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new System.Drawing.SizeF(286.11F, 18.06F);
            this.Text2.Font = new System.Drawing.Font("Arial", 10F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.Text = "Tên thuốc";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // Text34
            // 
            this.Text34.LocationFloat = new DevExpress.Utils.PointFloat(490.28F, 194.1F);
            this.Text34.Name = "Text34";
            this.Text34.SizeF = new System.Drawing.SizeF(34.72F, 18.06F);
            this.Text34.Font = new System.Drawing.Font("Arial", 10F);
            this.Text34.ForeColor = System.Drawing.Color.Black;
            this.Text34.Text = "SL";
            this.Text34.Multiline = true;
            this.Text34.CanGrow = false;
            this.Text34.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text34.WordWrap = false;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(1.08F, 0F);
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(1.08F, 187.5F);
            this.Box1_Trai.WidthF = 2F;
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(774.32F, 0F);
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(774.32F, 187.5F);
            this.Box1_Phai.WidthF = 2F;
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(1.08F, 186F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(775.24F, 3F);
            this.Box1_Tren.LineWidth = 2F;
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(1.08F, 0F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(775.24F, 3F);
            this.Box1_Duoi.LineWidth = 2F;
            // 
            // Box1_DongTrang
            // 
            this.Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(1.08F, 0F);
            this.Box1_DongTrang.Name = "Box1_DongTrang";
            this.Box1_DongTrang.SizeF = new System.Drawing.SizeF(775.24F, 3F);
            this.Box1_DongTrang.LineWidth = 2F;
            // 
            // Box1_MoTrang
            // 
            this.Box1_MoTrang.LocationFloat = new DevExpress.Utils.PointFloat(1.08F, 0F);
            this.Box1_MoTrang.Name = "Box1_MoTrang";
            this.Box1_MoTrang.SizeF = new System.Drawing.SizeF(775.24F, 3F);
            this.Box1_MoTrang.LineWidth = 2F;
            // 
            // Line23
            // 
            this.Line23.EndBand = this.ReportFooter;
            this.Line23.EndPointFloat = new DevExpress.Utils.PointFloat(436.65F, 0F);
            this.Line23.StartBand = this.ReportHeader;
            this.Line23.StartPointFloat = new DevExpress.Utils.PointFloat(436.65F, 188.19F);
            this.Line23.WidthF = 1F;
            this.Line23.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line23.Name = "Line23";
            // 
            // Line24
            // 
            this.Line24.EndBand = this.ReportFooter;
            this.Line24.EndPointFloat = new DevExpress.Utils.PointFloat(140.82F, 0F);
            this.Line24.StartBand = this.ReportHeader;
            this.Line24.StartPointFloat = new DevExpress.Utils.PointFloat(140.82F, 188.19F);
            this.Line24.WidthF = 1F;
            this.Line24.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line24.Name = "Line24";
            // 
            // Line25
            // 
            this.Line25.EndBand = this.ReportFooter;
            this.Line25.EndPointFloat = new DevExpress.Utils.PointFloat(33.88F, 0F);
            this.Line25.StartBand = this.ReportHeader;
            this.Line25.StartPointFloat = new DevExpress.Utils.PointFloat(33.88F, 188.19F);
            this.Line25.WidthF = 1F;
            this.Line25.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line25.Name = "Line25";
            // 
            // Text27
            // 
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(600F, 126.39F);
            this.Text27.Name = "Text27";
            this.Text27.SizeF = new System.Drawing.SizeF(8.33F, 25F);
            this.Text27.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.Text = ":";
            this.Text27.Multiline = true;
            this.Text27.CanGrow = false;
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // So1
            // 
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.So]")});
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(614.58F, 123.61F);
            this.So1.Name = "So1";
            this.So1.SizeF = new System.Drawing.SizeF(144.1F, 26.46F);
            this.So1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.CanGrow = false;
            this.So1.WordWrap = true;
            this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Ngay1
            // 
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Master_HoaDonBanLe.Ngay], \'\'\'Ngày \'\'d\'\' tháng \'\'M\'\' năm \'\'yyyy\'\'  \'\'h\'\':\'\'mm\'" +
                    "\':\'\'sstt\', \'AM\', \'PM\')")});
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(234.72F, 94.44F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.SizeF = new System.Drawing.SizeF(299.93F, 18.06F);
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = true;
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // TenKhachHang1
            // 
            this.TenKhachHang1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.TenKhachHang]")});
            this.TenKhachHang1.LocationFloat = new DevExpress.Utils.PointFloat(120.83F, 123.26F);
            this.TenKhachHang1.Name = "TenKhachHang1";
            this.TenKhachHang1.SizeF = new System.Drawing.SizeF(168.96F, 17.85F);
            this.TenKhachHang1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.TenKhachHang1.ForeColor = System.Drawing.Color.Black;
            this.TenKhachHang1.CanGrow = true;
            this.TenKhachHang1.WordWrap = true;
            this.TenKhachHang1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKhachHang1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(6.25F, 1.39F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(556.25F, 22.92F);
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.WordWrap = true;
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChi1
            // 
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(5.21F, 23.96F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new System.Drawing.SizeF(554.17F, 16.74F);
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.WordWrap = true;
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DienThoai1
            // 
            this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
            this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(59.03F, 43.4F);
            this.DienThoai1.Name = "DienThoai1";
            this.DienThoai1.SizeF = new System.Drawing.SizeF(185.42F, 15.35F);
            this.DienThoai1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.DienThoai1.ForeColor = System.Drawing.Color.Black;
            this.DienThoai1.CanGrow = false;
            this.DienThoai1.WordWrap = true;
            this.DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text1
            // 
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(14.93F, 126.39F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new System.Drawing.SizeF(96.18F, 19.44F);
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.Text = "Khách hàng:";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text1.WordWrap = false;
            this.Text1.AutoWidth = true;
            // 
            // Text5
            // 
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(14.93F, 155.21F);
            this.Text5.Name = "Text5";
            this.Text5.SizeF = new System.Drawing.SizeF(96.18F, 19.44F);
            this.Text5.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.Text = "Địa chỉ - SĐT:";
            this.Text5.Multiline = true;
            this.Text5.CanGrow = false;
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text5.WordWrap = false;
            this.Text5.AutoWidth = true;
            // 
            // Line2
            // 
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(111.46F, 168.1F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(650F, 2F);
            this.Line2.LineWidth = 1F;
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // TuoiBN1
            // 
            this.TuoiBN1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.TuoiBN]")});
            this.TuoiBN1.LocationFloat = new DevExpress.Utils.PointFloat(331.25F, 124.65F);
            this.TuoiBN1.Name = "TuoiBN1";
            this.TuoiBN1.SizeF = new System.Drawing.SizeF(47.22F, 18.06F);
            this.TuoiBN1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TuoiBN1.ForeColor = System.Drawing.Color.Black;
            this.TuoiBN1.CanGrow = false;
            this.TuoiBN1.WordWrap = true;
            this.TuoiBN1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TuoiBN1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChiSDTBN1
            // 
            this.DiaChiSDTBN1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.DiaChiSDTBN]")});
            this.DiaChiSDTBN1.LocationFloat = new DevExpress.Utils.PointFloat(119.79F, 154.17F);
            this.DiaChiSDTBN1.Name = "DiaChiSDTBN1";
            this.DiaChiSDTBN1.SizeF = new System.Drawing.SizeF(636.46F, 18.06F);
            this.DiaChiSDTBN1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChiSDTBN1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiSDTBN1.CanGrow = true;
            this.DiaChiSDTBN1.WordWrap = true;
            this.DiaChiSDTBN1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiSDTBN1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GioiTinh1
            // 
            this.GioiTinh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.GioiTinh]")});
            this.GioiTinh1.LocationFloat = new DevExpress.Utils.PointFloat(455.9F, 124.65F);
            this.GioiTinh1.Name = "GioiTinh1";
            this.GioiTinh1.SizeF = new System.Drawing.SizeF(56.94F, 18.06F);
            this.GioiTinh1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.GioiTinh1.ForeColor = System.Drawing.Color.Black;
            this.GioiTinh1.CanGrow = false;
            this.GioiTinh1.WordWrap = true;
            this.GioiTinh1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GioiTinh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text8
            // 
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(292.71F, 126.39F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new System.Drawing.SizeF(35.42F, 19.44F);
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.Text = "Tuổi:";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;
            // 
            // Text9
            // 
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(388.19F, 126.39F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new System.Drawing.SizeF(62.5F, 19.44F);
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.Text = "Giới tính:";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text9.WordWrap = false;
            this.Text9.AutoWidth = true;
            // 
            // Line6
            // 
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(331.25F, 139.62F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(46.88F, 2F);
            this.Line6.LineWidth = 1F;
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line8
            // 
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(454.51F, 139.28F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(62.15F, 2F);
            this.Line8.LineWidth = 1F;
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line9
            // 
            this.Line9.EndBand = this.ReportFooter;
            this.Line9.EndPointFloat = new DevExpress.Utils.PointFloat(531.1F, 0F);
            this.Line9.StartBand = this.ReportHeader;
            this.Line9.StartPointFloat = new DevExpress.Utils.PointFloat(531.1F, 189.58F);
            this.Line9.WidthF = 1F;
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line9.Name = "Line9";
            // 
            // Text10
            // 
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 196.53F);
            this.Text10.Name = "Text10";
            this.Text10.SizeF = new System.Drawing.SizeF(232.99F, 14.93F);
            this.Text10.Font = new System.Drawing.Font("Arial", 10F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.Text = "Cách dùng";
            this.Text10.Multiline = true;
            this.Text10.CanGrow = false;
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text10.WordWrap = false;
            // 
            // Text6
            // 
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(7.29F, 43.4F);
            this.Text6.Name = "Text6";
            this.Text6.SizeF = new System.Drawing.SizeF(48.96F, 15.35F);
            this.Text6.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.Text = "Hotline:";
            this.Text6.Multiline = true;
            this.Text6.CanGrow = false;
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // AnhLogo1
            // 
            this.AnhLogo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Logo.AnhLogo]")});
            this.AnhLogo1.LocationFloat = new DevExpress.Utils.PointFloat(681.25F, 1.39F);
            this.AnhLogo1.Name = "AnhLogo1";
            this.AnhLogo1.SizeF = new System.Drawing.SizeF(90.62F, 45.83F);
            this.AnhLogo1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // Line1
            // 
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(4.17F, 214.47F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(772.15F, 3F);
            this.Line1.LineWidth = 2F;
            // 
            // Line4
            // 
            this.Line4.EndBand = this.ReportFooter;
            this.Line4.EndPointFloat = new DevExpress.Utils.PointFloat(480.75F, 0F);
            this.Line4.StartBand = this.ReportHeader;
            this.Line4.StartPointFloat = new DevExpress.Utils.PointFloat(480.75F, 188.54F);
            this.Line4.WidthF = 1F;
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line4.Name = "Line4";
            // 
            // Text4
            // 
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(439.58F, 194.1F);
            this.Text4.Name = "Text4";
            this.Text4.SizeF = new System.Drawing.SizeF(34.72F, 18.06F);
            this.Text4.Font = new System.Drawing.Font("Arial", 10F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.Text = "ĐVT";
            this.Text4.Multiline = true;
            this.Text4.CanGrow = false;
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text4.WordWrap = false;
            // 
            // RecordNumber1
            // 
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DataSource.CurrentRowIndex] + 1")});
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(4.17F, 5.9F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(27.78F, 13.89F);
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 8F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.CanGrow = true;
            this.RecordNumber1.WordWrap = true;
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line7
            // 
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 0F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(774.93F, 2F);
            this.Line7.LineWidth = 1F;
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // MaHangHoa1
            // 
            this.MaHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaHangHoa]")});
            this.MaHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(39.24F, 4.17F);
            this.MaHangHoa1.Name = "MaHangHoa1";
            this.MaHangHoa1.SizeF = new System.Drawing.SizeF(98.96F, 16.39F);
            this.MaHangHoa1.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.MaHangHoa1.ForeColor = System.Drawing.Color.Black;
            this.MaHangHoa1.CanGrow = true;
            this.MaHangHoa1.WordWrap = true;
            this.MaHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.MaHangHoa1.ProcessDuplicatesMode = DevExpress.XtraReports.UI.ProcessDuplicatesMode.Suppress;
            // 
            // TenHang1
            // 
            this.TenHang1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenHang]")});
            this.TenHang1.LocationFloat = new DevExpress.Utils.PointFloat(146.53F, 4.17F);
            this.TenHang1.Name = "TenHang1";
            this.TenHang1.SizeF = new System.Drawing.SizeF(283.19F, 16.39F);
            this.TenHang1.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.TenHang1.ForeColor = System.Drawing.Color.Black;
            this.TenHang1.CanGrow = true;
            this.TenHang1.WordWrap = true;
            this.TenHang1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenHang1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenHang1.ProcessDuplicatesMode = DevExpress.XtraReports.UI.ProcessDuplicatesMode.Suppress;
            // 
            // SoLuong1
            // 
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \' \', \' \', False)")});
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(483.68F, 4.51F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.SizeF = new System.Drawing.SizeF(43.47F, 16.39F);
            this.SoLuong1.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.WordWrap = true;
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // CachDung1
            // 
            this.CachDung1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CachDung]")});
            this.CachDung1.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 4.17F);
            this.CachDung1.Name = "CachDung1";
            this.CachDung1.SizeF = new System.Drawing.SizeF(239.51F, 16.39F);
            this.CachDung1.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.CachDung1.ForeColor = System.Drawing.Color.Black;
            this.CachDung1.CanGrow = true;
            this.CachDung1.WordWrap = true;
            this.CachDung1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.CachDung1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.CachDung1.ProcessDuplicatesMode = DevExpress.XtraReports.UI.ProcessDuplicatesMode.Suppress;
            // 
            // DonViTinh1
            // 
            this.DonViTinh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DonViTinh]")});
            this.DonViTinh1.LocationFloat = new DevExpress.Utils.PointFloat(440.97F, 4.17F);
            this.DonViTinh1.Name = "DonViTinh1";
            this.DonViTinh1.SizeF = new System.Drawing.SizeF(37.92F, 16.39F);
            this.DonViTinh1.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.DonViTinh1.ForeColor = System.Drawing.Color.Black;
            this.DonViTinh1.CanGrow = false;
            this.DonViTinh1.WordWrap = true;
            this.DonViTinh1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonViTinh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text23
            // 
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(498.96F, 50F);
            this.Text23.Name = "Text23";
            this.Text23.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.Text = "Bệnh nhân";
            this.Text23.Multiline = true;
            this.Text23.CanGrow = false;
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text23.WordWrap = false;
            // 
            // Text21
            // 
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(106.25F, 47.92F);
            this.Text21.Name = "Text21";
            this.Text21.SizeF = new System.Drawing.SizeF(169.79F, 25F);
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.Text = "Nhân viên xuất";
            this.Text21.Multiline = true;
            this.Text21.CanGrow = false;
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            // 
            // Text33
            // 
            this.Text33.LocationFloat = new DevExpress.Utils.PointFloat(290.62F, 5.56F);
            this.Text33.Name = "Text33";
            this.Text33.SizeF = new System.Drawing.SizeF(175F, 18.06F);
            this.Text33.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text33.ForeColor = System.Drawing.Color.Black;
            this.Text33.Text = "Tổng số lượng";
            this.Text33.Multiline = true;
            this.Text33.CanGrow = false;
            this.Text33.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text33.WordWrap = false;
            // 
            // NguoiLapPhieu1
            // 
            this.NguoiLapPhieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[User.NguoiLapPhieu]")});
            this.NguoiLapPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(71.53F, 118.75F);
            this.NguoiLapPhieu1.Name = "NguoiLapPhieu1";
            this.NguoiLapPhieu1.SizeF = new System.Drawing.SizeF(226.04F, 20.9F);
            this.NguoiLapPhieu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.NguoiLapPhieu1.ForeColor = System.Drawing.Color.Black;
            this.NguoiLapPhieu1.CanGrow = false;
            this.NguoiLapPhieu1.WordWrap = true;
            this.NguoiLapPhieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NguoiLapPhieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // SumofSoLuong1
            // 
            this.SumofSoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \' \', \' \', False)")});
            this.SumofSoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(475.35F, 5.9F);
            this.SumofSoLuong1.Name = "SumofSoLuong1";
            this.SumofSoLuong1.SizeF = new System.Drawing.SizeF(51.81F, 15.97F);
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuong1.Summary = xrSummary1;
            this.SumofSoLuong1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong1.CanGrow = false;
            this.SumofSoLuong1.WordWrap = true;
            this.SumofSoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsHoaDonBanLe1
            // 
            this.dsHoaDonBanLe1.DataSetName = "DsHoaDonBanLe";
            this.dsHoaDonBanLe1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPrintXuatThuocBHYTA4
            // 
            this.Version = "21.2";
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 0);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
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
            this.Line23,
            this.Line24,
            this.Line25,
            this.Line9,
            this.Line4});
            this.DataMember = "Detail_HoaDonBanLe";
            this.DataSource = this.dsHoaDonBanLe1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.ShowPrintMarginsWarning = false;
            ((System.ComponentModel.ISupportInitialize)(this.dsHoaDonBanLe1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
