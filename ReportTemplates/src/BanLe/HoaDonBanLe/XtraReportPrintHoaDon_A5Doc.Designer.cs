using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using DevExpress.XtraReports.UI;

namespace ReportTemplates.BanLe.HoaDonBanLe {
    public class XtraReportPrintHoaDon_A5Doc : DevExpress.XtraReports.UI.XtraReport {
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
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text34;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
        private DevExpress.XtraReports.UI.XRLine Box1_MoTrang;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line20;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line22;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line23;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line25;
        private DevExpress.XtraReports.UI.XRLabel Text27;
        private DevExpress.XtraReports.UI.XRLabel So1;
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
        private DevExpress.XtraReports.UI.XRLine Line1;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line4;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRPictureBox AnhLogo1;
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLabel TenHang1;
        private DevExpress.XtraReports.UI.XRLabel SoLuong1;
        private DevExpress.XtraReports.UI.XRLabel GiaBia1;
        private DevExpress.XtraReports.UI.XRLabel ThanhTien1;
        private DevExpress.XtraReports.UI.XRLabel CachDung1;
        private DevExpress.XtraReports.UI.XRLabel DonViTinh1;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRLabel Text24;
        private DevExpress.XtraReports.UI.XRLine Line5;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel Text33;
        private DevExpress.XtraReports.UI.XRLabel SoTienBangChu1;
        private DevExpress.XtraReports.UI.XRLabel TongSoTien1;
        private DevExpress.XtraReports.UI.XRLabel TongGiaBia1;
        private DevExpress.XtraReports.UI.XRLabel TienChietKhau1;
        private DevExpress.XtraReports.UI.XRLabel Text20;
        private DevExpress.XtraReports.UI.XRLabel NguoiLapPhieu1;
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DsHoaDonBanLe dsHoaDonBanLe1;
        private System.ComponentModel.IContainer components = null;

        public XtraReportPrintHoaDon_A5Doc() {
            XtraCrystalFunctions.Register();
            InitializeComponent();
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text34 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_MoTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Line20 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line22 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line23 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line25 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.So1 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.AnhLogo1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.TenHang1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.CachDung1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonViTinh1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text33 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TienChietKhau1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.NguoiLapPhieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.dsHoaDonBanLe1 = new ReportTemplates.BanLe.HoaDonBanLe.DsHoaDonBanLe();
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
            this.BottomMargin.HeightF = 25F;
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
            this.Text2,
            this.Text34,
            this.Text11,
            this.Text16,
            this.Box1_Tren,
            this.Text27,
            this.So1,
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
            this.Line1,
            this.Text4,
            this.AnhLogo1});
            this.ReportHeader.HeightF = 231.25F;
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
            this.TenHang1,
            this.SoLuong1,
            this.GiaBia1,
            this.ThanhTien1,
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
            this.Text24,
            this.Line5,
            this.Text26,
            this.Text21,
            this.Text33,
            this.SoTienBangChu1,
            this.TongSoTien1,
            this.TongGiaBia1,
            this.TienChietKhau1,
            this.Text20,
            this.NguoiLapPhieu1,
            this.Ngay1,
            this.Text7});
            this.ReportFooter.HeightF = 250.28F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang});
            this.PageFooter.HeightF = 3F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text14
            // 
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(155.56F, 73.96F);
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(261.11F, 26.39F);
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.Text = "PHIẾU XUẤT KHO";
            this.Text14.CanGrow = false;
            this.Text14.Multiline = true;
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Text13
            // 
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(13.54F, 113.19F);
            this.Text13.Name = "Text13";
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.SizeF = new System.Drawing.SizeF(40.62F, 25F);
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.Text = "Số";
            this.Text13.CanGrow = false;
            this.Text13.Multiline = true;
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text13.WordWrap = false;
            this.Text13.AutoWidth = true;
            // 
            // Line3
            // 
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(113.89F, 154.56F);
            this.Line3.Name = "Line3";
            this.Line3.LineWidth = 1;
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line3.SizeF = new System.Drawing.SizeF(171.18F, 2F);
            // 
            // Line15
            // 
            this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(62.5F, 130.25F);
            this.Line15.Name = "Line15";
            this.Line15.LineWidth = 1;
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line15.SizeF = new System.Drawing.SizeF(150F, 2F);
            // 
            // Text17
            // 
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(0F, 204.17F);
            this.Text17.Name = "Text17";
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.SizeF = new System.Drawing.SizeF(41.67F, 22.22F);
            this.Text17.Font = new System.Drawing.Font("Arial", 10F);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.Text = "STT";
            this.Text17.CanGrow = false;
            this.Text17.Multiline = true;
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(35.07F, 204.17F);
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(109.72F, 22.22F);
            this.Text2.Font = new System.Drawing.Font("Arial", 10F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.Text = "Tên thuốc";
            this.Text2.CanGrow = false;
            this.Text2.Multiline = true;
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // Text34
            // 
            this.Text34.LocationFloat = new DevExpress.Utils.PointFloat(190.28F, 205.21F);
            this.Text34.Name = "Text34";
            this.Text34.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text34.SizeF = new System.Drawing.SizeF(34.72F, 22.22F);
            this.Text34.Font = new System.Drawing.Font("Arial", 10F);
            this.Text34.ForeColor = System.Drawing.Color.Black;
            this.Text34.Text = "SL";
            this.Text34.CanGrow = false;
            this.Text34.Multiline = true;
            this.Text34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text34.WordWrap = false;
            // 
            // Text11
            // 
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(234.03F, 198.61F);
            this.Text11.Name = "Text11";
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.SizeF = new System.Drawing.SizeF(54.17F, 30.56F);
            this.Text11.Font = new System.Drawing.Font("Arial", 10F);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.Text = "Đơn giá \r\nbán lẻ";
            this.Text11.CanGrow = false;
            this.Text11.Multiline = true;
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text16
            // 
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(293.06F, 198.26F);
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(66.67F, 31.94F);
            this.Text16.Font = new System.Drawing.Font("Arial", 10F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.Text = "Thành tiền\r\nthanh toán";
            this.Text16.CanGrow = false;
            this.Text16.Multiline = true;
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(1.08F, 0F);
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(1.08F, 196.88F);
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.WidthF = 2F;
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(529.25F, 0F);
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(529.25F, 196.88F);
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.WidthF = 2F;
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(1.08F, 195.38F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.LineWidth = 2;
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(530.17F, 3F);
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(1.08F, 0F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.LineWidth = 2;
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(530.17F, 3F);
            // 
            // Box1_DongTrang
            // 
            this.Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(1.08F, 0F);
            this.Box1_DongTrang.Name = "Box1_DongTrang";
            this.Box1_DongTrang.LineWidth = 2;
            this.Box1_DongTrang.SizeF = new System.Drawing.SizeF(530.17F, 3F);
            // 
            // Box1_MoTrang
            // 
            this.Box1_MoTrang.LocationFloat = new DevExpress.Utils.PointFloat(1.08F, 0F);
            this.Box1_MoTrang.Name = "Box1_MoTrang";
            this.Box1_MoTrang.LineWidth = 2;
            this.Box1_MoTrang.SizeF = new System.Drawing.SizeF(530.17F, 3F);
            // 
            // Line20
            // 
            this.Line20.EndPointFloat = new DevExpress.Utils.PointFloat(287F, 0F);
            this.Line20.StartPointFloat = new DevExpress.Utils.PointFloat(287F, 198.96F);
            this.Line20.EndBand = this.ReportFooter;
            this.Line20.StartBand = this.ReportHeader;
            this.Line20.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line20.Name = "Line20";
            this.Line20.WidthF = 1F;
            // 
            // Line22
            // 
            this.Line22.EndPointFloat = new DevExpress.Utils.PointFloat(225.19F, 0F);
            this.Line22.StartPointFloat = new DevExpress.Utils.PointFloat(225.19F, 197.92F);
            this.Line22.EndBand = this.ReportFooter;
            this.Line22.StartBand = this.ReportHeader;
            this.Line22.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line22.Name = "Line22";
            this.Line22.WidthF = 1F;
            // 
            // Line23
            // 
            this.Line23.EndPointFloat = new DevExpress.Utils.PointFloat(146.38F, 0F);
            this.Line23.StartPointFloat = new DevExpress.Utils.PointFloat(146.38F, 197.92F);
            this.Line23.EndBand = this.ReportFooter;
            this.Line23.StartBand = this.ReportHeader;
            this.Line23.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line23.Name = "Line23";
            this.Line23.WidthF = 1F;
            // 
            // Line25
            // 
            this.Line25.EndPointFloat = new DevExpress.Utils.PointFloat(33.88F, 0F);
            this.Line25.StartPointFloat = new DevExpress.Utils.PointFloat(33.88F, 197.92F);
            this.Line25.EndBand = this.ReportFooter;
            this.Line25.StartBand = this.ReportHeader;
            this.Line25.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line25.Name = "Line25";
            this.Line25.WidthF = 1F;
            // 
            // Text27
            // 
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(54.17F, 113.19F);
            this.Text27.Name = "Text27";
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.SizeF = new System.Drawing.SizeF(8.33F, 25F);
            this.Text27.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.Text = ":";
            this.Text27.CanGrow = false;
            this.Text27.Multiline = true;
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // So1
            // 
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(68.75F, 113.19F);
            this.So1.Name = "So1";
            this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.SizeF = new System.Drawing.SizeF(144.1F, 23.68F);
            this.So1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.CanGrow = false;
            this.So1.WordWrap = true;
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.So]")});
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenKhachHang1
            // 
            this.TenKhachHang1.LocationFloat = new DevExpress.Utils.PointFloat(120.83F, 138.54F);
            this.TenKhachHang1.Name = "TenKhachHang1";
            this.TenKhachHang1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKhachHang1.SizeF = new System.Drawing.SizeF(168.96F, 17.85F);
            this.TenKhachHang1.Font = new System.Drawing.Font("Times New Roman", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.TenKhachHang1.ForeColor = System.Drawing.Color.Black;
            this.TenKhachHang1.CanGrow = true;
            this.TenKhachHang1.WordWrap = true;
            this.TenKhachHang1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.TenKhachHang]")});
            this.TenKhachHang1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 6.6F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(429.17F, 20.14F);
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.WordWrap = true;
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChi1
            // 
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 28.82F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.SizeF = new System.Drawing.SizeF(427.08F, 16.74F);
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.WordWrap = true;
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DienThoai1
            // 
            this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(145.14F, 47.92F);
            this.DienThoai1.Name = "DienThoai1";
            this.DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienThoai1.SizeF = new System.Drawing.SizeF(234.03F, 16.74F);
            this.DienThoai1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.DienThoai1.ForeColor = System.Drawing.Color.Black;
            this.DienThoai1.CanGrow = false;
            this.DienThoai1.WordWrap = true;
            this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
            this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text1
            // 
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(14.93F, 141.67F);
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(96.18F, 19.44F);
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.Text = "Khách hàng:";
            this.Text1.CanGrow = false;
            this.Text1.Multiline = true;
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text1.WordWrap = false;
            this.Text1.AutoWidth = true;
            // 
            // Text5
            // 
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(14.93F, 169.1F);
            this.Text5.Name = "Text5";
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.SizeF = new System.Drawing.SizeF(96.18F, 19.44F);
            this.Text5.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.Text = "Địa chỉ - SĐT:";
            this.Text5.CanGrow = false;
            this.Text5.Multiline = true;
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text5.WordWrap = false;
            this.Text5.AutoWidth = true;
            // 
            // Line2
            // 
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(111.46F, 181.99F);
            this.Line2.Name = "Line2";
            this.Line2.LineWidth = 1;
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line2.SizeF = new System.Drawing.SizeF(407.29F, 2F);
            // 
            // TuoiBN1
            // 
            this.TuoiBN1.LocationFloat = new DevExpress.Utils.PointFloat(331.25F, 139.93F);
            this.TuoiBN1.Name = "TuoiBN1";
            this.TuoiBN1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TuoiBN1.SizeF = new System.Drawing.SizeF(47.22F, 18.06F);
            this.TuoiBN1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TuoiBN1.ForeColor = System.Drawing.Color.Black;
            this.TuoiBN1.CanGrow = false;
            this.TuoiBN1.WordWrap = true;
            this.TuoiBN1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.TuoiBN]")});
            this.TuoiBN1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChiSDTBN1
            // 
            this.DiaChiSDTBN1.LocationFloat = new DevExpress.Utils.PointFloat(119.79F, 168.06F);
            this.DiaChiSDTBN1.Name = "DiaChiSDTBN1";
            this.DiaChiSDTBN1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiSDTBN1.SizeF = new System.Drawing.SizeF(401.04F, 18.06F);
            this.DiaChiSDTBN1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChiSDTBN1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiSDTBN1.CanGrow = true;
            this.DiaChiSDTBN1.WordWrap = true;
            this.DiaChiSDTBN1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.DiaChiSDTBN]")});
            this.DiaChiSDTBN1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GioiTinh1
            // 
            this.GioiTinh1.LocationFloat = new DevExpress.Utils.PointFloat(455.9F, 139.93F);
            this.GioiTinh1.Name = "GioiTinh1";
            this.GioiTinh1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GioiTinh1.SizeF = new System.Drawing.SizeF(56.94F, 18.06F);
            this.GioiTinh1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.GioiTinh1.ForeColor = System.Drawing.Color.Black;
            this.GioiTinh1.CanGrow = false;
            this.GioiTinh1.WordWrap = true;
            this.GioiTinh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.GioiTinh]")});
            this.GioiTinh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text8
            // 
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(292.71F, 141.67F);
            this.Text8.Name = "Text8";
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.SizeF = new System.Drawing.SizeF(35.42F, 19.44F);
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.Text = "Tuổi:";
            this.Text8.CanGrow = false;
            this.Text8.Multiline = true;
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;
            // 
            // Text9
            // 
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(388.19F, 141.67F);
            this.Text9.Name = "Text9";
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.SizeF = new System.Drawing.SizeF(62.5F, 19.44F);
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.Text = "Giới tính:";
            this.Text9.CanGrow = false;
            this.Text9.Multiline = true;
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text9.WordWrap = false;
            this.Text9.AutoWidth = true;
            // 
            // Line6
            // 
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(331.25F, 154.9F);
            this.Line6.Name = "Line6";
            this.Line6.LineWidth = 1;
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line6.SizeF = new System.Drawing.SizeF(46.88F, 2F);
            // 
            // Line8
            // 
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(454.51F, 154.56F);
            this.Line8.Name = "Line8";
            this.Line8.LineWidth = 1;
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line8.SizeF = new System.Drawing.SizeF(62.15F, 2F);
            // 
            // Line9
            // 
            this.Line9.EndPointFloat = new DevExpress.Utils.PointFloat(365.82F, 0F);
            this.Line9.StartPointFloat = new DevExpress.Utils.PointFloat(365.82F, 199.31F);
            this.Line9.EndBand = this.ReportFooter;
            this.Line9.StartBand = this.ReportHeader;
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line9.Name = "Line9";
            this.Line9.WidthF = 1F;
            // 
            // Text10
            // 
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(376.74F, 205.21F);
            this.Text10.Name = "Text10";
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.SizeF = new System.Drawing.SizeF(144.79F, 19.1F);
            this.Text10.Font = new System.Drawing.Font("Arial", 10F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.Text = "Cách dùng";
            this.Text10.CanGrow = false;
            this.Text10.Multiline = true;
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text10.WordWrap = false;
            // 
            // Text6
            // 
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(92.71F, 48.61F);
            this.Text6.Name = "Text6";
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.SizeF = new System.Drawing.SizeF(48.96F, 15.35F);
            this.Text6.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.Text = "Hotline:";
            this.Text6.CanGrow = false;
            this.Text6.Multiline = true;
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line1
            // 
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(4.17F, 229.75F);
            this.Line1.Name = "Line1";
            this.Line1.LineWidth = 2;
            this.Line1.SizeF = new System.Drawing.SizeF(553.47F, 3F);
            // 
            // Line4
            // 
            this.Line4.EndPointFloat = new DevExpress.Utils.PointFloat(186.31F, 0F);
            this.Line4.StartPointFloat = new DevExpress.Utils.PointFloat(186.31F, 198.26F);
            this.Line4.EndBand = this.ReportFooter;
            this.Line4.StartBand = this.ReportHeader;
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line4.Name = "Line4";
            this.Line4.WidthF = 1F;
            // 
            // Text4
            // 
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(149.31F, 205.21F);
            this.Text4.Name = "Text4";
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.SizeF = new System.Drawing.SizeF(31.94F, 22.22F);
            this.Text4.Font = new System.Drawing.Font("Arial", 10F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.Text = "ĐVT";
            this.Text4.CanGrow = false;
            this.Text4.Multiline = true;
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text4.WordWrap = false;
            // 
            // AnhLogo1
            // 
            this.AnhLogo1.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 0.69F);
            this.AnhLogo1.Name = "AnhLogo1";
            this.AnhLogo1.SizeF = new System.Drawing.SizeF(69.1F, 83.33F);
            this.AnhLogo1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.AnhLogo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Logo.AnhLogo]")});
            // 
            // RecordNumber1
            // 
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(4.17F, 5.9F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(27.78F, 13.89F);
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 8F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.CanGrow = true;
            this.RecordNumber1.WordWrap = true;
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DataSource.CurrentRowIndex] + 1")});
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line7
            // 
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 0F);
            this.Line7.Name = "Line7";
            this.Line7.LineWidth = 1;
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line7.SizeF = new System.Drawing.SizeF(556.25F, 2F);
            // 
            // TenHang1
            // 
            this.TenHang1.LocationFloat = new DevExpress.Utils.PointFloat(38.19F, 4.17F);
            this.TenHang1.Name = "TenHang1";
            this.TenHang1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenHang1.SizeF = new System.Drawing.SizeF(105.56F, 16.39F);
            this.TenHang1.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.TenHang1.ForeColor = System.Drawing.Color.Black;
            this.TenHang1.CanGrow = true;
            this.TenHang1.WordWrap = true;
            this.TenHang1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenHang]")});
            this.TenHang1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenHang1.ProcessDuplicatesMode = DevExpress.XtraReports.UI.ProcessDuplicatesMode.Suppress;
            // 
            // SoLuong1
            // 
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(189.24F, 4.17F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.SizeF = new System.Drawing.SizeF(33.75F, 16.39F);
            this.SoLuong1.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.WordWrap = true;
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \' \', \' \', False)")});
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GiaBia1
            // 
            this.GiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(229.17F, 4.51F);
            this.GiaBia1.Name = "GiaBia1";
            this.GiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaBia1.SizeF = new System.Drawing.SizeF(56.6F, 16.39F);
            this.GiaBia1.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.GiaBia1.ForeColor = System.Drawing.Color.Black;
            this.GiaBia1.CanGrow = false;
            this.GiaBia1.WordWrap = true;
            this.GiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaBia], 0, \' \', \' \', False)")});
            this.GiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ThanhTien1
            // 
            this.ThanhTien1.LocationFloat = new DevExpress.Utils.PointFloat(290.62F, 4.17F);
            this.ThanhTien1.Name = "ThanhTien1";
            this.ThanhTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTien1.SizeF = new System.Drawing.SizeF(73.26F, 16.39F);
            this.ThanhTien1.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.ThanhTien1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTien1.CanGrow = false;
            this.ThanhTien1.WordWrap = true;
            this.ThanhTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTien], 0, \' \', \' \', False)")});
            this.ThanhTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // CachDung1
            // 
            this.CachDung1.LocationFloat = new DevExpress.Utils.PointFloat(372.57F, 4.17F);
            this.CachDung1.Name = "CachDung1";
            this.CachDung1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.CachDung1.SizeF = new System.Drawing.SizeF(152.43F, 16.39F);
            this.CachDung1.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.CachDung1.ForeColor = System.Drawing.Color.Black;
            this.CachDung1.CanGrow = true;
            this.CachDung1.WordWrap = true;
            this.CachDung1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CachDung]")});
            this.CachDung1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.CachDung1.ProcessDuplicatesMode = DevExpress.XtraReports.UI.ProcessDuplicatesMode.Suppress;
            // 
            // DonViTinh1
            // 
            this.DonViTinh1.LocationFloat = new DevExpress.Utils.PointFloat(150.69F, 4.17F);
            this.DonViTinh1.Name = "DonViTinh1";
            this.DonViTinh1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonViTinh1.SizeF = new System.Drawing.SizeF(35.14F, 16.39F);
            this.DonViTinh1.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.DonViTinh1.ForeColor = System.Drawing.Color.Black;
            this.DonViTinh1.CanGrow = false;
            this.DonViTinh1.WordWrap = true;
            this.DonViTinh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DonViTinh]")});
            this.DonViTinh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text23
            // 
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(342.36F, 105.9F);
            this.Text23.Name = "Text23";
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.Text = "Người mua hàng";
            this.Text23.CanGrow = false;
            this.Text23.Multiline = true;
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text23.WordWrap = false;
            // 
            // Text24
            // 
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(6.94F, 75F);
            this.Text24.Name = "Text24";
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.SizeF = new System.Drawing.SizeF(166.67F, 25F);
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.Text = "Số tiền viết bằng chữ:";
            this.Text24.CanGrow = false;
            this.Text24.Multiline = true;
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text24.WordWrap = false;
            this.Text24.AutoWidth = true;
            // 
            // Line5
            // 
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(173.61F, 90.67F);
            this.Line5.Name = "Line5";
            this.Line5.LineWidth = 1;
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line5.SizeF = new System.Drawing.SizeF(351.39F, 2F);
            // 
            // Text26
            // 
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(210.76F, 50.35F);
            this.Text26.Name = "Text26";
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.SizeF = new System.Drawing.SizeF(189.58F, 18.06F);
            this.Text26.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.Text = "Tổng tiền thanh toán (VNĐ):";
            this.Text26.CanGrow = false;
            this.Text26.Multiline = true;
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text26.WordWrap = false;
            // 
            // Text21
            // 
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(35.42F, 104.86F);
            this.Text21.Name = "Text21";
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.SizeF = new System.Drawing.SizeF(169.79F, 25F);
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.Text = "Nhân viên bán hàng";
            this.Text21.CanGrow = false;
            this.Text21.Multiline = true;
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            // 
            // Text33
            // 
            this.Text33.LocationFloat = new DevExpress.Utils.PointFloat(224.31F, 7.29F);
            this.Text33.Name = "Text33";
            this.Text33.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text33.SizeF = new System.Drawing.SizeF(175F, 18.06F);
            this.Text33.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text33.ForeColor = System.Drawing.Color.Black;
            this.Text33.Text = "Tổng tiền giá bán lẻ (VNĐ):";
            this.Text33.CanGrow = false;
            this.Text33.Multiline = true;
            this.Text33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text33.WordWrap = false;
            // 
            // SoTienBangChu1
            // 
            this.SoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(176.39F, 75.35F);
            this.SoTienBangChu1.Name = "SoTienBangChu1";
            this.SoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTienBangChu1.SizeF = new System.Drawing.SizeF(343.4F, 22.29F);
            this.SoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.SoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.SoTienBangChu1.CanGrow = true;
            this.SoTienBangChu1.WordWrap = true;
            this.SoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.SoTienBangChu]")});
            this.SoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TongSoTien1
            // 
            this.TongSoTien1.LocationFloat = new DevExpress.Utils.PointFloat(403.12F, 50.69F);
            this.TongSoTien1.Name = "TongSoTien1";
            this.TongSoTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTien1.SizeF = new System.Drawing.SizeF(115.69F, 16.53F);
            this.TongSoTien1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.TongSoTien1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTien1.CanGrow = false;
            this.TongSoTien1.WordWrap = true;
            this.TongSoTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Master_HoaDonBanLe.TongSoTien], 0, \' \', \' \', False)")});
            this.TongSoTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // TongGiaBia1
            // 
            this.TongGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(403.12F, 7.29F);
            this.TongGiaBia1.Name = "TongGiaBia1";
            this.TongGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongGiaBia1.SizeF = new System.Drawing.SizeF(115.69F, 16.53F);
            this.TongGiaBia1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.TongGiaBia1.ForeColor = System.Drawing.Color.Black;
            this.TongGiaBia1.CanGrow = false;
            this.TongGiaBia1.WordWrap = true;
            this.TongGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Master_HoaDonBanLe.TongGiaBia], 0, \' \', \' \', False)")});
            this.TongGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // TienChietKhau1
            // 
            this.TienChietKhau1.LocationFloat = new DevExpress.Utils.PointFloat(404.17F, 28.47F);
            this.TienChietKhau1.Name = "TienChietKhau1";
            this.TienChietKhau1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TienChietKhau1.SizeF = new System.Drawing.SizeF(115.69F, 16.53F);
            this.TienChietKhau1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.TienChietKhau1.ForeColor = System.Drawing.Color.Black;
            this.TienChietKhau1.CanGrow = false;
            this.TienChietKhau1.WordWrap = true;
            this.TienChietKhau1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Master_HoaDonBanLe.TienChietKhau], 0, \' \', \' \', False)")});
            this.TienChietKhau1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text20
            // 
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(224.31F, 28.82F);
            this.Text20.Name = "Text20";
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.SizeF = new System.Drawing.SizeF(175F, 18.06F);
            this.Text20.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.Text = "Chiết khấu (VNĐ):";
            this.Text20.CanGrow = false;
            this.Text20.Multiline = true;
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text20.WordWrap = false;
            // 
            // NguoiLapPhieu1
            // 
            this.NguoiLapPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(0.69F, 186.81F);
            this.NguoiLapPhieu1.Name = "NguoiLapPhieu1";
            this.NguoiLapPhieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NguoiLapPhieu1.SizeF = new System.Drawing.SizeF(226.04F, 20.9F);
            this.NguoiLapPhieu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.NguoiLapPhieu1.ForeColor = System.Drawing.Color.Black;
            this.NguoiLapPhieu1.CanGrow = false;
            this.NguoiLapPhieu1.WordWrap = true;
            this.NguoiLapPhieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[User.NguoiLapPhieu]")});
            this.NguoiLapPhieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Ngay1
            // 
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(2.08F, 237.15F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.SizeF = new System.Drawing.SizeF(190.62F, 13.12F);
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = true;
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Master_HoaDonBanLe.Ngay], \'\'\'Ngày \'\'d\'\' tháng \'\'M\'\' năm \'\'yyyy\'\'  \'\'h\'\':\'\'mm\'\':\'\'sstt\', \'AM\', \'PM\'" +
                        ")")});
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text7
            // 
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(94.79F, 210.76F);
            this.Text7.Name = "Text7";
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.SizeF = new System.Drawing.SizeF(376.04F, 21.88F);
            this.Text7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.Text = "Thuốc khách hàng đã nhận xin miễn đổi trả lại";
            this.Text7.CanGrow = false;
            this.Text7.Multiline = true;
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text7.WordWrap = false;
            // 
            // dsHoaDonBanLe1
            // 
            this.dsHoaDonBanLe1.DataSetName = "DsHoaDonBanLe";
            this.dsHoaDonBanLe1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPrintHoaDon_A5Doc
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
            this.Line20,
            this.Line22,
            this.Line23,
            this.Line25,
            this.Line9,
            this.Line4});
            this.DataMember = "Detail_HoaDonBanLe";
            this.DataSource = this.dsHoaDonBanLe1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 0, 25, 25);
            this.PageHeight = 827;
            this.PageWidth = 583;
            this.PaperKind = System.Drawing.Printing.PaperKind.A5;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsHoaDonBanLe1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
