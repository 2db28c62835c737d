namespace ReportTemplates
{
    namespace QuanLyQuy.PhieuChi
    {
        using System;
        using System.Drawing;
        using System.Data;
        using DevExpress.XtraReports.UI;
        using System.ComponentModel;
        using DevExpress.XtraPrinting;
        
        /// <summary>
        /// Summary description for ReportTemplates.QuanLyQuy.PhieuChi.XtraReportPhieuChi.
        /// </summary>
        public partial class XtraReportPhieuChi : DevExpress.XtraReports.UI.XtraReport
        {
            private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
            private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
            private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
            private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
            private DevExpress.XtraReports.UI.DetailBand Detail;
            private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
            private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
            private DevExpress.XtraReports.UI.XRLine Line8;
            private DevExpress.XtraReports.UI.XRLine Line7;
            private DevExpress.XtraReports.UI.XRLabel Text5;
            private DevExpress.XtraReports.UI.XRLabel Text4;
            private DevExpress.XtraReports.UI.XRLabel Text22;
            private DevExpress.XtraReports.UI.XRLabel Text14;
            private DevExpress.XtraReports.UI.XRLine Line9;
            private DevExpress.XtraReports.UI.XRLabel Ngay1;
            private DevExpress.XtraReports.UI.XRLabel So1;
            private DevExpress.XtraReports.UI.XRLabel SoHieuTaiKhoanGhiCo1;
            private DevExpress.XtraReports.UI.XRLabel SoHieuTaiKhoanGhiNo1;
            private DevExpress.XtraReports.UI.XRLabel DiaChi2;
            private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
            private DevExpress.XtraReports.UI.XRLabel Text1;
            private DevExpress.XtraReports.UI.XRLine Line1;
            private DevExpress.XtraReports.UI.XRLabel TenNguoiNhanTien1;
            private DevExpress.XtraReports.UI.XRLine Line4;
            private DevExpress.XtraReports.UI.XRLabel Text21;
            private DevExpress.XtraReports.UI.XRLine Line3;
            private DevExpress.XtraReports.UI.XRLine Line6;
            private DevExpress.XtraReports.UI.XRLine Line2;
            private DevExpress.XtraReports.UI.XRLabel Text6;
            private DevExpress.XtraReports.UI.XRLabel Text3;
            private DevExpress.XtraReports.UI.XRLabel Text2;
            private DevExpress.XtraReports.UI.XRLabel Ngay2;
            private DevExpress.XtraReports.UI.XRLine Line11;
            private DevExpress.XtraReports.UI.XRLabel Text7;
            private DevExpress.XtraReports.UI.XRLabel Text10;
            private DevExpress.XtraReports.UI.XRLine Line10;
            private DevExpress.XtraReports.UI.XRLabel SoHieuChungTuGoc1;
            private DevExpress.XtraReports.UI.XRLabel SoTienNT1;
            private DevExpress.XtraReports.UI.XRLabel MaTienTe1;
            private DevExpress.XtraReports.UI.XRLabel SoTienBangChu2;
            private DevExpress.XtraReports.UI.XRLabel DiaChiDoiTuong1;
            private DevExpress.XtraReports.UI.XRLabel Text20;
            private DevExpress.XtraReports.UI.XRLabel Text12;
            private DevExpress.XtraReports.UI.XRLabel Text9;
            private DevExpress.XtraReports.UI.XRLabel Text17;
            private DevExpress.XtraReports.UI.XRLabel Text8;
            private DevExpress.XtraReports.UI.XRLabel Text11;
            private DevExpress.XtraReports.UI.XRLabel Text16;
            private DevExpress.XtraReports.UI.XRLabel Text19;
            private DevExpress.XtraReports.UI.XRLabel Text18;
            private DevExpress.XtraReports.UI.XRLabel Text13;
            private DevExpress.XtraReports.UI.XRLine Line5;
            private DevExpress.XtraReports.UI.XRLine Line13;
            private DevExpress.XtraReports.UI.XRLabel Text24;
            private DevExpress.XtraReports.UI.XRLine Line12;
            private DevExpress.XtraReports.UI.XRLine Line14;
            private DevExpress.XtraReports.UI.XRLabel Text28;
            private DevExpress.XtraReports.UI.XRLabel Text29;
            private DevExpress.XtraReports.UI.XRLabel Text30;
            private DevExpress.XtraReports.UI.XRLabel Text31;
            private DevExpress.XtraReports.UI.XRLine Line15;
            private DevExpress.XtraReports.UI.XRLabel Ngay3;
            private DevExpress.XtraReports.UI.XRLabel So2;
            private DevExpress.XtraReports.UI.XRLabel SoHieuTaiKhoanGhiCo2;
            private DevExpress.XtraReports.UI.XRLabel SoHieuTaiKhoanGhiNo2;
            private DevExpress.XtraReports.UI.XRLabel DiaChi1;
            private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep2;
            private DevExpress.XtraReports.UI.XRLabel Text35;
            private DevExpress.XtraReports.UI.XRLine Line16;
            private DevExpress.XtraReports.UI.XRLabel TenNguoiNhanTien2;
            private DevExpress.XtraReports.UI.XRLine Line17;
            private DevExpress.XtraReports.UI.XRLabel Text36;
            private DevExpress.XtraReports.UI.XRLine Line18;
            private DevExpress.XtraReports.UI.XRLine Line19;
            private DevExpress.XtraReports.UI.XRLine Line20;
            private DevExpress.XtraReports.UI.XRLabel Text37;
            private DevExpress.XtraReports.UI.XRLabel Text38;
            private DevExpress.XtraReports.UI.XRLabel Text39;
            private DevExpress.XtraReports.UI.XRLabel Ngay4;
            private DevExpress.XtraReports.UI.XRLine Line21;
            private DevExpress.XtraReports.UI.XRLabel Text40;
            private DevExpress.XtraReports.UI.XRLabel Text41;
            private DevExpress.XtraReports.UI.XRLine Line22;
            private DevExpress.XtraReports.UI.XRLabel SoHieuChungTuGoc2;
            private DevExpress.XtraReports.UI.XRLabel SoTienNT2;
            private DevExpress.XtraReports.UI.XRLabel MaTienTe2;
            private DevExpress.XtraReports.UI.XRLabel SoTienBangChu3;
            private DevExpress.XtraReports.UI.XRLabel DiaChiDoiTuong2;
            private DevExpress.XtraReports.UI.XRLabel Text42;
            private DevExpress.XtraReports.UI.XRLabel Text43;
            private DevExpress.XtraReports.UI.XRLabel Text44;
            private DevExpress.XtraReports.UI.XRLabel Text45;
            private DevExpress.XtraReports.UI.XRLabel Text46;
            private DevExpress.XtraReports.UI.XRLabel Text47;
            private DevExpress.XtraReports.UI.XRLabel Text48;
            private DevExpress.XtraReports.UI.XRLabel Text49;
            private DevExpress.XtraReports.UI.XRLabel Text50;
            private DevExpress.XtraReports.UI.XRLabel Text51;
            private DevExpress.XtraReports.UI.XRLine Line23;
            private DevExpress.XtraReports.UI.XRLabel Text52;
            private DevExpress.XtraReports.UI.XRLabel DienThoai1;
            private DevExpress.XtraReports.UI.XRLabel DienThoai2;
            private DevExpress.XtraReports.UI.XRLabel LyDo1;
            private DevExpress.XtraReports.UI.XRLabel LyDo2;
            private DevExpress.XtraReports.UI.XRLine Line24;
            private DevExpress.XtraReports.UI.XRLabel Text55;
            private DevExpress.XtraReports.UI.XRLabel MaDoiTuong1;
            private DevExpress.XtraReports.UI.XRLine Line25;
            private DevExpress.XtraReports.UI.XRLabel Text56;
            private DevExpress.XtraReports.UI.XRLabel MaDoiTuong2;
            private DevExpress.XtraReports.UI.XRLabel Text76;
            private DevExpress.XtraReports.UI.XRLabel Text81;
            private DevExpress.XtraReports.UI.XRLabel Text15;
            private DevExpress.XtraReports.UI.XRLabel Text23;
            private DevExpress.XtraReports.UI.XRLabel Text25;
            private DevExpress.XtraReports.UI.XRLabel Text54;
            private DevExpress.XtraReports.UI.XRLabel SoTienBangChu4;
            private DevExpress.XtraReports.UI.XRLabel SoTienBangChu1;
            private DsPhieuChi dsPhieuChi1;
            private System.ComponentModel.IContainer components = null;
            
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
                this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
                this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
                this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
                this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
                this.Detail = new DevExpress.XtraReports.UI.DetailBand();
                this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
                this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
                this.Line8 = new DevExpress.XtraReports.UI.XRLine();
                this.Line7 = new DevExpress.XtraReports.UI.XRLine();
                this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line9 = new DevExpress.XtraReports.UI.XRLine();
                this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
                this.So1 = new DevExpress.XtraReports.UI.XRLabel();
                this.SoHieuTaiKhoanGhiCo1 = new DevExpress.XtraReports.UI.XRLabel();
                this.SoHieuTaiKhoanGhiNo1 = new DevExpress.XtraReports.UI.XRLabel();
                this.DiaChi2 = new DevExpress.XtraReports.UI.XRLabel();
                this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line1 = new DevExpress.XtraReports.UI.XRLine();
                this.TenNguoiNhanTien1 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line4 = new DevExpress.XtraReports.UI.XRLine();
                this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line3 = new DevExpress.XtraReports.UI.XRLine();
                this.Line6 = new DevExpress.XtraReports.UI.XRLine();
                this.Line2 = new DevExpress.XtraReports.UI.XRLine();
                this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
                this.Ngay2 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line11 = new DevExpress.XtraReports.UI.XRLine();
                this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line10 = new DevExpress.XtraReports.UI.XRLine();
                this.SoHieuChungTuGoc1 = new DevExpress.XtraReports.UI.XRLabel();
                this.SoTienNT1 = new DevExpress.XtraReports.UI.XRLabel();
                this.MaTienTe1 = new DevExpress.XtraReports.UI.XRLabel();
                this.SoTienBangChu2 = new DevExpress.XtraReports.UI.XRLabel();
                this.DiaChiDoiTuong1 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line5 = new DevExpress.XtraReports.UI.XRLine();
                this.Line13 = new DevExpress.XtraReports.UI.XRLine();
                this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line12 = new DevExpress.XtraReports.UI.XRLine();
                this.Line14 = new DevExpress.XtraReports.UI.XRLine();
                this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text29 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text30 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text31 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line15 = new DevExpress.XtraReports.UI.XRLine();
                this.Ngay3 = new DevExpress.XtraReports.UI.XRLabel();
                this.So2 = new DevExpress.XtraReports.UI.XRLabel();
                this.SoHieuTaiKhoanGhiCo2 = new DevExpress.XtraReports.UI.XRLabel();
                this.SoHieuTaiKhoanGhiNo2 = new DevExpress.XtraReports.UI.XRLabel();
                this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
                this.TenDoanhNghiep2 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text35 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line16 = new DevExpress.XtraReports.UI.XRLine();
                this.TenNguoiNhanTien2 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line17 = new DevExpress.XtraReports.UI.XRLine();
                this.Text36 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line18 = new DevExpress.XtraReports.UI.XRLine();
                this.Line19 = new DevExpress.XtraReports.UI.XRLine();
                this.Line20 = new DevExpress.XtraReports.UI.XRLine();
                this.Text37 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text38 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text39 = new DevExpress.XtraReports.UI.XRLabel();
                this.Ngay4 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line21 = new DevExpress.XtraReports.UI.XRLine();
                this.Text40 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text41 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line22 = new DevExpress.XtraReports.UI.XRLine();
                this.SoHieuChungTuGoc2 = new DevExpress.XtraReports.UI.XRLabel();
                this.SoTienNT2 = new DevExpress.XtraReports.UI.XRLabel();
                this.MaTienTe2 = new DevExpress.XtraReports.UI.XRLabel();
                this.SoTienBangChu3 = new DevExpress.XtraReports.UI.XRLabel();
                this.DiaChiDoiTuong2 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text42 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text43 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text44 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text45 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text46 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text47 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text48 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text49 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text50 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text51 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line23 = new DevExpress.XtraReports.UI.XRLine();
                this.Text52 = new DevExpress.XtraReports.UI.XRLabel();
                this.DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
                this.DienThoai2 = new DevExpress.XtraReports.UI.XRLabel();
                this.LyDo1 = new DevExpress.XtraReports.UI.XRLabel();
                this.LyDo2 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line24 = new DevExpress.XtraReports.UI.XRLine();
                this.Text55 = new DevExpress.XtraReports.UI.XRLabel();
                this.MaDoiTuong1 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line25 = new DevExpress.XtraReports.UI.XRLine();
                this.Text56 = new DevExpress.XtraReports.UI.XRLabel();
                this.MaDoiTuong2 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text76 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text81 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text54 = new DevExpress.XtraReports.UI.XRLabel();
                this.SoTienBangChu4 = new DevExpress.XtraReports.UI.XRLabel();
                this.SoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
                this.dsPhieuChi1 = new DsPhieuChi();
                ((System.ComponentModel.ISupportInitialize)(this.dsPhieuChi1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
                // 
                // TopMargin
                // 
                this.TopMargin.Name = "TopMargin";
                this.TopMargin.HeightF = 25F;
                // 
                // BottomMargin
                // 
                this.BottomMargin.Name = "BottomMargin";
                this.BottomMargin.HeightF = 25F;
                // 
                // ReportHeader
                // 
                this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line8,
            this.Line7,
            this.Line9,
            this.Line1,
            this.Line4,
            this.Line3,
            this.Line6,
            this.Line2,
            this.Line11,
            this.Line10,
            this.Line5,
            this.Line13,
            this.Line12,
            this.Line14,
            this.Line15,
            this.Line16,
            this.Line17,
            this.Line18,
            this.Line19,
            this.Line20,
            this.Line21,
            this.Line22,
            this.Line23,
            this.Line24,
            this.Line25,
            this.Text5,
            this.Text4,
            this.Text22,
            this.Text14,
            this.Ngay1,
            this.So1,
            this.SoHieuTaiKhoanGhiCo1,
            this.SoHieuTaiKhoanGhiNo1,
            this.DiaChi2,
            this.TenDoanhNghiep1,
            this.Text1,
            this.TenNguoiNhanTien1,
            this.Text21,
            this.Text6,
            this.Text3,
            this.Text2,
            this.Ngay2,
            this.Text7,
            this.Text10,
            this.SoHieuChungTuGoc1,
            this.SoTienNT1,
            this.MaTienTe1,
            this.SoTienBangChu2,
            this.DiaChiDoiTuong1,
            this.Text20,
            this.Text12,
            this.Text9,
            this.Text17,
            this.Text8,
            this.Text11,
            this.Text16,
            this.Text19,
            this.Text18,
            this.Text13,
            this.Text24,
            this.Text28,
            this.Text29,
            this.Text30,
            this.Text31,
            this.Ngay3,
            this.So2,
            this.SoHieuTaiKhoanGhiCo2,
            this.SoHieuTaiKhoanGhiNo2,
            this.DiaChi1,
            this.TenDoanhNghiep2,
            this.Text35,
            this.TenNguoiNhanTien2,
            this.Text36,
            this.Text37,
            this.Text38,
            this.Text39,
            this.Ngay4,
            this.Text40,
            this.Text41,
            this.SoHieuChungTuGoc2,
            this.SoTienNT2,
            this.MaTienTe2,
            this.SoTienBangChu3,
            this.DiaChiDoiTuong2,
            this.Text42,
            this.Text43,
            this.Text44,
            this.Text45,
            this.Text46,
            this.Text47,
            this.Text48,
            this.Text49,
            this.Text50,
            this.Text51,
            this.Text52,
            this.DienThoai1,
            this.DienThoai2,
            this.LyDo1,
            this.LyDo2,
            this.Text55,
            this.MaDoiTuong1,
            this.Text56,
            this.MaDoiTuong2,
            this.Text76,
            this.Text81,
            this.Text15,
            this.Text23,
            this.Text25,
            this.Text54,
            this.SoTienBangChu4,
            this.SoTienBangChu1});
                this.ReportHeader.HeightF = 1108.33F;
                this.ReportHeader.KeepTogether = true;
                this.ReportHeader.Name = "ReportHeader";
                // 
                // PageHeader
                // 
                this.PageHeader.Name = "PageHeader";
                this.PageHeader.HeightF = 0F;
                // 
                // Detail
                // 
                this.Detail.Name = "Detail";
                this.Detail.HeightF = 0F;
                // 
                // ReportFooter
                // 
                this.ReportFooter.Name = "ReportFooter";
                this.ReportFooter.Visible = false;
                this.ReportFooter.HeightF = 15.28F;
                this.ReportFooter.KeepTogether = true;
                // 
                // PageFooter
                // 
                this.PageFooter.Name = "PageFooter";
                this.PageFooter.HeightF = 0F;
                // 
                // Line8
                // 
                this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line8.LineWidth = 1F;
                this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(625F, 154.56F);
                this.Line8.Name = "Line8";
                this.Line8.SizeF = new System.Drawing.SizeF(108.33F, 2F);
                // 
                // Line7
                // 
                this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line7.LineWidth = 1F;
                this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(625F, 129.56F);
                this.Line7.Name = "Line7";
                this.Line7.SizeF = new System.Drawing.SizeF(108.33F, 2F);
                // 
                // Text5
                // 
                this.Text5.CanGrow = false;
                this.Text5.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text5.ForeColor = System.Drawing.Color.Black;
                this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(591.67F, 138.89F);
                this.Text5.Multiline = true;
                this.Text5.Name = "Text5";
                this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text5.SizeF = new System.Drawing.SizeF(25F, 25F);
                this.Text5.Text = "Có:";
                this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // Text4
                // 
                this.Text4.CanGrow = false;
                this.Text4.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text4.ForeColor = System.Drawing.Color.Black;
                this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(591.67F, 113.89F);
                this.Text4.Multiline = true;
                this.Text4.Name = "Text4";
                this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text4.SizeF = new System.Drawing.SizeF(27.08F, 25F);
                this.Text4.Text = "Nợ:";
                this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // Text22
                // 
                this.Text22.AutoWidth = true;
                this.Text22.CanGrow = false;
                this.Text22.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text22.ForeColor = System.Drawing.Color.Black;
                this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(591.67F, 88.89F);
                this.Text22.Multiline = true;
                this.Text22.Name = "Text22";
                this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text22.SizeF = new System.Drawing.SizeF(27.08F, 25F);
                this.Text22.Text = "Số:";
                this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text22.WordWrap = false;
                // 
                // Text14
                // 
                this.Text14.CanGrow = false;
                this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
                this.Text14.ForeColor = System.Drawing.Color.Black;
                this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(208.33F, 100F);
                this.Text14.Multiline = true;
                this.Text14.Name = "Text14";
                this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text14.SizeF = new System.Drawing.SizeF(308.33F, 33.33F);
                this.Text14.Text = "PHIẾU CHI\r\n";
                this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                // 
                // Line9
                // 
                this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line9.LineWidth = 1F;
                this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(625F, 104.56F);
                this.Line9.Name = "Line9";
                this.Line9.SizeF = new System.Drawing.SizeF(108.33F, 2F);
                // 
                // Ngay1
                // 
                this.Ngay1.CanGrow = false;
                this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\', \'PM\')")});
                this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.Ngay1.ForeColor = System.Drawing.Color.Black;
                this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(233.33F, 125F);
                this.Ngay1.Name = "Ngay1";
                this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Ngay1.SizeF = new System.Drawing.SizeF(258.33F, 19.72F);
                this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Ngay1.WordWrap = false;
                // 
                // So1
                // 
                this.So1.CanGrow = false;
                this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[So]")});
                this.So1.Font = new System.Drawing.Font("Arial", 10F);
                this.So1.ForeColor = System.Drawing.Color.Black;
                this.So1.LocationFloat = new DevExpress.Utils.PointFloat(625F, 88.89F);
                this.So1.Name = "So1";
                this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.So1.SizeF = new System.Drawing.SizeF(138.54F, 25F);
                this.So1.Tag = "CrFit:0.85";
                this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.So1.WordWrap = false;
                // 
                // SoHieuTaiKhoanGhiCo1
                // 
                this.SoHieuTaiKhoanGhiCo1.CanGrow = false;
                this.SoHieuTaiKhoanGhiCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuTaiKhoanGhiCo]")});
                this.SoHieuTaiKhoanGhiCo1.Font = new System.Drawing.Font("Arial", 10F);
                this.SoHieuTaiKhoanGhiCo1.ForeColor = System.Drawing.Color.Black;
                this.SoHieuTaiKhoanGhiCo1.LocationFloat = new DevExpress.Utils.PointFloat(625F, 138.89F);
                this.SoHieuTaiKhoanGhiCo1.Name = "SoHieuTaiKhoanGhiCo1";
                this.SoHieuTaiKhoanGhiCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SoHieuTaiKhoanGhiCo1.SizeF = new System.Drawing.SizeF(138.54F, 16.67F);
                this.SoHieuTaiKhoanGhiCo1.Tag = "CrFit:0.85";
                this.SoHieuTaiKhoanGhiCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.SoHieuTaiKhoanGhiCo1.WordWrap = false;
                // 
                // SoHieuTaiKhoanGhiNo1
                // 
                this.SoHieuTaiKhoanGhiNo1.CanGrow = false;
                this.SoHieuTaiKhoanGhiNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuTaiKhoanGhiNo]")});
                this.SoHieuTaiKhoanGhiNo1.Font = new System.Drawing.Font("Arial", 10F);
                this.SoHieuTaiKhoanGhiNo1.ForeColor = System.Drawing.Color.Black;
                this.SoHieuTaiKhoanGhiNo1.LocationFloat = new DevExpress.Utils.PointFloat(625F, 113.89F);
                this.SoHieuTaiKhoanGhiNo1.Name = "SoHieuTaiKhoanGhiNo1";
                this.SoHieuTaiKhoanGhiNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SoHieuTaiKhoanGhiNo1.SizeF = new System.Drawing.SizeF(138.54F, 16.67F);
                this.SoHieuTaiKhoanGhiNo1.Tag = "CrFit:0.85";
                this.SoHieuTaiKhoanGhiNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.SoHieuTaiKhoanGhiNo1.WordWrap = false;
                // 
                // DiaChi2
                // 
                this.DiaChi2.CanGrow = false;
                this.DiaChi2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
                this.DiaChi2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.DiaChi2.ForeColor = System.Drawing.Color.Black;
                this.DiaChi2.LocationFloat = new DevExpress.Utils.PointFloat(75F, 30.56F);
                this.DiaChi2.Name = "DiaChi2";
                this.DiaChi2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.DiaChi2.SizeF = new System.Drawing.SizeF(698.61F, 25F);
                this.DiaChi2.Tag = "CrFit:0.85";
                this.DiaChi2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.DiaChi2.WordWrap = false;
                // 
                // TenDoanhNghiep1
                // 
                this.TenDoanhNghiep1.CanGrow = true;
                this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
                this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
                this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(69.44F, 6.94F);
                this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
                this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(700.35F, 25F);
                this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.TenDoanhNghiep1.WordWrap = true;
                // 
                // Text1
                // 
                this.Text1.AutoWidth = true;
                this.Text1.CanGrow = false;
                this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text1.ForeColor = System.Drawing.Color.Black;
                this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 191.67F);
                this.Text1.Multiline = true;
                this.Text1.Name = "Text1";
                this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text1.SizeF = new System.Drawing.SizeF(116.67F, 25F);
                this.Text1.Text = "Người nhận tiền:";
                this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text1.WordWrap = false;
                // 
                // Line1
                // 
                this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line1.LineWidth = 1F;
                this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(158.33F, 207.33F);
                this.Line1.Name = "Line1";
                this.Line1.SizeF = new System.Drawing.SizeF(475F, 2F);
                // 
                // TenNguoiNhanTien1
                // 
                this.TenNguoiNhanTien1.CanGrow = false;
                this.TenNguoiNhanTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNguoiNhanTien]")});
                this.TenNguoiNhanTien1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.TenNguoiNhanTien1.ForeColor = System.Drawing.Color.Black;
                this.TenNguoiNhanTien1.LocationFloat = new DevExpress.Utils.PointFloat(158.33F, 191.67F);
                this.TenNguoiNhanTien1.Name = "TenNguoiNhanTien1";
                this.TenNguoiNhanTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.TenNguoiNhanTien1.SizeF = new System.Drawing.SizeF(475F, 25F);
                this.TenNguoiNhanTien1.Tag = "CrFit:0.85";
                this.TenNguoiNhanTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.TenNguoiNhanTien1.WordWrap = false;
                // 
                // Line4
                // 
                this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line4.LineWidth = 1F;
                this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 282.33F);
                this.Line4.Name = "Line4";
                this.Line4.SizeF = new System.Drawing.SizeF(141.67F, 2F);
                // 
                // Text21
                // 
                this.Text21.AutoWidth = true;
                this.Text21.CanGrow = false;
                this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text21.ForeColor = System.Drawing.Color.Black;
                this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(258.33F, 266.67F);
                this.Text21.Multiline = true;
                this.Text21.Name = "Text21";
                this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text21.SizeF = new System.Drawing.SizeF(108.33F, 25F);
                this.Text21.Text = "(Viết bằng chữ)";
                this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text21.WordWrap = false;
                // 
                // Line3
                // 
                this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line3.LineWidth = 1F;
                this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(116.67F, 257.33F);
                this.Line3.Name = "Line3";
                this.Line3.SizeF = new System.Drawing.SizeF(650F, 2F);
                // 
                // Line6
                // 
                this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line6.LineWidth = 1F;
                this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(350F, 282.33F);
                this.Line6.Name = "Line6";
                this.Line6.SizeF = new System.Drawing.SizeF(416.67F, 2F);
                // 
                // Line2
                // 
                this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line2.LineWidth = 1F;
                this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 232.33F);
                this.Line2.Name = "Line2";
                this.Line2.SizeF = new System.Drawing.SizeF(675F, 2F);
                // 
                // Text6
                // 
                this.Text6.AutoWidth = true;
                this.Text6.CanGrow = false;
                this.Text6.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text6.ForeColor = System.Drawing.Color.Black;
                this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 266.67F);
                this.Text6.Multiline = true;
                this.Text6.Name = "Text6";
                this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text6.SizeF = new System.Drawing.SizeF(50F, 25F);
                this.Text6.Text = "Số tiền:";
                this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text6.WordWrap = false;
                // 
                // Text3
                // 
                this.Text3.AutoWidth = true;
                this.Text3.CanGrow = false;
                this.Text3.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text3.ForeColor = System.Drawing.Color.Black;
                this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 241.67F);
                this.Text3.Multiline = true;
                this.Text3.Name = "Text3";
                this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text3.SizeF = new System.Drawing.SizeF(75F, 25F);
                this.Text3.Text = "Lý do chi:";
                this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text3.WordWrap = false;
                // 
                // Text2
                // 
                this.Text2.AutoWidth = true;
                this.Text2.CanGrow = false;
                this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text2.ForeColor = System.Drawing.Color.Black;
                this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 216.67F);
                this.Text2.Multiline = true;
                this.Text2.Name = "Text2";
                this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text2.SizeF = new System.Drawing.SizeF(58.33F, 25F);
                this.Text2.Text = "Địa chỉ:";
                this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text2.WordWrap = false;
                // 
                // Ngay2
                // 
                this.Ngay2.CanGrow = false;
                this.Ngay2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\', \'PM\')")});
                this.Ngay2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.Ngay2.ForeColor = System.Drawing.Color.Black;
                this.Ngay2.LocationFloat = new DevExpress.Utils.PointFloat(516.67F, 325F);
                this.Ngay2.Name = "Ngay2";
                this.Ngay2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Ngay2.SizeF = new System.Drawing.SizeF(251.74F, 19.72F);
                this.Ngay2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                this.Ngay2.WordWrap = false;
                // 
                // Line11
                // 
                this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line11.LineWidth = 1F;
                this.Line11.LocationFloat = new DevExpress.Utils.PointFloat(291.67F, 307.33F);
                this.Line11.Name = "Line11";
                this.Line11.SizeF = new System.Drawing.SizeF(475F, 2F);
                // 
                // Text7
                // 
                this.Text7.CanGrow = false;
                this.Text7.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text7.ForeColor = System.Drawing.Color.Black;
                this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 291.67F);
                this.Text7.Multiline = true;
                this.Text7.Name = "Text7";
                this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text7.SizeF = new System.Drawing.SizeF(75F, 25F);
                this.Text7.Text = "Kèm theo:";
                this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // Text10
                // 
                this.Text10.AutoWidth = true;
                this.Text10.CanGrow = false;
                this.Text10.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text10.ForeColor = System.Drawing.Color.Black;
                this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(200F, 291.67F);
                this.Text10.Multiline = true;
                this.Text10.Name = "Text10";
                this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text10.SizeF = new System.Drawing.SizeF(108.33F, 25F);
                this.Text10.Text = "Chứng từ gốc:";
                this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text10.WordWrap = false;
                // 
                // Line10
                // 
                this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line10.LineWidth = 1F;
                this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 307.33F);
                this.Line10.Name = "Line10";
                this.Line10.SizeF = new System.Drawing.SizeF(108.33F, 2F);
                // 
                // SoHieuChungTuGoc1
                // 
                this.SoHieuChungTuGoc1.CanGrow = false;
                this.SoHieuChungTuGoc1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuChungTuGoc]")});
                this.SoHieuChungTuGoc1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.SoHieuChungTuGoc1.ForeColor = System.Drawing.Color.Black;
                this.SoHieuChungTuGoc1.LocationFloat = new DevExpress.Utils.PointFloat(316.67F, 291.67F);
                this.SoHieuChungTuGoc1.Name = "SoHieuChungTuGoc1";
                this.SoHieuChungTuGoc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SoHieuChungTuGoc1.SizeF = new System.Drawing.SizeF(250F, 15.69F);
                this.SoHieuChungTuGoc1.Tag = "CrFit:0.85";
                this.SoHieuChungTuGoc1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.SoHieuChungTuGoc1.WordWrap = false;
                // 
                // SoTienNT1
                // 
                this.SoTienNT1.CanGrow = false;
                this.SoTienNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoTienNT], 0, \'.\', \',\', False)")});
                this.SoTienNT1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.SoTienNT1.ForeColor = System.Drawing.Color.Black;
                this.SoTienNT1.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 266.67F);
                this.SoTienNT1.Name = "SoTienNT1";
                this.SoTienNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SoTienNT1.SizeF = new System.Drawing.SizeF(108.33F, 19.51F);
                this.SoTienNT1.Tag = "CrFit";
                this.SoTienNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                this.SoTienNT1.WordWrap = false;
                // 
                // MaTienTe1
                // 
                this.MaTienTe1.CanGrow = false;
                this.MaTienTe1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaTienTe]")});
                this.MaTienTe1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.MaTienTe1.ForeColor = System.Drawing.Color.Black;
                this.MaTienTe1.LocationFloat = new DevExpress.Utils.PointFloat(208.33F, 266.67F);
                this.MaTienTe1.Name = "MaTienTe1";
                this.MaTienTe1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.MaTienTe1.SizeF = new System.Drawing.SizeF(39.58F, 15.97F);
                this.MaTienTe1.Tag = "CrFit:0.85";
                this.MaTienTe1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.MaTienTe1.WordWrap = false;
                // 
                // SoTienBangChu2
                // 
                this.SoTienBangChu2.CanGrow = false;
                this.SoTienBangChu2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoTienBangChu]")});
                this.SoTienBangChu2.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
                this.SoTienBangChu2.ForeColor = System.Drawing.Color.Black;
                this.SoTienBangChu2.LocationFloat = new DevExpress.Utils.PointFloat(375F, 266.67F);
                this.SoTienBangChu2.Name = "SoTienBangChu2";
                this.SoTienBangChu2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SoTienBangChu2.SizeF = new System.Drawing.SizeF(391.67F, 25F);
                this.SoTienBangChu2.Tag = "CrFit:0.85";
                this.SoTienBangChu2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.SoTienBangChu2.WordWrap = false;
                // 
                // DiaChiDoiTuong1
                // 
                this.DiaChiDoiTuong1.CanGrow = false;
                this.DiaChiDoiTuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DiaChiDoiTuong]")});
                this.DiaChiDoiTuong1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
                this.DiaChiDoiTuong1.ForeColor = System.Drawing.Color.Black;
                this.DiaChiDoiTuong1.LocationFloat = new DevExpress.Utils.PointFloat(100F, 216.67F);
                this.DiaChiDoiTuong1.Name = "DiaChiDoiTuong1";
                this.DiaChiDoiTuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.DiaChiDoiTuong1.SizeF = new System.Drawing.SizeF(641.67F, 25F);
                this.DiaChiDoiTuong1.Tag = "CrFit:0.85";
                this.DiaChiDoiTuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.DiaChiDoiTuong1.WordWrap = false;
                // 
                // Text20
                // 
                this.Text20.CanGrow = false;
                this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text20.ForeColor = System.Drawing.Color.Black;
                this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 358.33F);
                this.Text20.Multiline = true;
                this.Text20.Name = "Text20";
                this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text20.SizeF = new System.Drawing.SizeF(116.67F, 25F);
                this.Text20.Text = "Quản lý đơn vị";
                this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text20.WordWrap = false;
                // 
                // Text12
                // 
                this.Text12.CanGrow = false;
                this.Text12.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text12.ForeColor = System.Drawing.Color.Black;
                this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(316.67F, 383.33F);
                this.Text12.Multiline = true;
                this.Text12.Name = "Text12";
                this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text12.SizeF = new System.Drawing.SizeF(150F, 25F);
                this.Text12.Text = "(Ký, họ tên)";
                this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text12.WordWrap = false;
                // 
                // Text9
                // 
                this.Text9.CanGrow = false;
                this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text9.ForeColor = System.Drawing.Color.Black;
                this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(325F, 358.33F);
                this.Text9.Multiline = true;
                this.Text9.Name = "Text9";
                this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text9.SizeF = new System.Drawing.SizeF(141.67F, 25F);
                this.Text9.Text = "Người lập phiếu";
                this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text9.WordWrap = false;
                // 
                // Text17
                // 
                this.Text17.CanGrow = false;
                this.Text17.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text17.ForeColor = System.Drawing.Color.Black;
                this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(150F, 383.33F);
                this.Text17.Multiline = true;
                this.Text17.Name = "Text17";
                this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text17.SizeF = new System.Drawing.SizeF(141.67F, 25F);
                this.Text17.Text = "(Ký, họ tên)";
                this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text17.WordWrap = false;
                // 
                // Text8
                // 
                this.Text8.CanGrow = false;
                this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text8.ForeColor = System.Drawing.Color.Black;
                this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(150F, 358.33F);
                this.Text8.Multiline = true;
                this.Text8.Name = "Text8";
                this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text8.SizeF = new System.Drawing.SizeF(141.67F, 25F);
                this.Text8.Text = "Kế toán";
                this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text8.WordWrap = false;
                // 
                // Text11
                // 
                this.Text11.CanGrow = false;
                this.Text11.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text11.ForeColor = System.Drawing.Color.Black;
                this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(650F, 383.33F);
                this.Text11.Multiline = true;
                this.Text11.Name = "Text11";
                this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text11.SizeF = new System.Drawing.SizeF(125F, 25F);
                this.Text11.Text = "(Ký, họ tên)";
                this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text11.WordWrap = false;
                // 
                // Text16
                // 
                this.Text16.CanGrow = false;
                this.Text16.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text16.ForeColor = System.Drawing.Color.Black;
                this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(650F, 358.33F);
                this.Text16.Multiline = true;
                this.Text16.Name = "Text16";
                this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text16.SizeF = new System.Drawing.SizeF(116.67F, 25F);
                this.Text16.Text = "Thủ quỹ";
                this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text16.WordWrap = false;
                // 
                // Text19
                // 
                this.Text19.CanGrow = false;
                this.Text19.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text19.ForeColor = System.Drawing.Color.Black;
                this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(483.33F, 358.33F);
                this.Text19.Multiline = true;
                this.Text19.Name = "Text19";
                this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text19.SizeF = new System.Drawing.SizeF(141.67F, 25F);
                this.Text19.Text = "Người nhận tiền";
                this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text19.WordWrap = false;
                // 
                // Text18
                // 
                this.Text18.CanGrow = false;
                this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text18.ForeColor = System.Drawing.Color.Black;
                this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(483.33F, 383.33F);
                this.Text18.Multiline = true;
                this.Text18.Name = "Text18";
                this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text18.SizeF = new System.Drawing.SizeF(150F, 25F);
                this.Text18.Text = "(Ký, họ tên)";
                this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text18.WordWrap = false;
                // 
                // Text13
                // 
                this.Text13.CanGrow = false;
                this.Text13.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text13.ForeColor = System.Drawing.Color.Black;
                this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 383.33F);
                this.Text13.Multiline = true;
                this.Text13.Name = "Text13";
                this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text13.SizeF = new System.Drawing.SizeF(116.67F, 25F);
                this.Text13.Text = "(Ký, họ tên)";
                this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text13.WordWrap = false;
                // 
                // Line5
                // 
                this.Line5.LineWidth = 1F;
                this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 557.33F);
                this.Line5.Name = "Line5";
                this.Line5.SizeF = new System.Drawing.SizeF(775F, 2F);
                // 
                // Line13
                // 
                this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line13.LineWidth = 1F;
                this.Line13.LocationFloat = new DevExpress.Utils.PointFloat(275F, 524F);
                this.Line13.Name = "Line13";
                this.Line13.SizeF = new System.Drawing.SizeF(458.33F, 2F);
                // 
                // Text24
                // 
                this.Text24.AutoWidth = true;
                this.Text24.CanGrow = false;
                this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text24.ForeColor = System.Drawing.Color.Black;
                this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 508.33F);
                this.Text24.Multiline = true;
                this.Text24.Name = "Text24";
                this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text24.SizeF = new System.Drawing.SizeF(241.67F, 25F);
                this.Text24.Text = "Đã nhận đủ số tiền (Viết bằng chữ):";
                this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text24.WordWrap = false;
                // 
                // Line12
                // 
                this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line12.LineWidth = 1F;
                this.Line12.LocationFloat = new DevExpress.Utils.PointFloat(625F, 711.5F);
                this.Line12.Name = "Line12";
                this.Line12.SizeF = new System.Drawing.SizeF(108.33F, 2F);
                // 
                // Line14
                // 
                this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line14.LineWidth = 1F;
                this.Line14.LocationFloat = new DevExpress.Utils.PointFloat(625F, 686.5F);
                this.Line14.Name = "Line14";
                this.Line14.SizeF = new System.Drawing.SizeF(108.33F, 2F);
                // 
                // Text28
                // 
                this.Text28.CanGrow = false;
                this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text28.ForeColor = System.Drawing.Color.Black;
                this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(591.67F, 695.83F);
                this.Text28.Multiline = true;
                this.Text28.Name = "Text28";
                this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text28.SizeF = new System.Drawing.SizeF(25F, 25F);
                this.Text28.Text = "Có:";
                this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // Text29
                // 
                this.Text29.CanGrow = false;
                this.Text29.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text29.ForeColor = System.Drawing.Color.Black;
                this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(591.67F, 670.83F);
                this.Text29.Multiline = true;
                this.Text29.Name = "Text29";
                this.Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text29.SizeF = new System.Drawing.SizeF(27.08F, 25F);
                this.Text29.Text = "Nợ:";
                this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // Text30
                // 
                this.Text30.AutoWidth = true;
                this.Text30.CanGrow = false;
                this.Text30.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text30.ForeColor = System.Drawing.Color.Black;
                this.Text30.LocationFloat = new DevExpress.Utils.PointFloat(591.67F, 645.83F);
                this.Text30.Multiline = true;
                this.Text30.Name = "Text30";
                this.Text30.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text30.SizeF = new System.Drawing.SizeF(27.08F, 25F);
                this.Text30.Text = "Số:";
                this.Text30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text30.WordWrap = false;
                // 
                // Text31
                // 
                this.Text31.CanGrow = false;
                this.Text31.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
                this.Text31.ForeColor = System.Drawing.Color.Black;
                this.Text31.LocationFloat = new DevExpress.Utils.PointFloat(216.67F, 662.5F);
                this.Text31.Multiline = true;
                this.Text31.Name = "Text31";
                this.Text31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text31.SizeF = new System.Drawing.SizeF(308.33F, 33.33F);
                this.Text31.Text = "PHIẾU CHI\r\n";
                this.Text31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                // 
                // Line15
                // 
                this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line15.LineWidth = 1F;
                this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(625F, 661.5F);
                this.Line15.Name = "Line15";
                this.Line15.SizeF = new System.Drawing.SizeF(108.33F, 2F);
                // 
                // Ngay3
                // 
                this.Ngay3.CanGrow = false;
                this.Ngay3.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\', \'PM\')")});
                this.Ngay3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.Ngay3.ForeColor = System.Drawing.Color.Black;
                this.Ngay3.LocationFloat = new DevExpress.Utils.PointFloat(241.67F, 687.5F);
                this.Ngay3.Name = "Ngay3";
                this.Ngay3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Ngay3.SizeF = new System.Drawing.SizeF(258.33F, 19.72F);
                this.Ngay3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Ngay3.WordWrap = false;
                // 
                // So2
                // 
                this.So2.CanGrow = false;
                this.So2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[So]")});
                this.So2.Font = new System.Drawing.Font("Arial", 10F);
                this.So2.ForeColor = System.Drawing.Color.Black;
                this.So2.LocationFloat = new DevExpress.Utils.PointFloat(625F, 645.83F);
                this.So2.Name = "So2";
                this.So2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.So2.SizeF = new System.Drawing.SizeF(138.54F, 25F);
                this.So2.Tag = "CrFit:0.85";
                this.So2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.So2.WordWrap = false;
                // 
                // SoHieuTaiKhoanGhiCo2
                // 
                this.SoHieuTaiKhoanGhiCo2.CanGrow = false;
                this.SoHieuTaiKhoanGhiCo2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuTaiKhoanGhiCo]")});
                this.SoHieuTaiKhoanGhiCo2.Font = new System.Drawing.Font("Arial", 10F);
                this.SoHieuTaiKhoanGhiCo2.ForeColor = System.Drawing.Color.Black;
                this.SoHieuTaiKhoanGhiCo2.LocationFloat = new DevExpress.Utils.PointFloat(625F, 695.83F);
                this.SoHieuTaiKhoanGhiCo2.Name = "SoHieuTaiKhoanGhiCo2";
                this.SoHieuTaiKhoanGhiCo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SoHieuTaiKhoanGhiCo2.SizeF = new System.Drawing.SizeF(138.54F, 16.67F);
                this.SoHieuTaiKhoanGhiCo2.Tag = "CrFit:0.85";
                this.SoHieuTaiKhoanGhiCo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.SoHieuTaiKhoanGhiCo2.WordWrap = false;
                // 
                // SoHieuTaiKhoanGhiNo2
                // 
                this.SoHieuTaiKhoanGhiNo2.CanGrow = false;
                this.SoHieuTaiKhoanGhiNo2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuTaiKhoanGhiNo]")});
                this.SoHieuTaiKhoanGhiNo2.Font = new System.Drawing.Font("Arial", 10F);
                this.SoHieuTaiKhoanGhiNo2.ForeColor = System.Drawing.Color.Black;
                this.SoHieuTaiKhoanGhiNo2.LocationFloat = new DevExpress.Utils.PointFloat(625F, 670.83F);
                this.SoHieuTaiKhoanGhiNo2.Name = "SoHieuTaiKhoanGhiNo2";
                this.SoHieuTaiKhoanGhiNo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SoHieuTaiKhoanGhiNo2.SizeF = new System.Drawing.SizeF(138.54F, 16.67F);
                this.SoHieuTaiKhoanGhiNo2.Tag = "CrFit:0.85";
                this.SoHieuTaiKhoanGhiNo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.SoHieuTaiKhoanGhiNo2.WordWrap = false;
                // 
                // DiaChi1
                // 
                this.DiaChi1.CanGrow = false;
                this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
                this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.DiaChi1.ForeColor = System.Drawing.Color.Black;
                this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(75F, 588.19F);
                this.DiaChi1.Name = "DiaChi1";
                this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.DiaChi1.SizeF = new System.Drawing.SizeF(652.08F, 23.61F);
                this.DiaChi1.Tag = "CrFit:0.85";
                this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.DiaChi1.WordWrap = false;
                // 
                // TenDoanhNghiep2
                // 
                this.TenDoanhNghiep2.CanGrow = true;
                this.TenDoanhNghiep2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
                this.TenDoanhNghiep2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.TenDoanhNghiep2.ForeColor = System.Drawing.Color.Black;
                this.TenDoanhNghiep2.LocationFloat = new DevExpress.Utils.PointFloat(75F, 562.85F);
                this.TenDoanhNghiep2.Name = "TenDoanhNghiep2";
                this.TenDoanhNghiep2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.TenDoanhNghiep2.SizeF = new System.Drawing.SizeF(653.47F, 23.61F);
                this.TenDoanhNghiep2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.TenDoanhNghiep2.WordWrap = true;
                // 
                // Text35
                // 
                this.Text35.AutoWidth = true;
                this.Text35.CanGrow = false;
                this.Text35.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text35.ForeColor = System.Drawing.Color.Black;
                this.Text35.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 750F);
                this.Text35.Multiline = true;
                this.Text35.Name = "Text35";
                this.Text35.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text35.SizeF = new System.Drawing.SizeF(116.67F, 25F);
                this.Text35.Text = "Người nhận tiền:";
                this.Text35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text35.WordWrap = false;
                // 
                // Line16
                // 
                this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line16.LineWidth = 1F;
                this.Line16.LocationFloat = new DevExpress.Utils.PointFloat(158.33F, 765.67F);
                this.Line16.Name = "Line16";
                this.Line16.SizeF = new System.Drawing.SizeF(475F, 2F);
                // 
                // TenNguoiNhanTien2
                // 
                this.TenNguoiNhanTien2.CanGrow = false;
                this.TenNguoiNhanTien2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNguoiNhanTien]")});
                this.TenNguoiNhanTien2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.TenNguoiNhanTien2.ForeColor = System.Drawing.Color.Black;
                this.TenNguoiNhanTien2.LocationFloat = new DevExpress.Utils.PointFloat(158.33F, 750F);
                this.TenNguoiNhanTien2.Name = "TenNguoiNhanTien2";
                this.TenNguoiNhanTien2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.TenNguoiNhanTien2.SizeF = new System.Drawing.SizeF(475F, 25F);
                this.TenNguoiNhanTien2.Tag = "CrFit:0.85";
                this.TenNguoiNhanTien2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.TenNguoiNhanTien2.WordWrap = false;
                // 
                // Line17
                // 
                this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line17.LineWidth = 1F;
                this.Line17.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 840.67F);
                this.Line17.Name = "Line17";
                this.Line17.SizeF = new System.Drawing.SizeF(141.67F, 2F);
                // 
                // Text36
                // 
                this.Text36.AutoWidth = true;
                this.Text36.CanGrow = false;
                this.Text36.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text36.ForeColor = System.Drawing.Color.Black;
                this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(258.33F, 825F);
                this.Text36.Multiline = true;
                this.Text36.Name = "Text36";
                this.Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text36.SizeF = new System.Drawing.SizeF(108.33F, 25F);
                this.Text36.Text = "(Viết bằng chữ)";
                this.Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text36.WordWrap = false;
                // 
                // Line18
                // 
                this.Line18.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line18.LineWidth = 1F;
                this.Line18.LocationFloat = new DevExpress.Utils.PointFloat(116.67F, 815.67F);
                this.Line18.Name = "Line18";
                this.Line18.SizeF = new System.Drawing.SizeF(650F, 2F);
                // 
                // Line19
                // 
                this.Line19.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line19.LineWidth = 1F;
                this.Line19.LocationFloat = new DevExpress.Utils.PointFloat(350F, 840.67F);
                this.Line19.Name = "Line19";
                this.Line19.SizeF = new System.Drawing.SizeF(416.67F, 2F);
                // 
                // Line20
                // 
                this.Line20.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line20.LineWidth = 1F;
                this.Line20.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 790.67F);
                this.Line20.Name = "Line20";
                this.Line20.SizeF = new System.Drawing.SizeF(675F, 2F);
                // 
                // Text37
                // 
                this.Text37.AutoWidth = true;
                this.Text37.CanGrow = false;
                this.Text37.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text37.ForeColor = System.Drawing.Color.Black;
                this.Text37.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 825F);
                this.Text37.Multiline = true;
                this.Text37.Name = "Text37";
                this.Text37.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text37.SizeF = new System.Drawing.SizeF(50F, 25F);
                this.Text37.Text = "Số tiền:";
                this.Text37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text37.WordWrap = false;
                // 
                // Text38
                // 
                this.Text38.AutoWidth = true;
                this.Text38.CanGrow = false;
                this.Text38.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text38.ForeColor = System.Drawing.Color.Black;
                this.Text38.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 800F);
                this.Text38.Multiline = true;
                this.Text38.Name = "Text38";
                this.Text38.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text38.SizeF = new System.Drawing.SizeF(75F, 25F);
                this.Text38.Text = "Lý do chi:";
                this.Text38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text38.WordWrap = false;
                // 
                // Text39
                // 
                this.Text39.AutoWidth = true;
                this.Text39.CanGrow = false;
                this.Text39.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text39.ForeColor = System.Drawing.Color.Black;
                this.Text39.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 775F);
                this.Text39.Multiline = true;
                this.Text39.Name = "Text39";
                this.Text39.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text39.SizeF = new System.Drawing.SizeF(58.33F, 25F);
                this.Text39.Text = "Địa chỉ:";
                this.Text39.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text39.WordWrap = false;
                // 
                // Ngay4
                // 
                this.Ngay4.CanGrow = false;
                this.Ngay4.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\', \'PM\')")});
                this.Ngay4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.Ngay4.ForeColor = System.Drawing.Color.Black;
                this.Ngay4.LocationFloat = new DevExpress.Utils.PointFloat(516.67F, 883.33F);
                this.Ngay4.Name = "Ngay4";
                this.Ngay4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Ngay4.SizeF = new System.Drawing.SizeF(251.74F, 19.72F);
                this.Ngay4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                this.Ngay4.WordWrap = false;
                // 
                // Line21
                // 
                this.Line21.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line21.LineWidth = 1F;
                this.Line21.LocationFloat = new DevExpress.Utils.PointFloat(291.67F, 865.67F);
                this.Line21.Name = "Line21";
                this.Line21.SizeF = new System.Drawing.SizeF(475F, 2F);
                // 
                // Text40
                // 
                this.Text40.AutoWidth = true;
                this.Text40.CanGrow = false;
                this.Text40.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text40.ForeColor = System.Drawing.Color.Black;
                this.Text40.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 850F);
                this.Text40.Multiline = true;
                this.Text40.Name = "Text40";
                this.Text40.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text40.SizeF = new System.Drawing.SizeF(75F, 25F);
                this.Text40.Text = "Kèm theo:";
                this.Text40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text40.WordWrap = false;
                // 
                // Text41
                // 
                this.Text41.AutoWidth = true;
                this.Text41.CanGrow = false;
                this.Text41.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text41.ForeColor = System.Drawing.Color.Black;
                this.Text41.LocationFloat = new DevExpress.Utils.PointFloat(200F, 850F);
                this.Text41.Multiline = true;
                this.Text41.Name = "Text41";
                this.Text41.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text41.SizeF = new System.Drawing.SizeF(108.33F, 25F);
                this.Text41.Text = "Chứng từ gốc:";
                this.Text41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text41.WordWrap = false;
                // 
                // Line22
                // 
                this.Line22.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line22.LineWidth = 1F;
                this.Line22.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 865.67F);
                this.Line22.Name = "Line22";
                this.Line22.SizeF = new System.Drawing.SizeF(108.33F, 2F);
                // 
                // SoHieuChungTuGoc2
                // 
                this.SoHieuChungTuGoc2.CanGrow = false;
                this.SoHieuChungTuGoc2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuChungTuGoc]")});
                this.SoHieuChungTuGoc2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.SoHieuChungTuGoc2.ForeColor = System.Drawing.Color.Black;
                this.SoHieuChungTuGoc2.LocationFloat = new DevExpress.Utils.PointFloat(316.67F, 850F);
                this.SoHieuChungTuGoc2.Name = "SoHieuChungTuGoc2";
                this.SoHieuChungTuGoc2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SoHieuChungTuGoc2.SizeF = new System.Drawing.SizeF(250F, 15.69F);
                this.SoHieuChungTuGoc2.Tag = "CrFit:0.85";
                this.SoHieuChungTuGoc2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.SoHieuChungTuGoc2.WordWrap = false;
                // 
                // SoTienNT2
                // 
                this.SoTienNT2.CanGrow = false;
                this.SoTienNT2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoTienNT], 0, \'.\', \',\', False)")});
                this.SoTienNT2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.SoTienNT2.ForeColor = System.Drawing.Color.Black;
                this.SoTienNT2.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 825F);
                this.SoTienNT2.Name = "SoTienNT2";
                this.SoTienNT2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SoTienNT2.SizeF = new System.Drawing.SizeF(108.33F, 19.51F);
                this.SoTienNT2.Tag = "CrFit";
                this.SoTienNT2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                this.SoTienNT2.WordWrap = false;
                // 
                // MaTienTe2
                // 
                this.MaTienTe2.CanGrow = false;
                this.MaTienTe2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaTienTe]")});
                this.MaTienTe2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.MaTienTe2.ForeColor = System.Drawing.Color.Black;
                this.MaTienTe2.LocationFloat = new DevExpress.Utils.PointFloat(208.33F, 825F);
                this.MaTienTe2.Name = "MaTienTe2";
                this.MaTienTe2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.MaTienTe2.SizeF = new System.Drawing.SizeF(39.58F, 15.97F);
                this.MaTienTe2.Tag = "CrFit:0.85";
                this.MaTienTe2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.MaTienTe2.WordWrap = false;
                // 
                // SoTienBangChu3
                // 
                this.SoTienBangChu3.CanGrow = false;
                this.SoTienBangChu3.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoTienBangChu]")});
                this.SoTienBangChu3.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
                this.SoTienBangChu3.ForeColor = System.Drawing.Color.Black;
                this.SoTienBangChu3.LocationFloat = new DevExpress.Utils.PointFloat(375F, 825F);
                this.SoTienBangChu3.Name = "SoTienBangChu3";
                this.SoTienBangChu3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SoTienBangChu3.SizeF = new System.Drawing.SizeF(391.67F, 25F);
                this.SoTienBangChu3.Tag = "CrFit:0.85";
                this.SoTienBangChu3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.SoTienBangChu3.WordWrap = false;
                // 
                // DiaChiDoiTuong2
                // 
                this.DiaChiDoiTuong2.CanGrow = false;
                this.DiaChiDoiTuong2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DiaChiDoiTuong]")});
                this.DiaChiDoiTuong2.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
                this.DiaChiDoiTuong2.ForeColor = System.Drawing.Color.Black;
                this.DiaChiDoiTuong2.LocationFloat = new DevExpress.Utils.PointFloat(100F, 775F);
                this.DiaChiDoiTuong2.Name = "DiaChiDoiTuong2";
                this.DiaChiDoiTuong2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.DiaChiDoiTuong2.SizeF = new System.Drawing.SizeF(641.67F, 25F);
                this.DiaChiDoiTuong2.Tag = "CrFit:0.85";
                this.DiaChiDoiTuong2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.DiaChiDoiTuong2.WordWrap = false;
                // 
                // Text42
                // 
                this.Text42.CanGrow = false;
                this.Text42.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text42.ForeColor = System.Drawing.Color.Black;
                this.Text42.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 916.67F);
                this.Text42.Multiline = true;
                this.Text42.Name = "Text42";
                this.Text42.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text42.SizeF = new System.Drawing.SizeF(116.67F, 25F);
                this.Text42.Text = "Quản lý đơn vị";
                this.Text42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text42.WordWrap = false;
                // 
                // Text43
                // 
                this.Text43.CanGrow = false;
                this.Text43.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text43.ForeColor = System.Drawing.Color.Black;
                this.Text43.LocationFloat = new DevExpress.Utils.PointFloat(316.67F, 941.67F);
                this.Text43.Multiline = true;
                this.Text43.Name = "Text43";
                this.Text43.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text43.SizeF = new System.Drawing.SizeF(150F, 25F);
                this.Text43.Text = "(Ký, họ tên)";
                this.Text43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text43.WordWrap = false;
                // 
                // Text44
                // 
                this.Text44.CanGrow = false;
                this.Text44.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text44.ForeColor = System.Drawing.Color.Black;
                this.Text44.LocationFloat = new DevExpress.Utils.PointFloat(325F, 916.67F);
                this.Text44.Multiline = true;
                this.Text44.Name = "Text44";
                this.Text44.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text44.SizeF = new System.Drawing.SizeF(141.67F, 25F);
                this.Text44.Text = "Người lập phiếu";
                this.Text44.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text44.WordWrap = false;
                // 
                // Text45
                // 
                this.Text45.CanGrow = false;
                this.Text45.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text45.ForeColor = System.Drawing.Color.Black;
                this.Text45.LocationFloat = new DevExpress.Utils.PointFloat(150F, 941.67F);
                this.Text45.Multiline = true;
                this.Text45.Name = "Text45";
                this.Text45.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text45.SizeF = new System.Drawing.SizeF(141.67F, 25F);
                this.Text45.Text = "(Ký, họ tên)";
                this.Text45.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text45.WordWrap = false;
                // 
                // Text46
                // 
                this.Text46.CanGrow = false;
                this.Text46.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text46.ForeColor = System.Drawing.Color.Black;
                this.Text46.LocationFloat = new DevExpress.Utils.PointFloat(150F, 916.67F);
                this.Text46.Multiline = true;
                this.Text46.Name = "Text46";
                this.Text46.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text46.SizeF = new System.Drawing.SizeF(141.67F, 25F);
                this.Text46.Text = "Kế toán";
                this.Text46.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text46.WordWrap = false;
                // 
                // Text47
                // 
                this.Text47.CanGrow = false;
                this.Text47.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text47.ForeColor = System.Drawing.Color.Black;
                this.Text47.LocationFloat = new DevExpress.Utils.PointFloat(650F, 941.67F);
                this.Text47.Multiline = true;
                this.Text47.Name = "Text47";
                this.Text47.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text47.SizeF = new System.Drawing.SizeF(125F, 25F);
                this.Text47.Text = "(Ký, họ tên)";
                this.Text47.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text47.WordWrap = false;
                // 
                // Text48
                // 
                this.Text48.CanGrow = false;
                this.Text48.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text48.ForeColor = System.Drawing.Color.Black;
                this.Text48.LocationFloat = new DevExpress.Utils.PointFloat(650F, 916.67F);
                this.Text48.Multiline = true;
                this.Text48.Name = "Text48";
                this.Text48.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text48.SizeF = new System.Drawing.SizeF(116.67F, 25F);
                this.Text48.Text = "Thủ quỹ";
                this.Text48.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text48.WordWrap = false;
                // 
                // Text49
                // 
                this.Text49.CanGrow = false;
                this.Text49.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text49.ForeColor = System.Drawing.Color.Black;
                this.Text49.LocationFloat = new DevExpress.Utils.PointFloat(483.33F, 916.67F);
                this.Text49.Multiline = true;
                this.Text49.Name = "Text49";
                this.Text49.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text49.SizeF = new System.Drawing.SizeF(141.67F, 25F);
                this.Text49.Text = "Người nhận tiền";
                this.Text49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text49.WordWrap = false;
                // 
                // Text50
                // 
                this.Text50.CanGrow = false;
                this.Text50.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text50.ForeColor = System.Drawing.Color.Black;
                this.Text50.LocationFloat = new DevExpress.Utils.PointFloat(483.33F, 941.67F);
                this.Text50.Multiline = true;
                this.Text50.Name = "Text50";
                this.Text50.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text50.SizeF = new System.Drawing.SizeF(150F, 25F);
                this.Text50.Text = "(Ký, họ tên)";
                this.Text50.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text50.WordWrap = false;
                // 
                // Text51
                // 
                this.Text51.CanGrow = false;
                this.Text51.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text51.ForeColor = System.Drawing.Color.Black;
                this.Text51.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 941.67F);
                this.Text51.Multiline = true;
                this.Text51.Name = "Text51";
                this.Text51.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text51.SizeF = new System.Drawing.SizeF(116.67F, 25F);
                this.Text51.Text = "(Ký, họ tên)";
                this.Text51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text51.WordWrap = false;
                // 
                // Line23
                // 
                this.Line23.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line23.LineWidth = 1F;
                this.Line23.LocationFloat = new DevExpress.Utils.PointFloat(275F, 1083.72F);
                this.Line23.Name = "Line23";
                this.Line23.SizeF = new System.Drawing.SizeF(458.33F, 2F);
                // 
                // Text52
                // 
                this.Text52.AutoWidth = true;
                this.Text52.CanGrow = false;
                this.Text52.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text52.ForeColor = System.Drawing.Color.Black;
                this.Text52.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 1068.06F);
                this.Text52.Multiline = true;
                this.Text52.Name = "Text52";
                this.Text52.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text52.SizeF = new System.Drawing.SizeF(241.67F, 25F);
                this.Text52.Text = "Đã nhận đủ số tiền (Viết bằng chữ):";
                this.Text52.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text52.WordWrap = false;
                // 
                // DienThoai1
                // 
                this.DienThoai1.CanGrow = false;
                this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
                this.DienThoai1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.DienThoai1.ForeColor = System.Drawing.Color.Black;
                this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(98.61F, 55.56F);
                this.DienThoai1.Name = "DienThoai1";
                this.DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.DienThoai1.SizeF = new System.Drawing.SizeF(568.06F, 25F);
                this.DienThoai1.Tag = "CrFit:0.85";
                this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.DienThoai1.WordWrap = false;
                // 
                // DienThoai2
                // 
                this.DienThoai2.CanGrow = false;
                this.DienThoai2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
                this.DienThoai2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
                this.DienThoai2.ForeColor = System.Drawing.Color.Black;
                this.DienThoai2.LocationFloat = new DevExpress.Utils.PointFloat(100F, 612.85F);
                this.DienThoai2.Name = "DienThoai2";
                this.DienThoai2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.DienThoai2.SizeF = new System.Drawing.SizeF(602.08F, 25F);
                this.DienThoai2.Tag = "CrFit:0.85";
                this.DienThoai2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.DienThoai2.WordWrap = false;
                // 
                // LyDo1
                // 
                this.LyDo1.CanGrow = true;
                this.LyDo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[LyDo]")});
                this.LyDo1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
                this.LyDo1.ForeColor = System.Drawing.Color.Black;
                this.LyDo1.LocationFloat = new DevExpress.Utils.PointFloat(116.67F, 241.67F);
                this.LyDo1.Name = "LyDo1";
                this.LyDo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.LyDo1.SizeF = new System.Drawing.SizeF(658.33F, 25F);
                this.LyDo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.LyDo1.WordWrap = true;
                // 
                // LyDo2
                // 
                this.LyDo2.CanGrow = true;
                this.LyDo2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[LyDo]")});
                this.LyDo2.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
                this.LyDo2.ForeColor = System.Drawing.Color.Black;
                this.LyDo2.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 800F);
                this.LyDo2.Name = "LyDo2";
                this.LyDo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.LyDo2.SizeF = new System.Drawing.SizeF(658.33F, 25F);
                this.LyDo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.LyDo2.WordWrap = true;
                // 
                // Line24
                // 
                this.Line24.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line24.LineWidth = 1F;
                this.Line24.LocationFloat = new DevExpress.Utils.PointFloat(666.67F, 765.67F);
                this.Line24.Name = "Line24";
                this.Line24.SizeF = new System.Drawing.SizeF(100F, 2F);
                // 
                // Text55
                // 
                this.Text55.CanGrow = false;
                this.Text55.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text55.ForeColor = System.Drawing.Color.Black;
                this.Text55.LocationFloat = new DevExpress.Utils.PointFloat(641.67F, 750F);
                this.Text55.Multiline = true;
                this.Text55.Name = "Text55";
                this.Text55.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text55.SizeF = new System.Drawing.SizeF(25F, 25F);
                this.Text55.Text = "Mã:";
                this.Text55.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // MaDoiTuong1
                // 
                this.MaDoiTuong1.CanGrow = false;
                this.MaDoiTuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaDoiTuong]")});
                this.MaDoiTuong1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
                this.MaDoiTuong1.ForeColor = System.Drawing.Color.Black;
                this.MaDoiTuong1.LocationFloat = new DevExpress.Utils.PointFloat(675F, 750F);
                this.MaDoiTuong1.Name = "MaDoiTuong1";
                this.MaDoiTuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.MaDoiTuong1.SizeF = new System.Drawing.SizeF(83.33F, 16.67F);
                this.MaDoiTuong1.Tag = "CrFit:0.85";
                this.MaDoiTuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.MaDoiTuong1.WordWrap = false;
                // 
                // Line25
                // 
                this.Line25.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line25.LineWidth = 1F;
                this.Line25.LocationFloat = new DevExpress.Utils.PointFloat(666.67F, 207.33F);
                this.Line25.Name = "Line25";
                this.Line25.SizeF = new System.Drawing.SizeF(100F, 2F);
                // 
                // Text56
                // 
                this.Text56.CanGrow = false;
                this.Text56.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text56.ForeColor = System.Drawing.Color.Black;
                this.Text56.LocationFloat = new DevExpress.Utils.PointFloat(641.67F, 191.67F);
                this.Text56.Multiline = true;
                this.Text56.Name = "Text56";
                this.Text56.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text56.SizeF = new System.Drawing.SizeF(25F, 25F);
                this.Text56.Text = "Mã:";
                this.Text56.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // MaDoiTuong2
                // 
                this.MaDoiTuong2.CanGrow = false;
                this.MaDoiTuong2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaDoiTuong]")});
                this.MaDoiTuong2.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
                this.MaDoiTuong2.ForeColor = System.Drawing.Color.Black;
                this.MaDoiTuong2.LocationFloat = new DevExpress.Utils.PointFloat(675F, 191.67F);
                this.MaDoiTuong2.Name = "MaDoiTuong2";
                this.MaDoiTuong2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.MaDoiTuong2.SizeF = new System.Drawing.SizeF(83.33F, 16.67F);
                this.MaDoiTuong2.Tag = "CrFit:0.85";
                this.MaDoiTuong2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.MaDoiTuong2.WordWrap = false;
                // 
                // Text76
                // 
                this.Text76.AutoWidth = true;
                this.Text76.CanGrow = false;
                this.Text76.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text76.ForeColor = System.Drawing.Color.Black;
                this.Text76.LocationFloat = new DevExpress.Utils.PointFloat(15.28F, 5.56F);
                this.Text76.Multiline = true;
                this.Text76.Name = "Text76";
                this.Text76.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text76.SizeF = new System.Drawing.SizeF(158.33F, 25F);
                this.Text76.Text = "Đơn vị:";
                this.Text76.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text76.WordWrap = false;
                // 
                // Text81
                // 
                this.Text81.AutoWidth = true;
                this.Text81.CanGrow = false;
                this.Text81.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text81.ForeColor = System.Drawing.Color.Black;
                this.Text81.LocationFloat = new DevExpress.Utils.PointFloat(15.28F, 29.51F);
                this.Text81.Multiline = true;
                this.Text81.Name = "Text81";
                this.Text81.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text81.SizeF = new System.Drawing.SizeF(158.33F, 25F);
                this.Text81.Text = "Địa chỉ:";
                this.Text81.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text81.WordWrap = false;
                // 
                // Text15
                // 
                this.Text15.AutoWidth = true;
                this.Text15.CanGrow = false;
                this.Text15.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text15.ForeColor = System.Drawing.Color.Black;
                this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(15.28F, 54.51F);
                this.Text15.Multiline = true;
                this.Text15.Name = "Text15";
                this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text15.SizeF = new System.Drawing.SizeF(158.33F, 25F);
                this.Text15.Text = "Điện thoại:";
                this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text15.WordWrap = false;
                // 
                // Text23
                // 
                this.Text23.AutoWidth = true;
                this.Text23.CanGrow = false;
                this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text23.ForeColor = System.Drawing.Color.Black;
                this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(15.62F, 562.5F);
                this.Text23.Multiline = true;
                this.Text23.Name = "Text23";
                this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text23.SizeF = new System.Drawing.SizeF(158.33F, 25F);
                this.Text23.Text = "Đơn vị:";
                this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text23.WordWrap = false;
                // 
                // Text25
                // 
                this.Text25.AutoWidth = true;
                this.Text25.CanGrow = false;
                this.Text25.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text25.ForeColor = System.Drawing.Color.Black;
                this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(15.62F, 586.46F);
                this.Text25.Multiline = true;
                this.Text25.Name = "Text25";
                this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text25.SizeF = new System.Drawing.SizeF(158.33F, 25F);
                this.Text25.Text = "Địa chỉ:";
                this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text25.WordWrap = false;
                // 
                // Text54
                // 
                this.Text54.AutoWidth = true;
                this.Text54.CanGrow = false;
                this.Text54.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text54.ForeColor = System.Drawing.Color.Black;
                this.Text54.LocationFloat = new DevExpress.Utils.PointFloat(15.62F, 611.46F);
                this.Text54.Multiline = true;
                this.Text54.Name = "Text54";
                this.Text54.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text54.SizeF = new System.Drawing.SizeF(158.33F, 25F);
                this.Text54.Text = "Điện thoại:";
                this.Text54.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text54.WordWrap = false;
                // 
                // SoTienBangChu4
                // 
                this.SoTienBangChu4.CanGrow = true;
                this.SoTienBangChu4.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoTienBangChu]")});
                this.SoTienBangChu4.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
                this.SoTienBangChu4.ForeColor = System.Drawing.Color.Black;
                this.SoTienBangChu4.LocationFloat = new DevExpress.Utils.PointFloat(277.78F, 506.94F);
                this.SoTienBangChu4.Name = "SoTienBangChu4";
                this.SoTienBangChu4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SoTienBangChu4.SizeF = new System.Drawing.SizeF(462.5F, 33.33F);
                this.SoTienBangChu4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.SoTienBangChu4.WordWrap = true;
                // 
                // SoTienBangChu1
                // 
                this.SoTienBangChu1.CanGrow = true;
                this.SoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoTienBangChu]")});
                this.SoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
                this.SoTienBangChu1.ForeColor = System.Drawing.Color.Black;
                this.SoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(278.12F, 1066.67F);
                this.SoTienBangChu1.Name = "SoTienBangChu1";
                this.SoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SoTienBangChu1.SizeF = new System.Drawing.SizeF(479.17F, 33.33F);
                this.SoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.SoTienBangChu1.WordWrap = true;
                // 
                // dsPhieuChi1
                // 
                this.dsPhieuChi1.DataSetName = "DsPhieuChi";
                this.dsPhieuChi1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
                // 
                // XtraReportPhieuChi
                // 
                this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.ReportFooter,
            this.PageFooter});
                this.DataMember = "ChiTietPhieuChi";
                this.DataSource = this.dsPhieuChi1;
                this.Font = new System.Drawing.Font("Times New Roman", 10F);
                this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
                this.PageHeight = 1169;
                this.PageWidth = 827;
                this.PaperKind = System.Drawing.Printing.PaperKind.A4;
                this.ShowPrintMarginsWarning = false;
                this.Version = "21.2";
                ((System.ComponentModel.ISupportInitialize)(this.dsPhieuChi1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
                
                
            }
            
            #endregion
        }
    }
}
