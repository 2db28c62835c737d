namespace ReportTemplates.QuanLyQuy.PhieuThu
{
    partial class XtraReportPhieuThuClinic
    {
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLine Line8;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLine Line6;
        private DevExpress.XtraReports.UI.XRLine Line2;
        private DevExpress.XtraReports.UI.XRLine Line1;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text19;
        private DevExpress.XtraReports.UI.XRLine Line5;
        private DevExpress.XtraReports.UI.XRLine Line12;
        private DevExpress.XtraReports.UI.XRLabel Text27;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRLine Line11;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel Text29;
        private DevExpress.XtraReports.UI.XRLabel Text30;
        private DevExpress.XtraReports.UI.XRLabel Text31;
        private DevExpress.XtraReports.UI.XRLabel Text32;
        private DevExpress.XtraReports.UI.XRLabel SoPhieuDK1;
        private DevExpress.XtraReports.UI.XRLine Line15;
        private DevExpress.XtraReports.UI.XRLine Line16;
        private DevExpress.XtraReports.UI.XRLine Line17;
        private DevExpress.XtraReports.UI.XRLine Line18;
        private DevExpress.XtraReports.UI.XRLine Line19;
        private DevExpress.XtraReports.UI.XRLine Line20;
        private DevExpress.XtraReports.UI.XRLine Line21;
        private DevExpress.XtraReports.UI.XRLabel Text33;
        private DevExpress.XtraReports.UI.XRLabel Tuoi1;
        private DevExpress.XtraReports.UI.XRLabel SoTheBHYT1;
        private DevExpress.XtraReports.UI.XRLabel SoCMND1;
        private DevExpress.XtraReports.UI.XRLabel BacSi1;
        private DevExpress.XtraReports.UI.XRLabel PhongBan1;
        private DevExpress.XtraReports.UI.XRLabel TinhTrangBenh1;
        private DevExpress.XtraReports.UI.XRLabel NguoiLamPhieu1;
        private DevExpress.XtraReports.UI.XRLabel So1;
        private DevExpress.XtraReports.UI.XRLabel SoHieuTaiKhoanGhiNo1;
        private DevExpress.XtraReports.UI.XRLabel SoHieuTaiKhoanGhiCo1;
        private DevExpress.XtraReports.UI.XRLabel MaDoiTuong1;
        private DevExpress.XtraReports.UI.XRLabel TenNguoiNopTien1;
        private DevExpress.XtraReports.UI.XRLabel DiaChiDoiTuong1;
        private DevExpress.XtraReports.UI.XRLabel LyDo1;
        private DevExpress.XtraReports.UI.XRLabel SoTienBangChu2;
        private DevExpress.XtraReports.UI.XRLabel Ngay2;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLine Line9;
        private DevExpress.XtraReports.UI.XRLabel GioiTinh2;
        private DevExpress.XtraReports.UI.XRLabel NamSinh1;
        private DevExpress.XtraReports.UI.XRLabel DienThoai1;
        private DevExpress.XtraReports.UI.XRLabel TenNguoiNopTien2;
        private DevExpress.XtraReports.UI.XRLabel SDTBenhNhan1;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLine Line10;
        private DevExpress.XtraReports.UI.XRLine Line22;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLine Line14;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRLabel TienGiaLe1;
        private DevExpress.XtraReports.UI.XRLabel TienChietKhau1;
        private DevExpress.XtraReports.UI.XRLabel TienThanhToan1;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DsPhieuThu dsPhieuThu1;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        public DevExpress.XtraReports.UI.XRBarCode xrBarCode1;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator1 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.Line10 = new DevExpress.XtraReports.UI.XRLine();
            this.Ngay2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrBarCode1 = new DevExpress.XtraReports.UI.XRBarCode();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.Line6 = new DevExpress.XtraReports.UI.XRLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRLine();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line11 = new DevExpress.XtraReports.UI.XRLine();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text29 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text30 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text31 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text32 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoPhieuDK1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line15 = new DevExpress.XtraReports.UI.XRLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRLine();
            this.Line17 = new DevExpress.XtraReports.UI.XRLine();
            this.Line18 = new DevExpress.XtraReports.UI.XRLine();
            this.Line19 = new DevExpress.XtraReports.UI.XRLine();
            this.Line20 = new DevExpress.XtraReports.UI.XRLine();
            this.Line21 = new DevExpress.XtraReports.UI.XRLine();
            this.Text33 = new DevExpress.XtraReports.UI.XRLabel();
            this.Tuoi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTheBHYT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoCMND1 = new DevExpress.XtraReports.UI.XRLabel();
            this.BacSi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PhongBan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TinhTrangBenh1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NguoiLamPhieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.So1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuTaiKhoanGhiNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuTaiKhoanGhiCo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaDoiTuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenNguoiNopTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChiDoiTuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.LyDo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTienBangChu2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.GioiTinh2 = new DevExpress.XtraReports.UI.XRLabel();
            this.NamSinh1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenNguoiNopTien2 = new DevExpress.XtraReports.UI.XRLabel();
            this.SDTBenhNhan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line22 = new DevExpress.XtraReports.UI.XRLine();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line14 = new DevExpress.XtraReports.UI.XRLine();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.TienGiaLe1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TienChietKhau1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TienThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.dsPhieuThu1 = new DsPhieuThu();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuThu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line10,
            this.Ngay2,
            this.xrPictureBox1,
            this.xrBarCode1,
            this.Line8,
            this.Line7,
            this.Text5,
            this.Text4,
            this.Text22,
            this.Text14,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Text1,
            this.Text9,
            this.Line4,
            this.Text21,
            this.Line3,
            this.Line6,
            this.Line2,
            this.Line1,
            this.Text6,
            this.Text3,
            this.Text2,
            this.Text19,
            this.Line5,
            this.Line12,
            this.Text27,
            this.Text23,
            this.Line11,
            this.Text26,
            this.Text28,
            this.Text29,
            this.Text30,
            this.Text31,
            this.Text32,
            this.SoPhieuDK1,
            this.Line15,
            this.Line16,
            this.Line17,
            this.Line18,
            this.Line19,
            this.Line20,
            this.Line21,
            this.Text33,
            this.Tuoi1,
            this.SoTheBHYT1,
            this.SoCMND1,
            this.BacSi1,
            this.PhongBan1,
            this.TinhTrangBenh1,
            this.NguoiLamPhieu1,
            this.So1,
            this.SoHieuTaiKhoanGhiNo1,
            this.SoHieuTaiKhoanGhiCo1,
            this.MaDoiTuong1,
            this.TenNguoiNopTien1,
            this.DiaChiDoiTuong1,
            this.LyDo1,
            this.SoTienBangChu2,
            this.Text7,
            this.Line9,
            this.GioiTinh2,
            this.NamSinh1,
            this.DienThoai1,
            this.TenNguoiNopTien2,
            this.SDTBenhNhan1,
            this.Text8,
            this.Line22,
            this.Text11,
            this.Line14,
            this.Text12,
            this.TienGiaLe1,
            this.TienChietKhau1,
            this.TienThanhToan1});
            this.ReportHeader.HeightF = 480F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // Line10
            // 
            this.Line10.BackColor = System.Drawing.Color.White;
            this.Line10.BorderColor = System.Drawing.Color.Black;
            this.Line10.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line10.ForeColor = System.Drawing.Color.Black;
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(572F, 261F);
            this.Line10.Name = "Line10";
            this.Line10.SizeF = new System.Drawing.SizeF(182F, 2F);
            this.Line10.StylePriority.UseBorders = false;
            // 
            // Ngay2
            // 
            this.Ngay2.BackColor = System.Drawing.Color.White;
            this.Ngay2.BorderColor = System.Drawing.Color.Black;
            this.Ngay2.CanGrow = false;
            this.Ngay2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ngay]")});
            this.Ngay2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Ngay2.ForeColor = System.Drawing.Color.Black;
            this.Ngay2.LocationFloat = new DevExpress.Utils.PointFloat(165F, 100F);
            this.Ngay2.Name = "Ngay2";
            this.Ngay2.SizeF = new System.Drawing.SizeF(276F, 20F);
            this.Ngay2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Logo.AnhLogo]")});
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(82.91665F, 98.75F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrBarCode1
            // 
            this.xrBarCode1.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.xrBarCode1.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            this.xrBarCode1.AutoModule = true;
            this.xrBarCode1.LocationFloat = new DevExpress.Utils.PointFloat(696F, 0F);
            this.xrBarCode1.Name = "xrBarCode1";
            this.xrBarCode1.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 10, 0, 0, 100F);
            this.xrBarCode1.ShowText = false;
            this.xrBarCode1.SizeF = new System.Drawing.SizeF(80F, 70F);
            this.xrBarCode1.StylePriority.UseTextAlignment = false;
            qrCodeGenerator1.CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Byte;
            qrCodeGenerator1.Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version1;
            this.xrBarCode1.Symbology = qrCodeGenerator1;
            this.xrBarCode1.Text = "PĐK20201017-0003";
            this.xrBarCode1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            // 
            // Line8
            // 
            this.Line8.BackColor = System.Drawing.Color.White;
            this.Line8.BorderColor = System.Drawing.Color.Black;
            this.Line8.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line8.ForeColor = System.Drawing.Color.Black;
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(644F, 140F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(108F, 2F);
            this.Line8.StylePriority.UseBorders = false;
            // 
            // Line7
            // 
            this.Line7.BackColor = System.Drawing.Color.White;
            this.Line7.BorderColor = System.Drawing.Color.Black;
            this.Line7.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line7.ForeColor = System.Drawing.Color.Black;
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(644F, 115F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(108F, 2F);
            this.Line7.StylePriority.UseBorders = false;
            // 
            // Text5
            // 
            this.Text5.BackColor = System.Drawing.Color.White;
            this.Text5.BorderColor = System.Drawing.Color.Black;
            this.Text5.CanGrow = false;
            this.Text5.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(550F, 121F);
            this.Text5.Name = "Text5";
            this.Text5.SizeF = new System.Drawing.SizeF(25F, 19F);
            this.Text5.Text = "Có:";
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text4
            // 
            this.Text4.BackColor = System.Drawing.Color.White;
            this.Text4.BorderColor = System.Drawing.Color.Black;
            this.Text4.CanGrow = false;
            this.Text4.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(550F, 98.99998F);
            this.Text4.Name = "Text4";
            this.Text4.SizeF = new System.Drawing.SizeF(27F, 25F);
            this.Text4.Text = "Nợ:";
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text22
            // 
            this.Text22.BackColor = System.Drawing.Color.White;
            this.Text22.BorderColor = System.Drawing.Color.Black;
            this.Text22.CanGrow = false;
            this.Text22.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(33F, 137F);
            this.Text22.Name = "Text22";
            this.Text22.SizeF = new System.Drawing.SizeF(90F, 25F);
            this.Text22.Text = "Số phiếu ĐK:";
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text14
            // 
            this.Text14.BackColor = System.Drawing.Color.White;
            this.Text14.BorderColor = System.Drawing.Color.Black;
            this.Text14.CanGrow = false;
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(86F, 76F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new System.Drawing.SizeF(422F, 33F);
            this.Text14.Text = "PHIẾU ĐĂNG KÍ KHÁM KIÊM THU TIỀN";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.BackColor = System.Drawing.Color.White;
            this.TenDoanhNghiep1.BorderColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(91F, 6F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(568F, 20F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChi1
            // 
            this.DiaChi1.BackColor = System.Drawing.Color.White;
            this.DiaChi1.BorderColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(91F, 29F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new System.Drawing.SizeF(568F, 18F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text1
            // 
            this.Text1.BackColor = System.Drawing.Color.White;
            this.Text1.BorderColor = System.Drawing.Color.Black;
            this.Text1.CanGrow = false;
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(33F, 163F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new System.Drawing.SizeF(116F, 25F);
            this.Text1.Text = "Người nộp tiền:";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text9
            // 
            this.Text9.BackColor = System.Drawing.Color.White;
            this.Text9.BorderColor = System.Drawing.Color.Black;
            this.Text9.CanGrow = false;
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(143F, 391F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new System.Drawing.SizeF(141F, 25F);
            this.Text9.Text = "Thu ngân";
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line4
            // 
            this.Line4.BackColor = System.Drawing.Color.White;
            this.Line4.BorderColor = System.Drawing.Color.Black;
            this.Line4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line4.ForeColor = System.Drawing.Color.Black;
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(144F, 344F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(124F, 2F);
            this.Line4.StylePriority.UseBorders = false;
            // 
            // Text21
            // 
            this.Text21.BackColor = System.Drawing.Color.White;
            this.Text21.BorderColor = System.Drawing.Color.Black;
            this.Text21.CanGrow = false;
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(33F, 353F);
            this.Text21.Name = "Text21";
            this.Text21.SizeF = new System.Drawing.SizeF(108F, 25F);
            this.Text21.Text = "(Viết bằng chữ)";
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line3
            // 
            this.Line3.BackColor = System.Drawing.Color.White;
            this.Line3.BorderColor = System.Drawing.Color.Black;
            this.Line3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line3.ForeColor = System.Drawing.Color.Black;
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(114F, 316F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(638F, 2F);
            this.Line3.StylePriority.UseBorders = false;
            // 
            // Line6
            // 
            this.Line6.BackColor = System.Drawing.Color.Transparent;
            this.Line6.BorderColor = System.Drawing.Color.Black;
            this.Line6.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.DashDot;
            this.Line6.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line6.ForeColor = System.Drawing.Color.Black;
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(143F, 371F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(609F, 2F);
            this.Line6.StylePriority.UseBackColor = false;
            this.Line6.StylePriority.UseBorderDashStyle = false;
            this.Line6.StylePriority.UseBorders = false;
            // 
            // Line2
            // 
            this.Line2.BackColor = System.Drawing.Color.White;
            this.Line2.BorderColor = System.Drawing.Color.Black;
            this.Line2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line2.ForeColor = System.Drawing.Color.Black;
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(91F, 261F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(443F, 2F);
            this.Line2.StylePriority.UseBorders = false;
            // 
            // Line1
            // 
            this.Line1.BackColor = System.Drawing.Color.Transparent;
            this.Line1.BorderColor = System.Drawing.Color.Black;
            this.Line1.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.DashDot;
            this.Line1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line1.ForeColor = System.Drawing.Color.Black;
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(158F, 180F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(202F, 2F);
            this.Line1.StylePriority.UseBorders = false;
            // 
            // Text6
            // 
            this.Text6.BackColor = System.Drawing.Color.White;
            this.Text6.BorderColor = System.Drawing.Color.Black;
            this.Text6.CanGrow = false;
            this.Text6.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(32F, 328F);
            this.Text6.Name = "Text6";
            this.Text6.SizeF = new System.Drawing.SizeF(104F, 25F);
            this.Text6.Text = "Số tiền phải trả:";
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text3
            // 
            this.Text3.BackColor = System.Drawing.Color.White;
            this.Text3.BorderColor = System.Drawing.Color.Black;
            this.Text3.CanGrow = false;
            this.Text3.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(32F, 297F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text3.Text = "Lý do thu:";
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text2
            // 
            this.Text2.BackColor = System.Drawing.Color.White;
            this.Text2.BorderColor = System.Drawing.Color.Black;
            this.Text2.CanGrow = false;
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(32F, 244F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new System.Drawing.SizeF(59F, 25.00002F);
            this.Text2.Text = "Địa chỉ:";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text19
            // 
            this.Text19.BackColor = System.Drawing.Color.White;
            this.Text19.BorderColor = System.Drawing.Color.Black;
            this.Text19.CanGrow = false;
            this.Text19.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(515F, 391F);
            this.Text19.Name = "Text19";
            this.Text19.SizeF = new System.Drawing.SizeF(141F, 25F);
            this.Text19.Text = "Người nộp tiền";
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line5
            // 
            this.Line5.BackColor = System.Drawing.Color.White;
            this.Line5.BorderColor = System.Drawing.Color.Black;
            this.Line5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line5.ForeColor = System.Drawing.Color.Black;
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(125F, 153F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(379F, 2F);
            this.Line5.StylePriority.UseBorders = false;
            // 
            // Line12
            // 
            this.Line12.BackColor = System.Drawing.Color.White;
            this.Line12.BorderColor = System.Drawing.Color.Black;
            this.Line12.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line12.ForeColor = System.Drawing.Color.Black;
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line12.LocationFloat = new DevExpress.Utils.PointFloat(541F, 180F);
            this.Line12.Name = "Line12";
            this.Line12.SizeF = new System.Drawing.SizeF(215F, 2F);
            this.Line12.StylePriority.UseBorders = false;
            // 
            // Text27
            // 
            this.Text27.BackColor = System.Drawing.Color.White;
            this.Text27.BorderColor = System.Drawing.Color.Black;
            this.Text27.CanGrow = false;
            this.Text27.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(516F, 163F);
            this.Text27.Name = "Text27";
            this.Text27.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text27.Text = "Mã:";
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text23
            // 
            this.Text23.BackColor = System.Drawing.Color.White;
            this.Text23.BorderColor = System.Drawing.Color.Black;
            this.Text23.CanGrow = false;
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(550F, 75.99999F);
            this.Text23.Name = "Text23";
            this.Text23.SizeF = new System.Drawing.SizeF(90F, 19F);
            this.Text23.Text = "Số phiếu thu:";
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line11
            // 
            this.Line11.BackColor = System.Drawing.Color.White;
            this.Line11.BorderColor = System.Drawing.Color.Black;
            this.Line11.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line11.ForeColor = System.Drawing.Color.Black;
            this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line11.LocationFloat = new DevExpress.Utils.PointFloat(644F, 90.99998F);
            this.Line11.Name = "Line11";
            this.Line11.SizeF = new System.Drawing.SizeF(108F, 2F);
            this.Line11.StylePriority.UseBorders = false;
            // 
            // Text26
            // 
            this.Text26.BackColor = System.Drawing.Color.White;
            this.Text26.BorderColor = System.Drawing.Color.Black;
            this.Text26.CanGrow = false;
            this.Text26.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(33F, 188F);
            this.Text26.Name = "Text26";
            this.Text26.SizeF = new System.Drawing.SizeF(68F, 25F);
            this.Text26.Text = "Năm sinh:";
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text28
            // 
            this.Text28.BackColor = System.Drawing.Color.White;
            this.Text28.BorderColor = System.Drawing.Color.Black;
            this.Text28.CanGrow = false;
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(33F, 215F);
            this.Text28.Name = "Text28";
            this.Text28.SizeF = new System.Drawing.SizeF(45F, 25F);
            this.Text28.Text = "Bác sĩ:";
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text29
            // 
            this.Text29.BackColor = System.Drawing.Color.White;
            this.Text29.BorderColor = System.Drawing.Color.Black;
            this.Text29.CanGrow = false;
            this.Text29.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text29.ForeColor = System.Drawing.Color.Black;
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(179F, 189F);
            this.Text29.Name = "Text29";
            this.Text29.SizeF = new System.Drawing.SizeF(33F, 25F);
            this.Text29.Text = "Tuổi:";
            this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text30
            // 
            this.Text30.BackColor = System.Drawing.Color.White;
            this.Text30.BorderColor = System.Drawing.Color.Black;
            this.Text30.CanGrow = false;
            this.Text30.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text30.ForeColor = System.Drawing.Color.Black;
            this.Text30.LocationFloat = new DevExpress.Utils.PointFloat(295F, 189F);
            this.Text30.Name = "Text30";
            this.Text30.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text30.Text = "Số CMND:";
            this.Text30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text31
            // 
            this.Text31.BackColor = System.Drawing.Color.White;
            this.Text31.BorderColor = System.Drawing.Color.Black;
            this.Text31.CanGrow = false;
            this.Text31.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text31.ForeColor = System.Drawing.Color.Black;
            this.Text31.LocationFloat = new DevExpress.Utils.PointFloat(516F, 189F);
            this.Text31.Name = "Text31";
            this.Text31.SizeF = new System.Drawing.SizeF(93F, 25F);
            this.Text31.Text = "Số thẻ BHYT:";
            this.Text31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text32
            // 
            this.Text32.BackColor = System.Drawing.Color.White;
            this.Text32.BorderColor = System.Drawing.Color.Black;
            this.Text32.CanGrow = false;
            this.Text32.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text32.ForeColor = System.Drawing.Color.Black;
            this.Text32.LocationFloat = new DevExpress.Utils.PointFloat(292F, 218F);
            this.Text32.Name = "Text32";
            this.Text32.SizeF = new System.Drawing.SizeF(140F, 25F);
            this.Text32.Text = "Phòng chuyên môn:";
            this.Text32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoPhieuDK1
            // 
            this.SoPhieuDK1.BackColor = System.Drawing.Color.White;
            this.SoPhieuDK1.BorderColor = System.Drawing.Color.Black;
            this.SoPhieuDK1.CanGrow = false;
            this.SoPhieuDK1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoPhieuDK]")});
            this.SoPhieuDK1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.SoPhieuDK1.ForeColor = System.Drawing.Color.Black;
            this.SoPhieuDK1.LocationFloat = new DevExpress.Utils.PointFloat(133F, 135F);
            this.SoPhieuDK1.Name = "SoPhieuDK1";
            this.SoPhieuDK1.SizeF = new System.Drawing.SizeF(362F, 23F);
            this.SoPhieuDK1.StylePriority.UseFont = false;
            this.SoPhieuDK1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line15
            // 
            this.Line15.BackColor = System.Drawing.Color.White;
            this.Line15.BorderColor = System.Drawing.Color.Black;
            this.Line15.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line15.ForeColor = System.Drawing.Color.Black;
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(104F, 206F);
            this.Line15.Name = "Line15";
            this.Line15.SizeF = new System.Drawing.SizeF(61F, 2F);
            this.Line15.StylePriority.UseBorders = false;
            // 
            // Line16
            // 
            this.Line16.BackColor = System.Drawing.Color.White;
            this.Line16.BorderColor = System.Drawing.Color.Black;
            this.Line16.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line16.ForeColor = System.Drawing.Color.Black;
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line16.LocationFloat = new DevExpress.Utils.PointFloat(215F, 205F);
            this.Line16.Name = "Line16";
            this.Line16.SizeF = new System.Drawing.SizeF(69F, 2F);
            this.Line16.StylePriority.UseBorders = false;
            // 
            // Line17
            // 
            this.Line17.BackColor = System.Drawing.Color.White;
            this.Line17.BorderColor = System.Drawing.Color.Black;
            this.Line17.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line17.ForeColor = System.Drawing.Color.Black;
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line17.LocationFloat = new DevExpress.Utils.PointFloat(373F, 206F);
            this.Line17.Name = "Line17";
            this.Line17.SizeF = new System.Drawing.SizeF(129F, 2F);
            this.Line17.StylePriority.UseBorders = false;
            // 
            // Line18
            // 
            this.Line18.BackColor = System.Drawing.Color.White;
            this.Line18.BorderColor = System.Drawing.Color.Black;
            this.Line18.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line18.ForeColor = System.Drawing.Color.Black;
            this.Line18.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line18.LocationFloat = new DevExpress.Utils.PointFloat(608F, 206F);
            this.Line18.Name = "Line18";
            this.Line18.SizeF = new System.Drawing.SizeF(148F, 2F);
            this.Line18.StylePriority.UseBorders = false;
            // 
            // Line19
            // 
            this.Line19.BackColor = System.Drawing.Color.White;
            this.Line19.BorderColor = System.Drawing.Color.Black;
            this.Line19.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line19.ForeColor = System.Drawing.Color.Black;
            this.Line19.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line19.LocationFloat = new DevExpress.Utils.PointFloat(83F, 234F);
            this.Line19.Name = "Line19";
            this.Line19.SizeF = new System.Drawing.SizeF(200F, 2F);
            this.Line19.StylePriority.UseBorders = false;
            // 
            // Line20
            // 
            this.Line20.BackColor = System.Drawing.Color.White;
            this.Line20.BorderColor = System.Drawing.Color.Black;
            this.Line20.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line20.ForeColor = System.Drawing.Color.Black;
            this.Line20.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line20.LocationFloat = new DevExpress.Utils.PointFloat(419F, 234F);
            this.Line20.Name = "Line20";
            this.Line20.SizeF = new System.Drawing.SizeF(338F, 2F);
            this.Line20.StylePriority.UseBorders = false;
            // 
            // Line21
            // 
            this.Line21.BackColor = System.Drawing.Color.White;
            this.Line21.BorderColor = System.Drawing.Color.Black;
            this.Line21.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line21.ForeColor = System.Drawing.Color.Black;
            this.Line21.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line21.LocationFloat = new DevExpress.Utils.PointFloat(156F, 289F);
            this.Line21.Name = "Line21";
            this.Line21.SizeF = new System.Drawing.SizeF(597F, 2F);
            this.Line21.StylePriority.UseBorders = false;
            // 
            // Text33
            // 
            this.Text33.BackColor = System.Drawing.Color.White;
            this.Text33.BorderColor = System.Drawing.Color.Black;
            this.Text33.CanGrow = false;
            this.Text33.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text33.ForeColor = System.Drawing.Color.Black;
            this.Text33.LocationFloat = new DevExpress.Utils.PointFloat(33F, 272F);
            this.Text33.Name = "Text33";
            this.Text33.SizeF = new System.Drawing.SizeF(116F, 25F);
            this.Text33.Text = "Tình trạng bệnh:";
            this.Text33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Tuoi1
            // 
            this.Tuoi1.BackColor = System.Drawing.Color.White;
            this.Tuoi1.BorderColor = System.Drawing.Color.Black;
            this.Tuoi1.CanGrow = false;
            this.Tuoi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Tuoi]")});
            this.Tuoi1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Tuoi1.ForeColor = System.Drawing.Color.Black;
            this.Tuoi1.LocationFloat = new DevExpress.Utils.PointFloat(217F, 186F);
            this.Tuoi1.Name = "Tuoi1";
            this.Tuoi1.SizeF = new System.Drawing.SizeF(60F, 25F);
            this.Tuoi1.StylePriority.UseFont = false;
            this.Tuoi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // SoTheBHYT1
            // 
            this.SoTheBHYT1.BackColor = System.Drawing.Color.White;
            this.SoTheBHYT1.BorderColor = System.Drawing.Color.Black;
            this.SoTheBHYT1.CanGrow = false;
            this.SoTheBHYT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoTheBHYT]")});
            this.SoTheBHYT1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.SoTheBHYT1.ForeColor = System.Drawing.Color.Black;
            this.SoTheBHYT1.LocationFloat = new DevExpress.Utils.PointFloat(610F, 189F);
            this.SoTheBHYT1.Name = "SoTheBHYT1";
            this.SoTheBHYT1.SizeF = new System.Drawing.SizeF(138F, 25F);
            this.SoTheBHYT1.StylePriority.UseFont = false;
            this.SoTheBHYT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoCMND1
            // 
            this.SoCMND1.BackColor = System.Drawing.Color.White;
            this.SoCMND1.BorderColor = System.Drawing.Color.Black;
            this.SoCMND1.CanGrow = false;
            this.SoCMND1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoCMND]")});
            this.SoCMND1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.SoCMND1.ForeColor = System.Drawing.Color.Black;
            this.SoCMND1.LocationFloat = new DevExpress.Utils.PointFloat(373F, 187F);
            this.SoCMND1.Name = "SoCMND1";
            this.SoCMND1.SizeF = new System.Drawing.SizeF(138F, 25F);
            this.SoCMND1.StylePriority.UseFont = false;
            this.SoCMND1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BacSi1
            // 
            this.BacSi1.BackColor = System.Drawing.Color.White;
            this.BacSi1.BorderColor = System.Drawing.Color.Black;
            this.BacSi1.CanGrow = false;
            this.BacSi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[BacSi]")});
            this.BacSi1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.BacSi1.ForeColor = System.Drawing.Color.Black;
            this.BacSi1.LocationFloat = new DevExpress.Utils.PointFloat(87F, 215F);
            this.BacSi1.Name = "BacSi1";
            this.BacSi1.SizeF = new System.Drawing.SizeF(188F, 25F);
            this.BacSi1.StylePriority.UseFont = false;
            this.BacSi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PhongBan1
            // 
            this.PhongBan1.BackColor = System.Drawing.Color.White;
            this.PhongBan1.BorderColor = System.Drawing.Color.Black;
            this.PhongBan1.CanGrow = false;
            this.PhongBan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PhongBan]")});
            this.PhongBan1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.PhongBan1.ForeColor = System.Drawing.Color.Black;
            this.PhongBan1.LocationFloat = new DevExpress.Utils.PointFloat(437F, 215F);
            this.PhongBan1.Name = "PhongBan1";
            this.PhongBan1.SizeF = new System.Drawing.SizeF(310F, 25F);
            this.PhongBan1.StylePriority.UseFont = false;
            this.PhongBan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TinhTrangBenh1
            // 
            this.TinhTrangBenh1.BackColor = System.Drawing.Color.White;
            this.TinhTrangBenh1.BorderColor = System.Drawing.Color.Black;
            this.TinhTrangBenh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TinhTrangBenh]")});
            this.TinhTrangBenh1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TinhTrangBenh1.ForeColor = System.Drawing.Color.Black;
            this.TinhTrangBenh1.LocationFloat = new DevExpress.Utils.PointFloat(161F, 271F);
            this.TinhTrangBenh1.Name = "TinhTrangBenh1";
            this.TinhTrangBenh1.SizeF = new System.Drawing.SizeF(578F, 25F);
            this.TinhTrangBenh1.StylePriority.UseFont = false;
            this.TinhTrangBenh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // NguoiLamPhieu1
            // 
            this.NguoiLamPhieu1.BackColor = System.Drawing.Color.White;
            this.NguoiLamPhieu1.BorderColor = System.Drawing.Color.Black;
            this.NguoiLamPhieu1.CanGrow = false;
            this.NguoiLamPhieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NguoiLamPhieu]")});
            this.NguoiLamPhieu1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.NguoiLamPhieu1.ForeColor = System.Drawing.Color.Black;
            this.NguoiLamPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(114F, 455F);
            this.NguoiLamPhieu1.Name = "NguoiLamPhieu1";
            this.NguoiLamPhieu1.SizeF = new System.Drawing.SizeF(189F, 25F);
            this.NguoiLamPhieu1.StylePriority.UseFont = false;
            this.NguoiLamPhieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // So1
            // 
            this.So1.BackColor = System.Drawing.Color.White;
            this.So1.BorderColor = System.Drawing.Color.Black;
            this.So1.CanGrow = false;
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[So]")});
            this.So1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(647.9999F, 73.99998F);
            this.So1.Name = "So1";
            this.So1.SizeF = new System.Drawing.SizeF(120F, 19F);
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoHieuTaiKhoanGhiNo1
            // 
            this.SoHieuTaiKhoanGhiNo1.BackColor = System.Drawing.Color.White;
            this.SoHieuTaiKhoanGhiNo1.BorderColor = System.Drawing.Color.Black;
            this.SoHieuTaiKhoanGhiNo1.CanGrow = false;
            this.SoHieuTaiKhoanGhiNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuTaiKhoanGhiNo]")});
            this.SoHieuTaiKhoanGhiNo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.SoHieuTaiKhoanGhiNo1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuTaiKhoanGhiNo1.LocationFloat = new DevExpress.Utils.PointFloat(647.9999F, 97.99998F);
            this.SoHieuTaiKhoanGhiNo1.Name = "SoHieuTaiKhoanGhiNo1";
            this.SoHieuTaiKhoanGhiNo1.SizeF = new System.Drawing.SizeF(117F, 19F);
            this.SoHieuTaiKhoanGhiNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoHieuTaiKhoanGhiCo1
            // 
            this.SoHieuTaiKhoanGhiCo1.BackColor = System.Drawing.Color.White;
            this.SoHieuTaiKhoanGhiCo1.BorderColor = System.Drawing.Color.Black;
            this.SoHieuTaiKhoanGhiCo1.CanGrow = false;
            this.SoHieuTaiKhoanGhiCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuTaiKhoanGhiCo]")});
            this.SoHieuTaiKhoanGhiCo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.SoHieuTaiKhoanGhiCo1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuTaiKhoanGhiCo1.LocationFloat = new DevExpress.Utils.PointFloat(647.9999F, 119F);
            this.SoHieuTaiKhoanGhiCo1.Name = "SoHieuTaiKhoanGhiCo1";
            this.SoHieuTaiKhoanGhiCo1.SizeF = new System.Drawing.SizeF(117F, 19F);
            this.SoHieuTaiKhoanGhiCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // MaDoiTuong1
            // 
            this.MaDoiTuong1.BackColor = System.Drawing.Color.White;
            this.MaDoiTuong1.BorderColor = System.Drawing.Color.Black;
            this.MaDoiTuong1.CanGrow = false;
            this.MaDoiTuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaDoiTuong]")});
            this.MaDoiTuong1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.MaDoiTuong1.ForeColor = System.Drawing.Color.Black;
            this.MaDoiTuong1.LocationFloat = new DevExpress.Utils.PointFloat(550F, 160F);
            this.MaDoiTuong1.Name = "MaDoiTuong1";
            this.MaDoiTuong1.SizeF = new System.Drawing.SizeF(199F, 25F);
            this.MaDoiTuong1.StylePriority.UseFont = false;
            this.MaDoiTuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenNguoiNopTien1
            // 
            this.TenNguoiNopTien1.BackColor = System.Drawing.Color.White;
            this.TenNguoiNopTien1.BorderColor = System.Drawing.Color.Black;
            this.TenNguoiNopTien1.CanGrow = false;
            this.TenNguoiNopTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNguoiNopTien]")});
            this.TenNguoiNopTien1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenNguoiNopTien1.ForeColor = System.Drawing.Color.Black;
            this.TenNguoiNopTien1.LocationFloat = new DevExpress.Utils.PointFloat(156F, 162F);
            this.TenNguoiNopTien1.Name = "TenNguoiNopTien1";
            this.TenNguoiNopTien1.SizeF = new System.Drawing.SizeF(197F, 25F);
            this.TenNguoiNopTien1.StylePriority.UseFont = false;
            this.TenNguoiNopTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChiDoiTuong1
            // 
            this.DiaChiDoiTuong1.BackColor = System.Drawing.Color.White;
            this.DiaChiDoiTuong1.BorderColor = System.Drawing.Color.Black;
            this.DiaChiDoiTuong1.CanGrow = false;
            this.DiaChiDoiTuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DiaChiDoiTuong]")});
            this.DiaChiDoiTuong1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChiDoiTuong1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiDoiTuong1.LocationFloat = new DevExpress.Utils.PointFloat(96F, 243F);
            this.DiaChiDoiTuong1.Name = "DiaChiDoiTuong1";
            this.DiaChiDoiTuong1.SizeF = new System.Drawing.SizeF(431F, 25F);
            this.DiaChiDoiTuong1.StylePriority.UseFont = false;
            this.DiaChiDoiTuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // LyDo1
            // 
            this.LyDo1.BackColor = System.Drawing.Color.White;
            this.LyDo1.BorderColor = System.Drawing.Color.Black;
            this.LyDo1.CanGrow = false;
            this.LyDo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[LyDo]")});
            this.LyDo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.LyDo1.ForeColor = System.Drawing.Color.Black;
            this.LyDo1.LocationFloat = new DevExpress.Utils.PointFloat(116F, 297F);
            this.LyDo1.Name = "LyDo1";
            this.LyDo1.SizeF = new System.Drawing.SizeF(626F, 25F);
            this.LyDo1.StylePriority.UseFont = false;
            this.LyDo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoTienBangChu2
            // 
            this.SoTienBangChu2.BackColor = System.Drawing.Color.White;
            this.SoTienBangChu2.BorderColor = System.Drawing.Color.Black;
            this.SoTienBangChu2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoTienBangChu]")});
            this.SoTienBangChu2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.SoTienBangChu2.ForeColor = System.Drawing.Color.Black;
            this.SoTienBangChu2.LocationFloat = new DevExpress.Utils.PointFloat(142F, 353F);
            this.SoTienBangChu2.Name = "SoTienBangChu2";
            this.SoTienBangChu2.SizeF = new System.Drawing.SizeF(603F, 25F);
            this.SoTienBangChu2.StylePriority.UseFont = false;
            this.SoTienBangChu2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text7
            // 
            this.Text7.BackColor = System.Drawing.Color.White;
            this.Text7.BorderColor = System.Drawing.Color.Black;
            this.Text7.CanGrow = false;
            this.Text7.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(373F, 163F);
            this.Text7.Name = "Text7";
            this.Text7.SizeF = new System.Drawing.SizeF(65F, 25F);
            this.Text7.Text = "Giới tính:";
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line9
            // 
            this.Line9.BackColor = System.Drawing.Color.White;
            this.Line9.BorderColor = System.Drawing.Color.Black;
            this.Line9.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line9.ForeColor = System.Drawing.Color.Black;
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(436F, 179F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(69F, 2F);
            this.Line9.StylePriority.UseBorders = false;
            // 
            // GioiTinh2
            // 
            this.GioiTinh2.BackColor = System.Drawing.Color.White;
            this.GioiTinh2.BorderColor = System.Drawing.Color.Black;
            this.GioiTinh2.CanGrow = false;
            this.GioiTinh2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GioiTinh]")});
            this.GioiTinh2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.GioiTinh2.ForeColor = System.Drawing.Color.Black;
            this.GioiTinh2.LocationFloat = new DevExpress.Utils.PointFloat(436F, 161F);
            this.GioiTinh2.Name = "GioiTinh2";
            this.GioiTinh2.SizeF = new System.Drawing.SizeF(72F, 25F);
            this.GioiTinh2.StylePriority.UseFont = false;
            this.GioiTinh2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // NamSinh1
            // 
            this.NamSinh1.BackColor = System.Drawing.Color.White;
            this.NamSinh1.BorderColor = System.Drawing.Color.Black;
            this.NamSinh1.CanGrow = false;
            this.NamSinh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NamSinh]")});
            this.NamSinh1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.NamSinh1.ForeColor = System.Drawing.Color.Black;
            this.NamSinh1.LocationFloat = new DevExpress.Utils.PointFloat(106F, 186F);
            this.NamSinh1.Name = "NamSinh1";
            this.NamSinh1.SizeF = new System.Drawing.SizeF(60F, 25F);
            this.NamSinh1.StylePriority.UseFont = false;
            this.NamSinh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // DienThoai1
            // 
            this.DienThoai1.BackColor = System.Drawing.Color.White;
            this.DienThoai1.BorderColor = System.Drawing.Color.Black;
            this.DienThoai1.CanGrow = false;
            this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
            this.DienThoai1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.DienThoai1.ForeColor = System.Drawing.Color.Black;
            this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(91F, 51F);
            this.DienThoai1.Name = "DienThoai1";
            this.DienThoai1.SizeF = new System.Drawing.SizeF(436F, 18F);
            this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenNguoiNopTien2
            // 
            this.TenNguoiNopTien2.BackColor = System.Drawing.Color.White;
            this.TenNguoiNopTien2.BorderColor = System.Drawing.Color.Black;
            this.TenNguoiNopTien2.CanGrow = false;
            this.TenNguoiNopTien2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNguoiNopTien]")});
            this.TenNguoiNopTien2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenNguoiNopTien2.ForeColor = System.Drawing.Color.Black;
            this.TenNguoiNopTien2.LocationFloat = new DevExpress.Utils.PointFloat(484F, 455F);
            this.TenNguoiNopTien2.Name = "TenNguoiNopTien2";
            this.TenNguoiNopTien2.SizeF = new System.Drawing.SizeF(197F, 22F);
            this.TenNguoiNopTien2.StylePriority.UseFont = false;
            this.TenNguoiNopTien2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // SDTBenhNhan1
            // 
            this.SDTBenhNhan1.BackColor = System.Drawing.Color.White;
            this.SDTBenhNhan1.BorderColor = System.Drawing.Color.Black;
            this.SDTBenhNhan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SDTBenhNhan]")});
            this.SDTBenhNhan1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.SDTBenhNhan1.ForeColor = System.Drawing.Color.Black;
            this.SDTBenhNhan1.LocationFloat = new DevExpress.Utils.PointFloat(577F, 243F);
            this.SDTBenhNhan1.Name = "SDTBenhNhan1";
            this.SDTBenhNhan1.SizeF = new System.Drawing.SizeF(199F, 25F);
            this.SDTBenhNhan1.StylePriority.UseFont = false;
            this.SDTBenhNhan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text8
            // 
            this.Text8.BackColor = System.Drawing.Color.White;
            this.Text8.BorderColor = System.Drawing.Color.Black;
            this.Text8.CanGrow = false;
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(540F, 244F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new System.Drawing.SizeF(37F, 25F);
            this.Text8.Text = "SĐT:";
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line22
            // 
            this.Line22.BackColor = System.Drawing.Color.White;
            this.Line22.BorderColor = System.Drawing.Color.Black;
            this.Line22.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line22.ForeColor = System.Drawing.Color.Black;
            this.Line22.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line22.LocationFloat = new DevExpress.Utils.PointFloat(357F, 344F);
            this.Line22.Name = "Line22";
            this.Line22.SizeF = new System.Drawing.SizeF(113F, 2F);
            this.Line22.StylePriority.UseBorders = false;
            // 
            // Text11
            // 
            this.Text11.BackColor = System.Drawing.Color.White;
            this.Text11.BorderColor = System.Drawing.Color.Black;
            this.Text11.CanGrow = false;
            this.Text11.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(274F, 327F);
            this.Text11.Name = "Text11";
            this.Text11.SizeF = new System.Drawing.SizeF(80F, 25F);
            this.Text11.Text = "Chiết khấu:";
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line14
            // 
            this.Line14.BackColor = System.Drawing.Color.White;
            this.Line14.BorderColor = System.Drawing.Color.Black;
            this.Line14.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Line14.ForeColor = System.Drawing.Color.Black;
            this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line14.LocationFloat = new DevExpress.Utils.PointFloat(611F, 344F);
            this.Line14.Name = "Line14";
            this.Line14.SizeF = new System.Drawing.SizeF(142F, 2F);
            this.Line14.StylePriority.UseBorders = false;
            // 
            // Text12
            // 
            this.Text12.BackColor = System.Drawing.Color.White;
            this.Text12.BorderColor = System.Drawing.Color.Black;
            this.Text12.CanGrow = false;
            this.Text12.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(485F, 327F);
            this.Text12.Name = "Text12";
            this.Text12.SizeF = new System.Drawing.SizeF(123F, 25F);
            this.Text12.Text = "Số tiền thanh toán:";
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TienGiaLe1
            // 
            this.TienGiaLe1.BackColor = System.Drawing.Color.White;
            this.TienGiaLe1.BorderColor = System.Drawing.Color.Black;
            this.TienGiaLe1.CanGrow = false;
            this.TienGiaLe1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TienGiaLe]")});
            this.TienGiaLe1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TienGiaLe1.ForeColor = System.Drawing.Color.Black;
            this.TienGiaLe1.LocationFloat = new DevExpress.Utils.PointFloat(145F, 327F);
            this.TienGiaLe1.Name = "TienGiaLe1";
            this.TienGiaLe1.SizeF = new System.Drawing.SizeF(119F, 20F);
            this.TienGiaLe1.StylePriority.UseFont = false;
            this.TienGiaLe1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.TienGiaLe1.TextFormatString = "{0:### ### ### ###}";
            // 
            // TienChietKhau1
            // 
            this.TienChietKhau1.BackColor = System.Drawing.Color.White;
            this.TienChietKhau1.BorderColor = System.Drawing.Color.Black;
            this.TienChietKhau1.CanGrow = false;
            this.TienChietKhau1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TienChietKhau]")});
            this.TienChietKhau1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TienChietKhau1.ForeColor = System.Drawing.Color.Black;
            this.TienChietKhau1.LocationFloat = new DevExpress.Utils.PointFloat(359F, 327F);
            this.TienChietKhau1.Name = "TienChietKhau1";
            this.TienChietKhau1.SizeF = new System.Drawing.SizeF(107F, 20F);
            this.TienChietKhau1.StylePriority.UseFont = false;
            this.TienChietKhau1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.TienChietKhau1.TextFormatString = "{0:### ### ### ###}";
            // 
            // TienThanhToan1
            // 
            this.TienThanhToan1.BackColor = System.Drawing.Color.White;
            this.TienThanhToan1.BorderColor = System.Drawing.Color.Black;
            this.TienThanhToan1.CanGrow = false;
            this.TienThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TienThanhToan]")});
            this.TienThanhToan1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TienThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.TienThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(614F, 327F);
            this.TienThanhToan1.Name = "TienThanhToan1";
            this.TienThanhToan1.SizeF = new System.Drawing.SizeF(134F, 20F);
            this.TienThanhToan1.StylePriority.UseFont = false;
            this.TienThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.TienThanhToan1.TextFormatString = "{0:### ### ### ###}";
            // 
            // PageHeader
            // 
            this.PageHeader.HeightF = 0F;
            this.PageHeader.Name = "PageHeader";
            // 
            // ReportFooter
            // 
            this.ReportFooter.HeightF = 0F;
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.Visible = false;
            // 
            // PageFooter
            // 
            this.PageFooter.HeightF = 0F;
            this.PageFooter.Name = "PageFooter";
            // 
            // dsPhieuThu1
            // 
            this.dsPhieuThu1.DataSetName = "DsPhieuThu";
            this.dsPhieuThu1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.HeightF = 25F;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.HeightF = 0F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // XtraReportPhieuThuClinic
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.ReportHeader,
            this.PageHeader,
            this.ReportFooter,
            this.PageFooter,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.DataMember = "ChiTietPhieuThu_Clinic";
            this.DataSource = this.dsPhieuThu1;
            this.Margins = new System.Drawing.Printing.Margins(26, 25, 25, 0);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XtraReport1_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuThu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
