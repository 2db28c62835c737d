namespace ReportTemplates.BanHang.HoaDonBanDichVu
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;

    public class XtraReportHoaDonBanDichVu : DevExpress.XtraReports.UI.XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private PageHeaderBand PageHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        private PageFooterBand PageFooter;
        private XRLabel Text4;
        private XRLabel Text8;
        private XRLabel Text9;
        private XRLabel Text12;
        private XRLabel Text13;
        private XRLabel Text1;
        private XRLabel Text10;
        private XRLabel Text5;
        private XRLabel Text14;
        private XRLabel DiaChi1;
        private XRLabel TenDoanhNghiep1;
        private XRLabel TenKH1;
        private XRLabel DiaChiKH1;
        private XRLabel MaSoThueKH1;
        private XRLabel KyHieuHoaDon1;
        private XRLabel SoHieuHoaDon1;
        private XRLabel MaTienTe1;
        private XRLabel Ngay1;
        private XRCrossBandLine Box3_Trai;
        private XRCrossBandLine Box3_Phai;
        private XRLine Box3_Tren;
        private XRLine Box3_Duoi;
        private XRLine Box3_DongTrang;
        private XRLine Box3_MoTrang;
        private XRLabel Text2;
        private XRLabel Text21;
        private XRLabel Text34;
        private XRLine Line1;
        private XRLine Line4;
        private XRLine Line4_Dong;
        private XRLine Line3;
        private XRLine Line3_Dong;
        private XRLine Line2;
        private XRLabel TenVatTuHangHoa1;
        private XRLabel ThanhTienQD1;
        private XRLabel RecordNumber1;
        private XRLabel Text3;
        private XRLabel Text26;
        private XRLabel Text29;
        private XRLabel Text15;
        private XRLabel MaTienTe2;
        private XRLabel MaTienTe3;
        private XRLabel MaTienTe4;
        private XRLabel TyGia1;
        private XRLabel TienHangNT1;
        private XRLabel TienVatNT1;
        private XRLabel MucThueSuat1;
        private XRLabel TongTienThanhToanNT1;
        private XRLine Line5;
        private XRLabel Text24;
        private XRLabel Text23;
        private XRLabel Text19;
        private XRLabel Text28;
        private XRLabel Text22;
        private XRLabel Text18;
        private XRLabel Text27;
        private XRLabel Ngay2;
        private XRLabel TongSoTienBangChu1;
        private XRPageInfo PageNumber1;
        private DsHoaDonBanDichVu dsHoaDonBanDichVu1;
        private IContainer components = null;

        public XtraReportHoaDonBanDichVu()
        {
            XtraCrystalFunctions.Register();
            InitializeComponent();
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            XRSummary recordNumberSummary = new XRSummary();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.PageHeader = new PageHeaderBand();
            this.Detail = new DetailBand();
            this.ReportFooter = new ReportFooterBand();
            this.PageFooter = new PageFooterBand();
            this.Text4 = new XRLabel();
            this.Text8 = new XRLabel();
            this.Text9 = new XRLabel();
            this.Text12 = new XRLabel();
            this.Text13 = new XRLabel();
            this.Text1 = new XRLabel();
            this.Text10 = new XRLabel();
            this.Text5 = new XRLabel();
            this.Text14 = new XRLabel();
            this.DiaChi1 = new XRLabel();
            this.TenDoanhNghiep1 = new XRLabel();
            this.TenKH1 = new XRLabel();
            this.DiaChiKH1 = new XRLabel();
            this.MaSoThueKH1 = new XRLabel();
            this.KyHieuHoaDon1 = new XRLabel();
            this.SoHieuHoaDon1 = new XRLabel();
            this.MaTienTe1 = new XRLabel();
            this.Ngay1 = new XRLabel();
            this.Box3_Trai = new XRCrossBandLine();
            this.Box3_Phai = new XRCrossBandLine();
            this.Box3_Tren = new XRLine();
            this.Box3_Duoi = new XRLine();
            this.Box3_DongTrang = new XRLine();
            this.Box3_MoTrang = new XRLine();
            this.Text2 = new XRLabel();
            this.Text21 = new XRLabel();
            this.Text34 = new XRLabel();
            this.Line1 = new XRLine();
            this.Line4 = new XRLine();
            this.Line4_Dong = new XRLine();
            this.Line3 = new XRLine();
            this.Line3_Dong = new XRLine();
            this.Line2 = new XRLine();
            this.TenVatTuHangHoa1 = new XRLabel();
            this.ThanhTienQD1 = new XRLabel();
            this.RecordNumber1 = new XRLabel();
            this.Text3 = new XRLabel();
            this.Text26 = new XRLabel();
            this.Text29 = new XRLabel();
            this.Text15 = new XRLabel();
            this.MaTienTe2 = new XRLabel();
            this.MaTienTe3 = new XRLabel();
            this.MaTienTe4 = new XRLabel();
            this.TyGia1 = new XRLabel();
            this.TienHangNT1 = new XRLabel();
            this.TienVatNT1 = new XRLabel();
            this.MucThueSuat1 = new XRLabel();
            this.TongTienThanhToanNT1 = new XRLabel();
            this.Line5 = new XRLine();
            this.Text24 = new XRLabel();
            this.Text23 = new XRLabel();
            this.Text19 = new XRLabel();
            this.Text28 = new XRLabel();
            this.Text22 = new XRLabel();
            this.Text18 = new XRLabel();
            this.Text27 = new XRLabel();
            this.Ngay2 = new XRLabel();
            this.TongSoTienBangChu1 = new XRLabel();
            this.PageNumber1 = new XRPageInfo();
            this.dsHoaDonBanDichVu1 = new DsHoaDonBanDichVu();
            ((ISupportInitialize)this.dsHoaDonBanDichVu1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 25f;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 25f;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new XRControl[] {
                this.Box3_Tren, this.Line1, this.Line4, this.Line3, this.Text4, this.Text8, this.Text9, this.Text12, this.Text13,
                this.Text1, this.Text10, this.Text5, this.Text14, this.DiaChi1, this.TenDoanhNghiep1, this.TenKH1, this.DiaChiKH1,
                this.MaSoThueKH1, this.KyHieuHoaDon1, this.SoHieuHoaDon1, this.MaTienTe1, this.Ngay1, this.Text2, this.Text21, this.Text34 });
            this.ReportHeader.HeightF = 233.33f;
            this.ReportHeader.KeepTogether = true;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] { this.Box3_MoTrang });
            this.PageHeader.HeightF = 3f;
            this.PageHeader.PrintOn = PrintOnPages.NotWithReportHeader;
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
                this.Line4_Dong, this.Line3_Dong, this.Line2, this.TenVatTuHangHoa1, this.ThanhTienQD1, this.RecordNumber1 });
            this.Detail.HeightF = 33.33f;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new XRControl[] {
                this.Box3_Duoi, this.Line5, this.Text3, this.Text26, this.Text29, this.Text15, this.MaTienTe2, this.MaTienTe3,
                this.MaTienTe4, this.TyGia1, this.TienHangNT1, this.TienVatNT1, this.MucThueSuat1, this.TongTienThanhToanNT1,
                this.Text24, this.Text23, this.Text19, this.Text28, this.Text22, this.Text18, this.Text27, this.Ngay2, this.TongSoTienBangChu1 });
            this.ReportFooter.HeightF = 306.25f;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] { this.Box3_DongTrang, this.PageNumber1 });
            this.PageFooter.HeightF = 27.08f;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text4
            // 
            this.Text4.LocationFloat = new PointFloat(8.33f, 8.33f);
            this.Text4.Name = "Text4";
            this.Text4.SizeF = new SizeF(158.33f, 25f);
            this.Text4.Font = new Font("Times New Roman", 12f, FontStyle.Bold);
            this.Text4.ForeColor = Color.Black;
            this.Text4.Text = "Đơn vị:........................";
            this.Text4.Multiline = true;
            this.Text4.CanGrow = false;
            this.Text4.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text4.TextAlignment = TextAlignment.TopLeft;
            this.Text4.WordWrap = false;
            this.Text4.AutoWidth = true;
            // 
            // Text8
            // 
            this.Text8.LocationFloat = new PointFloat(16.67f, 108.33f);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new SizeF(141.67f, 15.69f);
            this.Text8.Font = new Font("Times New Roman", 12f);
            this.Text8.ForeColor = Color.Black;
            this.Text8.Text = "Tên người mua hàng:";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text8.TextAlignment = TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;
            // 
            // Text9
            // 
            this.Text9.LocationFloat = new PointFloat(16.67f, 133.33f);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new SizeF(58.33f, 25f);
            this.Text9.Font = new Font("Times New Roman", 12f);
            this.Text9.ForeColor = Color.Black;
            this.Text9.Text = "Địa chỉ:";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text9.TextAlignment = TextAlignment.TopLeft;
            this.Text9.WordWrap = false;
            this.Text9.AutoWidth = true;
            // 
            // Text12
            // 
            this.Text12.LocationFloat = new PointFloat(550f, 108.33f);
            this.Text12.Name = "Text12";
            this.Text12.SizeF = new SizeF(58.33f, 25f);
            this.Text12.Font = new Font("Times New Roman", 12f);
            this.Text12.ForeColor = Color.Black;
            this.Text12.Text = "Ký hiệu:";
            this.Text12.Multiline = true;
            this.Text12.CanGrow = false;
            this.Text12.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text12.TextAlignment = TextAlignment.TopRight;
            this.Text12.WordWrap = false;
            // 
            // Text13
            // 
            this.Text13.LocationFloat = new PointFloat(550f, 133.33f);
            this.Text13.Name = "Text13";
            this.Text13.SizeF = new SizeF(58.33f, 25f);
            this.Text13.Font = new Font("Times New Roman", 12f);
            this.Text13.ForeColor = Color.Black;
            this.Text13.Text = "Số:";
            this.Text13.Multiline = true;
            this.Text13.CanGrow = false;
            this.Text13.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text13.TextAlignment = TextAlignment.TopRight;
            this.Text13.WordWrap = false;
            // 
            // Text1
            // 
            this.Text1.LocationFloat = new PointFloat(533.33f, 158.33f);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new SizeF(75f, 24.93f);
            this.Text1.Font = new Font("Times New Roman", 12f);
            this.Text1.ForeColor = Color.Black;
            this.Text1.Text = "Loại tiền:";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text1.TextAlignment = TextAlignment.TopRight;
            this.Text1.WordWrap = false;
            // 
            // Text10
            // 
            this.Text10.LocationFloat = new PointFloat(16.67f, 158.33f);
            this.Text10.Name = "Text10";
            this.Text10.SizeF = new SizeF(83.33f, 25f);
            this.Text10.Font = new Font("Times New Roman", 12f);
            this.Text10.ForeColor = Color.Black;
            this.Text10.Text = "Mã số thuế:";
            this.Text10.Multiline = true;
            this.Text10.CanGrow = false;
            this.Text10.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text10.TextAlignment = TextAlignment.TopLeft;
            this.Text10.WordWrap = false;
            this.Text10.AutoWidth = true;
            // 
            // Text5
            // 
            this.Text5.LocationFloat = new PointFloat(8.33f, 33.33f);
            this.Text5.Name = "Text5";
            this.Text5.SizeF = new SizeF(158.33f, 25f);
            this.Text5.Font = new Font("Times New Roman", 12f, FontStyle.Bold);
            this.Text5.ForeColor = Color.Black;
            this.Text5.Text = "Địa chỉ:......................";
            this.Text5.Multiline = true;
            this.Text5.CanGrow = false;
            this.Text5.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text5.TextAlignment = TextAlignment.TopLeft;
            this.Text5.WordWrap = false;
            this.Text5.AutoWidth = true;
            // 
            // Text14
            // 
            this.Text14.LocationFloat = new PointFloat(250f, 50f);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new SizeF(308.33f, 33.33f);
            this.Text14.Font = new Font("Arial", 16f, FontStyle.Bold);
            this.Text14.ForeColor = Color.Black;
            this.Text14.Text = "HÓA ĐƠN BÁN DỊCH VỤ";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text14.TextAlignment = TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // DiaChi1
            // 
            this.DiaChi1.LocationFloat = new PointFloat(58.33f, 33.33f);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new SizeF(191.67f, 25f);
            this.DiaChi1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]") });
            this.DiaChi1.Font = new Font("Times New Roman", 11f, FontStyle.Bold | FontStyle.Italic);
            this.DiaChi1.ForeColor = Color.Black;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.WordWrap = false;
            this.DiaChi1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.DiaChi1.TextAlignment = TextAlignment.TopLeft;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.LocationFloat = new PointFloat(58.33f, 8.33f);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new SizeF(191.67f, 25f);
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]") });
            this.TenDoanhNghiep1.Font = new Font("Times New Roman", 11f, FontStyle.Bold | FontStyle.Italic);
            this.TenDoanhNghiep1.ForeColor = Color.Black;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.WordWrap = false;
            this.TenDoanhNghiep1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.TenDoanhNghiep1.TextAlignment = TextAlignment.TopLeft;
            // 
            // TenKH1
            // 
            this.TenKH1.LocationFloat = new PointFloat(166.67f, 108.33f);
            this.TenKH1.Name = "TenKH1";
            this.TenKH1.SizeF = new SizeF(138.54f, 16.67f);
            this.TenKH1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanDichVu.TenKH]") });
            this.TenKH1.Font = new Font("Arial", 10f);
            this.TenKH1.ForeColor = Color.Black;
            this.TenKH1.CanGrow = false;
            this.TenKH1.Tag = "CrFit:0.85";
            this.TenKH1.WordWrap = false;
            this.TenKH1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.TenKH1.TextAlignment = TextAlignment.TopLeft;
            // 
            // DiaChiKH1
            // 
            this.DiaChiKH1.LocationFloat = new PointFloat(83.33f, 133.33f);
            this.DiaChiKH1.Name = "DiaChiKH1";
            this.DiaChiKH1.SizeF = new SizeF(216.67f, 16.67f);
            this.DiaChiKH1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanDichVu.DiaChiKH]") });
            this.DiaChiKH1.Font = new Font("Arial", 10f);
            this.DiaChiKH1.ForeColor = Color.Black;
            this.DiaChiKH1.CanGrow = false;
            this.DiaChiKH1.Tag = "CrFit:0.85";
            this.DiaChiKH1.WordWrap = false;
            this.DiaChiKH1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.DiaChiKH1.TextAlignment = TextAlignment.TopLeft;
            // 
            // MaSoThueKH1
            // 
            this.MaSoThueKH1.LocationFloat = new PointFloat(108.33f, 158.33f);
            this.MaSoThueKH1.Name = "MaSoThueKH1";
            this.MaSoThueKH1.SizeF = new SizeF(138.54f, 16.67f);
            this.MaSoThueKH1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanDichVu.MaSoThueKH]") });
            this.MaSoThueKH1.Font = new Font("Arial", 10f);
            this.MaSoThueKH1.ForeColor = Color.Black;
            this.MaSoThueKH1.CanGrow = false;
            this.MaSoThueKH1.Tag = "CrFit:0.85";
            this.MaSoThueKH1.WordWrap = false;
            this.MaSoThueKH1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.MaSoThueKH1.TextAlignment = TextAlignment.TopLeft;
            // 
            // KyHieuHoaDon1
            // 
            this.KyHieuHoaDon1.LocationFloat = new PointFloat(616.67f, 108.33f);
            this.KyHieuHoaDon1.Name = "KyHieuHoaDon1";
            this.KyHieuHoaDon1.SizeF = new SizeF(138.54f, 16.67f);
            this.KyHieuHoaDon1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanDichVu.KyHieuHoaDon]") });
            this.KyHieuHoaDon1.Font = new Font("Arial", 10f);
            this.KyHieuHoaDon1.ForeColor = Color.Black;
            this.KyHieuHoaDon1.CanGrow = false;
            this.KyHieuHoaDon1.Tag = "CrFit:0.85";
            this.KyHieuHoaDon1.WordWrap = false;
            this.KyHieuHoaDon1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.KyHieuHoaDon1.TextAlignment = TextAlignment.TopLeft;
            // 
            // SoHieuHoaDon1
            // 
            this.SoHieuHoaDon1.LocationFloat = new PointFloat(616.67f, 133.33f);
            this.SoHieuHoaDon1.Name = "SoHieuHoaDon1";
            this.SoHieuHoaDon1.SizeF = new SizeF(138.54f, 16.67f);
            this.SoHieuHoaDon1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanDichVu.SoHieuHoaDon]") });
            this.SoHieuHoaDon1.Font = new Font("Arial", 10f);
            this.SoHieuHoaDon1.ForeColor = Color.Black;
            this.SoHieuHoaDon1.CanGrow = false;
            this.SoHieuHoaDon1.Tag = "CrFit:0.85";
            this.SoHieuHoaDon1.WordWrap = false;
            this.SoHieuHoaDon1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.SoHieuHoaDon1.TextAlignment = TextAlignment.TopLeft;
            // 
            // MaTienTe1
            // 
            this.MaTienTe1.LocationFloat = new PointFloat(616.67f, 158.33f);
            this.MaTienTe1.Name = "MaTienTe1";
            this.MaTienTe1.SizeF = new SizeF(133.33f, 16.67f);
            this.MaTienTe1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanDichVu.MaTienTe]") });
            this.MaTienTe1.Font = new Font("Arial", 10f);
            this.MaTienTe1.ForeColor = Color.Black;
            this.MaTienTe1.CanGrow = false;
            this.MaTienTe1.Tag = "CrFit:0.85";
            this.MaTienTe1.WordWrap = false;
            this.MaTienTe1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.MaTienTe1.TextAlignment = TextAlignment.TopLeft;
            // 
            // Ngay1
            // 
            this.Ngay1.LocationFloat = new PointFloat(283.33f, 83.33f);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.SizeF = new SizeF(250f, 25f);
            this.Ngay1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietHoaDonBanDichVu.Ngay], '''Ngày ''d'' tháng ''M'' năm''yyyy', 'AM', 'PM')") });
            this.Ngay1.Font = new Font("Times New Roman", 11f, FontStyle.Italic);
            this.Ngay1.ForeColor = Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = false;
            this.Ngay1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Ngay1.TextAlignment = TextAlignment.TopCenter;
            // 
            // Box3_Trai
            // 
            this.Box3_Trai.StartBand = this.ReportHeader;
            this.Box3_Trai.EndBand = this.ReportFooter;
            this.Box3_Trai.StartPointFloat = new PointFloat(0f, 200f);
            this.Box3_Trai.EndPointFloat = new PointFloat(0f, 0f);
            this.Box3_Trai.WidthF = 2f;
            this.Box3_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box3_Trai.Name = "Box3_Trai";
            // 
            // Box3_Phai
            // 
            this.Box3_Phai.StartBand = this.ReportHeader;
            this.Box3_Phai.EndBand = this.ReportFooter;
            this.Box3_Phai.StartPointFloat = new PointFloat(774.88f, 200f);
            this.Box3_Phai.EndPointFloat = new PointFloat(774.88f, 0f);
            this.Box3_Phai.WidthF = 2f;
            this.Box3_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box3_Phai.Name = "Box3_Phai";
            // 
            // Box3_Tren
            // 
            this.Box3_Tren.LocationFloat = new PointFloat(0f, 198.5f);
            this.Box3_Tren.Name = "Box3_Tren";
            this.Box3_Tren.SizeF = new SizeF(776.88f, 3f);
            this.Box3_Tren.LineWidth = 2f;
            // 
            // Box3_Duoi
            // 
            this.Box3_Duoi.LocationFloat = new PointFloat(0f, 0f);
            this.Box3_Duoi.Name = "Box3_Duoi";
            this.Box3_Duoi.SizeF = new SizeF(776.88f, 3f);
            this.Box3_Duoi.LineWidth = 2f;
            // 
            // Box3_DongTrang
            // 
            this.Box3_DongTrang.LocationFloat = new PointFloat(0f, 0f);
            this.Box3_DongTrang.Name = "Box3_DongTrang";
            this.Box3_DongTrang.SizeF = new SizeF(776.88f, 3f);
            this.Box3_DongTrang.LineWidth = 2f;
            // 
            // Box3_MoTrang
            // 
            this.Box3_MoTrang.LocationFloat = new PointFloat(0f, 0f);
            this.Box3_MoTrang.Name = "Box3_MoTrang";
            this.Box3_MoTrang.SizeF = new SizeF(776.88f, 3f);
            this.Box3_MoTrang.LineWidth = 2f;
            // 
            // Text2
            // 
            this.Text2.LocationFloat = new PointFloat(666.67f, 208.33f);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new SizeF(91.67f, 21.94f);
            this.Text2.Font = new Font("Arial", 11f);
            this.Text2.ForeColor = Color.Black;
            this.Text2.Text = "Thành tiền";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text2.TextAlignment = TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // Text21
            // 
            this.Text21.LocationFloat = new PointFloat(100f, 208.33f);
            this.Text21.Name = "Text21";
            this.Text21.SizeF = new SizeF(283.33f, 21.94f);
            this.Text21.Font = new Font("Arial", 11f);
            this.Text21.ForeColor = Color.Black;
            this.Text21.Text = "Tên hàng hóa dịch vụ";
            this.Text21.Multiline = true;
            this.Text21.CanGrow = false;
            this.Text21.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text21.TextAlignment = TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            // 
            // Text34
            // 
            this.Text34.LocationFloat = new PointFloat(8.33f, 208.33f);
            this.Text34.Name = "Text34";
            this.Text34.SizeF = new SizeF(33.33f, 21.94f);
            this.Text34.Font = new Font("Arial", 11f);
            this.Text34.ForeColor = Color.Black;
            this.Text34.Text = "STT";
            this.Text34.Multiline = true;
            this.Text34.CanGrow = false;
            this.Text34.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text34.TextAlignment = TextAlignment.TopCenter;
            this.Text34.WordWrap = false;
            // 
            // Line1
            // 
            this.Line1.LocationFloat = new PointFloat(0f, 229.75f);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new SizeF(775f, 3f);
            this.Line1.LineWidth = 2f;
            // 
            // Line4
            // 
            this.Line4.LocationFloat = new PointFloat(632.33f, 204.17f);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new SizeF(2f, 29.17f);
            this.Line4.LineDirection = LineDirection.BackSlant;
            this.Line4.LineWidth = 1f;
            // 
            // Line4_Dong
            // 
            this.Line4_Dong.LocationFloat = new PointFloat(632.33f, 0f);
            this.Line4_Dong.Name = "Line4_Dong";
            this.Line4_Dong.SizeF = new SizeF(2f, 33.33f);
            this.Line4_Dong.LineDirection = LineDirection.BackSlant;
            this.Line4_Dong.LineWidth = 1f;
            this.Line4_Dong.AnchorVertical = VerticalAnchorStyles.Both;
            // 
            // Line3
            // 
            this.Line3.LocationFloat = new PointFloat(49f, 204.17f);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new SizeF(2f, 29.17f);
            this.Line3.LineDirection = LineDirection.BackSlant;
            this.Line3.LineWidth = 1f;
            // 
            // Line3_Dong
            // 
            this.Line3_Dong.LocationFloat = new PointFloat(49f, 0f);
            this.Line3_Dong.Name = "Line3_Dong";
            this.Line3_Dong.SizeF = new SizeF(2f, 33.33f);
            this.Line3_Dong.LineDirection = LineDirection.BackSlant;
            this.Line3_Dong.LineWidth = 1f;
            this.Line3_Dong.AnchorVertical = VerticalAnchorStyles.Both;
            // 
            // Line2
            // 
            this.Line2.LocationFloat = new PointFloat(0f, 32.33f);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new SizeF(773.96f, 2f);
            this.Line2.LineWidth = 1f;
            // 
            // TenVatTuHangHoa1
            // 
            this.TenVatTuHangHoa1.LocationFloat = new PointFloat(66.67f, 8.33f);
            this.TenVatTuHangHoa1.Name = "TenVatTuHangHoa1";
            this.TenVatTuHangHoa1.SizeF = new SizeF(550f, 16.67f);
            this.TenVatTuHangHoa1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[TenVatTuHangHoa]") });
            this.TenVatTuHangHoa1.Font = new Font("Arial", 10f);
            this.TenVatTuHangHoa1.ForeColor = Color.Black;
            this.TenVatTuHangHoa1.CanGrow = true;
            this.TenVatTuHangHoa1.WordWrap = true;
            this.TenVatTuHangHoa1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.TenVatTuHangHoa1.TextAlignment = TextAlignment.TopLeft;
            // 
            // ThanhTienQD1
            // 
            this.ThanhTienQD1.LocationFloat = new PointFloat(641.67f, 8.33f);
            this.ThanhTienQD1.Name = "ThanhTienQD1";
            this.ThanhTienQD1.SizeF = new SizeF(125f, 16.67f);
            this.ThanhTienQD1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienQD], 0, '.', ',', True)") });
            this.ThanhTienQD1.Font = new Font("Arial", 10f);
            this.ThanhTienQD1.ForeColor = Color.Black;
            this.ThanhTienQD1.CanGrow = false;
            this.ThanhTienQD1.Tag = "CrFit";
            this.ThanhTienQD1.WordWrap = false;
            this.ThanhTienQD1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.ThanhTienQD1.TextAlignment = TextAlignment.TopRight;
            // 
            // RecordNumber1
            // 
            recordNumberSummary.Running = SummaryRunning.Report;
            this.RecordNumber1.LocationFloat = new PointFloat(8.33f, 8.33f);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.SizeF = new SizeF(33.33f, 16.67f);
            this.RecordNumber1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()") });
            this.RecordNumber1.Font = new Font("Arial", 10f);
            this.RecordNumber1.ForeColor = Color.Black;
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.WordWrap = false;
            this.RecordNumber1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.RecordNumber1.TextAlignment = TextAlignment.TopRight;
            this.RecordNumber1.Summary = recordNumberSummary;
            // 
            // Text3
            // 
            this.Text3.LocationFloat = new PointFloat(433.33f, 91.67f);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new SizeF(175f, 25f);
            this.Text3.Font = new Font("Times New Roman", 12f, FontStyle.Bold);
            this.Text3.ForeColor = Color.Black;
            this.Text3.Text = "Tỷ giá:";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text3.TextAlignment = TextAlignment.TopRight;
            this.Text3.WordWrap = false;
            // 
            // Text26
            // 
            this.Text26.LocationFloat = new PointFloat(433.33f, 66.67f);
            this.Text26.Name = "Text26";
            this.Text26.SizeF = new SizeF(175f, 25f);
            this.Text26.Font = new Font("Times New Roman", 12f, FontStyle.Bold);
            this.Text26.ForeColor = Color.Black;
            this.Text26.Text = "Tổng tiền thanh toán:";
            this.Text26.Multiline = true;
            this.Text26.CanGrow = false;
            this.Text26.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text26.TextAlignment = TextAlignment.TopRight;
            this.Text26.WordWrap = false;
            // 
            // Text29
            // 
            this.Text29.LocationFloat = new PointFloat(558.33f, 41.67f);
            this.Text29.Name = "Text29";
            this.Text29.SizeF = new SizeF(50f, 25f);
            this.Text29.Font = new Font("Times New Roman", 12f, FontStyle.Bold);
            this.Text29.ForeColor = Color.Black;
            this.Text29.Text = "%thuế:";
            this.Text29.Multiline = true;
            this.Text29.CanGrow = false;
            this.Text29.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text29.TextAlignment = TextAlignment.TopRight;
            // 
            // Text15
            // 
            this.Text15.LocationFloat = new PointFloat(408.33f, 16.67f);
            this.Text15.Name = "Text15";
            this.Text15.SizeF = new SizeF(200f, 25f);
            this.Text15.Font = new Font("Times New Roman", 12f, FontStyle.Bold);
            this.Text15.ForeColor = Color.Black;
            this.Text15.Text = "Tổng tiền hàng :";
            this.Text15.Multiline = true;
            this.Text15.CanGrow = false;
            this.Text15.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text15.TextAlignment = TextAlignment.TopRight;
            this.Text15.WordWrap = false;
            // 
            // MaTienTe2
            // 
            this.MaTienTe2.LocationFloat = new PointFloat(716.67f, 16.67f);
            this.MaTienTe2.Name = "MaTienTe2";
            this.MaTienTe2.SizeF = new SizeF(58.33f, 16.67f);
            this.MaTienTe2.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanDichVu.MaTienTe]") });
            this.MaTienTe2.Font = new Font("Arial", 10f);
            this.MaTienTe2.ForeColor = Color.Black;
            this.MaTienTe2.CanGrow = false;
            this.MaTienTe2.Tag = "CrFit:0.85";
            this.MaTienTe2.WordWrap = false;
            this.MaTienTe2.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.MaTienTe2.TextAlignment = TextAlignment.TopLeft;
            // 
            // MaTienTe3
            // 
            this.MaTienTe3.LocationFloat = new PointFloat(716.67f, 41.67f);
            this.MaTienTe3.Name = "MaTienTe3";
            this.MaTienTe3.SizeF = new SizeF(58.33f, 16.67f);
            this.MaTienTe3.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanDichVu.MaTienTe]") });
            this.MaTienTe3.Font = new Font("Arial", 10f);
            this.MaTienTe3.ForeColor = Color.Black;
            this.MaTienTe3.CanGrow = false;
            this.MaTienTe3.Tag = "CrFit:0.85";
            this.MaTienTe3.WordWrap = false;
            this.MaTienTe3.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.MaTienTe3.TextAlignment = TextAlignment.TopLeft;
            // 
            // MaTienTe4
            // 
            this.MaTienTe4.LocationFloat = new PointFloat(716.67f, 66.67f);
            this.MaTienTe4.Name = "MaTienTe4";
            this.MaTienTe4.SizeF = new SizeF(58.33f, 16.67f);
            this.MaTienTe4.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanDichVu.MaTienTe]") });
            this.MaTienTe4.Font = new Font("Arial", 10f);
            this.MaTienTe4.ForeColor = Color.Black;
            this.MaTienTe4.CanGrow = false;
            this.MaTienTe4.Tag = "CrFit:0.85";
            this.MaTienTe4.WordWrap = false;
            this.MaTienTe4.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.MaTienTe4.TextAlignment = TextAlignment.TopLeft;
            // 
            // TyGia1
            // 
            this.TyGia1.LocationFloat = new PointFloat(633.33f, 91.67f);
            this.TyGia1.Name = "TyGia1";
            this.TyGia1.SizeF = new SizeF(75f, 16.67f);
            this.TyGia1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonBanDichVu.TyGia], 0, '.', ',', True)") });
            this.TyGia1.Font = new Font("Arial", 10f);
            this.TyGia1.ForeColor = Color.Black;
            this.TyGia1.CanGrow = false;
            this.TyGia1.Tag = "CrFit";
            this.TyGia1.WordWrap = false;
            this.TyGia1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.TyGia1.TextAlignment = TextAlignment.TopRight;
            // 
            // TienHangNT1
            // 
            this.TienHangNT1.LocationFloat = new PointFloat(608.33f, 16.67f);
            this.TienHangNT1.Name = "TienHangNT1";
            this.TienHangNT1.SizeF = new SizeF(100f, 16.67f);
            this.TienHangNT1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonBanDichVu.TienHangNT], 0, '.', ',', True)") });
            this.TienHangNT1.Font = new Font("Arial", 10f);
            this.TienHangNT1.ForeColor = Color.Black;
            this.TienHangNT1.CanGrow = false;
            this.TienHangNT1.Tag = "CrFit";
            this.TienHangNT1.WordWrap = false;
            this.TienHangNT1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.TienHangNT1.TextAlignment = TextAlignment.TopRight;
            // 
            // TienVatNT1
            // 
            this.TienVatNT1.LocationFloat = new PointFloat(608.33f, 41.67f);
            this.TienVatNT1.Name = "TienVatNT1";
            this.TienVatNT1.SizeF = new SizeF(100f, 16.67f);
            this.TienVatNT1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonBanDichVu.TienVatNT], 0, '.', ',', True)") });
            this.TienVatNT1.Font = new Font("Arial", 10f);
            this.TienVatNT1.ForeColor = Color.Black;
            this.TienVatNT1.CanGrow = false;
            this.TienVatNT1.Tag = "CrFit";
            this.TienVatNT1.WordWrap = false;
            this.TienVatNT1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.TienVatNT1.TextAlignment = TextAlignment.TopRight;
            // 
            // MucThueSuat1
            // 
            this.MucThueSuat1.LocationFloat = new PointFloat(483.33f, 41.67f);
            this.MucThueSuat1.Name = "MucThueSuat1";
            this.MucThueSuat1.SizeF = new SizeF(66.67f, 20.83f);
            this.MucThueSuat1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonBanDichVu.MucThueSuat], 0, ',', '.', False)") });
            this.MucThueSuat1.Font = new Font("Times New Roman", 12f);
            this.MucThueSuat1.ForeColor = Color.Black;
            this.MucThueSuat1.CanGrow = false;
            this.MucThueSuat1.Tag = "CrFit";
            this.MucThueSuat1.WordWrap = false;
            this.MucThueSuat1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.MucThueSuat1.TextAlignment = TextAlignment.TopRight;
            // 
            // TongTienThanhToanNT1
            // 
            this.TongTienThanhToanNT1.LocationFloat = new PointFloat(608.33f, 66.67f);
            this.TongTienThanhToanNT1.Name = "TongTienThanhToanNT1";
            this.TongTienThanhToanNT1.SizeF = new SizeF(100f, 16.67f);
            this.TongTienThanhToanNT1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonBanDichVu.TongTienThanhToanNT], 0, '.', ',', True)") });
            this.TongTienThanhToanNT1.Font = new Font("Arial", 10f);
            this.TongTienThanhToanNT1.ForeColor = Color.Black;
            this.TongTienThanhToanNT1.CanGrow = false;
            this.TongTienThanhToanNT1.Tag = "CrFit";
            this.TongTienThanhToanNT1.WordWrap = false;
            this.TongTienThanhToanNT1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.TongTienThanhToanNT1.TextAlignment = TextAlignment.TopRight;
            // 
            // Line5
            // 
            this.Line5.LocationFloat = new PointFloat(183.33f, 149f);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new SizeF(558.33f, 2f);
            this.Line5.LineWidth = 1f;
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text24
            // 
            this.Text24.LocationFloat = new PointFloat(25f, 133.33f);
            this.Text24.Name = "Text24";
            this.Text24.SizeF = new SizeF(166.67f, 25f);
            this.Text24.Font = new Font("Times New Roman", 12f, FontStyle.Bold);
            this.Text24.ForeColor = Color.Black;
            this.Text24.Text = "Số tiền viết bằng chữ:";
            this.Text24.Multiline = true;
            this.Text24.CanGrow = false;
            this.Text24.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text24.TextAlignment = TextAlignment.TopLeft;
            this.Text24.WordWrap = false;
            this.Text24.AutoWidth = true;
            // 
            // Text23
            // 
            this.Text23.LocationFloat = new PointFloat(41.67f, 208.33f);
            this.Text23.Name = "Text23";
            this.Text23.SizeF = new SizeF(141.67f, 25f);
            this.Text23.Font = new Font("Times New Roman", 12f, FontStyle.Bold);
            this.Text23.ForeColor = Color.Black;
            this.Text23.Text = "Người mua hàng";
            this.Text23.Multiline = true;
            this.Text23.CanGrow = false;
            this.Text23.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text23.TextAlignment = TextAlignment.TopCenter;
            this.Text23.WordWrap = false;
            // 
            // Text19
            // 
            this.Text19.LocationFloat = new PointFloat(308.33f, 208.33f);
            this.Text19.Name = "Text19";
            this.Text19.SizeF = new SizeF(141.67f, 25f);
            this.Text19.Font = new Font("Times New Roman", 12f, FontStyle.Bold);
            this.Text19.ForeColor = Color.Black;
            this.Text19.Text = "Kế toán trưởng";
            this.Text19.Multiline = true;
            this.Text19.CanGrow = false;
            this.Text19.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text19.TextAlignment = TextAlignment.TopCenter;
            this.Text19.WordWrap = false;
            // 
            // Text28
            // 
            this.Text28.LocationFloat = new PointFloat(550f, 208.33f);
            this.Text28.Name = "Text28";
            this.Text28.SizeF = new SizeF(141.67f, 25f);
            this.Text28.Font = new Font("Times New Roman", 12f, FontStyle.Bold);
            this.Text28.ForeColor = Color.Black;
            this.Text28.Text = "Thủ trưởng đơn vị";
            this.Text28.Multiline = true;
            this.Text28.CanGrow = false;
            this.Text28.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text28.TextAlignment = TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            // 
            // Text22
            // 
            this.Text22.LocationFloat = new PointFloat(41.67f, 241.67f);
            this.Text22.Name = "Text22";
            this.Text22.SizeF = new SizeF(150f, 25f);
            this.Text22.Font = new Font("Times New Roman", 12f);
            this.Text22.ForeColor = Color.Black;
            this.Text22.Text = "(Ký, họ tên)";
            this.Text22.Multiline = true;
            this.Text22.CanGrow = false;
            this.Text22.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text22.TextAlignment = TextAlignment.TopCenter;
            this.Text22.WordWrap = false;
            // 
            // Text18
            // 
            this.Text18.LocationFloat = new PointFloat(308.33f, 241.67f);
            this.Text18.Name = "Text18";
            this.Text18.SizeF = new SizeF(150f, 25f);
            this.Text18.Font = new Font("Times New Roman", 12f);
            this.Text18.ForeColor = Color.Black;
            this.Text18.Text = "(Ký, họ tên)";
            this.Text18.Multiline = true;
            this.Text18.CanGrow = false;
            this.Text18.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text18.TextAlignment = TextAlignment.TopCenter;
            this.Text18.WordWrap = false;
            // 
            // Text27
            // 
            this.Text27.LocationFloat = new PointFloat(516.67f, 241.67f);
            this.Text27.Name = "Text27";
            this.Text27.SizeF = new SizeF(208.33f, 25f);
            this.Text27.Font = new Font("Times New Roman", 12f);
            this.Text27.ForeColor = Color.Black;
            this.Text27.Text = "(Ký, đóng dấu, họ tên)";
            this.Text27.Multiline = true;
            this.Text27.CanGrow = false;
            this.Text27.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Text27.TextAlignment = TextAlignment.TopCenter;
            this.Text27.WordWrap = false;
            // 
            // Ngay2
            // 
            this.Ngay2.LocationFloat = new PointFloat(500f, 175f);
            this.Ngay2.Name = "Ngay2";
            this.Ngay2.SizeF = new SizeF(250f, 25f);
            this.Ngay2.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietHoaDonBanDichVu.Ngay], '''Ngày ''d'' tháng ''M'' năm''yyyy', 'AM', 'PM')") });
            this.Ngay2.Font = new Font("Times New Roman", 11f, FontStyle.Italic);
            this.Ngay2.ForeColor = Color.Black;
            this.Ngay2.CanGrow = false;
            this.Ngay2.WordWrap = false;
            this.Ngay2.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Ngay2.TextAlignment = TextAlignment.TopRight;
            // 
            // TongSoTienBangChu1
            // 
            this.TongSoTienBangChu1.LocationFloat = new PointFloat(200f, 133.33f);
            this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
            this.TongSoTienBangChu1.SizeF = new SizeF(541.67f, 16.67f);
            this.TongSoTienBangChu1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonBanDichVu.TongSoTienBangChu]") });
            this.TongSoTienBangChu1.Font = new Font("Times New Roman", 11f, FontStyle.Italic);
            this.TongSoTienBangChu1.ForeColor = Color.Black;
            this.TongSoTienBangChu1.CanGrow = false;
            this.TongSoTienBangChu1.Tag = "CrFit:0.85";
            this.TongSoTienBangChu1.WordWrap = false;
            this.TongSoTienBangChu1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.TongSoTienBangChu1.TextAlignment = TextAlignment.TopLeft;
            // 
            // PageNumber1
            // 
            this.PageNumber1.LocationFloat = new PointFloat(708.33f, 8.33f);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.SizeF = new SizeF(63.54f, 16.67f);
            this.PageNumber1.PageInfo = PageInfo.Number;
            this.PageNumber1.Font = new Font("Arial", 10f);
            this.PageNumber1.TextAlignment = TextAlignment.TopRight;
            // 
            // dsHoaDonBanDichVu1
            // 
            this.dsHoaDonBanDichVu1.DataSetName = "DsHoaDonBanDichVu";
            this.dsHoaDonBanDichVu1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportHoaDonBanDichVu
            // 
            this.Bands.AddRange(new Band[] {
                this.TopMargin, this.BottomMargin, this.ReportHeader, this.PageHeader, this.Detail, this.ReportFooter, this.PageFooter });
            this.CrossBandControls.AddRange(new XRCrossBandControl[] { this.Box3_Trai, this.Box3_Phai });
            this.DataMember = "KhoanMucHoaDonBanDichVu";
            this.DataSource = this.dsHoaDonBanDichVu1;
            this.Font = new Font("Times New Roman", 10f);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((ISupportInitialize)this.dsHoaDonBanDichVu1).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
