namespace ReportTemplates.KeToanTongHop.PhieuKeToan
{
    using global::System;
    using global::System.ComponentModel;
    using global::DevExpress.XtraReports.UI;
    using global::DevExpress.XtraReports.Expressions;
    using global::DevExpress.XtraPrinting;
    using global::System.Drawing;
    using global::System.Drawing.Drawing2D;
    using global::System.Data;
    using global::System.Collections;
    using global::DevExpress.Utils;
    using global::System.Drawing.Printing;
    using global::System.Xml;
    using global::System.Xml.Serialization;
    using global::System.IO;
    using global::DevExpress.XtraReports;
    using global::DevExpress.XtraReports.Native;

    public class XtraReportPhieuKeToan : DevExpress.XtraReports.UI.XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private PageHeaderBand PageHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        private PageFooterBand PageFooter;
        private XRLabel Text14;
        private XRLabel So1;
        private XRLabel Text8;
        private XRLabel Text1;
        private XRLabel Text25;
        private XRLabel Text2;
        private XRLabel GiaiThich1;
        private XRLabel TenDoanhNghiep1;
        private XRLabel DiaChi1;
        private XRLabel Text12;
        private XRLabel Text15;
        private XRLabel Text13;
        private XRLabel Text17;
        private XRLabel Text16;
        private XRLabel Text7;
        private XRLabel Text11;
        private XRLabel Text10;
        private XRLabel Text9;
        private XRCrossBandLine Box1_Trai;
        private XRCrossBandLine Box1_Phai;
        private XRLine Box1_Tren;
        private XRLine Box1_Duoi;
        private XRCrossBandLine Line5;
        private XRCrossBandLine Line4;
        private XRCrossBandLine Line11;
        private XRLine Line12;
        private XRCrossBandLine Line3;
        private XRCrossBandLine Line2;
        private XRLine Line7;
        private XRCrossBandLine Line6;
        private XRLine Line8;
        private XRLabel Ngay2;
        private XRLabel So2;
        private XRLabel TaiKhoanNo1;
        private XRLabel TaiKhoanCo1;
        private XRLabel GiaTri1;
        private XRLabel DienGiai1;
        private XRLine Line10;
        private XRLine Line10_Cuoi;
        private XRLabel Text18;
        private XRLabel SumofGiaTri1;
        private XRLabel Text19;
        private XRLabel Text20;
        private XRLabel Text21;
        private XRLabel Text22;
        private XRLabel Ngay3;
        private XRLabel TongSoTienBangChu1;
        private DsPhieuKeToan dsPhieuKeToan1;
        private XRPageInfo PageNumber1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public XtraReportPhieuKeToan()
        {
            XtraCrystalFunctions.Register();
            InitializeComponent();
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            DevExpress.XtraReports.UI.XRSummary xrSummary9 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.So1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaiThich1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Line5 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line11 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRLine();
            this.Line3 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Line6 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.Ngay2 = new DevExpress.XtraReports.UI.XRLabel();
            this.So2 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanCo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaTri1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line10 = new DevExpress.XtraReports.UI.XRLine();
            this.Line10_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofGiaTri1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay3 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsPhieuKeToan1 = new DsPhieuKeToan();
            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuKeToan1)).BeginInit();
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
            this.Line12,
            this.Line7,
            this.Line8,
            this.Text14,
            this.So1,
            this.Text8,
            this.Text1,
            this.Text25,
            this.Text2,
            this.GiaiThich1,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Text12,
            this.Text15,
            this.Text13,
            this.Text17,
            this.Text16,
            this.Text7,
            this.Text11,
            this.Text10,
            this.Text9});
            this.ReportHeader.HeightF = 181.25F;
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
            this.Line10,
            this.Ngay2,
            this.So2,
            this.TaiKhoanNo1,
            this.TaiKhoanCo1,
            this.GiaTri1,
            this.DienGiai1});
            this.Detail.HeightF = 33.33F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line10_Cuoi,
            this.Text18,
            this.SumofGiaTri1,
            this.Text19,
            this.Text20,
            this.Text21,
            this.Text22,
            this.Ngay3,
            this.TongSoTienBangChu1});
            this.ReportFooter.HeightF = 233.33F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PageNumber1});
            this.PageFooter.HeightF = 29.72F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text14
            // 
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(300F, 50F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new System.Drawing.SizeF(225F, 32.22F);
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.Text = "PHIẾU KẾ TOÁN\r\n";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // So1
            // 
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(625F, 0F);
            this.So1.Name = "So1";
            this.So1.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuKeToan.So]")});
            this.So1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.CanGrow = false;
            this.So1.Tag = "CrFit:0.85";
            this.So1.WordWrap = false;
            this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text8
            // 
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(591.67F, 0F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new System.Drawing.SizeF(25F, 16.67F);
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.Text = "Số:";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text1
            // 
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(50F, 75F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.Text = "Diễn giải:";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text1.WordWrap = false;
            this.Text1.AutoWidth = true;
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
            // Text2
            // 
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.Text = "Đơn vị:........................";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text2.WordWrap = false;
            this.Text2.AutoWidth = true;
            // 
            // GiaiThich1
            // 
            this.GiaiThich1.LocationFloat = new DevExpress.Utils.PointFloat(125F, 75F);
            this.GiaiThich1.Name = "GiaiThich1";
            this.GiaiThich1.SizeF = new System.Drawing.SizeF(650F, 25F);
            this.GiaiThich1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuKeToan.GiaiThich]")});
            this.GiaiThich1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.GiaiThich1.ForeColor = System.Drawing.Color.Black;
            this.GiaiThich1.CanGrow = false;
            this.GiaiThich1.Tag = "CrFit:0.85";
            this.GiaiThich1.WordWrap = false;
            this.GiaiThich1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaiThich1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 8.33F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(425F, 15.97F);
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
            this.DiaChi1.SizeF = new System.Drawing.SizeF(491.67F, 15.97F);
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = true;
            this.DiaChi1.WordWrap = true;
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text12
            // 
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(459.38F, 123.96F);
            this.Text12.Name = "Text12";
            this.Text12.SizeF = new System.Drawing.SizeF(108.33F, 21.53F);
            this.Text12.Font = new System.Drawing.Font("Arial", 11F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.Text = "Tài khoản";
            this.Text12.Multiline = true;
            this.Text12.CanGrow = false;
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text12.WordWrap = false;
            // 
            // Text15
            // 
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(701.04F, 140.62F);
            this.Text15.Name = "Text15";
            this.Text15.SizeF = new System.Drawing.SizeF(66.67F, 21.53F);
            this.Text15.Font = new System.Drawing.Font("Arial", 11F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.Text = "Ghi chú";
            this.Text15.Multiline = true;
            this.Text15.CanGrow = false;
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text15.WordWrap = false;
            // 
            // Text13
            // 
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(584.38F, 140.62F);
            this.Text13.Name = "Text13";
            this.Text13.SizeF = new System.Drawing.SizeF(116.67F, 21.53F);
            this.Text13.Font = new System.Drawing.Font("Arial", 11F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.Text = "Số tiền";
            this.Text13.Multiline = true;
            this.Text13.CanGrow = false;
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text13.WordWrap = false;
            // 
            // Text17
            // 
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(517.71F, 157.29F);
            this.Text17.Name = "Text17";
            this.Text17.SizeF = new System.Drawing.SizeF(58.33F, 20.42F);
            this.Text17.Font = new System.Drawing.Font("Arial", 11F);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.Text = "Có";
            this.Text17.Multiline = true;
            this.Text17.CanGrow = false;
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Text16
            // 
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(451.04F, 157.29F);
            this.Text16.Name = "Text16";
            this.Text16.SizeF = new System.Drawing.SizeF(58.33F, 20.42F);
            this.Text16.Font = new System.Drawing.Font("Arial", 11F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.Text = "Nợ";
            this.Text16.Multiline = true;
            this.Text16.CanGrow = false;
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text16.WordWrap = false;
            // 
            // Text7
            // 
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(209.38F, 140.62F);
            this.Text7.Name = "Text7";
            this.Text7.SizeF = new System.Drawing.SizeF(200F, 21.53F);
            this.Text7.Font = new System.Drawing.Font("Arial", 11F);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.Text = "Diễn giải";
            this.Text7.Multiline = true;
            this.Text7.CanGrow = false;
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text7.WordWrap = false;
            // 
            // Text11
            // 
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(101.04F, 157.29F);
            this.Text11.Name = "Text11";
            this.Text11.SizeF = new System.Drawing.SizeF(83.33F, 20.42F);
            this.Text11.Font = new System.Drawing.Font("Arial", 11F);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.Text = "Số";
            this.Text11.Multiline = true;
            this.Text11.CanGrow = false;
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text11.WordWrap = false;
            // 
            // Text10
            // 
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(17.71F, 157.29F);
            this.Text10.Name = "Text10";
            this.Text10.SizeF = new System.Drawing.SizeF(75F, 20.42F);
            this.Text10.Font = new System.Drawing.Font("Arial", 11F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.Text = "Ngày";
            this.Text10.Multiline = true;
            this.Text10.CanGrow = false;
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text10.WordWrap = false;
            // 
            // Text9
            // 
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(17.71F, 115.62F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new System.Drawing.SizeF(166.67F, 21.53F);
            this.Text9.Font = new System.Drawing.Font("Arial", 11F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.Text = "Chứng từ";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text9.WordWrap = false;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(7.33F, 111.46F);
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(7.33F, 37.15F);
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.WidthF = 2F;
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(773F, 111.46F);
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(773F, 37.15F);
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.WidthF = 2F;
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(7.33F, 109.96F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(767.67F, 3F);
            this.Box1_Tren.LineWidth = 2;
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(7.33F, 35.65F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(767.67F, 3F);
            this.Box1_Duoi.LineWidth = 2;
            // 
            // Line5
            // 
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line5.StartBand = this.ReportHeader;
            this.Line5.EndBand = this.ReportFooter;
            this.Line5.StartPointFloat = new DevExpress.Utils.PointFloat(684.92F, 111.81F);
            this.Line5.EndPointFloat = new DevExpress.Utils.PointFloat(684.92F, 36.11F);
            this.Line5.Name = "Line5";
            this.Line5.WidthF = 1F;
            // 
            // Line4
            // 
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line4.StartBand = this.ReportHeader;
            this.Line4.EndBand = this.ReportFooter;
            this.Line4.StartPointFloat = new DevExpress.Utils.PointFloat(576.58F, 111.81F);
            this.Line4.EndPointFloat = new DevExpress.Utils.PointFloat(576.58F, 36.11F);
            this.Line4.Name = "Line4";
            this.Line4.WidthF = 1F;
            // 
            // Line11
            // 
            this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line11.StartBand = this.ReportHeader;
            this.Line11.EndBand = this.ReportFooter;
            this.Line11.StartPointFloat = new DevExpress.Utils.PointFloat(509.92F, 145.14F);
            this.Line11.EndPointFloat = new DevExpress.Utils.PointFloat(509.92F, 36.11F);
            this.Line11.Name = "Line11";
            this.Line11.WidthF = 1F;
            // 
            // Line12
            // 
            this.Line12.LocationFloat = new DevExpress.Utils.PointFloat(443.75F, 144.14F);
            this.Line12.Name = "Line12";
            this.Line12.SizeF = new System.Drawing.SizeF(133.33F, 2F);
            this.Line12.LineWidth = 1;
            // 
            // Line3
            // 
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line3.StartBand = this.ReportHeader;
            this.Line3.EndBand = this.ReportFooter;
            this.Line3.StartPointFloat = new DevExpress.Utils.PointFloat(443.25F, 111.81F);
            this.Line3.EndPointFloat = new DevExpress.Utils.PointFloat(443.25F, 36.11F);
            this.Line3.Name = "Line3";
            this.Line3.WidthF = 1F;
            // 
            // Line2
            // 
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line2.StartBand = this.ReportHeader;
            this.Line2.EndBand = this.ReportFooter;
            this.Line2.StartPointFloat = new DevExpress.Utils.PointFloat(201.58F, 111.81F);
            this.Line2.EndPointFloat = new DevExpress.Utils.PointFloat(201.58F, 36.11F);
            this.Line2.Name = "Line2";
            this.Line2.WidthF = 1F;
            // 
            // Line7
            // 
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(10.42F, 144.14F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(191.67F, 2F);
            this.Line7.LineWidth = 1;
            // 
            // Line6
            // 
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line6.StartBand = this.ReportHeader;
            this.Line6.EndBand = this.ReportFooter;
            this.Line6.StartPointFloat = new DevExpress.Utils.PointFloat(93.25F, 145.14F);
            this.Line6.EndPointFloat = new DevExpress.Utils.PointFloat(93.25F, 36.11F);
            this.Line6.Name = "Line6";
            this.Line6.WidthF = 1F;
            // 
            // Line8
            // 
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(9.03F, 179.75F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(764.58F, 3F);
            this.Line8.LineWidth = 2;
            //
            // Ngay2
            //
            this.Ngay2.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 8.33F);
            this.Ngay2.Name = "Ngay2";
            this.Ngay2.SizeF = new System.Drawing.SizeF(66.53F, 14.58F);
            this.Ngay2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \'AM\', \'PM\')")});
            this.Ngay2.Font = new System.Drawing.Font("Arial", 8F);
            this.Ngay2.ForeColor = System.Drawing.Color.Black;
            this.Ngay2.CanGrow = false;
            this.Ngay2.WordWrap = false;
            this.Ngay2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // So2
            // 
            this.So2.LocationFloat = new DevExpress.Utils.PointFloat(100F, 8.33F);
            this.So2.Name = "So2";
            this.So2.SizeF = new System.Drawing.SizeF(100F, 15.69F);
            this.So2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[So]")});
            this.So2.Font = new System.Drawing.Font("Arial", 8F);
            this.So2.ForeColor = System.Drawing.Color.Black;
            this.So2.CanGrow = true;
            this.So2.WordWrap = true;
            this.So2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TaiKhoanNo1
            // 
            this.TaiKhoanNo1.LocationFloat = new DevExpress.Utils.PointFloat(450F, 8.33F);
            this.TaiKhoanNo1.Name = "TaiKhoanNo1";
            this.TaiKhoanNo1.SizeF = new System.Drawing.SizeF(58.33F, 15.69F);
            this.TaiKhoanNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TaiKhoanNo]")});
            this.TaiKhoanNo1.Font = new System.Drawing.Font("Arial", 8F);
            this.TaiKhoanNo1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanNo1.CanGrow = true;
            this.TaiKhoanNo1.WordWrap = true;
            this.TaiKhoanNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TaiKhoanCo1
            // 
            this.TaiKhoanCo1.LocationFloat = new DevExpress.Utils.PointFloat(516.67F, 8.33F);
            this.TaiKhoanCo1.Name = "TaiKhoanCo1";
            this.TaiKhoanCo1.SizeF = new System.Drawing.SizeF(58.33F, 15.69F);
            this.TaiKhoanCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TaiKhoanCo]")});
            this.TaiKhoanCo1.Font = new System.Drawing.Font("Arial", 8F);
            this.TaiKhoanCo1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanCo1.CanGrow = true;
            this.TaiKhoanCo1.WordWrap = true;
            this.TaiKhoanCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GiaTri1
            // 
            this.GiaTri1.LocationFloat = new DevExpress.Utils.PointFloat(575F, 8.33F);
            this.GiaTri1.Name = "GiaTri1";
            this.GiaTri1.SizeF = new System.Drawing.SizeF(100F, 14.58F);
            this.GiaTri1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTri], 0, \'.\', \',\', False)")});
            this.GiaTri1.Font = new System.Drawing.Font("Arial", 8F);
            this.GiaTri1.ForeColor = System.Drawing.Color.Black;
            this.GiaTri1.CanGrow = false;
            this.GiaTri1.Tag = "CrFit";
            this.GiaTri1.WordWrap = false;
            this.GiaTri1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaTri1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // DienGiai1
            // 
            this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(208.33F, 8.33F);
            this.DienGiai1.Name = "DienGiai1";
            this.DienGiai1.SizeF = new System.Drawing.SizeF(225F, 15.97F);
            this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DienGiai]")});
            this.DienGiai1.Font = new System.Drawing.Font("Arial", 8F);
            this.DienGiai1.ForeColor = System.Drawing.Color.Black;
            this.DienGiai1.CanGrow = true;
            this.DienGiai1.WordWrap = true;
            this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line10
            // 
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0.39F);
            this.Line10.Name = "Line10";
            this.Line10.SizeF = new System.Drawing.SizeF(765.97F, 2F);
            this.Line10.LineWidth = 1;
            // 
            // Line10_Cuoi
            // 
            this.Line10_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line10_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0.39F);
            this.Line10_Cuoi.Name = "Line10_Cuoi";
            this.Line10_Cuoi.SizeF = new System.Drawing.SizeF(765.97F, 2F);
            this.Line10_Cuoi.LineWidth = 1;
            // 
            // Text18
            // 
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(208.33F, 8.33F);
            this.Text18.Name = "Text18";
            this.Text18.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.Text18.Font = new System.Drawing.Font("Arial", 11F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.Text = "Tổng cộng";
            this.Text18.Multiline = true;
            this.Text18.CanGrow = false;
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text18.WordWrap = false;
            this.Text18.AutoWidth = true;
            // 
            // SumofGiaTri1
            // 
            xrSummary9.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofGiaTri1.Summary = xrSummary9;
            this.SumofGiaTri1.LocationFloat = new DevExpress.Utils.PointFloat(583.33F, 8.33F);
            this.SumofGiaTri1.Name = "SumofGiaTri1";
            this.SumofGiaTri1.SizeF = new System.Drawing.SizeF(91.67F, 14.58F);
            this.SumofGiaTri1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTri]), 0, \'.\', \',\', False)")});
            this.SumofGiaTri1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTri1.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTri1.CanGrow = false;
            this.SumofGiaTri1.Tag = "CrFit";
            this.SumofGiaTri1.WordWrap = false;
            this.SumofGiaTri1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTri1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text19
            // 
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 41.67F);
            this.Text19.Name = "Text19";
            this.Text19.SizeF = new System.Drawing.SizeF(183.33F, 16.67F);
            this.Text19.Font = new System.Drawing.Font("Times New Roman", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.Text = "Cộng thành tiền (bằng chữ):";
            this.Text19.Multiline = true;
            this.Text19.CanGrow = false;
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text19.WordWrap = false;
            this.Text19.AutoWidth = true;
            // 
            // Text20
            // 
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 75F);
            this.Text20.Name = "Text20";
            this.Text20.SizeF = new System.Drawing.SizeF(216.67F, 24.93F);
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.Text = "Kèm theo................chứng từ gốc";
            this.Text20.Multiline = true;
            this.Text20.CanGrow = false;
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text20.WordWrap = false;
            this.Text20.AutoWidth = true;
            // 
            // Text21
            // 
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 133.33F);
            this.Text21.Name = "Text21";
            this.Text21.SizeF = new System.Drawing.SizeF(183.33F, 25F);
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.Text = "Người lập phiếu";
            this.Text21.Multiline = true;
            this.Text21.CanGrow = false;
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            // 
            // Text22
            // 
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(550F, 133.33F);
            this.Text22.Name = "Text22";
            this.Text22.SizeF = new System.Drawing.SizeF(183.33F, 25F);
            this.Text22.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.Text = "Kế toán trưởng";
            this.Text22.Multiline = true;
            this.Text22.CanGrow = false;
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text22.WordWrap = false;
            // 
            // Ngay3
            // 
            this.Ngay3.LocationFloat = new DevExpress.Utils.PointFloat(529.17F, 100F);
            this.Ngay3.Name = "Ngay3";
            this.Ngay3.SizeF = new System.Drawing.SizeF(241.67F, 18.4F);
            this.Ngay3.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietPhieuKeToan.Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\'," +
                    " \'PM\')")});
            this.Ngay3.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.Ngay3.ForeColor = System.Drawing.Color.Black;
            this.Ngay3.CanGrow = false;
            this.Ngay3.WordWrap = false;
            this.Ngay3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // TongSoTienBangChu1
            // 
            this.TongSoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(216.67F, 41.67F);
            this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
            this.TongSoTienBangChu1.SizeF = new System.Drawing.SizeF(525F, 15.97F);
            this.TongSoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuKeToan.TongSoTienBangChu]")});
            this.TongSoTienBangChu1.Font = new System.Drawing.Font("Arial", 10F);
            this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTienBangChu1.CanGrow = false;
            this.TongSoTienBangChu1.Tag = "CrFit:0.85";
            this.TongSoTienBangChu1.WordWrap = false;
            this.TongSoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            // 
            // PageNumber1
            // 
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(709.38F, 6.94F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.SizeF = new System.Drawing.SizeF(63.54F, 16.67F);
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsPhieuKeToan1
            // 
            this.dsPhieuKeToan1.DataSetName = "DsPhieuKeToan";
            this.dsPhieuKeToan1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPhieuKeToan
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
            this.Line5,
            this.Line4,
            this.Line11,
            this.Line3,
            this.Line2,
            this.Line6});
            this.DataMember = "KhoanMucPhieuKeToan";
            this.DataSource = this.dsPhieuKeToan1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuKeToan1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
