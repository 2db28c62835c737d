namespace ReportTemplates.MuaHang.HoaDonMuaHang
{
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraPrinting;
    using System.Data;
    using System.Drawing;
    using System;
    using System.ComponentModel;
    using DevExpress.XtraReports;
    using DevExpress.XtraReports.Parameters;
    using System.Collections.Generic;

    public class XtraReportPrintHoaDonMuaHang : DevExpress.XtraReports.UI.XtraReport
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
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text36;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLine Line15;
        private DevExpress.XtraReports.UI.XRLine Line16;
        private DevExpress.XtraReports.UI.XRLabel Text18;
        private DevExpress.XtraReports.UI.XRLine Line17;
        private DevExpress.XtraReports.UI.XRLabel SoHieuHoaDon1;
        private DevExpress.XtraReports.UI.XRLabel TenKH1;
        private DevExpress.XtraReports.UI.XRLabel DiaChiKH1;
        private DevExpress.XtraReports.UI.XRLabel MaTienTe1;
        private DevExpress.XtraReports.UI.XRLabel DienGiai1;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        private DevExpress.XtraReports.UI.XRLabel DienThoai1;
        private DevExpress.XtraReports.UI.XRLabel Text20;
        private DevExpress.XtraReports.UI.XRLine Line19;
        private DevExpress.XtraReports.UI.XRLabel TenKho1;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box3_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box3_Phai;
        private DevExpress.XtraReports.UI.XRLine Box3_Tren;
        private DevExpress.XtraReports.UI.XRLine Box3_Duoi;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLabel Text34;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line9;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line10;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line11;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line12;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line1;
        private DevExpress.XtraReports.UI.XRLine Line2;
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLabel Ma1;
        private DevExpress.XtraReports.UI.XRLabel Ten1;
        private DevExpress.XtraReports.UI.XRLabel SoLuong1;
        private DevExpress.XtraReports.UI.XRLabel DonGiaThanhToan1;
        private DevExpress.XtraReports.UI.XRLabel ThanhTienThanhToan1;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLine Line7_Cuoi;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRLabel Text19;
        private DevExpress.XtraReports.UI.XRLabel Text24;
        private DevExpress.XtraReports.UI.XRLine Line5;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel TongSoTienBangChu1;
        private DevExpress.XtraReports.UI.XRLabel NguoiLapPhieu1;
        private DevExpress.XtraReports.UI.XRLabel TongTienThanhToanNT1;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuong1;
        private DevExpress.XtraReports.UI.XRLabel TienHangNT1;
        private DevExpress.XtraReports.UI.XRLabel Text15;
        private DevExpress.XtraReports.UI.XRLabel Text29;
        private DevExpress.XtraReports.UI.XRLabel Text37;
        private DevExpress.XtraReports.UI.XRLabel TienVatNT1;
        private DevExpress.XtraReports.UI.XRLabel MucThueSuat1;
        private XRPageInfo PageNumber1;
        private DsHoaDonMuaHang dsHoaDonMuaHang1;
        private System.ComponentModel.IContainer components = null;

        public XtraReportPrintHoaDonMuaHang()
        {
            XtraCrystalFunctions.Register();
            InitializeComponent();
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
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
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text36 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Line15 = new DevExpress.XtraReports.UI.XRLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRLine();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line17 = new DevExpress.XtraReports.UI.XRLine();
            this.SoHieuHoaDon1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChiKH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaTienTe1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line19 = new DevExpress.XtraReports.UI.XRLine();
            this.TenKho1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box3_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box3_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box3_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box3_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text34 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line10 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line11 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ma1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ten1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonGiaThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTienThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Line7_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NguoiLapPhieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongTienThanhToanNT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TienHangNT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text29 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text37 = new DevExpress.XtraReports.UI.XRLabel();
            this.TienVatNT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MucThueSuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageNumber1 = new XRPageInfo();
            this.dsHoaDonMuaHang1 = new ReportTemplates.MuaHang.HoaDonMuaHang.DsHoaDonMuaHang();
            ((System.ComponentModel.ISupportInitialize)(this.dsHoaDonMuaHang1)).BeginInit();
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
            this.Line3,
            this.Line4,
            this.Line15,
            this.Line16,
            this.Line17,
            this.Line19,
            this.Box3_Tren,
            this.Line2,
            this.Text14,
            this.Text13,
            this.Text9,
            this.Text8,
            this.Text1,
            this.Text36,
            this.Text18,
            this.SoHieuHoaDon1,
            this.TenKH1,
            this.DiaChiKH1,
            this.MaTienTe1,
            this.DienGiai1,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Ngay1,
            this.DienThoai1,
            this.Text20,
            this.TenKho1,
            this.Text16,
            this.Text7,
            this.Text34,
            this.Text2,
            this.Text3,
            this.Text17});
            this.ReportHeader.HeightF = 208.33F;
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
            this.Line7,
            this.RecordNumber1,
            this.Ma1,
            this.Ten1,
            this.SoLuong1,
            this.DonGiaThanhToan1,
            this.ThanhTienThanhToan1});
            this.Detail.HeightF = 23.95956F;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box3_Duoi,
            this.Line7_Cuoi,
            this.Line5,
            this.Text23,
            this.Text19,
            this.Text24,
            this.Text28,
            this.Text26,
            this.Text21,
            this.TongSoTienBangChu1,
            this.NguoiLapPhieu1,
            this.TongTienThanhToanNT1,
            this.Text22,
            this.SumofSoLuong1,
            this.TienHangNT1,
            this.Text15,
            this.Text29,
            this.Text37,
            this.TienVatNT1,
            this.MucThueSuat1});
            this.ReportFooter.HeightF = 219.4359F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PageNumber1});
            this.PageFooter.HeightF = 19.79167F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text14
            // 
            this.Text14.CanGrow = false;
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(504.5149F, 34.72229F);
            this.Text14.Multiline = true;
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(258.3333F, 33.33334F);
            this.Text14.Text = "HÓA ĐƠN MUA THUỐC";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Text13
            // 
            this.Text13.AutoWidth = true;
            this.Text13.CanGrow = false;
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(541.6667F, 87.49991F);
            this.Text13.Multiline = true;
            this.Text13.Name = "Text13";
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.SizeF = new System.Drawing.SizeF(66.66668F, 25F);
            this.Text13.Text = "Số:";
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text13.WordWrap = false;
            // 
            // Text9
            // 
            this.Text9.AutoWidth = true;
            this.Text9.CanGrow = false;
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(16.66667F, 113.8889F);
            this.Text9.Multiline = true;
            this.Text9.Name = "Text9";
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.SizeF = new System.Drawing.SizeF(58.33333F, 25F);
            this.Text9.Text = "Địa chỉ:";
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text9.WordWrap = false;
            // 
            // Text8
            // 
            this.Text8.AutoWidth = true;
            this.Text8.CanGrow = false;
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(16.66667F, 88.88889F);
            this.Text8.Multiline = true;
            this.Text8.Name = "Text8";
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.Text8.Text = "Nhà cung cấp:";
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            // 
            // Text1
            // 
            this.Text1.AutoWidth = true;
            this.Text1.CanGrow = false;
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(541.6667F, 112.5F);
            this.Text1.Multiline = true;
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(66.66653F, 24.93056F);
            this.Text1.Text = "Loại tiền:";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text1.WordWrap = false;
            // 
            // Text36
            // 
            this.Text36.AutoWidth = true;
            this.Text36.CanGrow = false;
            this.Text36.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text36.ForeColor = System.Drawing.Color.Black;
            this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 50F);
            this.Text36.Multiline = true;
            this.Text36.Name = "Text36";
            this.Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text36.SizeF = new System.Drawing.SizeF(81.25F, 25F);
            this.Text36.Text = "Điện thoại:";
            this.Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text36.WordWrap = false;
            // 
            // Line3
            // 
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line3.LineWidth = 1F;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(116.6667F, 104.5588F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(400F, 2F);
            // 
            // Line4
            // 
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line4.LineWidth = 1F;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(75F, 129.5588F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(441.6667F, 2F);
            // 
            // Line15
            // 
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line15.LineWidth = 1F;
            this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(608.3334F, 103.1671F);
            this.Line15.Name = "Line15";
            this.Line15.SizeF = new System.Drawing.SizeF(150F, 2F);
            // 
            // Line16
            // 
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line16.LineWidth = 1F;
            this.Line16.LocationFloat = new DevExpress.Utils.PointFloat(608.3334F, 128.1671F);
            this.Line16.Name = "Line16";
            this.Line16.SizeF = new System.Drawing.SizeF(150F, 2F);
            // 
            // Text18
            // 
            this.Text18.AutoWidth = true;
            this.Text18.CanGrow = false;
            this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(16.66667F, 137.4998F);
            this.Text18.Multiline = true;
            this.Text18.Name = "Text18";
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.SizeF = new System.Drawing.SizeF(66.66668F, 24.93056F);
            this.Text18.Text = "Diễn giải:";
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text18.WordWrap = false;
            // 
            // Line17
            // 
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line17.LineWidth = 1F;
            this.Line17.LocationFloat = new DevExpress.Utils.PointFloat(83.33334F, 153.1671F);
            this.Line17.Name = "Line17";
            this.Line17.SizeF = new System.Drawing.SizeF(433.3334F, 2F);
            // 
            // SoHieuHoaDon1
            // 
            this.SoHieuHoaDon1.CanGrow = false;
            this.SoHieuHoaDon1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.SoHieuHoaDon]")});
            this.SoHieuHoaDon1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Italic);
            this.SoHieuHoaDon1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuHoaDon1.LocationFloat = new DevExpress.Utils.PointFloat(616.6667F, 87.49991F);
            this.SoHieuHoaDon1.Name = "SoHieuHoaDon1";
            this.SoHieuHoaDon1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieuHoaDon1.SizeF = new System.Drawing.SizeF(151.0437F, 25F);
            this.SoHieuHoaDon1.Tag = "CrFit:0.85";
            this.SoHieuHoaDon1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoHieuHoaDon1.WordWrap = false;
            // 
            // TenKH1
            // 
            this.TenKH1.CanGrow = false;
            this.TenKH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.TenKH]")});
            this.TenKH1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Italic);
            this.TenKH1.ForeColor = System.Drawing.Color.Black;
            this.TenKH1.LocationFloat = new DevExpress.Utils.PointFloat(116.6667F, 88.88889F);
            this.TenKH1.Name = "TenKH1";
            this.TenKH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKH1.SizeF = new System.Drawing.SizeF(391.6666F, 25F);
            this.TenKH1.Tag = "CrFit:0.85";
            this.TenKH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenKH1.WordWrap = false;
            // 
            // DiaChiKH1
            // 
            this.DiaChiKH1.CanGrow = false;
            this.DiaChiKH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.DiaChiKH]")});
            this.DiaChiKH1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChiKH1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiKH1.LocationFloat = new DevExpress.Utils.PointFloat(91.66666F, 113.8888F);
            this.DiaChiKH1.Name = "DiaChiKH1";
            this.DiaChiKH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiKH1.SizeF = new System.Drawing.SizeF(416.6667F, 25F);
            this.DiaChiKH1.Tag = "CrFit:0.85";
            this.DiaChiKH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChiKH1.WordWrap = false;
            // 
            // MaTienTe1
            // 
            this.MaTienTe1.CanGrow = false;
            this.MaTienTe1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.MaTienTe]")});
            this.MaTienTe1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Italic);
            this.MaTienTe1.ForeColor = System.Drawing.Color.Black;
            this.MaTienTe1.LocationFloat = new DevExpress.Utils.PointFloat(616.6667F, 112.5F);
            this.MaTienTe1.Name = "MaTienTe1";
            this.MaTienTe1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaTienTe1.SizeF = new System.Drawing.SizeF(145.8333F, 25F);
            this.MaTienTe1.Tag = "CrFit:0.85";
            this.MaTienTe1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.MaTienTe1.WordWrap = false;
            // 
            // DienGiai1
            // 
            this.DienGiai1.CanGrow = true;
            this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.DienGiai]")});
            this.DienGiai1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Italic);
            this.DienGiai1.ForeColor = System.Drawing.Color.Black;
            this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(91.66666F, 137.4998F);
            this.DienGiai1.Name = "DienGiai1";
            this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienGiai1.SizeF = new System.Drawing.SizeF(416.6667F, 25F);
            this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienGiai1.WordWrap = true;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 8.333333F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(751.0417F, 25F);
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoanhNghiep1.WordWrap = false;
            // 
            // DiaChi1
            // 
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 29.16667F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.SizeF = new System.Drawing.SizeF(483.6814F, 25F);
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi1.WordWrap = false;
            // 
            // Ngay1
            // 
            this.Ngay1.CanGrow = false;
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietHoaDonMuaHang.Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM" +
                    "\', \'PM\')")});
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(508.6814F, 63.88889F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.SizeF = new System.Drawing.SizeF(240.2771F, 18.05554F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Ngay1.WordWrap = false;
            // 
            // DienThoai1
            // 
            this.DienThoai1.CanGrow = false;
            this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
            this.DienThoai1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DienThoai1.ForeColor = System.Drawing.Color.Black;
            this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(91.66666F, 50F);
            this.DienThoai1.Name = "DienThoai1";
            this.DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienThoai1.SizeF = new System.Drawing.SizeF(214.5834F, 25F);
            this.DienThoai1.Tag = "CrFit:0.85";
            this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienThoai1.WordWrap = false;
            // 
            // Text20
            // 
            this.Text20.AutoWidth = true;
            this.Text20.CanGrow = false;
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(541.6667F, 137.5F);
            this.Text20.Multiline = true;
            this.Text20.Name = "Text20";
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.SizeF = new System.Drawing.SizeF(66.66653F, 24.93056F);
            this.Text20.Text = "Kho:";
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text20.WordWrap = false;
            // 
            // Line19
            // 
            this.Line19.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line19.LineWidth = 1F;
            this.Line19.LocationFloat = new DevExpress.Utils.PointFloat(608.3334F, 153.1671F);
            this.Line19.Name = "Line19";
            this.Line19.SizeF = new System.Drawing.SizeF(150F, 2F);
            // 
            // TenKho1
            // 
            this.TenKho1.CanGrow = false;
            this.TenKho1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.TenKho]")});
            this.TenKho1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TenKho1.ForeColor = System.Drawing.Color.Black;
            this.TenKho1.LocationFloat = new DevExpress.Utils.PointFloat(616.6667F, 137.5F);
            this.TenKho1.Name = "TenKho1";
            this.TenKho1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKho1.SizeF = new System.Drawing.SizeF(151.04F, 25F);
            this.TenKho1.Tag = "CrFit:0.85";
            this.TenKho1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenKho1.WordWrap = false;
            // 
            // Box3_Trai
            // 
            this.Box3_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box3_Trai.StartBand = this.ReportHeader;
            this.Box3_Trai.EndBand = this.ReportFooter;
            this.Box3_Trai.Name = "Box3_Trai";
            this.Box3_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 171.8757F);
            this.Box3_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 4.861426F);
            this.Box3_Trai.WidthF = 2F;
            // 
            // Box3_Phai
            // 
            this.Box3_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box3_Phai.StartBand = this.ReportHeader;
            this.Box3_Phai.EndBand = this.ReportFooter;
            this.Box3_Phai.Name = "Box3_Phai";
            this.Box3_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(774.0417F, 171.8757F);
            this.Box3_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(774.0417F, 4.861426F);
            this.Box3_Phai.WidthF = 2F;
            // 
            // Box3_Tren
            // 
            this.Box3_Tren.LineWidth = 2F;
            this.Box3_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 170.3757F);
            this.Box3_Tren.Name = "Box3_Tren";
            this.Box3_Tren.SizeF = new System.Drawing.SizeF(776.0417F, 3F);
            // 
            // Box3_Duoi
            // 
            this.Box3_Duoi.LineWidth = 2F;
            this.Box3_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3.362618F);
            this.Box3_Duoi.Name = "Box3_Duoi";
            this.Box3_Duoi.SizeF = new System.Drawing.SizeF(776.0417F, 3F);
            // 
            // Text16
            // 
            this.Text16.CanGrow = false;
            this.Text16.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(670.8332F, 183.3332F);
            this.Text16.Multiline = true;
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(98.61163F, 22.22223F);
            this.Text16.Text = "Thành tiền";
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text16.WordWrap = false;
            // 
            // Text7
            // 
            this.Text7.CanGrow = false;
            this.Text7.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(577.7777F, 183.3332F);
            this.Text7.Multiline = true;
            this.Text7.Name = "Text7";
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.SizeF = new System.Drawing.SizeF(80.55554F, 22.22223F);
            this.Text7.Text = "Đơn giá";
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text7.WordWrap = false;
            // 
            // Text34
            // 
            this.Text34.CanGrow = false;
            this.Text34.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text34.ForeColor = System.Drawing.Color.Black;
            this.Text34.LocationFloat = new DevExpress.Utils.PointFloat(520.8332F, 183.3332F);
            this.Text34.Multiline = true;
            this.Text34.Name = "Text34";
            this.Text34.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text34.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.Text34.Text = "SL";
            this.Text34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text34.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.CanGrow = false;
            this.Text2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(150F, 183.3332F);
            this.Text2.Multiline = true;
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(352.7778F, 25F);
            this.Text2.Text = "Tên hàng hóa";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.CanGrow = false;
            this.Text3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(41.66666F, 183.3332F);
            this.Text3.Multiline = true;
            this.Text3.Name = "Text3";
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.Text3.Text = "Mã số";
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.WordWrap = false;
            // 
            // Text17
            // 
            this.Text17.CanGrow = false;
            this.Text17.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(0F, 183.3332F);
            this.Text17.Multiline = true;
            this.Text17.Name = "Text17";
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.SizeF = new System.Drawing.SizeF(33.33333F, 25F);
            this.Text17.Text = "STT";
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Line9
            // 
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line9.StartBand = this.ReportHeader;
            this.Line9.EndBand = this.ReportFooter;
            this.Line9.Name = "Line9";
            this.Line9.StartPointFloat = new DevExpress.Utils.PointFloat(656.4417F, 173.6111F);
            this.Line9.EndPointFloat = new DevExpress.Utils.PointFloat(656.4417F, 5.555599F);
            this.Line9.WidthF = 1F;
            // 
            // Line10
            // 
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line10.StartBand = this.ReportHeader;
            this.Line10.EndBand = this.ReportFooter;
            this.Line10.Name = "Line10";
            this.Line10.StartPointFloat = new DevExpress.Utils.PointFloat(573.1111F, 173.6111F);
            this.Line10.EndPointFloat = new DevExpress.Utils.PointFloat(573.1111F, 5.555599F);
            this.Line10.WidthF = 1F;
            // 
            // Line11
            // 
            this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line11.StartBand = this.ReportHeader;
            this.Line11.EndBand = this.ReportFooter;
            this.Line11.Name = "Line11";
            this.Line11.StartPointFloat = new DevExpress.Utils.PointFloat(512F, 173.6111F);
            this.Line11.EndPointFloat = new DevExpress.Utils.PointFloat(512F, 5.555599F);
            this.Line11.WidthF = 1F;
            // 
            // Line12
            // 
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line12.StartBand = this.ReportHeader;
            this.Line12.EndBand = this.ReportFooter;
            this.Line12.Name = "Line12";
            this.Line12.StartPointFloat = new DevExpress.Utils.PointFloat(32.83333F, 173.6111F);
            this.Line12.EndPointFloat = new DevExpress.Utils.PointFloat(32.83333F, 5.555599F);
            this.Line12.WidthF = 1F;
            // 
            // Line1
            // 
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line1.StartBand = this.ReportHeader;
            this.Line1.EndBand = this.ReportFooter;
            this.Line1.Name = "Line1";
            this.Line1.StartPointFloat = new DevExpress.Utils.PointFloat(141.1667F, 173.6111F);
            this.Line1.EndPointFloat = new DevExpress.Utils.PointFloat(141.1667F, 5.555599F);
            this.Line1.WidthF = 1F;
            // 
            // Line2
            // 
            this.Line2.LineWidth = 2F;
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 206.8332F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(773.2583F, 3F);
            // 
            // RecordNumber1
            // 
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.Summary = xrSummary1;
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 9F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(4.166669F, 5.555599F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(27.43295F, 14.16667F);
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.RecordNumber1.WordWrap = false;
            // 
            // Ma1
            // 
            this.Ma1.CanGrow = true;
            this.Ma1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma]")});
            this.Ma1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ma1.ForeColor = System.Drawing.Color.Black;
            this.Ma1.LocationFloat = new DevExpress.Utils.PointFloat(41.66666F, 5.555599F);
            this.Ma1.Name = "Ma1";
            this.Ma1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ma1.SizeF = new System.Drawing.SizeF(100F, 16.66667F);
            this.Ma1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Ma1.WordWrap = true;
            // 
            // Ten1
            // 
            this.Ten1.CanGrow = true;
            this.Ten1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten]")});
            this.Ten1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ten1.ForeColor = System.Drawing.Color.Black;
            this.Ten1.LocationFloat = new DevExpress.Utils.PointFloat(150F, 5.555599F);
            this.Ten1.Name = "Ten1";
            this.Ten1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ten1.SizeF = new System.Drawing.SizeF(355.5555F, 16.66667F);
            this.Ten1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Ten1.WordWrap = true;
            // 
            // SoLuong1
            // 
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \' \', \'.\', False)")});
            this.SoLuong1.Font = new System.Drawing.Font("Arial", 9F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(515.2776F, 5.555599F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.SizeF = new System.Drawing.SizeF(50F, 15.55556F);
            this.SoLuong1.Tag = "CrFit";
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoLuong1.WordWrap = false;
            // 
            // DonGiaThanhToan1
            // 
            this.DonGiaThanhToan1.CanGrow = false;
            this.DonGiaThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGiaThanhToan], 0, \' \', \'.\', False)")});
            this.DonGiaThanhToan1.Font = new System.Drawing.Font("Arial", 9F);
            this.DonGiaThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.DonGiaThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(579.1666F, 5.555599F);
            this.DonGiaThanhToan1.Name = "DonGiaThanhToan1";
            this.DonGiaThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonGiaThanhToan1.SizeF = new System.Drawing.SizeF(73.61075F, 16.66667F);
            this.DonGiaThanhToan1.Tag = "CrFit";
            this.DonGiaThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.DonGiaThanhToan1.WordWrap = false;
            // 
            // ThanhTienThanhToan1
            // 
            this.ThanhTienThanhToan1.CanGrow = false;
            this.ThanhTienThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienThanhToan], 0, \' \', \'.\', False)")});
            this.ThanhTienThanhToan1.Font = new System.Drawing.Font("Arial", 9F);
            this.ThanhTienThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTienThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(666.6667F, 5.555599F);
            this.ThanhTienThanhToan1.Name = "ThanhTienThanhToan1";
            this.ThanhTienThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTienThanhToan1.SizeF = new System.Drawing.SizeF(101.3888F, 15.55556F);
            this.ThanhTienThanhToan1.Tag = "CrFit";
            this.ThanhTienThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.ThanhTienThanhToan1.WordWrap = false;
            // 
            // Line7
            // 
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line7.LineWidth = 1F;
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // Line7_Cuoi
            // 
            this.Line7_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line7_Cuoi.LineWidth = 1F;
            this.Line7_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line7_Cuoi.Name = "Line7_Cuoi";
            this.Line7_Cuoi.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // Text23
            // 
            this.Text23.CanGrow = false;
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(205.2083F, 129.1667F);
            this.Text23.Multiline = true;
            this.Text23.Name = "Text23";
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text23.Text = "Người mua hàng";
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text23.WordWrap = false;
            // 
            // Text19
            // 
            this.Text19.CanGrow = false;
            this.Text19.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(388.5414F, 129.1667F);
            this.Text19.Multiline = true;
            this.Text19.Name = "Text19";
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.SizeF = new System.Drawing.SizeF(141.6666F, 25F);
            this.Text19.Text = "Kế toán trưởng";
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text19.WordWrap = false;
            // 
            // Text24
            // 
            this.Text24.AutoWidth = true;
            this.Text24.CanGrow = false;
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(38.54166F, 95.83333F);
            this.Text24.Multiline = true;
            this.Text24.Name = "Text24";
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.SizeF = new System.Drawing.SizeF(166.6667F, 25F);
            this.Text24.Text = "Số tiền viết bằng chữ:";
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text24.WordWrap = false;
            // 
            // Line5
            // 
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line5.LineWidth = 1F;
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(196.875F, 111.5001F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(558.3334F, 2F);
            // 
            // Text28
            // 
            this.Text28.CanGrow = false;
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(580.2083F, 129.1667F);
            this.Text28.Multiline = true;
            this.Text28.Name = "Text28";
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text28.Text = "Thủ trưởng đơn vị";
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            // 
            // Text26
            // 
            this.Text26.CanGrow = false;
            this.Text26.Font = new System.Drawing.Font("Arial", 10F);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(506.5971F, 67.35762F);
            this.Text26.Multiline = true;
            this.Text26.Name = "Text26";
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.SizeF = new System.Drawing.SizeF(150.6875F, 25F);
            this.Text26.Text = "Tổng tiền thanh toán:";
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text26.WordWrap = false;
            // 
            // Text21
            // 
            this.Text21.CanGrow = false;
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(21.875F, 129.1667F);
            this.Text21.Multiline = true;
            this.Text21.Name = "Text21";
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text21.Text = "Người lập phiếu";
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            // 
            // TongSoTienBangChu1
            // 
            this.TongSoTienBangChu1.CanGrow = false;
            this.TongSoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonMuaHang.TongSoTienBangChu]")});
            this.TongSoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Italic);
            this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(196.875F, 95.83333F);
            this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
            this.TongSoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTienBangChu1.SizeF = new System.Drawing.SizeF(558.3333F, 33.3334F);
            this.TongSoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TongSoTienBangChu1.WordWrap = true;
            // 
            // NguoiLapPhieu1
            // 
            this.NguoiLapPhieu1.CanGrow = false;
            this.NguoiLapPhieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[User.NguoiLapPhieu]")});
            this.NguoiLapPhieu1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.NguoiLapPhieu1.ForeColor = System.Drawing.Color.Black;
            this.NguoiLapPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(5.208333F, 194.4444F);
            this.NguoiLapPhieu1.Name = "NguoiLapPhieu1";
            this.NguoiLapPhieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NguoiLapPhieu1.SizeF = new System.Drawing.SizeF(183.3333F, 25F);
            this.NguoiLapPhieu1.Tag = "CrFit:0.85";
            this.NguoiLapPhieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.NguoiLapPhieu1.WordWrap = false;
            // 
            // TongTienThanhToanNT1
            // 
            this.TongTienThanhToanNT1.CanGrow = false;
            this.TongTienThanhToanNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonMuaHang.TongTienThanhToanNT], 0, \' \', \'.\', False)")});
            this.TongTienThanhToanNT1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.TongTienThanhToanNT1.ForeColor = System.Drawing.Color.Black;
            this.TongTienThanhToanNT1.LocationFloat = new DevExpress.Utils.PointFloat(673.9582F, 67.35762F);
            this.TongTienThanhToanNT1.Name = "TongTienThanhToanNT1";
            this.TongTienThanhToanNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongTienThanhToanNT1.SizeF = new System.Drawing.SizeF(98.82294F, 16.53471F);
            this.TongTienThanhToanNT1.Tag = "CrFit";
            this.TongTienThanhToanNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.TongTienThanhToanNT1.WordWrap = false;
            // 
            // Text22
            // 
            this.Text22.CanGrow = false;
            this.Text22.Font = new System.Drawing.Font("Arial", 10F);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(276.3887F, 16.66667F);
            this.Text22.Multiline = true;
            this.Text22.Name = "Text22";
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.SizeF = new System.Drawing.SizeF(108.3333F, 25F);
            this.Text22.Text = "Tổng SL";
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text22.WordWrap = false;
            // 
            // SumofSoLuong1
            // 
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuong1.Summary = xrSummary2;
            this.SumofSoLuong1.CanGrow = false;
            this.SumofSoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \' \', \'.\', False)")});
            this.SumofSoLuong1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(411.1109F, 16.66667F);
            this.SumofSoLuong1.Name = "SumofSoLuong1";
            this.SumofSoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong1.SizeF = new System.Drawing.SizeF(66.66665F, 16.53472F);
            this.SumofSoLuong1.Tag = "CrFit";
            this.SumofSoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofSoLuong1.WordWrap = false;
            // 
            // TienHangNT1
            // 
            this.TienHangNT1.CanGrow = false;
            this.TienHangNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonMuaHang.TienHangNT], 0, \' \', \'.\', False)")});
            this.TienHangNT1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.TienHangNT1.ForeColor = System.Drawing.Color.Black;
            this.TienHangNT1.LocationFloat = new DevExpress.Utils.PointFloat(673.9582F, 19.79168F);
            this.TienHangNT1.Name = "TienHangNT1";
            this.TienHangNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TienHangNT1.SizeF = new System.Drawing.SizeF(98.82294F, 16.53471F);
            this.TienHangNT1.Tag = "CrFit";
            this.TienHangNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.TienHangNT1.WordWrap = false;
            // 
            // Text15
            // 
            this.Text15.CanGrow = false;
            this.Text15.Font = new System.Drawing.Font("Arial", 10F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(508.6814F, 19.79168F);
            this.Text15.Multiline = true;
            this.Text15.Name = "Text15";
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.SizeF = new System.Drawing.SizeF(148.6105F, 25F);
            this.Text15.Text = "Tổng tiền hàng:";
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text15.WordWrap = false;
            // 
            // Text29
            // 
            this.Text29.CanGrow = false;
            this.Text29.Font = new System.Drawing.Font("Arial", 10F);
            this.Text29.ForeColor = System.Drawing.Color.Black;
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(327.7778F, 39.58329F);
            this.Text29.Multiline = true;
            this.Text29.Name = "Text29";
            this.Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text29.SizeF = new System.Drawing.SizeF(58.33325F, 25F);
            this.Text29.Text = "%thuế:";
            this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text29.WordWrap = false;
            // 
            // Text37
            // 
            this.Text37.CanGrow = false;
            this.Text37.Font = new System.Drawing.Font("Arial", 10F);
            this.Text37.ForeColor = System.Drawing.Color.Black;
            this.Text37.LocationFloat = new DevExpress.Utils.PointFloat(582.2917F, 44.79164F);
            this.Text37.Multiline = true;
            this.Text37.Name = "Text37";
            this.Text37.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text37.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text37.Text = "Tiền thuế:";
            this.Text37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text37.WordWrap = false;
            // 
            // TienVatNT1
            // 
            this.TienVatNT1.CanGrow = false;
            this.TienVatNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonMuaHang.TienVatNT], 0, \' \', \'.\', False)")});
            this.TienVatNT1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.TienVatNT1.ForeColor = System.Drawing.Color.Black;
            this.TienVatNT1.LocationFloat = new DevExpress.Utils.PointFloat(673.9582F, 44.79164F);
            this.TienVatNT1.Name = "TienVatNT1";
            this.TienVatNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TienVatNT1.SizeF = new System.Drawing.SizeF(98.82294F, 16.53471F);
            this.TienVatNT1.Tag = "CrFit";
            this.TienVatNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.TienVatNT1.WordWrap = false;
            // 
            // MucThueSuat1
            // 
            this.MucThueSuat1.CanGrow = false;
            this.MucThueSuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonMuaHang.MucThueSuat], 0, \' \', \'.\', False)")});
            this.MucThueSuat1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.MucThueSuat1.ForeColor = System.Drawing.Color.Black;
            this.MucThueSuat1.LocationFloat = new DevExpress.Utils.PointFloat(411.1109F, 39.58329F);
            this.MucThueSuat1.Name = "MucThueSuat1";
            this.MucThueSuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MucThueSuat1.SizeF = new System.Drawing.SizeF(66.66674F, 16.53473F);
            this.MucThueSuat1.Tag = "CrFit";
            this.MucThueSuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.MucThueSuat1.WordWrap = false;
            // 
            // PageNumber1
            // 
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(713.8916F, 2.083313F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.SizeF = new System.Drawing.SizeF(61.46F, 15.34597F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsHoaDonMuaHang1
            // 
            this.dsHoaDonMuaHang1.DataSetName = "DsHoaDonMuaHang";
            this.dsHoaDonMuaHang1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPrintHoaDonMuaHang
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
            this.Line9,
            this.Line10,
            this.Line11,
            this.Line12,
            this.Line1});
            this.DataMember = "KhoanMucHoaDonMuaHang";
            this.DataSource = this.dsHoaDonMuaHang1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsHoaDonMuaHang1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    
    }
}
