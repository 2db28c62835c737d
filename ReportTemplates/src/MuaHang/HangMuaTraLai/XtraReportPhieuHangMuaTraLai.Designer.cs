namespace ReportTemplates.MuaHang.HangMuaTraLai
{
    public class XtraReportPhieuHangMuaTraLai : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <remarks>
        /// Constructor for the XtraReport derived class.
        /// </remarks>
        public XtraReportPhieuHangMuaTraLai()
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
            DevExpress.XtraReports.UI.XRSummary xrSummary35 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary43 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary46 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text32 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Trai_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Phai_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text34 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line27 = new DevExpress.XtraReports.UI.XRLine();
            this.Line27_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line37 = new DevExpress.XtraReports.UI.XRLine();
            this.Line37_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line38 = new DevExpress.XtraReports.UI.XRLine();
            this.Line38_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line39 = new DevExpress.XtraReports.UI.XRLine();
            this.Line39_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line40 = new DevExpress.XtraReports.UI.XRLine();
            this.Line40_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line36 = new DevExpress.XtraReports.UI.XRLine();
            this.Line36_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line41 = new DevExpress.XtraReports.UI.XRLine();
            this.Line41_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text29 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Line17 = new DevExpress.XtraReports.UI.XRLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Line6 = new DevExpress.XtraReports.UI.XRLine();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.KyHieuHoaDon1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuHoaDon1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Kho1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChiKH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaSoThueKH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaTienTe1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line33 = new DevExpress.XtraReports.UI.XRLine();
            this.Line33_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.Ma1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ten1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonGiaBanLe1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonGiaThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTienThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ChietKhau1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Text36 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text35 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text40 = new DevExpress.XtraReports.UI.XRLabel();
            this.NguoiLapPhieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.TienHangNT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TienVatNT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongTienThanhToanNT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text33 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text45 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text46 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MucThueSuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofThanhTienBanLe1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.dsHangMuaTraLai1 = new ReportTemplates.MuaHang.HangMuaTraLai.DsHangMuaTraLai();
            ((System.ComponentModel.ISupportInitialize)(this.dsHangMuaTraLai1)).BeginInit();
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
            this.Box1_Trai,
            this.Box1_Phai,
            this.Box1_Tren,
            this.Line27,
            this.Line37,
            this.Line38,
            this.Line39,
            this.Line40,
            this.Line36,
            this.Line41,
            this.Line1,
            this.Line17,
            this.Line4,
            this.Line3,
            this.Line2,
            this.Line7,
            this.Line6,
            this.Line5,
            this.Line8,
            this.Text11,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.DienThoai1,
            this.Text32,
            this.Text1,
            this.Text16,
            this.Text15,
            this.Text6,
            this.Text5,
            this.Text34,
            this.Text2,
            this.Text3,
            this.Text9,
            this.Text10,
            this.Text18,
            this.Text8,
            this.Text20,
            this.Text23,
            this.Text28,
            this.Text29,
            this.KyHieuHoaDon1,
            this.SoHieuHoaDon1,
            this.Ngay1,
            this.TenKH1,
            this.Kho1,
            this.DiaChiKH1,
            this.MaSoThueKH1,
            this.DienGiai1,
            this.MaTienTe1});
            this.ReportHeader.HeightF = 372.9166F;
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
            this.Box1_Trai_Dong,
            this.Box1_Phai_Dong,
            this.Line27_Dong,
            this.Line37_Dong,
            this.Line38_Dong,
            this.Line39_Dong,
            this.Line40_Dong,
            this.Line36_Dong,
            this.Line41_Dong,
            this.Line33,
            this.RecordNumber1,
            this.Ma1,
            this.Ten1,
            this.SoLuong1,
            this.DonGiaBanLe1,
            this.DonGiaThanhToan1,
            this.ThanhTienThanhToan1,
            this.ChietKhau1});
            this.Detail.HeightF = 29.16659F;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line33_Cuoi,
            this.Line9,
            this.Text21,
            this.Text22,
            this.Text24,
            this.Text25,
            this.Text26,
            this.Text27,
            this.Text14,
            this.Text17,
            this.Text36,
            this.Text35,
            this.Text40,
            this.NguoiLapPhieu1,
            this.Text4,
            this.TienHangNT1,
            this.TienVatNT1,
            this.TongTienThanhToanNT1,
            this.Text33,
            this.Text45,
            this.Text46,
            this.SumofSoLuong1,
            this.MucThueSuat1,
            this.SumofThanhTienBanLe1,
            this.TongSoTienBangChu1});
            this.ReportFooter.HeightF = 247.2222F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.HeightF = 0F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text11
            // 
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(158.3333F, 116.6667F);
            this.Text11.Name = "Text11";
            this.Text11.SizeF = new System.Drawing.SizeF(475F, 25F);
            this.Text11.Text = "PHIẾU TRẢ LẠI HÀNG ĐÃ MUA";
            this.Text11.Multiline = true;
            this.Text11.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.CanGrow = false;
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text11.WordWrap = false;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 8.333333F);
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(666.6667F, 21.88333F);
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Arial", 10F);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.WordWrap = false;
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChi1
            // 
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 33.33333F);
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new System.Drawing.SizeF(658.3333F, 25F);
            this.DiaChi1.Font = new System.Drawing.Font("Arial", 10F);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = true;
            this.DiaChi1.WordWrap = true;
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DienThoai1
            // 
            this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(91.66666F, 58.33333F);
            this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
            this.DienThoai1.Name = "DienThoai1";
            this.DienThoai1.SizeF = new System.Drawing.SizeF(550F, 25F);
            this.DienThoai1.Font = new System.Drawing.Font("Arial", 10F);
            this.DienThoai1.ForeColor = System.Drawing.Color.Black;
            this.DienThoai1.CanGrow = false;
            this.DienThoai1.Tag = "CrFit:0.85";
            this.DienThoai1.WordWrap = false;
            this.DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text32
            // 
            this.Text32.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 58.33333F);
            this.Text32.Name = "Text32";
            this.Text32.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text32.Text = "Điện thoại:";
            this.Text32.Multiline = true;
            this.Text32.Font = new System.Drawing.Font("Arial", 10F);
            this.Text32.ForeColor = System.Drawing.Color.Black;
            this.Text32.CanGrow = false;
            this.Text32.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text32.WordWrap = false;
            this.Text32.AutoWidth = true;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Box1_Trai.LineWidth = 2F;
            this.Box1_Trai.LocationFloat = new DevExpress.Utils.PointFloat(0F, 333.3333F);
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.SizeF = new System.Drawing.SizeF(3F, 39.58332F);
            // 
            // Box1_Trai_Dong
            // 
            this.Box1_Trai_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Box1_Trai_Dong.LineWidth = 2F;
            this.Box1_Trai_Dong.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_Trai_Dong.Name = "Box1_Trai_Dong";
            this.Box1_Trai_Dong.SizeF = new System.Drawing.SizeF(3F, 29.16666F);
            this.Box1_Trai_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            // 
            // Box1_Phai_Dong
            // 
            this.Box1_Phai_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Box1_Phai_Dong.LineWidth = 2F;
            this.Box1_Phai_Dong.LocationFloat = new DevExpress.Utils.PointFloat(773.8808F, 0F);
            this.Box1_Phai_Dong.Name = "Box1_Phai_Dong";
            this.Box1_Phai_Dong.SizeF = new System.Drawing.SizeF(3F, 29.16666F);
            this.Box1_Phai_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Box1_Phai.LineWidth = 2F;
            this.Box1_Phai.LocationFloat = new DevExpress.Utils.PointFloat(773.8808F, 333.3333F);
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.SizeF = new System.Drawing.SizeF(3F, 39.58332F);
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LineWidth = 2F;
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 331.8333F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(776.0416F, 3F);
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LineWidth = 2F;
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(776.0416F, 3F);
            // 
            // Text1
            // 
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 343.0623F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new System.Drawing.SizeF(33.33333F, 20.83333F);
            this.Text1.Text = "STT";
            this.Text1.Multiline = true;
            this.Text1.Font = new System.Drawing.Font("Arial", 10F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text1.WordWrap = false;
            // 
            // Text16
            // 
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(700F, 334.7199F);
            this.Text16.Name = "Text16";
            this.Text16.SizeF = new System.Drawing.SizeF(75.00012F, 37.5F);
            this.Text16.Text = "Thành tiền\r\nthanh toán";
            this.Text16.Multiline = true;
            this.Text16.Font = new System.Drawing.Font("Arial", 10F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.CanGrow = false;
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text15
            // 
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(625F, 334.7199F);
            this.Text15.Name = "Text15";
            this.Text15.SizeF = new System.Drawing.SizeF(66.67001F, 37.5F);
            this.Text15.Text = "Đơn giá\r\nthanh toán";
            this.Text15.Multiline = true;
            this.Text15.Font = new System.Drawing.Font("Arial", 10F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.CanGrow = false;
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text6
            // 
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(583.33F, 334.7199F);
            this.Text6.Name = "Text6";
            this.Text6.SizeF = new System.Drawing.SizeF(33.33333F, 37.5F);
            this.Text6.Text = "% \r\nCK";
            this.Text6.Multiline = true;
            this.Text6.Font = new System.Drawing.Font("Arial", 10F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.CanGrow = false;
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text5
            // 
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(516.6666F, 334.7199F);
            this.Text5.Name = "Text5";
            this.Text5.SizeF = new System.Drawing.SizeF(58.33337F, 36.11111F);
            this.Text5.Text = "Đơn giá bán lẻ ";
            this.Text5.Multiline = true;
            this.Text5.Font = new System.Drawing.Font("Arial", 10F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.CanGrow = false;
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text34
            // 
            this.Text34.LocationFloat = new DevExpress.Utils.PointFloat(466.6666F, 343.0623F);
            this.Text34.Name = "Text34";
            this.Text34.SizeF = new System.Drawing.SizeF(41.6667F, 20.83333F);
            this.Text34.Text = "SL";
            this.Text34.Multiline = true;
            this.Text34.Font = new System.Drawing.Font("Arial", 10F);
            this.Text34.ForeColor = System.Drawing.Color.Black;
            this.Text34.CanGrow = false;
            this.Text34.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text34.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(158.3333F, 343.0623F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new System.Drawing.SizeF(283.3333F, 20.83333F);
            this.Text2.Text = "Tên hàng hóa";
            this.Text2.Multiline = true;
            this.Text2.Font = new System.Drawing.Font("Arial", 10F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.CanGrow = false;
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(50F, 343.0623F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new System.Drawing.SizeF(66.66667F, 20.83333F);
            this.Text3.Text = "Mã hàng";
            this.Text3.Multiline = true;
            this.Text3.Font = new System.Drawing.Font("Arial", 10F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.CanGrow = false;
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.WordWrap = false;
            // 
            // Line27
            // 
            this.Line27.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line27.LineWidth = 1F;
            this.Line27.LocationFloat = new DevExpress.Utils.PointFloat(690.6667F, 334.7199F);
            this.Line27.Name = "Line27";
            this.Line27.SizeF = new System.Drawing.SizeF(2F, 38.19068F);
            // 
            // Line27_Dong
            // 
            this.Line27_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line27_Dong.LineWidth = 1F;
            this.Line27_Dong.LocationFloat = new DevExpress.Utils.PointFloat(690.6667F, 0F);
            this.Line27_Dong.Name = "Line27_Dong";
            this.Line27_Dong.SizeF = new System.Drawing.SizeF(2F, 29.16666F);
            this.Line27_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            // 
            // Line37
            // 
            this.Line37.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line37.LineWidth = 1F;
            this.Line37.LocationFloat = new DevExpress.Utils.PointFloat(615.6666F, 334.7199F);
            this.Line37.Name = "Line37";
            this.Line37.SizeF = new System.Drawing.SizeF(2F, 38.19068F);
            // 
            // Line37_Dong
            // 
            this.Line37_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line37_Dong.LineWidth = 1F;
            this.Line37_Dong.LocationFloat = new DevExpress.Utils.PointFloat(615.6666F, 0F);
            this.Line37_Dong.Name = "Line37_Dong";
            this.Line37_Dong.SizeF = new System.Drawing.SizeF(2F, 29.16666F);
            this.Line37_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            // 
            // Line38
            // 
            this.Line38.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line38.LineWidth = 1F;
            this.Line38.LocationFloat = new DevExpress.Utils.PointFloat(582.3333F, 334.7199F);
            this.Line38.Name = "Line38";
            this.Line38.SizeF = new System.Drawing.SizeF(2F, 38.19068F);
            // 
            // Line38_Dong
            // 
            this.Line38_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line38_Dong.LineWidth = 1F;
            this.Line38_Dong.LocationFloat = new DevExpress.Utils.PointFloat(582.3333F, 0F);
            this.Line38_Dong.Name = "Line38_Dong";
            this.Line38_Dong.SizeF = new System.Drawing.SizeF(2F, 29.16666F);
            this.Line38_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            // 
            // Line39
            // 
            this.Line39.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line39.LineWidth = 1F;
            this.Line39.LocationFloat = new DevExpress.Utils.PointFloat(507.3333F, 334.7199F);
            this.Line39.Name = "Line39";
            this.Line39.SizeF = new System.Drawing.SizeF(2F, 38.19068F);
            // 
            // Line39_Dong
            // 
            this.Line39_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line39_Dong.LineWidth = 1F;
            this.Line39_Dong.LocationFloat = new DevExpress.Utils.PointFloat(507.3333F, 0F);
            this.Line39_Dong.Name = "Line39_Dong";
            this.Line39_Dong.SizeF = new System.Drawing.SizeF(2F, 29.16666F);
            this.Line39_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            // 
            // Line40
            // 
            this.Line40.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line40.LineWidth = 1F;
            this.Line40.LocationFloat = new DevExpress.Utils.PointFloat(465.6668F, 334.7199F);
            this.Line40.Name = "Line40";
            this.Line40.SizeF = new System.Drawing.SizeF(2F, 38.19068F);
            // 
            // Line40_Dong
            // 
            this.Line40_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line40_Dong.LineWidth = 1F;
            this.Line40_Dong.LocationFloat = new DevExpress.Utils.PointFloat(465.6668F, 0F);
            this.Line40_Dong.Name = "Line40_Dong";
            this.Line40_Dong.SizeF = new System.Drawing.SizeF(2F, 29.16666F);
            this.Line40_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            // 
            // Line36
            // 
            this.Line36.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line36.LineWidth = 1F;
            this.Line36.LocationFloat = new DevExpress.Utils.PointFloat(140.6667F, 334.7199F);
            this.Line36.Name = "Line36";
            this.Line36.SizeF = new System.Drawing.SizeF(2F, 38.19068F);
            // 
            // Line36_Dong
            // 
            this.Line36_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line36_Dong.LineWidth = 1F;
            this.Line36_Dong.LocationFloat = new DevExpress.Utils.PointFloat(140.6667F, 0F);
            this.Line36_Dong.Name = "Line36_Dong";
            this.Line36_Dong.SizeF = new System.Drawing.SizeF(2F, 29.16666F);
            this.Line36_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            // 
            // Line41
            // 
            this.Line41.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line41.LineWidth = 1F;
            this.Line41.LocationFloat = new DevExpress.Utils.PointFloat(32.33333F, 334.7199F);
            this.Line41.Name = "Line41";
            this.Line41.SizeF = new System.Drawing.SizeF(2F, 38.19068F);
            // 
            // Line41_Dong
            // 
            this.Line41_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line41_Dong.LineWidth = 1F;
            this.Line41_Dong.LocationFloat = new DevExpress.Utils.PointFloat(32.33333F, 0F);
            this.Line41_Dong.Name = "Line41_Dong";
            this.Line41_Dong.SizeF = new System.Drawing.SizeF(2F, 29.16666F);
            this.Line41_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            // 
            // Text9
            // 
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 266.6666F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new System.Drawing.SizeF(58.33337F, 24.93333F);
            this.Text9.Text = "Kho\r\n";
            this.Text9.Multiline = true;
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.CanGrow = false;
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text10
            // 
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(550F, 241.6666F);
            this.Text10.Name = "Text10";
            this.Text10.SizeF = new System.Drawing.SizeF(66.66668F, 24.93333F);
            this.Text10.Text = "Loại tiền";
            this.Text10.Multiline = true;
            this.Text10.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.CanGrow = false;
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text10.WordWrap = false;
            this.Text10.AutoWidth = true;
            // 
            // Text18
            // 
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(550F, 216.6666F);
            this.Text18.Name = "Text18";
            this.Text18.SizeF = new System.Drawing.SizeF(58.33337F, 25F);
            this.Text18.Text = "Số";
            this.Text18.Multiline = true;
            this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.CanGrow = false;
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text18.WordWrap = false;
            this.Text18.AutoWidth = true;
            // 
            // Text8
            // 
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(550F, 191.6666F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new System.Drawing.SizeF(58.33337F, 25F);
            this.Text8.Text = "Ký hiệu";
            this.Text8.Multiline = true;
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;
            // 
            // Text20
            // 
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(16.66667F, 266.6666F);
            this.Text20.Name = "Text20";
            this.Text20.SizeF = new System.Drawing.SizeF(66.66667F, 24.93334F);
            this.Text20.Text = "Diễn giải:";
            this.Text20.Multiline = true;
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.CanGrow = false;
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text20.WordWrap = false;
            this.Text20.AutoWidth = true;
            // 
            // Text23
            // 
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(16.66667F, 241.6666F);
            this.Text23.Name = "Text23";
            this.Text23.SizeF = new System.Drawing.SizeF(83.33334F, 25F);
            this.Text23.Text = "Mã số thuế:";
            this.Text23.Multiline = true;
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.CanGrow = false;
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text23.WordWrap = false;
            this.Text23.AutoWidth = true;
            // 
            // Text28
            // 
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(16.66667F, 216.6666F);
            this.Text28.Name = "Text28";
            this.Text28.SizeF = new System.Drawing.SizeF(58.33337F, 25F);
            this.Text28.Text = "Địa chỉ:";
            this.Text28.Multiline = true;
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.CanGrow = false;
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text28.WordWrap = false;
            this.Text28.AutoWidth = true;
            // 
            // Text29
            // 
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(16.66667F, 191.6666F);
            this.Text29.Name = "Text29";
            this.Text29.SizeF = new System.Drawing.SizeF(91.66665F, 25F);
            this.Text29.Text = "Khách hàng:";
            this.Text29.Multiline = true;
            this.Text29.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text29.ForeColor = System.Drawing.Color.Black;
            this.Text29.CanGrow = false;
            this.Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text29.WordWrap = false;
            this.Text29.AutoWidth = true;
            // 
            // Line1
            // 
            this.Line1.LineWidth = 1F;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(608.3333F, 282.3333F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(150F, 2F);
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line17
            // 
            this.Line17.LineWidth = 1F;
            this.Line17.LocationFloat = new DevExpress.Utils.PointFloat(83.33333F, 282.3333F);
            this.Line17.Name = "Line17";
            this.Line17.SizeF = new System.Drawing.SizeF(450F, 2F);
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line4
            // 
            this.Line4.LineWidth = 1F;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(100F, 207.3333F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(433.3333F, 2F);
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line3
            // 
            this.Line3.LineWidth = 1F;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(75F, 232.3333F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(458.3333F, 2F);
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line2
            // 
            this.Line2.LineWidth = 1F;
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(100F, 257.3333F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(433.3333F, 2F);
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line7
            // 
            this.Line7.LineWidth = 1F;
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(608.3333F, 257.3333F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(150F, 2F);
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line6
            // 
            this.Line6.LineWidth = 1F;
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(608.3333F, 232.3333F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(150F, 2F);
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line5
            // 
            this.Line5.LineWidth = 1F;
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(608.3333F, 207.3333F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(150F, 2F);
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // KyHieuHoaDon1
            // 
            this.KyHieuHoaDon1.LocationFloat = new DevExpress.Utils.PointFloat(616.6667F, 191.6666F);
            this.KyHieuHoaDon1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonHangMuaTraLai.KyHieuHoaDon]")});
            this.KyHieuHoaDon1.Name = "KyHieuHoaDon1";
            this.KyHieuHoaDon1.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.KyHieuHoaDon1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.KyHieuHoaDon1.ForeColor = System.Drawing.Color.Black;
            this.KyHieuHoaDon1.CanGrow = false;
            this.KyHieuHoaDon1.Tag = "CrFit:0.85";
            this.KyHieuHoaDon1.WordWrap = false;
            this.KyHieuHoaDon1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.KyHieuHoaDon1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoHieuHoaDon1
            // 
            this.SoHieuHoaDon1.LocationFloat = new DevExpress.Utils.PointFloat(616.6667F, 216.6666F);
            this.SoHieuHoaDon1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonHangMuaTraLai.SoHieuHoaDon]")});
            this.SoHieuHoaDon1.Name = "SoHieuHoaDon1";
            this.SoHieuHoaDon1.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.SoHieuHoaDon1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.SoHieuHoaDon1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuHoaDon1.CanGrow = false;
            this.SoHieuHoaDon1.Tag = "CrFit:0.85";
            this.SoHieuHoaDon1.WordWrap = false;
            this.SoHieuHoaDon1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieuHoaDon1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Ngay1
            // 
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(250.0001F, 141.6667F);
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietHoaDonHangMuaTraLai.Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \' am\', \' pm\')")});
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.SizeF = new System.Drawing.SizeF(316.6666F, 18.75F);
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = false;
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // TenKH1
            // 
            this.TenKH1.LocationFloat = new DevExpress.Utils.PointFloat(108.3333F, 191.6666F);
            this.TenKH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonHangMuaTraLai.TenKH]")});
            this.TenKH1.Name = "TenKH1";
            this.TenKH1.SizeF = new System.Drawing.SizeF(425F, 25F);
            this.TenKH1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TenKH1.ForeColor = System.Drawing.Color.Black;
            this.TenKH1.CanGrow = false;
            this.TenKH1.Tag = "CrFit:0.85";
            this.TenKH1.WordWrap = false;
            this.TenKH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Kho1
            // 
            this.Kho1.LocationFloat = new DevExpress.Utils.PointFloat(616.6667F, 266.6666F);
            this.Kho1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonHangMuaTraLai.Kho]")});
            this.Kho1.Name = "Kho1";
            this.Kho1.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Kho1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.Kho1.ForeColor = System.Drawing.Color.Black;
            this.Kho1.CanGrow = false;
            this.Kho1.Tag = "CrFit:0.85";
            this.Kho1.WordWrap = false;
            this.Kho1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Kho1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChiKH1
            // 
            this.DiaChiKH1.LocationFloat = new DevExpress.Utils.PointFloat(83.33333F, 216.6666F);
            this.DiaChiKH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonHangMuaTraLai.DiaChiKH]")});
            this.DiaChiKH1.Name = "DiaChiKH1";
            this.DiaChiKH1.SizeF = new System.Drawing.SizeF(450F, 25F);
            this.DiaChiKH1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChiKH1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiKH1.CanGrow = false;
            this.DiaChiKH1.Tag = "CrFit:0.85";
            this.DiaChiKH1.WordWrap = false;
            this.DiaChiKH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiKH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // MaSoThueKH1
            // 
            this.MaSoThueKH1.LocationFloat = new DevExpress.Utils.PointFloat(99.99992F, 241.6666F);
            this.MaSoThueKH1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonHangMuaTraLai.MaSoThueKH]")});
            this.MaSoThueKH1.Name = "MaSoThueKH1";
            this.MaSoThueKH1.SizeF = new System.Drawing.SizeF(433.3334F, 25F);
            this.MaSoThueKH1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.MaSoThueKH1.ForeColor = System.Drawing.Color.Black;
            this.MaSoThueKH1.CanGrow = false;
            this.MaSoThueKH1.Tag = "CrFit:0.85";
            this.MaSoThueKH1.WordWrap = false;
            this.MaSoThueKH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaSoThueKH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DienGiai1
            // 
            this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(91.66666F, 266.6666F);
            this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonHangMuaTraLai.DienGiai]")});
            this.DienGiai1.Name = "DienGiai1";
            this.DienGiai1.SizeF = new System.Drawing.SizeF(441.6667F, 25F);
            this.DienGiai1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DienGiai1.ForeColor = System.Drawing.Color.Black;
            this.DienGiai1.CanGrow = true;
            this.DienGiai1.WordWrap = true;
            this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // MaTienTe1
            // 
            this.MaTienTe1.LocationFloat = new DevExpress.Utils.PointFloat(616.6667F, 241.6666F);
            this.MaTienTe1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonHangMuaTraLai.MaTienTe]")});
            this.MaTienTe1.Name = "MaTienTe1";
            this.MaTienTe1.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.MaTienTe1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.MaTienTe1.ForeColor = System.Drawing.Color.Black;
            this.MaTienTe1.CanGrow = false;
            this.MaTienTe1.Tag = "CrFit:0.85";
            this.MaTienTe1.WordWrap = false;
            this.MaTienTe1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaTienTe1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line8
            // 
            this.Line8.LineWidth = 2F;
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 371.4166F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(772.57F, 3F);
            // 
            // RecordNumber1
            // 
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8.333333F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(27.56995F, 14.58333F);
            xrSummary35.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.Summary = xrSummary35;
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 8F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.WordWrap = false;
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Line33
            // 
            this.Line33.LineWidth = 1F;
            this.Line33.LocationFloat = new DevExpress.Utils.PointFloat(1.388888F, 0.3888889F);
            this.Line33.Name = "Line33";
            this.Line33.SizeF = new System.Drawing.SizeF(773.6111F, 2F);
            this.Line33.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line33_Cuoi
            // 
            this.Line33_Cuoi.LineWidth = 1F;
            this.Line33_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(1.388888F, 0.3888889F);
            this.Line33_Cuoi.Name = "Line33_Cuoi";
            this.Line33_Cuoi.SizeF = new System.Drawing.SizeF(773.6111F, 2F);
            this.Line33_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Ma1
            // 
            this.Ma1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma]")});
            this.Ma1.LocationFloat = new DevExpress.Utils.PointFloat(41.66667F, 8.333333F);
            this.Ma1.Name = "Ma1";
            this.Ma1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ma1.SizeF = new System.Drawing.SizeF(100F, 16.66666F);
            this.Ma1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ma1.ForeColor = System.Drawing.Color.Black;
            this.Ma1.CanGrow = true;
            this.Ma1.WordWrap = true;
            this.Ma1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Ten1
            // 
            this.Ten1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten]")});
            this.Ten1.LocationFloat = new DevExpress.Utils.PointFloat(150F, 8.333333F);
            this.Ten1.Name = "Ten1";
            this.Ten1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ten1.SizeF = new System.Drawing.SizeF(308.3333F, 16.66666F);
            this.Ten1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ten1.ForeColor = System.Drawing.Color.Black;
            this.Ten1.CanGrow = true;
            this.Ten1.WordWrap = true;
            this.Ten1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoLuong1
            // 
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \' \', \'.\', False)")});
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(466.6667F, 8.333333F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.SizeF = new System.Drawing.SizeF(33.33333F, 15.61666F);
            this.SoLuong1.Font = new System.Drawing.Font("Arial", 9F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.Tag = "CrFit";
            this.SoLuong1.WordWrap = false;
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // DonGiaBanLe1
            // 
            this.DonGiaBanLe1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGiaBanLe], 0, \' \', \'.\', False)")});
            this.DonGiaBanLe1.LocationFloat = new DevExpress.Utils.PointFloat(508.3333F, 8.333333F);
            this.DonGiaBanLe1.Name = "DonGiaBanLe1";
            this.DonGiaBanLe1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonGiaBanLe1.SizeF = new System.Drawing.SizeF(66.66664F, 15.61666F);
            this.DonGiaBanLe1.Font = new System.Drawing.Font("Arial", 9F);
            this.DonGiaBanLe1.ForeColor = System.Drawing.Color.Black;
            this.DonGiaBanLe1.CanGrow = false;
            this.DonGiaBanLe1.Tag = "CrFit";
            this.DonGiaBanLe1.WordWrap = false;
            this.DonGiaBanLe1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // DonGiaThanhToan1
            // 
            this.DonGiaThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGiaThanhToan], 0, \' \', \'.\', False)")});
            this.DonGiaThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(616.6667F, 8.333333F);
            this.DonGiaThanhToan1.Name = "DonGiaThanhToan1";
            this.DonGiaThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonGiaThanhToan1.SizeF = new System.Drawing.SizeF(66.66669F, 15.61666F);
            this.DonGiaThanhToan1.Font = new System.Drawing.Font("Arial", 9F);
            this.DonGiaThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.DonGiaThanhToan1.CanGrow = false;
            this.DonGiaThanhToan1.Tag = "CrFit";
            this.DonGiaThanhToan1.WordWrap = false;
            this.DonGiaThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ThanhTienThanhToan1
            // 
            this.ThanhTienThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienThanhToan], 0, \' \', \'.\', False)")});
            this.ThanhTienThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(691.6666F, 8.333333F);
            this.ThanhTienThanhToan1.Name = "ThanhTienThanhToan1";
            this.ThanhTienThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTienThanhToan1.SizeF = new System.Drawing.SizeF(75.00012F, 15.61666F);
            this.ThanhTienThanhToan1.Font = new System.Drawing.Font("Arial", 9F);
            this.ThanhTienThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTienThanhToan1.CanGrow = false;
            this.ThanhTienThanhToan1.Tag = "CrFit";
            this.ThanhTienThanhToan1.WordWrap = false;
            this.ThanhTienThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ChietKhau1
            // 
            this.ChietKhau1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChietKhau], 0, \' \', \'.\', False)")});
            this.ChietKhau1.LocationFloat = new DevExpress.Utils.PointFloat(583.3334F, 8.333333F);
            this.ChietKhau1.Name = "ChietKhau1";
            this.ChietKhau1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ChietKhau1.SizeF = new System.Drawing.SizeF(25.00001F, 15.61666F);
            this.ChietKhau1.Font = new System.Drawing.Font("Arial", 9F);
            this.ChietKhau1.ForeColor = System.Drawing.Color.Black;
            this.ChietKhau1.CanGrow = false;
            this.ChietKhau1.Tag = "CrFit";
            this.ChietKhau1.WordWrap = false;
            this.ChietKhau1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text21
            // 
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(8.333344F, 166.6666F);
            this.Text21.Name = "Text21";
            this.Text21.SizeF = new System.Drawing.SizeF(150F, 24.99993F);
            this.Text21.Text = "(Ký, họ tên)";
            this.Text21.Multiline = true;
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.CanGrow = false;
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            // 
            // Text22
            // 
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 141.6666F);
            this.Text22.Name = "Text22";
            this.Text22.SizeF = new System.Drawing.SizeF(141.6667F, 24.99993F);
            this.Text22.Text = "Người lập phiếu";
            this.Text22.Multiline = true;
            this.Text22.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.CanGrow = false;
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text22.WordWrap = false;
            // 
            // Text24
            // 
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(208.3334F, 141.6666F);
            this.Text24.Name = "Text24";
            this.Text24.SizeF = new System.Drawing.SizeF(141.6666F, 24.99993F);
            this.Text24.Text = "Người nhận hàng";
            this.Text24.Multiline = true;
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.CanGrow = false;
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text24.WordWrap = false;
            // 
            // Text25
            // 
            this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(208.3334F, 166.6666F);
            this.Text25.Name = "Text25";
            this.Text25.SizeF = new System.Drawing.SizeF(150.0001F, 25.00012F);
            this.Text25.Text = "(Ký, họ tên)";
            this.Text25.Multiline = true;
            this.Text25.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text25.ForeColor = System.Drawing.Color.Black;
            this.Text25.CanGrow = false;
            this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text25.WordWrap = false;
            // 
            // Text26
            // 
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(433.3334F, 141.6666F);
            this.Text26.Name = "Text26";
            this.Text26.SizeF = new System.Drawing.SizeF(141.6664F, 24.99993F);
            this.Text26.Text = "Thủ kho";
            this.Text26.Multiline = true;
            this.Text26.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.CanGrow = false;
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text26.WordWrap = false;
            // 
            // Text27
            // 
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(416.6667F, 166.6666F);
            this.Text27.Name = "Text27";
            this.Text27.SizeF = new System.Drawing.SizeF(166.6668F, 24.99989F);
            this.Text27.Text = "(Ký, họ tên)";
            this.Text27.Multiline = true;
            this.Text27.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.CanGrow = false;
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text27.WordWrap = false;
            // 
            // Text14
            // 
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(633.3334F, 166.6666F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new System.Drawing.SizeF(141.6666F, 24.99993F);
            this.Text14.Text = "(Ký, họ tên)";
            this.Text14.Multiline = true;
            this.Text14.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.CanGrow = false;
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Text17
            // 
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(633.3334F, 141.6666F);
            this.Text17.Name = "Text17";
            this.Text17.SizeF = new System.Drawing.SizeF(141.6666F, 24.99993F);
            this.Text17.Text = "Thủ trưởng đơn vị";
            this.Text17.Multiline = true;
            this.Text17.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.CanGrow = false;
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Line9
            // 
            this.Line9.LineWidth = 1F;
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(250F, 124F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(500F, 2F);
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text36
            // 
            this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(33.33333F, 108.3333F);
            this.Text36.Name = "Text36";
            this.Text36.SizeF = new System.Drawing.SizeF(208.3333F, 25F);
            this.Text36.Text = "- Tổng số tiền (Viết bằng chữ):";
            this.Text36.Multiline = true;
            this.Text36.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text36.ForeColor = System.Drawing.Color.Black;
            this.Text36.CanGrow = false;
            this.Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text36.WordWrap = false;
            this.Text36.AutoWidth = true;
            // 
            // Text35
            // 
            this.Text35.LocationFloat = new DevExpress.Utils.PointFloat(591.6666F, 16.66667F);
            this.Text35.Name = "Text35";
            this.Text35.SizeF = new System.Drawing.SizeF(75.00006F, 25.00001F);
            this.Text35.Text = "Tiền hàng:";
            this.Text35.Multiline = true;
            this.Text35.Font = new System.Drawing.Font("Arial", 10F);
            this.Text35.ForeColor = System.Drawing.Color.Black;
            this.Text35.CanGrow = false;
            this.Text35.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text35.WordWrap = false;
            // 
            // Text40
            // 
            this.Text40.LocationFloat = new DevExpress.Utils.PointFloat(591.6666F, 41.66669F);
            this.Text40.Name = "Text40";
            this.Text40.SizeF = new System.Drawing.SizeF(75.00006F, 25.00007F);
            this.Text40.Text = "Tiền thuế:";
            this.Text40.Multiline = true;
            this.Text40.Font = new System.Drawing.Font("Arial", 10F);
            this.Text40.ForeColor = System.Drawing.Color.Black;
            this.Text40.CanGrow = false;
            this.Text40.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text40.WordWrap = false;
            // 
            // NguoiLapPhieu1
            // 
            this.NguoiLapPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 222.2222F);
            this.NguoiLapPhieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[User.NguoiLapPhieu]")});
            this.NguoiLapPhieu1.Name = "NguoiLapPhieu1";
            this.NguoiLapPhieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NguoiLapPhieu1.SizeF = new System.Drawing.SizeF(158.3333F, 24.99996F);
            this.NguoiLapPhieu1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.NguoiLapPhieu1.ForeColor = System.Drawing.Color.Black;
            this.NguoiLapPhieu1.CanGrow = false;
            this.NguoiLapPhieu1.Tag = "CrFit:0.85";
            this.NguoiLapPhieu1.WordWrap = false;
            this.NguoiLapPhieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text4
            // 
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(575F, 66.66667F);
            this.Text4.Name = "Text4";
            this.Text4.SizeF = new System.Drawing.SizeF(91.66663F, 25F);
            this.Text4.Text = "Tổng số tiền:";
            this.Text4.Multiline = true;
            this.Text4.Font = new System.Drawing.Font("Arial", 10F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.CanGrow = false;
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text4.WordWrap = false;
            // 
            // TienHangNT1
            // 
            this.TienHangNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonHangMuaTraLai.TienHangNT], 0, \' \', \'.\', False)")});
            this.TienHangNT1.LocationFloat = new DevExpress.Utils.PointFloat(675F, 16.66667F);
            this.TienHangNT1.Name = "TienHangNT1";
            this.TienHangNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TienHangNT1.SizeF = new System.Drawing.SizeF(91.66663F, 25F);
            this.TienHangNT1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.TienHangNT1.ForeColor = System.Drawing.Color.Black;
            this.TienHangNT1.CanGrow = false;
            this.TienHangNT1.Tag = "CrFit";
            this.TienHangNT1.WordWrap = false;
            this.TienHangNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // TienVatNT1
            // 
            this.TienVatNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonHangMuaTraLai.TienVatNT], 0, \' \', \'.\', False)")});
            this.TienVatNT1.LocationFloat = new DevExpress.Utils.PointFloat(675F, 41.66669F);
            this.TienVatNT1.Name = "TienVatNT1";
            this.TienVatNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TienVatNT1.SizeF = new System.Drawing.SizeF(91.66663F, 25F);
            this.TienVatNT1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.TienVatNT1.ForeColor = System.Drawing.Color.Black;
            this.TienVatNT1.CanGrow = false;
            this.TienVatNT1.Tag = "CrFit";
            this.TienVatNT1.WordWrap = false;
            this.TienVatNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // TongTienThanhToanNT1
            // 
            this.TongTienThanhToanNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonHangMuaTraLai.TongTienThanhToanNT], 0, \' \', \'.\', False)")});
            this.TongTienThanhToanNT1.LocationFloat = new DevExpress.Utils.PointFloat(675F, 66.66667F);
            this.TongTienThanhToanNT1.Name = "TongTienThanhToanNT1";
            this.TongTienThanhToanNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongTienThanhToanNT1.SizeF = new System.Drawing.SizeF(91.66663F, 25F);
            this.TongTienThanhToanNT1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.TongTienThanhToanNT1.ForeColor = System.Drawing.Color.Black;
            this.TongTienThanhToanNT1.CanGrow = false;
            this.TongTienThanhToanNT1.Tag = "CrFit";
            this.TongTienThanhToanNT1.WordWrap = false;
            this.TongTienThanhToanNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text33
            // 
            this.Text33.LocationFloat = new DevExpress.Utils.PointFloat(241.6667F, 66.66667F);
            this.Text33.Name = "Text33";
            this.Text33.SizeF = new System.Drawing.SizeF(174.9998F, 25F);
            this.Text33.Text = "Tổng tiền bán lẻ:";
            this.Text33.Multiline = true;
            this.Text33.Font = new System.Drawing.Font("Arial", 10F);
            this.Text33.ForeColor = System.Drawing.Color.Black;
            this.Text33.CanGrow = false;
            this.Text33.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text33.WordWrap = false;
            // 
            // Text45
            // 
            this.Text45.LocationFloat = new DevExpress.Utils.PointFloat(350F, 41.66667F);
            this.Text45.Name = "Text45";
            this.Text45.SizeF = new System.Drawing.SizeF(66.66675F, 25F);
            this.Text45.Text = "%Thuế:";
            this.Text45.Multiline = true;
            this.Text45.Font = new System.Drawing.Font("Arial", 10F);
            this.Text45.ForeColor = System.Drawing.Color.Black;
            this.Text45.CanGrow = false;
            this.Text45.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text45.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text45.WordWrap = false;
            // 
            // Text46
            // 
            this.Text46.LocationFloat = new DevExpress.Utils.PointFloat(350F, 16.66667F);
            this.Text46.Name = "Text46";
            this.Text46.SizeF = new System.Drawing.SizeF(66.66671F, 25F);
            this.Text46.Text = "Tổng SL:";
            this.Text46.Multiline = true;
            this.Text46.Font = new System.Drawing.Font("Arial", 10F);
            this.Text46.ForeColor = System.Drawing.Color.Black;
            this.Text46.CanGrow = false;
            this.Text46.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text46.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text46.WordWrap = false;
            // 
            // SumofSoLuong1
            // 
            this.SumofSoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(416.6667F, 16.66667F);
            this.SumofSoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \' \', \'.\', False)")});
            this.SumofSoLuong1.Name = "SumofSoLuong1";
            this.SumofSoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong1.SizeF = new System.Drawing.SizeF(83.33334F, 25.00012F);
            xrSummary43.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuong1.Summary = xrSummary43;
            this.SumofSoLuong1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong1.CanGrow = false;
            this.SumofSoLuong1.Tag = "CrFit";
            this.SumofSoLuong1.WordWrap = false;
            this.SumofSoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // MucThueSuat1
            // 
            this.MucThueSuat1.LocationFloat = new DevExpress.Utils.PointFloat(416.6667F, 41.66669F);
            this.MucThueSuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietHoaDonHangMuaTraLai.MucThueSuat], 0, \' \', \'.\', False)")});
            this.MucThueSuat1.Name = "MucThueSuat1";
            this.MucThueSuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MucThueSuat1.SizeF = new System.Drawing.SizeF(83.33334F, 25.00007F);
            this.MucThueSuat1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.MucThueSuat1.ForeColor = System.Drawing.Color.Black;
            this.MucThueSuat1.CanGrow = false;
            this.MucThueSuat1.Tag = "CrFit";
            this.MucThueSuat1.WordWrap = false;
            this.MucThueSuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SumofThanhTienBanLe1
            // 
            this.SumofThanhTienBanLe1.LocationFloat = new DevExpress.Utils.PointFloat(416.6667F, 66.66667F);
            this.SumofThanhTienBanLe1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([ThanhTienBanLe]), 0, \' \', \'.\', False)")});
            this.SumofThanhTienBanLe1.Name = "SumofThanhTienBanLe1";
            this.SumofThanhTienBanLe1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofThanhTienBanLe1.SizeF = new System.Drawing.SizeF(83.33334F, 25.00012F);
            xrSummary46.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofThanhTienBanLe1.Summary = xrSummary46;
            this.SumofThanhTienBanLe1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofThanhTienBanLe1.ForeColor = System.Drawing.Color.Black;
            this.SumofThanhTienBanLe1.CanGrow = false;
            this.SumofThanhTienBanLe1.Tag = "CrFit";
            this.SumofThanhTienBanLe1.WordWrap = false;
            this.SumofThanhTienBanLe1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // TongSoTienBangChu1
            // 
            this.TongSoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(241.6667F, 108.3333F);
            this.TongSoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietHoaDonHangMuaTraLai.TongSoTienBangChu]")});
            this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
            this.TongSoTienBangChu1.SizeF = new System.Drawing.SizeF(516.6667F, 25F);
            this.TongSoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTienBangChu1.CanGrow = false;
            this.TongSoTienBangChu1.Tag = "CrFit:0.85";
            this.TongSoTienBangChu1.WordWrap = false;
            this.TongSoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // dsHangMuaTraLai1
            // 
            this.dsHangMuaTraLai1.DataSetName = "DsHangMuaTraLai";
            this.dsHangMuaTraLai1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPhieuHangMuaTraLai
            // 
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            this.DataMember = "KhoanMucHoaDonHangMuaTraLai";
            this.DataSource = this.dsHangMuaTraLai1;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.ReportFooter,
            this.PageFooter});
            ((System.ComponentModel.ISupportInitialize)(this.dsHangMuaTraLai1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel DienThoai1;
        private DevExpress.XtraReports.UI.XRLabel Text32;
        private DevExpress.XtraReports.UI.XRLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRLine Box1_Trai_Dong;
        private DevExpress.XtraReports.UI.XRLine Box1_Phai_Dong;
        private DevExpress.XtraReports.UI.XRLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text15;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLabel Text34;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLine Line27;
        private DevExpress.XtraReports.UI.XRLine Line27_Dong;
        private DevExpress.XtraReports.UI.XRLine Line37;
        private DevExpress.XtraReports.UI.XRLine Line37_Dong;
        private DevExpress.XtraReports.UI.XRLine Line38;
        private DevExpress.XtraReports.UI.XRLine Line38_Dong;
        private DevExpress.XtraReports.UI.XRLine Line39;
        private DevExpress.XtraReports.UI.XRLine Line39_Dong;
        private DevExpress.XtraReports.UI.XRLine Line40;
        private DevExpress.XtraReports.UI.XRLine Line40_Dong;
        private DevExpress.XtraReports.UI.XRLine Line36;
        private DevExpress.XtraReports.UI.XRLine Line36_Dong;
        private DevExpress.XtraReports.UI.XRLine Line41;
        private DevExpress.XtraReports.UI.XRLine Line41_Dong;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLabel Text18;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text20;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel Text29;
        private DevExpress.XtraReports.UI.XRLine Line1;
        private DevExpress.XtraReports.UI.XRLine Line17;
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLine Line2;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLine Line6;
        private DevExpress.XtraReports.UI.XRLine Line5;
        private DevExpress.XtraReports.UI.XRLabel KyHieuHoaDon1;
        private DevExpress.XtraReports.UI.XRLabel SoHieuHoaDon1;
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        private DevExpress.XtraReports.UI.XRLabel TenKH1;
        private DevExpress.XtraReports.UI.XRLabel Kho1;
        private DevExpress.XtraReports.UI.XRLabel DiaChiKH1;
        private DevExpress.XtraReports.UI.XRLabel MaSoThueKH1;
        private DevExpress.XtraReports.UI.XRLabel DienGiai1;
        private DevExpress.XtraReports.UI.XRLabel MaTienTe1;
        private DevExpress.XtraReports.UI.XRLine Line8;
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLine Line33;
        private DevExpress.XtraReports.UI.XRLine Line33_Cuoi;
        private DevExpress.XtraReports.UI.XRLabel Ma1;
        private DevExpress.XtraReports.UI.XRLabel Ten1;
        private DevExpress.XtraReports.UI.XRLabel SoLuong1;
        private DevExpress.XtraReports.UI.XRLabel DonGiaBanLe1;
        private DevExpress.XtraReports.UI.XRLabel DonGiaThanhToan1;
        private DevExpress.XtraReports.UI.XRLabel ThanhTienThanhToan1;
        private DevExpress.XtraReports.UI.XRLabel ChietKhau1;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLabel Text24;
        private DevExpress.XtraReports.UI.XRLabel Text25;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel Text27;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLine Line9;
        private DevExpress.XtraReports.UI.XRLabel Text36;
        private DevExpress.XtraReports.UI.XRLabel Text35;
        private DevExpress.XtraReports.UI.XRLabel Text40;
        private DevExpress.XtraReports.UI.XRLabel NguoiLapPhieu1;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel TienHangNT1;
        private DevExpress.XtraReports.UI.XRLabel TienVatNT1;
        private DevExpress.XtraReports.UI.XRLabel TongTienThanhToanNT1;
        private DevExpress.XtraReports.UI.XRLabel Text33;
        private DevExpress.XtraReports.UI.XRLabel Text45;
        private DevExpress.XtraReports.UI.XRLabel Text46;
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuong1;
        private DevExpress.XtraReports.UI.XRLabel MucThueSuat1;
        private DevExpress.XtraReports.UI.XRLabel SumofThanhTienBanLe1;
        private DevExpress.XtraReports.UI.XRLabel TongSoTienBangChu1;

        private DsHangMuaTraLai dsHangMuaTraLai1;

    }
}
