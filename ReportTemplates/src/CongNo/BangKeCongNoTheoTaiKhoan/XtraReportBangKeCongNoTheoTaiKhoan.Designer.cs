namespace ReportTemplates.CongNo.BangKeCongNoTheoTaiKhoan
{
    using System.Drawing;

    partial class XtraReportBangKeCongNoTheoTaiKhoan
    {
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel SoHieuTaiKhoan1;
        private DevExpress.XtraReports.UI.XRLabel KyBaoCao1;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text15;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLine Line4_Dong;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line7;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line11;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line14;
        private DevExpress.XtraReports.UI.XRLine Line5;
        private DevExpress.XtraReports.UI.XRLine Line5_Dong;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line6;
        private DevExpress.XtraReports.UI.XRLine Line2;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line10;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line12;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line13;
        private DevExpress.XtraReports.UI.XRLine Line1;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLine Line3_Cuoi;
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLabel TenDoiTuongNghiepVu1;
        private DevExpress.XtraReports.UI.XRLabel DuNoDauKy1;
        private DevExpress.XtraReports.UI.XRLabel DuCoDauKy1;
        private DevExpress.XtraReports.UI.XRLabel PhatSinhNoTrongKy1;
        private DevExpress.XtraReports.UI.XRLabel PhatSinhCoTrongKy1;
        private DevExpress.XtraReports.UI.XRLabel DuNoCuoiKy1;
        private DevExpress.XtraReports.UI.XRLabel DuCoCuoiKy1;
        private DevExpress.XtraReports.UI.XRLabel MaKho1;
        private DevExpress.XtraReports.UI.XRLabel MaDoiTuongNghiepVu1;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel SumofDuNoCuoiKy1;
        private DevExpress.XtraReports.UI.XRLabel SumofDuCoCuoiKy1;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel SumofPhatSinhNoTrongKy1;
        private DevExpress.XtraReports.UI.XRLabel SumofPhatSinhCoTrongKy1;
        private DevExpress.XtraReports.UI.XRLabel SumofDuCoDauKy1;
        private DevExpress.XtraReports.UI.XRLabel SumofDuNoDauKy1;
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        private DsBangKeCongNoTheoTaiKhoan dsBangKeCongNoTheoTaiKhoan1;
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary5 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary6 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary7 = new DevExpress.XtraReports.UI.XRSummary();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            Text23 = new DevExpress.XtraReports.UI.XRLabel();
            Text22 = new DevExpress.XtraReports.UI.XRLabel();
            Text1 = new DevExpress.XtraReports.UI.XRLabel();
            SoHieuTaiKhoan1 = new DevExpress.XtraReports.UI.XRLabel();
            KyBaoCao1 = new DevExpress.XtraReports.UI.XRLabel();
            Text28 = new DevExpress.XtraReports.UI.XRLabel();
            TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            Text10 = new DevExpress.XtraReports.UI.XRLabel();
            Text5 = new DevExpress.XtraReports.UI.XRLabel();
            Text6 = new DevExpress.XtraReports.UI.XRLabel();
            Text7 = new DevExpress.XtraReports.UI.XRLabel();
            Text8 = new DevExpress.XtraReports.UI.XRLabel();
            Text9 = new DevExpress.XtraReports.UI.XRLabel();
            Text11 = new DevExpress.XtraReports.UI.XRLabel();
            Text12 = new DevExpress.XtraReports.UI.XRLabel();
            Text13 = new DevExpress.XtraReports.UI.XRLabel();
            Text14 = new DevExpress.XtraReports.UI.XRLabel();
            Text15 = new DevExpress.XtraReports.UI.XRLabel();
            Text3 = new DevExpress.XtraReports.UI.XRLabel();
            Text4 = new DevExpress.XtraReports.UI.XRLabel();
            Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            Line4 = new DevExpress.XtraReports.UI.XRLine();
            Line4_Dong = new DevExpress.XtraReports.UI.XRLine();
            Line7 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line11 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line14 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line5 = new DevExpress.XtraReports.UI.XRLine();
            Line5_Dong = new DevExpress.XtraReports.UI.XRLine();
            Line6 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line2 = new DevExpress.XtraReports.UI.XRLine();
            Line10 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line12 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line13 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line1 = new DevExpress.XtraReports.UI.XRLine();
            Line3 = new DevExpress.XtraReports.UI.XRLine();
            Line3_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            TenDoiTuongNghiepVu1 = new DevExpress.XtraReports.UI.XRLabel();
            DuNoDauKy1 = new DevExpress.XtraReports.UI.XRLabel();
            DuCoDauKy1 = new DevExpress.XtraReports.UI.XRLabel();
            PhatSinhNoTrongKy1 = new DevExpress.XtraReports.UI.XRLabel();
            PhatSinhCoTrongKy1 = new DevExpress.XtraReports.UI.XRLabel();
            DuNoCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            DuCoCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            MaKho1 = new DevExpress.XtraReports.UI.XRLabel();
            MaDoiTuongNghiepVu1 = new DevExpress.XtraReports.UI.XRLabel();
            Text16 = new DevExpress.XtraReports.UI.XRLabel();
            Text17 = new DevExpress.XtraReports.UI.XRLabel();
            SumofDuNoCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            SumofDuCoCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            Text2 = new DevExpress.XtraReports.UI.XRLabel();
            SumofPhatSinhNoTrongKy1 = new DevExpress.XtraReports.UI.XRLabel();
            SumofPhatSinhCoTrongKy1 = new DevExpress.XtraReports.UI.XRLabel();
            SumofDuCoDauKy1 = new DevExpress.XtraReports.UI.XRLabel();
            SumofDuNoDauKy1 = new DevExpress.XtraReports.UI.XRLabel();
            PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            dsBangKeCongNoTheoTaiKhoan1 = new DsBangKeCongNoTheoTaiKhoan();
            ((System.ComponentModel.ISupportInitialize)(dsBangKeCongNoTheoTaiKhoan1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // TopMargin
            TopMargin.Name = "TopMargin";
            TopMargin.HeightF = 25F;
            // BottomMargin
            BottomMargin.Name = "BottomMargin";
            BottomMargin.HeightF = 25F;
            // ReportHeader
            ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { Box1_Tren, Line4, Line5, Line2, Line1, Text23, Text22, Text1, SoHieuTaiKhoan1, KyBaoCao1, Text28, TenDoanhNghiep1, DiaChi1, Text10, Text5, Text6, Text7, Text8, Text9, Text11, Text12, Text13, Text14, Text15, Text3, Text4 });
            ReportHeader.Name = "ReportHeader";
            ReportHeader.HeightF = 193.75F;
            ReportHeader.KeepTogether = true;
            // PageHeader
            PageHeader.Name = "PageHeader";
            PageHeader.HeightF = 0F;
            // Detail
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { Line4_Dong, Line5_Dong, Line3, RecordNumber1, TenDoiTuongNghiepVu1, DuNoDauKy1, DuCoDauKy1, PhatSinhNoTrongKy1, PhatSinhCoTrongKy1, DuNoCuoiKy1, DuCoCuoiKy1, MaKho1, MaDoiTuongNghiepVu1 });
            Detail.Name = "Detail";
            Detail.HeightF = 27.08F;
            Detail.KeepTogether = true;
            // ReportFooter
            ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { Box1_Duoi, Line3_Cuoi, Text16, Text17, SumofDuNoCuoiKy1, SumofDuCoCuoiKy1, Text2, SumofPhatSinhNoTrongKy1, SumofPhatSinhCoTrongKy1, SumofDuCoDauKy1, SumofDuNoDauKy1 });
            ReportFooter.Name = "ReportFooter";
            ReportFooter.HeightF = 132.29F;
            ReportFooter.KeepTogether = true;
            // PageFooter
            PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { Box1_DongTrang, PageNumber1 });
            PageFooter.Name = "PageFooter";
            PageFooter.HeightF = 25F;
            // Text23
            Text23.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            Text23.Name = "Text23";
            Text23.SizeF = new System.Drawing.SizeF(208.33F, 25F);
            Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            Text23.ForeColor = System.Drawing.Color.Black;
            Text23.Text = "Đơn vị:....................................";
            Text23.Multiline = true;
            Text23.CanGrow = false;
            Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text23.WordWrap = false;
            Text23.AutoWidth = true;
            // Text22
            Text22.LocationFloat = new DevExpress.Utils.PointFloat(83.33F, 66.67F);
            Text22.Name = "Text22";
            Text22.SizeF = new System.Drawing.SizeF(633.33F, 25F);
            Text22.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            Text22.ForeColor = System.Drawing.Color.Black;
            Text22.Text = "BẢNG KÊ CÔNG NỢ\r\n";
            Text22.Multiline = true;
            Text22.CanGrow = false;
            Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // Text1
            Text1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 33.33F);
            Text1.Name = "Text1";
            Text1.SizeF = new System.Drawing.SizeF(208.33F, 25F);
            Text1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            Text1.ForeColor = System.Drawing.Color.Black;
            Text1.Text = "Địa chỉ:....................................";
            Text1.Multiline = true;
            Text1.CanGrow = false;
            Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text1.WordWrap = false;
            Text1.AutoWidth = true;
            // SoHieuTaiKhoan1
            SoHieuTaiKhoan1.LocationFloat = new DevExpress.Utils.PointFloat(100F, 100F);
            SoHieuTaiKhoan1.Name = "SoHieuTaiKhoan1";
            SoHieuTaiKhoan1.SizeF = new System.Drawing.SizeF(341.67F, 25F);
            SoHieuTaiKhoan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietBangKeCongNoTheoTaiKhoan.SoHieuTaiKhoan]") });
            SoHieuTaiKhoan1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            SoHieuTaiKhoan1.ForeColor = System.Drawing.Color.Black;
            SoHieuTaiKhoan1.CanGrow = false;
            SoHieuTaiKhoan1.Tag = "CrFit:0.85";
            SoHieuTaiKhoan1.WordWrap = false;
            SoHieuTaiKhoan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            SoHieuTaiKhoan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // KyBaoCao1
            KyBaoCao1.LocationFloat = new DevExpress.Utils.PointFloat(491.67F, 100F);
            KyBaoCao1.Name = "KyBaoCao1";
            KyBaoCao1.SizeF = new System.Drawing.SizeF(266.67F, 25F);
            KyBaoCao1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietBangKeCongNoTheoTaiKhoan.KyBaoCao]") });
            KyBaoCao1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            KyBaoCao1.ForeColor = System.Drawing.Color.Black;
            KyBaoCao1.CanGrow = false;
            KyBaoCao1.Tag = "CrFit:0.85";
            KyBaoCao1.WordWrap = false;
            KyBaoCao1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            KyBaoCao1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // Text28
            Text28.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 100F);
            Text28.Name = "Text28";
            Text28.SizeF = new System.Drawing.SizeF(83.33F, 25F);
            Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            Text28.ForeColor = System.Drawing.Color.Black;
            Text28.Text = "Tài khoản:";
            Text28.Multiline = true;
            Text28.CanGrow = false;
            Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text28.WordWrap = false;
            Text28.AutoWidth = true;
            // TenDoanhNghiep1
            TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 8.33F);
            TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(241.67F, 16.67F);
            TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]") });
            TenDoanhNghiep1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Italic);
            TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            TenDoanhNghiep1.CanGrow = false;
            TenDoanhNghiep1.Tag = "CrFit:0.85";
            TenDoanhNghiep1.WordWrap = false;
            TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // DiaChi1
            DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 33.33F);
            DiaChi1.Name = "DiaChi1";
            DiaChi1.SizeF = new System.Drawing.SizeF(241.67F, 16.67F);
            DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]") });
            DiaChi1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Italic);
            DiaChi1.ForeColor = System.Drawing.Color.Black;
            DiaChi1.CanGrow = false;
            DiaChi1.Tag = "CrFit:0.85";
            DiaChi1.WordWrap = false;
            DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // Text10
            Text10.LocationFloat = new DevExpress.Utils.PointFloat(507.99F, 141.67F);
            Text10.Name = "Text10";
            Text10.SizeF = new System.Drawing.SizeF(133.33F, 15.69F);
            Text10.Font = new System.Drawing.Font("Arial", 10F);
            Text10.ForeColor = System.Drawing.Color.Black;
            Text10.Text = "Số phát sinh";
            Text10.Multiline = true;
            Text10.CanGrow = false;
            Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text10.WordWrap = false;
            // Text5
            Text5.LocationFloat = new DevExpress.Utils.PointFloat(707.99F, 175F);
            Text5.Name = "Text5";
            Text5.SizeF = new System.Drawing.SizeF(66.67F, 15.69F);
            Text5.Font = new System.Drawing.Font("Arial", 10F);
            Text5.ForeColor = System.Drawing.Color.Black;
            Text5.Text = "Có";
            Text5.Multiline = true;
            Text5.CanGrow = false;
            Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text5.WordWrap = false;
            // Text6
            Text6.LocationFloat = new DevExpress.Utils.PointFloat(641.32F, 175F);
            Text6.Name = "Text6";
            Text6.SizeF = new System.Drawing.SizeF(66.67F, 16.67F);
            Text6.Font = new System.Drawing.Font("Arial", 10F);
            Text6.ForeColor = System.Drawing.Color.Black;
            Text6.Text = "Nợ";
            Text6.Multiline = true;
            Text6.CanGrow = false;
            Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text6.WordWrap = false;
            // Text7
            Text7.LocationFloat = new DevExpress.Utils.PointFloat(641.32F, 141.67F);
            Text7.Name = "Text7";
            Text7.SizeF = new System.Drawing.SizeF(133.33F, 15.69F);
            Text7.Font = new System.Drawing.Font("Arial", 10F);
            Text7.ForeColor = System.Drawing.Color.Black;
            Text7.Text = "Số dư cuối kỳ";
            Text7.Multiline = true;
            Text7.CanGrow = false;
            Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text7.WordWrap = false;
            // Text8
            Text8.LocationFloat = new DevExpress.Utils.PointFloat(574.65F, 175F);
            Text8.Name = "Text8";
            Text8.SizeF = new System.Drawing.SizeF(66.67F, 15.69F);
            Text8.Font = new System.Drawing.Font("Arial", 10F);
            Text8.ForeColor = System.Drawing.Color.Black;
            Text8.Text = "Có";
            Text8.Multiline = true;
            Text8.CanGrow = false;
            Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text8.WordWrap = false;
            // Text9
            Text9.LocationFloat = new DevExpress.Utils.PointFloat(507.99F, 175F);
            Text9.Name = "Text9";
            Text9.SizeF = new System.Drawing.SizeF(66.67F, 16.67F);
            Text9.Font = new System.Drawing.Font("Arial", 10F);
            Text9.ForeColor = System.Drawing.Color.Black;
            Text9.Text = "Nợ";
            Text9.Multiline = true;
            Text9.CanGrow = false;
            Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text9.WordWrap = false;
            // Text11
            Text11.LocationFloat = new DevExpress.Utils.PointFloat(441.32F, 175F);
            Text11.Name = "Text11";
            Text11.SizeF = new System.Drawing.SizeF(66.67F, 15.69F);
            Text11.Font = new System.Drawing.Font("Arial", 10F);
            Text11.ForeColor = System.Drawing.Color.Black;
            Text11.Text = "Có";
            Text11.Multiline = true;
            Text11.CanGrow = false;
            Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text11.WordWrap = false;
            // Text12
            Text12.LocationFloat = new DevExpress.Utils.PointFloat(374.65F, 175F);
            Text12.Name = "Text12";
            Text12.SizeF = new System.Drawing.SizeF(66.67F, 16.67F);
            Text12.Font = new System.Drawing.Font("Arial", 10F);
            Text12.ForeColor = System.Drawing.Color.Black;
            Text12.Text = "Nợ";
            Text12.Multiline = true;
            Text12.CanGrow = false;
            Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text12.WordWrap = false;
            // Text13
            Text13.LocationFloat = new DevExpress.Utils.PointFloat(366.32F, 141.67F);
            Text13.Name = "Text13";
            Text13.SizeF = new System.Drawing.SizeF(133.33F, 15.69F);
            Text13.Font = new System.Drawing.Font("Arial", 10F);
            Text13.ForeColor = System.Drawing.Color.Black;
            Text13.Text = "Số dư đầu kỳ";
            Text13.Multiline = true;
            Text13.CanGrow = false;
            Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text13.WordWrap = false;
            // Text14
            Text14.LocationFloat = new DevExpress.Utils.PointFloat(6.94F, 158.33F);
            Text14.Name = "Text14";
            Text14.SizeF = new System.Drawing.SizeF(33.33F, 16.67F);
            Text14.Font = new System.Drawing.Font("Arial", 10F);
            Text14.ForeColor = System.Drawing.Color.Black;
            Text14.Text = "STT";
            Text14.Multiline = true;
            Text14.CanGrow = false;
            Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text14.WordWrap = false;
            // Text15
            Text15.LocationFloat = new DevExpress.Utils.PointFloat(116.32F, 158.33F);
            Text15.Name = "Text15";
            Text15.SizeF = new System.Drawing.SizeF(141.67F, 16.67F);
            Text15.Font = new System.Drawing.Font("Arial", 10F);
            Text15.ForeColor = System.Drawing.Color.Black;
            Text15.Text = "Tên đối tượng";
            Text15.Multiline = true;
            Text15.CanGrow = false;
            Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text15.WordWrap = false;
            // Text3
            Text3.LocationFloat = new DevExpress.Utils.PointFloat(41.32F, 141.67F);
            Text3.Name = "Text3";
            Text3.SizeF = new System.Drawing.SizeF(50F, 50F);
            Text3.Font = new System.Drawing.Font("Arial", 10F);
            Text3.ForeColor = System.Drawing.Color.Black;
            Text3.Text = "Mã đối  tượng";
            Text3.Multiline = true;
            Text3.CanGrow = false;
            Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // Text4
            Text4.LocationFloat = new DevExpress.Utils.PointFloat(332.99F, 141.67F);
            Text4.Name = "Text4";
            Text4.SizeF = new System.Drawing.SizeF(41.67F, 50F);
            Text4.Font = new System.Drawing.Font("Arial", 10F);
            Text4.ForeColor = System.Drawing.Color.Black;
            Text4.Text = "Kho mặc định";
            Text4.Multiline = true;
            Text4.CanGrow = false;
            Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // Box1_Trai
            Box1_Trai.StartBand = ReportHeader;
            Box1_Trai.EndBand = ReportFooter;
            Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(7.33F, 133.33F);
            Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(7.33F, 35.42F);
            Box1_Trai.WidthF = 2F;
            Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Box1_Trai.Name = "Box1_Trai";
            // Box1_Phai
            Box1_Phai.StartBand = ReportHeader;
            Box1_Phai.EndBand = ReportFooter;
            Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(774.04F, 133.33F);
            Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(774.04F, 35.42F);
            Box1_Phai.WidthF = 2F;
            Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Box1_Phai.Name = "Box1_Phai";
            // Box1_Tren
            Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(7.33F, 131.83F);
            Box1_Tren.Name = "Box1_Tren";
            Box1_Tren.SizeF = new System.Drawing.SizeF(768.71F, 3F);
            Box1_Tren.LineWidth = 2F;
            // Box1_Duoi
            Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(7.33F, 33.92F);
            Box1_Duoi.Name = "Box1_Duoi";
            Box1_Duoi.SizeF = new System.Drawing.SizeF(768.71F, 3F);
            Box1_Duoi.LineWidth = 2F;
            // Box1_DongTrang
            Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(7.33F, 0F);
            Box1_DongTrang.Name = "Box1_DongTrang";
            Box1_DongTrang.SizeF = new System.Drawing.SizeF(768.71F, 3F);
            Box1_DongTrang.LineWidth = 2F;
            // Line4
            Line4.LocationFloat = new DevExpress.Utils.PointFloat(40.67F, 135.07F);
            Line4.Name = "Line4";
            Line4.SizeF = new System.Drawing.SizeF(2F, 58.68F);
            Line4.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            Line4.LineWidth = 1F;
            // Line4_Dong
            Line4_Dong.LocationFloat = new DevExpress.Utils.PointFloat(40.67F, 0F);
            Line4_Dong.Name = "Line4_Dong";
            Line4_Dong.SizeF = new System.Drawing.SizeF(2F, 27.08F);
            Line4_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            Line4_Dong.LineWidth = 1F;
            Line4_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            // Line7
            Line7.StartBand = ReportHeader;
            Line7.EndBand = ReportFooter;
            Line7.StartPointFloat = new DevExpress.Utils.PointFloat(641.17F, 135.07F);
            Line7.EndPointFloat = new DevExpress.Utils.PointFloat(641.17F, 34.72F);
            Line7.WidthF = 1F;
            Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line7.Name = "Line7";
            // Line11
            Line11.StartBand = ReportHeader;
            Line11.EndBand = ReportFooter;
            Line11.StartPointFloat = new DevExpress.Utils.PointFloat(507.83F, 135.07F);
            Line11.EndPointFloat = new DevExpress.Utils.PointFloat(507.83F, 34.72F);
            Line11.WidthF = 1F;
            Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line11.Name = "Line11";
            // Line14
            Line14.StartBand = ReportHeader;
            Line14.EndBand = ReportFooter;
            Line14.StartPointFloat = new DevExpress.Utils.PointFloat(374.5F, 135.07F);
            Line14.EndPointFloat = new DevExpress.Utils.PointFloat(374.5F, 34.72F);
            Line14.WidthF = 1F;
            Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line14.Name = "Line14";
            // Line5
            Line5.LocationFloat = new DevExpress.Utils.PointFloat(90.67F, 135.07F);
            Line5.Name = "Line5";
            Line5.SizeF = new System.Drawing.SizeF(2F, 58.68F);
            Line5.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            Line5.LineWidth = 1F;
            // Line5_Dong
            Line5_Dong.LocationFloat = new DevExpress.Utils.PointFloat(90.67F, 0F);
            Line5_Dong.Name = "Line5_Dong";
            Line5_Dong.SizeF = new System.Drawing.SizeF(2F, 27.08F);
            Line5_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            Line5_Dong.LineWidth = 1F;
            Line5_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            // Line6
            Line6.StartBand = ReportHeader;
            Line6.EndBand = ReportFooter;
            Line6.StartPointFloat = new DevExpress.Utils.PointFloat(324.5F, 135.07F);
            Line6.EndPointFloat = new DevExpress.Utils.PointFloat(324.5F, 34.72F);
            Line6.WidthF = 1F;
            Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line6.Name = "Line6";
            // Line2
            Line2.LocationFloat = new DevExpress.Utils.PointFloat(375F, 167.4F);
            Line2.Name = "Line2";
            Line2.SizeF = new System.Drawing.SizeF(398.96F, 2F);
            Line2.LineWidth = 1F;
            // Line10
            Line10.StartBand = ReportHeader;
            Line10.EndBand = ReportFooter;
            Line10.StartPointFloat = new DevExpress.Utils.PointFloat(707.83F, 168.4F);
            Line10.EndPointFloat = new DevExpress.Utils.PointFloat(707.83F, 34.72F);
            Line10.WidthF = 1F;
            Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line10.Name = "Line10";
            // Line12
            Line12.StartBand = ReportHeader;
            Line12.EndBand = ReportFooter;
            Line12.StartPointFloat = new DevExpress.Utils.PointFloat(574.5F, 168.4F);
            Line12.EndPointFloat = new DevExpress.Utils.PointFloat(574.5F, 34.72F);
            Line12.WidthF = 1F;
            Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line12.Name = "Line12";
            // Line13
            Line13.StartBand = ReportHeader;
            Line13.EndBand = ReportFooter;
            Line13.StartPointFloat = new DevExpress.Utils.PointFloat(441.17F, 168.4F);
            Line13.EndPointFloat = new DevExpress.Utils.PointFloat(441.17F, 34.72F);
            Line13.WidthF = 1F;
            Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line13.Name = "Line13";
            // Line1
            Line1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 192.25F);
            Line1.Name = "Line1";
            Line1.SizeF = new System.Drawing.SizeF(766.67F, 3F);
            Line1.LineWidth = 2F;
            // Line3
            Line3.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0.39F);
            Line3.Name = "Line3";
            Line3.SizeF = new System.Drawing.SizeF(765.62F, 2F);
            Line3.LineWidth = 1F;
            Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // Line3_Cuoi
            Line3_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0.39F);
            Line3_Cuoi.Name = "Line3_Cuoi";
            Line3_Cuoi.SizeF = new System.Drawing.SizeF(765.62F, 2F);
            Line3_Cuoi.LineWidth = 1F;
            Line3_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // RecordNumber1
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(12.5F, 8.33F);
            RecordNumber1.Name = "RecordNumber1";
            RecordNumber1.SizeF = new System.Drawing.SizeF(25.14F, 12.5F);
            RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()") });
            RecordNumber1.Font = new System.Drawing.Font("Arial", 7F);
            RecordNumber1.ForeColor = System.Drawing.Color.Black;
            RecordNumber1.CanGrow = false;
            RecordNumber1.Tag = "CrFit";
            RecordNumber1.WordWrap = false;
            RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            RecordNumber1.Summary = xrSummary1;
            // TenDoiTuongNghiepVu1
            TenDoiTuongNghiepVu1.LocationFloat = new DevExpress.Utils.PointFloat(97.22F, 8.33F);
            TenDoiTuongNghiepVu1.Name = "TenDoiTuongNghiepVu1";
            TenDoiTuongNghiepVu1.SizeF = new System.Drawing.SizeF(226.39F, 16.67F);
            TenDoiTuongNghiepVu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenDoiTuongNghiepVu]") });
            TenDoiTuongNghiepVu1.Font = new System.Drawing.Font("Arial", 7F);
            TenDoiTuongNghiepVu1.ForeColor = System.Drawing.Color.Black;
            TenDoiTuongNghiepVu1.CanGrow = true;
            TenDoiTuongNghiepVu1.WordWrap = true;
            TenDoiTuongNghiepVu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TenDoiTuongNghiepVu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // DuNoDauKy1
            DuNoDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(375F, 8.33F);
            DuNoDauKy1.Name = "DuNoDauKy1";
            DuNoDauKy1.SizeF = new System.Drawing.SizeF(62.5F, 12.5F);
            DuNoDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DuNoDauKy], 0, '.', ',', False)") });
            DuNoDauKy1.Font = new System.Drawing.Font("Arial", 7F);
            DuNoDauKy1.ForeColor = System.Drawing.Color.Black;
            DuNoDauKy1.CanGrow = false;
            DuNoDauKy1.Tag = "CrFit";
            DuNoDauKy1.WordWrap = false;
            DuNoDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DuNoDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // DuCoDauKy1
            DuCoDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(441.67F, 8.33F);
            DuCoDauKy1.Name = "DuCoDauKy1";
            DuCoDauKy1.SizeF = new System.Drawing.SizeF(62.5F, 12.5F);
            DuCoDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DuCoDauKy], 0, '.', ',', False)") });
            DuCoDauKy1.Font = new System.Drawing.Font("Arial", 7F);
            DuCoDauKy1.ForeColor = System.Drawing.Color.Black;
            DuCoDauKy1.CanGrow = false;
            DuCoDauKy1.Tag = "CrFit";
            DuCoDauKy1.WordWrap = false;
            DuCoDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DuCoDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // PhatSinhNoTrongKy1
            PhatSinhNoTrongKy1.LocationFloat = new DevExpress.Utils.PointFloat(508.33F, 8.33F);
            PhatSinhNoTrongKy1.Name = "PhatSinhNoTrongKy1";
            PhatSinhNoTrongKy1.SizeF = new System.Drawing.SizeF(62.5F, 12.5F);
            PhatSinhNoTrongKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([PhatSinhNoTrongKy], 0, '.', ',', False)") });
            PhatSinhNoTrongKy1.Font = new System.Drawing.Font("Arial", 7F);
            PhatSinhNoTrongKy1.ForeColor = System.Drawing.Color.Black;
            PhatSinhNoTrongKy1.CanGrow = false;
            PhatSinhNoTrongKy1.Tag = "CrFit";
            PhatSinhNoTrongKy1.WordWrap = false;
            PhatSinhNoTrongKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            PhatSinhNoTrongKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // PhatSinhCoTrongKy1
            PhatSinhCoTrongKy1.LocationFloat = new DevExpress.Utils.PointFloat(575F, 8.33F);
            PhatSinhCoTrongKy1.Name = "PhatSinhCoTrongKy1";
            PhatSinhCoTrongKy1.SizeF = new System.Drawing.SizeF(62.5F, 12.5F);
            PhatSinhCoTrongKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([PhatSinhCoTrongKy], 0, '.', ',', False)") });
            PhatSinhCoTrongKy1.Font = new System.Drawing.Font("Arial", 7F);
            PhatSinhCoTrongKy1.ForeColor = System.Drawing.Color.Black;
            PhatSinhCoTrongKy1.CanGrow = false;
            PhatSinhCoTrongKy1.Tag = "CrFit";
            PhatSinhCoTrongKy1.WordWrap = false;
            PhatSinhCoTrongKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            PhatSinhCoTrongKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // DuNoCuoiKy1
            DuNoCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(641.67F, 8.33F);
            DuNoCuoiKy1.Name = "DuNoCuoiKy1";
            DuNoCuoiKy1.SizeF = new System.Drawing.SizeF(62.5F, 12.5F);
            DuNoCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DuNoCuoiKy], 0, '.', ',', False)") });
            DuNoCuoiKy1.Font = new System.Drawing.Font("Arial", 7F);
            DuNoCuoiKy1.ForeColor = System.Drawing.Color.Black;
            DuNoCuoiKy1.CanGrow = false;
            DuNoCuoiKy1.Tag = "CrFit";
            DuNoCuoiKy1.WordWrap = false;
            DuNoCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DuNoCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // DuCoCuoiKy1
            DuCoCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(708.33F, 8.33F);
            DuCoCuoiKy1.Name = "DuCoCuoiKy1";
            DuCoCuoiKy1.SizeF = new System.Drawing.SizeF(62.5F, 12.5F);
            DuCoCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DuCoCuoiKy], 0, '.', ',', False)") });
            DuCoCuoiKy1.Font = new System.Drawing.Font("Arial", 7F);
            DuCoCuoiKy1.ForeColor = System.Drawing.Color.Black;
            DuCoCuoiKy1.CanGrow = false;
            DuCoCuoiKy1.Tag = "CrFit";
            DuCoCuoiKy1.WordWrap = false;
            DuCoCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DuCoCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // MaKho1
            MaKho1.LocationFloat = new DevExpress.Utils.PointFloat(330.56F, 8.33F);
            MaKho1.Name = "MaKho1";
            MaKho1.SizeF = new System.Drawing.SizeF(41.67F, 16.67F);
            MaKho1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaKho]") });
            MaKho1.Font = new System.Drawing.Font("Arial", 7F);
            MaKho1.ForeColor = System.Drawing.Color.Black;
            MaKho1.CanGrow = false;
            MaKho1.Tag = "CrFit:0.85";
            MaKho1.WordWrap = false;
            MaKho1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            MaKho1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // MaDoiTuongNghiepVu1
            MaDoiTuongNghiepVu1.LocationFloat = new DevExpress.Utils.PointFloat(45.83F, 8.33F);
            MaDoiTuongNghiepVu1.Name = "MaDoiTuongNghiepVu1";
            MaDoiTuongNghiepVu1.SizeF = new System.Drawing.SizeF(44.44F, 16.67F);
            MaDoiTuongNghiepVu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaDoiTuongNghiepVu]") });
            MaDoiTuongNghiepVu1.Font = new System.Drawing.Font("Arial", 7F);
            MaDoiTuongNghiepVu1.ForeColor = System.Drawing.Color.Black;
            MaDoiTuongNghiepVu1.CanGrow = false;
            MaDoiTuongNghiepVu1.Tag = "CrFit:0.85";
            MaDoiTuongNghiepVu1.WordWrap = false;
            MaDoiTuongNghiepVu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            MaDoiTuongNghiepVu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // Text16
            Text16.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 83.33F);
            Text16.Name = "Text16";
            Text16.SizeF = new System.Drawing.SizeF(100F, 25F);
            Text16.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            Text16.ForeColor = System.Drawing.Color.Black;
            Text16.Text = "Người lập biểu";
            Text16.Multiline = true;
            Text16.CanGrow = false;
            Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text16.WordWrap = false;
            Text16.AutoWidth = true;
            // Text17
            Text17.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 83.33F);
            Text17.Name = "Text17";
            Text17.SizeF = new System.Drawing.SizeF(208.33F, 25F);
            Text17.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            Text17.ForeColor = System.Drawing.Color.Black;
            Text17.Text = "Thủ trưởng đơn vị";
            Text17.Multiline = true;
            Text17.CanGrow = false;
            Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text17.WordWrap = false;
            Text17.AutoWidth = true;
            // SumofDuNoCuoiKy1
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            SumofDuNoCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(641.67F, 8.33F);
            SumofDuNoCuoiKy1.Name = "SumofDuNoCuoiKy1";
            SumofDuNoCuoiKy1.SizeF = new System.Drawing.SizeF(62.5F, 11.46F);
            SumofDuNoCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([DuNoCuoiKy]), 0, '.', ',', False)") });
            SumofDuNoCuoiKy1.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
            SumofDuNoCuoiKy1.ForeColor = System.Drawing.Color.Black;
            SumofDuNoCuoiKy1.CanGrow = false;
            SumofDuNoCuoiKy1.Tag = "CrFit";
            SumofDuNoCuoiKy1.WordWrap = false;
            SumofDuNoCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            SumofDuNoCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            SumofDuNoCuoiKy1.Summary = xrSummary2;
            // SumofDuCoCuoiKy1
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            SumofDuCoCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(708.33F, 8.33F);
            SumofDuCoCuoiKy1.Name = "SumofDuCoCuoiKy1";
            SumofDuCoCuoiKy1.SizeF = new System.Drawing.SizeF(62.5F, 11.46F);
            SumofDuCoCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([DuCoCuoiKy]), 0, '.', ',', False)") });
            SumofDuCoCuoiKy1.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
            SumofDuCoCuoiKy1.ForeColor = System.Drawing.Color.Black;
            SumofDuCoCuoiKy1.CanGrow = false;
            SumofDuCoCuoiKy1.Tag = "CrFit";
            SumofDuCoCuoiKy1.WordWrap = false;
            SumofDuCoCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            SumofDuCoCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            SumofDuCoCuoiKy1.Summary = xrSummary3;
            // Text2
            Text2.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 8.33F);
            Text2.Name = "Text2";
            Text2.SizeF = new System.Drawing.SizeF(141.67F, 16.67F);
            Text2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            Text2.ForeColor = System.Drawing.Color.Black;
            Text2.Text = "Cộng";
            Text2.Multiline = true;
            Text2.CanGrow = false;
            Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text2.WordWrap = false;
            // SumofPhatSinhNoTrongKy1
            xrSummary4.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            SumofPhatSinhNoTrongKy1.LocationFloat = new DevExpress.Utils.PointFloat(508.33F, 8.33F);
            SumofPhatSinhNoTrongKy1.Name = "SumofPhatSinhNoTrongKy1";
            SumofPhatSinhNoTrongKy1.SizeF = new System.Drawing.SizeF(62.5F, 11.46F);
            SumofPhatSinhNoTrongKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([PhatSinhNoTrongKy]), 0, '.', ',', False)") });
            SumofPhatSinhNoTrongKy1.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
            SumofPhatSinhNoTrongKy1.ForeColor = System.Drawing.Color.Black;
            SumofPhatSinhNoTrongKy1.CanGrow = false;
            SumofPhatSinhNoTrongKy1.Tag = "CrFit";
            SumofPhatSinhNoTrongKy1.WordWrap = false;
            SumofPhatSinhNoTrongKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            SumofPhatSinhNoTrongKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            SumofPhatSinhNoTrongKy1.Summary = xrSummary4;
            // SumofPhatSinhCoTrongKy1
            xrSummary5.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            SumofPhatSinhCoTrongKy1.LocationFloat = new DevExpress.Utils.PointFloat(575F, 8.33F);
            SumofPhatSinhCoTrongKy1.Name = "SumofPhatSinhCoTrongKy1";
            SumofPhatSinhCoTrongKy1.SizeF = new System.Drawing.SizeF(62.5F, 11.46F);
            SumofPhatSinhCoTrongKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([PhatSinhCoTrongKy]), 0, '.', ',', False)") });
            SumofPhatSinhCoTrongKy1.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
            SumofPhatSinhCoTrongKy1.ForeColor = System.Drawing.Color.Black;
            SumofPhatSinhCoTrongKy1.CanGrow = false;
            SumofPhatSinhCoTrongKy1.Tag = "CrFit";
            SumofPhatSinhCoTrongKy1.WordWrap = false;
            SumofPhatSinhCoTrongKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            SumofPhatSinhCoTrongKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            SumofPhatSinhCoTrongKy1.Summary = xrSummary5;
            // SumofDuCoDauKy1
            xrSummary6.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            SumofDuCoDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(445.83F, 8.33F);
            SumofDuCoDauKy1.Name = "SumofDuCoDauKy1";
            SumofDuCoDauKy1.SizeF = new System.Drawing.SizeF(62.5F, 11.46F);
            SumofDuCoDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([DuCoDauKy]), 0, '.', ',', False)") });
            SumofDuCoDauKy1.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
            SumofDuCoDauKy1.ForeColor = System.Drawing.Color.Black;
            SumofDuCoDauKy1.CanGrow = false;
            SumofDuCoDauKy1.Tag = "CrFit";
            SumofDuCoDauKy1.WordWrap = false;
            SumofDuCoDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            SumofDuCoDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            SumofDuCoDauKy1.Summary = xrSummary6;
            // SumofDuNoDauKy1
            xrSummary7.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            SumofDuNoDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(378.12F, 8.33F);
            SumofDuNoDauKy1.Name = "SumofDuNoDauKy1";
            SumofDuNoDauKy1.SizeF = new System.Drawing.SizeF(62.5F, 11.46F);
            SumofDuNoDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([DuNoDauKy]), 0, '.', ',', False)") });
            SumofDuNoDauKy1.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
            SumofDuNoDauKy1.ForeColor = System.Drawing.Color.Black;
            SumofDuNoDauKy1.CanGrow = false;
            SumofDuNoDauKy1.Tag = "CrFit";
            SumofDuNoDauKy1.WordWrap = false;
            SumofDuNoDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            SumofDuNoDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            SumofDuNoDauKy1.Summary = xrSummary7;
            // PageNumber1
            PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(708.33F, 5.56F);
            PageNumber1.Name = "PageNumber1";
            PageNumber1.SizeF = new System.Drawing.SizeF(63.54F, 16.67F);
            PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // dsBangKeCongNoTheoTaiKhoan1
            dsBangKeCongNoTheoTaiKhoan1.DataSetName = "ReportTemplates.CongNo.BangKeCongNoTheoTaiKhoan.DsBangKeCongNoTheoTaiKhoan";
            dsBangKeCongNoTheoTaiKhoan1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // XtraReportBangKeCongNoTheoTaiKhoan
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { TopMargin, BottomMargin, ReportHeader, PageHeader, Detail, ReportFooter, PageFooter });
            CrossBandControls.AddRange(new DevExpress.XtraReports.UI.XRCrossBandControl[] { Box1_Trai, Box1_Phai, Line7, Line11, Line14, Line6, Line10, Line12, Line13 });
            DataMember = "KhoanMucBangKeCongNoTheoTaiKhoan";
            DataSource = dsBangKeCongNoTheoTaiKhoan1;
            Font = new System.Drawing.Font("Times New Roman", 10F);
            Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            ShowPrintMarginsWarning = false;
            Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(dsBangKeCongNoTheoTaiKhoan1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
