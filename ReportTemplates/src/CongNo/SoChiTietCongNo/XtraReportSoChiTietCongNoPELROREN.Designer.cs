namespace ReportTemplates.CongNo.SoChiTietCongNo
{
    public class XtraReportSoChiTietCongNoPELROREN : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text30;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel TenTaiKhoan1;
        private DevExpress.XtraReports.UI.XRLabel SoHieu1;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line6;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line23;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLine Line8;
        private DevExpress.XtraReports.UI.XRLine Line9;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line26;
        private DevExpress.XtraReports.UI.XRLabel Text20;
        private DevExpress.XtraReports.UI.XRLabel Text19;
        private DevExpress.XtraReports.UI.XRLabel Text15;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        private DevExpress.XtraReports.UI.XRLabel Text18;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line16;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line1;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line25;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line4;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLabel TenDoiTuongNghiepVu1;
        private DevExpress.XtraReports.UI.XRLine Line2;
        private DevExpress.XtraReports.UI.XRLine Line2_Cuoi;
        private DevExpress.XtraReports.UI.XRLabel SoDuNo1;
        private DevExpress.XtraReports.UI.XRLabel SoDuCo1;
        private DevExpress.XtraReports.UI.XRLabel SoPhatSinhCo1;
        private DevExpress.XtraReports.UI.XRLabel SoPhatSinhNo1;
        private DevExpress.XtraReports.UI.XRLabel TaiKhoanDoiUng1;
        private DevExpress.XtraReports.UI.XRLabel DienGiai1;
        private DevExpress.XtraReports.UI.XRLabel SoHieuChungTu1;
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        private DevExpress.XtraReports.UI.XRLabel Text40;
        private DevExpress.XtraReports.UI.XRPageInfo TotalPageCount1;
        private DevExpress.XtraReports.UI.XRPageInfo TotalPageCount2;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel SumofSoPhatSinhNo1;
        private DevExpress.XtraReports.UI.XRLabel SumofSoPhatSinhCo1;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        private DsSoChiTietCongNo dsSoChiTietCongNo1;
        private System.ComponentModel.IContainer components = null;

        public XtraReportSoChiTietCongNoPELROREN()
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
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text30 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenTaiKhoan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line6 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line23 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Line26 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line25 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.TenDoiTuongNghiepVu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.Line2_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.SoDuNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoDuCo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoPhatSinhCo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoPhatSinhNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanDoiUng1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuChungTu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text40 = new DevExpress.XtraReports.UI.XRLabel();
            this.TotalPageCount1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.TotalPageCount2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoPhatSinhNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoPhatSinhCo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsSoChiTietCongNo1 = new ReportTemplates.CongNo.SoChiTietCongNo.DsSoChiTietCongNo();
            ((System.ComponentModel.ISupportInitialize)(this.dsSoChiTietCongNo1)).BeginInit();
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
            this.Line8,
            this.Line9,
            this.Box1_Tren,
            this.Line7,
            this.Text1,
            this.Text8,
            this.Text14,
            this.Text30,
            this.Text2,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.TenTaiKhoan1,
            this.SoHieu1,
            this.Text17,
            this.Text9,
            this.Text10,
            this.Text7,
            this.Text6,
            this.Text20,
            this.Text19,
            this.Text15,
            this.Text13,
            this.Text18,
            this.Text12,
            this.TenDoiTuongNghiepVu1});
            this.ReportHeader.HeightF = 258.33F;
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
            this.Line2,
            this.SoDuNo1,
            this.SoDuCo1,
            this.SoPhatSinhCo1,
            this.SoPhatSinhNo1,
            this.TaiKhoanDoiUng1,
            this.DienGiai1,
            this.SoHieuChungTu1,
            this.Ngay1});
            this.Detail.HeightF = 33.26F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line2_Cuoi,
            this.Line3,
            this.Text40,
            this.TotalPageCount1,
            this.TotalPageCount2,
            this.Text3,
            this.SumofSoPhatSinhNo1,
            this.SumofSoPhatSinhCo1});
            this.ReportFooter.HeightF = 91.67F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang,
            this.PageNumber1});
            this.PageFooter.HeightF = 25F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text1
            // 
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 33.33F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new System.Drawing.SizeF(208.33F, 25F);
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.Text = "Địa chỉ:....................................";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text1.WordWrap = false;
            this.Text1.AutoWidth = true;
            // 
            // Text8
            // 
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new System.Drawing.SizeF(208.33F, 25F);
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.Text = "Đơn vị:....................................";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;
            // 
            // Text14
            // 
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(25F, 58.33F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new System.Drawing.SizeF(716.67F, 32.22F);
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.Text = "SỔ CHI TIẾT CÔNG NỢ\r\n";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text30
            // 
            this.Text30.LocationFloat = new DevExpress.Utils.PointFloat(158.33F, 91.67F);
            this.Text30.Name = "Text30";
            this.Text30.SizeF = new System.Drawing.SizeF(458.33F, 25F);
            this.Text30.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text30.ForeColor = System.Drawing.Color.Black;
            this.Text30.Text = "Kỳ báo cáo: ";
            this.Text30.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Kỳ báo cáo: \' + ToStr([ChiTietSoChiTietCongNo.KyBaoCao])")});
            this.Text30.Multiline = true;
            this.Text30.CanGrow = false;
            this.Text30.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text2
            // 
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 125F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.Text = "Tài khoản:";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text2.WordWrap = false;
            this.Text2.AutoWidth = true;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 8.33F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(375F, 25F);
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.WordWrap = false;
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChi1
            // 
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 33.33F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new System.Drawing.SizeF(375F, 25F);
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.WordWrap = false;
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenTaiKhoan1
            // 
            this.TenTaiKhoan1.LocationFloat = new DevExpress.Utils.PointFloat(158.33F, 125F);
            this.TenTaiKhoan1.Name = "TenTaiKhoan1";
            this.TenTaiKhoan1.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.TenTaiKhoan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietSoChiTietCongNo.TenTaiKhoan]")});
            this.TenTaiKhoan1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenTaiKhoan1.ForeColor = System.Drawing.Color.Black;
            this.TenTaiKhoan1.CanGrow = false;
            this.TenTaiKhoan1.Tag = "CrFit:0.85";
            this.TenTaiKhoan1.WordWrap = false;
            this.TenTaiKhoan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenTaiKhoan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoHieu1
            // 
            this.SoHieu1.LocationFloat = new DevExpress.Utils.PointFloat(100F, 125F);
            this.SoHieu1.Name = "SoHieu1";
            this.SoHieu1.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.SoHieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietSoChiTietCongNo.SoHieu]")});
            this.SoHieu1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.SoHieu1.ForeColor = System.Drawing.Color.Black;
            this.SoHieu1.CanGrow = false;
            this.SoHieu1.Tag = "CrFit:0.85";
            this.SoHieu1.WordWrap = false;
            this.SoHieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Line6
            // 
            this.Line6.StartBand = this.ReportHeader;
            this.Line6.EndBand = this.ReportFooter;
            this.Line6.StartPointFloat = new DevExpress.Utils.PointFloat(474.5F, 191.67F);
            this.Line6.EndPointFloat = new DevExpress.Utils.PointFloat(474.5F, 27.78F);
            this.Line6.WidthF = 1F;
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line6.Name = "Line6";
            // 
            // Line23
            // 
            this.Line23.StartBand = this.ReportHeader;
            this.Line23.EndBand = this.ReportFooter;
            this.Line23.StartPointFloat = new DevExpress.Utils.PointFloat(624.5F, 191.67F);
            this.Line23.EndPointFloat = new DevExpress.Utils.PointFloat(624.5F, 27.78F);
            this.Line23.WidthF = 1F;
            this.Line23.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line23.Name = "Line23";
            // 
            // Text17
            // 
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(658.33F, 200F);
            this.Text17.Name = "Text17";
            this.Text17.SizeF = new System.Drawing.SizeF(116.67F, 15.69F);
            this.Text17.Font = new System.Drawing.Font("Arial", 10F);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.Text = "Số dư";
            this.Text17.Multiline = true;
            this.Text17.CanGrow = false;
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Text9
            // 
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(508.33F, 200F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new System.Drawing.SizeF(133.33F, 15.69F);
            this.Text9.Font = new System.Drawing.Font("Arial", 10F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.Text = "Số phát sinh";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text9.WordWrap = false;
            // 
            // Text10
            // 
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(416.67F, 200F);
            this.Text10.Name = "Text10";
            this.Text10.SizeF = new System.Drawing.SizeF(58.33F, 50F);
            this.Text10.Font = new System.Drawing.Font("Arial", 10F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.Text = "TK \r\nđối ứng";
            this.Text10.Multiline = true;
            this.Text10.CanGrow = false;
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text7
            // 
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 200F);
            this.Text7.Name = "Text7";
            this.Text7.SizeF = new System.Drawing.SizeF(175F, 15.69F);
            this.Text7.Font = new System.Drawing.Font("Arial", 10F);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.Text = "Chứng từ";
            this.Text7.Multiline = true;
            this.Text7.CanGrow = false;
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text7.WordWrap = false;
            // 
            // Text6
            // 
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(200F, 200F);
            this.Text6.Name = "Text6";
            this.Text6.SizeF = new System.Drawing.SizeF(108.33F, 25F);
            this.Text6.Font = new System.Drawing.Font("Arial", 10F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.Text = "Diễn giải";
            this.Text6.Multiline = true;
            this.Text6.CanGrow = false;
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text6.WordWrap = false;
            // 
            // Line8
            // 
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(0F, 224F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(175F, 2F);
            this.Line8.LineWidth = 1F;
            // 
            // Line9
            // 
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(475F, 224F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(298.96F, 2F);
            this.Line9.LineWidth = 1F;
            // 
            // Line26
            // 
            this.Line26.StartBand = this.ReportHeader;
            this.Line26.EndBand = this.ReportFooter;
            this.Line26.StartPointFloat = new DevExpress.Utils.PointFloat(699.5F, 225F);
            this.Line26.EndPointFloat = new DevExpress.Utils.PointFloat(699.5F, 0F);
            this.Line26.WidthF = 1F;
            this.Line26.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line26.Name = "Line26";
            // 
            // Text20
            // 
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(708.33F, 233.33F);
            this.Text20.Name = "Text20";
            this.Text20.SizeF = new System.Drawing.SizeF(58.33F, 15.69F);
            this.Text20.Font = new System.Drawing.Font("Arial", 10F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.Text = "Có";
            this.Text20.Multiline = true;
            this.Text20.CanGrow = false;
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text20.WordWrap = false;
            // 
            // Text19
            // 
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(650F, 233.33F);
            this.Text19.Name = "Text19";
            this.Text19.SizeF = new System.Drawing.SizeF(58.33F, 15.69F);
            this.Text19.Font = new System.Drawing.Font("Arial", 10F);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.Text = "Nợ";
            this.Text19.Multiline = true;
            this.Text19.CanGrow = false;
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text19.WordWrap = false;
            // 
            // Text15
            // 
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(575F, 233.33F);
            this.Text15.Name = "Text15";
            this.Text15.SizeF = new System.Drawing.SizeF(58.33F, 15.69F);
            this.Text15.Font = new System.Drawing.Font("Arial", 10F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.Text = "Có";
            this.Text15.Multiline = true;
            this.Text15.CanGrow = false;
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text15.WordWrap = false;
            // 
            // Text13
            // 
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(508.33F, 233.33F);
            this.Text13.Name = "Text13";
            this.Text13.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
            this.Text13.Font = new System.Drawing.Font("Arial", 10F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.Text = "Nợ";
            this.Text13.Multiline = true;
            this.Text13.CanGrow = false;
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text13.WordWrap = false;
            // 
            // Text18
            // 
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(100F, 233.33F);
            this.Text18.Name = "Text18";
            this.Text18.SizeF = new System.Drawing.SizeF(75F, 16.67F);
            this.Text18.Font = new System.Drawing.Font("Arial", 10F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.Text = "Ngày tháng";
            this.Text18.Multiline = true;
            this.Text18.CanGrow = false;
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text18.WordWrap = false;
            // 
            // Text12
            // 
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(0F, 233.33F);
            this.Text12.Name = "Text12";
            this.Text12.SizeF = new System.Drawing.SizeF(91.67F, 16.67F);
            this.Text12.Font = new System.Drawing.Font("Arial", 10F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.Text = "Số hiệu";
            this.Text12.Multiline = true;
            this.Text12.CanGrow = false;
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text12.WordWrap = false;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 191.67F);
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 29.17F);
            this.Box1_Trai.WidthF = 2F;
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(773F, 191.67F);
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(773F, 29.17F);
            this.Box1_Phai.WidthF = 2F;
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 190.17F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(775F, 3F);
            this.Box1_Tren.LineWidth = 2F;
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 27.67F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(775F, 3F);
            this.Box1_Duoi.LineWidth = 2F;
            // 
            // Box1_DongTrang
            // 
            this.Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_DongTrang.Name = "Box1_DongTrang";
            this.Box1_DongTrang.SizeF = new System.Drawing.SizeF(775F, 3F);
            this.Box1_DongTrang.LineWidth = 2F;
            // 
            // Line16
            // 
            this.Line16.StartBand = this.ReportHeader;
            this.Line16.EndBand = this.ReportFooter;
            this.Line16.StartPointFloat = new DevExpress.Utils.PointFloat(549.5F, 225F);
            this.Line16.EndPointFloat = new DevExpress.Utils.PointFloat(549.5F, 27.78F);
            this.Line16.WidthF = 1F;
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line16.Name = "Line16";
            // 
            // Line1
            // 
            this.Line1.StartBand = this.ReportHeader;
            this.Line1.EndBand = this.ReportFooter;
            this.Line1.StartPointFloat = new DevExpress.Utils.PointFloat(407.83F, 191.67F);
            this.Line1.EndPointFloat = new DevExpress.Utils.PointFloat(407.83F, 0F);
            this.Line1.WidthF = 1F;
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line1.Name = "Line1";
            // 
            // Line25
            // 
            this.Line25.StartBand = this.ReportHeader;
            this.Line25.EndBand = this.ReportFooter;
            this.Line25.StartPointFloat = new DevExpress.Utils.PointFloat(99.5F, 225F);
            this.Line25.EndPointFloat = new DevExpress.Utils.PointFloat(99.5F, 0F);
            this.Line25.WidthF = 1F;
            this.Line25.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line25.Name = "Line25";
            // 
            // Line4
            // 
            this.Line4.StartBand = this.ReportHeader;
            this.Line4.EndBand = this.ReportFooter;
            this.Line4.StartPointFloat = new DevExpress.Utils.PointFloat(174.5F, 191.67F);
            this.Line4.EndPointFloat = new DevExpress.Utils.PointFloat(174.5F, 0F);
            this.Line4.WidthF = 1F;
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line4.Name = "Line4";
            // 
            // Line7
            // 
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 256.83F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(775F, 3F);
            this.Line7.LineWidth = 2F;
            // 
            // TenDoiTuongNghiepVu1
            // 
            this.TenDoiTuongNghiepVu1.LocationFloat = new DevExpress.Utils.PointFloat(408.33F, 125F);
            this.TenDoiTuongNghiepVu1.Name = "TenDoiTuongNghiepVu1";
            this.TenDoiTuongNghiepVu1.SizeF = new System.Drawing.SizeF(358.33F, 16.67F);
            this.TenDoiTuongNghiepVu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenDoiTuongNghiepVu]")});
            this.TenDoiTuongNghiepVu1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.TenDoiTuongNghiepVu1.ForeColor = System.Drawing.Color.Black;
            this.TenDoiTuongNghiepVu1.CanGrow = false;
            this.TenDoiTuongNghiepVu1.Tag = "CrFit:0.85";
            this.TenDoiTuongNghiepVu1.WordWrap = false;
            this.TenDoiTuongNghiepVu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoiTuongNghiepVu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line2
            // 
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(773.96F, 2F);
            this.Line2.LineWidth = 1F;
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line2_Cuoi
            // 
            this.Line2_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line2_Cuoi.Name = "Line2_Cuoi";
            this.Line2_Cuoi.SizeF = new System.Drawing.SizeF(773.96F, 2F);
            this.Line2_Cuoi.LineWidth = 1F;
            this.Line2_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // SoDuNo1
            // 
            this.SoDuNo1.LocationFloat = new DevExpress.Utils.PointFloat(625F, 8.33F);
            this.SoDuNo1.Name = "SoDuNo1";
            this.SoDuNo1.SizeF = new System.Drawing.SizeF(69.79F, 15.62F);
            this.SoDuNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoDuNo], 0, \'.\', \',\', True)")});
            this.SoDuNo1.Font = new System.Drawing.Font("Arial", 8F);
            this.SoDuNo1.ForeColor = System.Drawing.Color.Black;
            this.SoDuNo1.CanGrow = false;
            this.SoDuNo1.Tag = "CrFit";
            this.SoDuNo1.WordWrap = false;
            this.SoDuNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoDuNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoDuCo1
            // 
            this.SoDuCo1.LocationFloat = new DevExpress.Utils.PointFloat(700F, 8.33F);
            this.SoDuCo1.Name = "SoDuCo1";
            this.SoDuCo1.SizeF = new System.Drawing.SizeF(69.79F, 15.62F);
            this.SoDuCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoDuCo], 0, \'.\', \',\', True)")});
            this.SoDuCo1.Font = new System.Drawing.Font("Arial", 8F);
            this.SoDuCo1.ForeColor = System.Drawing.Color.Black;
            this.SoDuCo1.CanGrow = false;
            this.SoDuCo1.Tag = "CrFit";
            this.SoDuCo1.WordWrap = false;
            this.SoDuCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoDuCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoPhatSinhCo1
            // 
            this.SoPhatSinhCo1.LocationFloat = new DevExpress.Utils.PointFloat(550F, 8.33F);
            this.SoPhatSinhCo1.Name = "SoPhatSinhCo1";
            this.SoPhatSinhCo1.SizeF = new System.Drawing.SizeF(70.83F, 15.62F);
            this.SoPhatSinhCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoPhatSinhCo], 0, \'.\', \',\', True)")});
            this.SoPhatSinhCo1.Font = new System.Drawing.Font("Arial", 8F);
            this.SoPhatSinhCo1.ForeColor = System.Drawing.Color.Black;
            this.SoPhatSinhCo1.CanGrow = false;
            this.SoPhatSinhCo1.Tag = "CrFit";
            this.SoPhatSinhCo1.WordWrap = false;
            this.SoPhatSinhCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoPhatSinhCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoPhatSinhNo1
            // 
            this.SoPhatSinhNo1.LocationFloat = new DevExpress.Utils.PointFloat(475F, 8.33F);
            this.SoPhatSinhNo1.Name = "SoPhatSinhNo1";
            this.SoPhatSinhNo1.SizeF = new System.Drawing.SizeF(71.88F, 15.62F);
            this.SoPhatSinhNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoPhatSinhNo], 0, \'.\', \',\', True)")});
            this.SoPhatSinhNo1.Font = new System.Drawing.Font("Arial", 8F);
            this.SoPhatSinhNo1.ForeColor = System.Drawing.Color.Black;
            this.SoPhatSinhNo1.CanGrow = false;
            this.SoPhatSinhNo1.Tag = "CrFit";
            this.SoPhatSinhNo1.WordWrap = false;
            this.SoPhatSinhNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoPhatSinhNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // TaiKhoanDoiUng1
            // 
            this.TaiKhoanDoiUng1.LocationFloat = new DevExpress.Utils.PointFloat(416.67F, 8.33F);
            this.TaiKhoanDoiUng1.Name = "TaiKhoanDoiUng1";
            this.TaiKhoanDoiUng1.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
            this.TaiKhoanDoiUng1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TaiKhoanDoiUng]")});
            this.TaiKhoanDoiUng1.Font = new System.Drawing.Font("Arial", 8F);
            this.TaiKhoanDoiUng1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanDoiUng1.CanGrow = false;
            this.TaiKhoanDoiUng1.Tag = "CrFit:0.85";
            this.TaiKhoanDoiUng1.WordWrap = false;
            this.TaiKhoanDoiUng1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanDoiUng1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DienGiai1
            // 
            this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(183.33F, 8.33F);
            this.DienGiai1.Name = "DienGiai1";
            this.DienGiai1.SizeF = new System.Drawing.SizeF(219.44F, 16.67F);
            this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DienGiai]")});
            this.DienGiai1.Font = new System.Drawing.Font("Arial", 8F);
            this.DienGiai1.ForeColor = System.Drawing.Color.Black;
            this.DienGiai1.CanGrow = true;
            this.DienGiai1.WordWrap = true;
            this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoHieuChungTu1
            // 
            this.SoHieuChungTu1.LocationFloat = new DevExpress.Utils.PointFloat(7.29F, 8.33F);
            this.SoHieuChungTu1.Name = "SoHieuChungTu1";
            this.SoHieuChungTu1.SizeF = new System.Drawing.SizeF(86.11F, 16.67F);
            this.SoHieuChungTu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuChungTu]")});
            this.SoHieuChungTu1.Font = new System.Drawing.Font("Arial", 8F);
            this.SoHieuChungTu1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuChungTu1.CanGrow = true;
            this.SoHieuChungTu1.WordWrap = true;
            this.SoHieuChungTu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieuChungTu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Ngay1
            // 
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 8.33F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.SizeF = new System.Drawing.SizeF(66.67F, 15.62F);
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \'AM\', \'PM\')")});
            this.Ngay1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = false;
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text40
            // 
            this.Text40.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 50F);
            this.Text40.Name = "Text40";
            this.Text40.SizeF = new System.Drawing.SizeF(425F, 25F);
            this.Text40.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text40.ForeColor = System.Drawing.Color.Black;
            this.Text40.Text = "- Sổ này có........trang, đánh số từ trang 01 đến trang...........";
            this.Text40.Multiline = true;
            this.Text40.CanGrow = false;
            this.Text40.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text40.WordWrap = false;
            this.Text40.AutoWidth = true;
            // 
            // TotalPageCount1
            // 
            this.TotalPageCount1.LocationFloat = new DevExpress.Utils.PointFloat(83.33F, 50F);
            this.TotalPageCount1.Name = "TotalPageCount1";
            this.TotalPageCount1.SizeF = new System.Drawing.SizeF(41.67F, 18.75F);
            this.TotalPageCount1.PageInfo = DevExpress.XtraPrinting.PageInfo.Total;
            this.TotalPageCount1.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.TotalPageCount1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // TotalPageCount2
            // 
            this.TotalPageCount2.LocationFloat = new DevExpress.Utils.PointFloat(350F, 50F);
            this.TotalPageCount2.Name = "TotalPageCount2";
            this.TotalPageCount2.SizeF = new System.Drawing.SizeF(33.33F, 18.75F);
            this.TotalPageCount2.PageInfo = DevExpress.XtraPrinting.PageInfo.Total;
            this.TotalPageCount2.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.TotalPageCount2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text3
            // 
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(250F, 8.33F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new System.Drawing.SizeF(175F, 15.69F);
            this.Text3.Font = new System.Drawing.Font("Arial", 10F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.Text = "Tổng phát sinh";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.WordWrap = false;
            // 
            // SumofSoPhatSinhNo1
            // 
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoPhatSinhNo1.Summary = xrSummary3;
            this.SumofSoPhatSinhNo1.LocationFloat = new DevExpress.Utils.PointFloat(475F, 8.33F);
            this.SumofSoPhatSinhNo1.Name = "SumofSoPhatSinhNo1";
            this.SumofSoPhatSinhNo1.SizeF = new System.Drawing.SizeF(70.83F, 14.58F);
            this.SumofSoPhatSinhNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoPhatSinhNo]), 0, \'.\', \',\', False)")});
            this.SumofSoPhatSinhNo1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofSoPhatSinhNo1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoPhatSinhNo1.CanGrow = false;
            this.SumofSoPhatSinhNo1.Tag = "CrFit";
            this.SumofSoPhatSinhNo1.WordWrap = false;
            this.SumofSoPhatSinhNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoPhatSinhNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SumofSoPhatSinhCo1
            // 
            xrSummary4.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoPhatSinhCo1.Summary = xrSummary4;
            this.SumofSoPhatSinhCo1.LocationFloat = new DevExpress.Utils.PointFloat(550F, 8.33F);
            this.SumofSoPhatSinhCo1.Name = "SumofSoPhatSinhCo1";
            this.SumofSoPhatSinhCo1.SizeF = new System.Drawing.SizeF(70.83F, 14.58F);
            this.SumofSoPhatSinhCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoPhatSinhCo]), 0, \'.\', \',\', False)")});
            this.SumofSoPhatSinhCo1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofSoPhatSinhCo1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoPhatSinhCo1.CanGrow = false;
            this.SumofSoPhatSinhCo1.Tag = "CrFit";
            this.SumofSoPhatSinhCo1.WordWrap = false;
            this.SumofSoPhatSinhCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoPhatSinhCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Line3
            // 
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1.15F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(775F, 2F);
            this.Line3.LineWidth = 1F;
            // 
            // PageNumber1
            // 
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(708.33F, 0F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.SizeF = new System.Drawing.SizeF(63.54F, 16.67F);
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsSoChiTietCongNo1
            // 
            this.dsSoChiTietCongNo1.DataSetName = "ReportTemplates.CongNo.SoChiTietCongNo.DsSoChiTietCongNo";
            this.dsSoChiTietCongNo1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Report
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
            this.Line6,
            this.Line23,
            this.Line26,
            this.Box1_Trai,
            this.Box1_Phai,
            this.Line16,
            this.Line1,
            this.Line25,
            this.Line4});
            this.DataMember = "KhoanMucSoChiTietCongNo";
            this.DataSource = this.dsSoChiTietCongNo1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsSoChiTietCongNo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
