using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace ReportTemplates.KeToanNganHang.BaoNo

{
    public class XtraReportGiayUyNhiemChi : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin = null;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin = null;
        private ReportHeaderBand ReportHeader = null;
        private PageHeaderBand PageHeader = null;
        private DetailBand Detail = null;
        private ReportFooterBand ReportFooter = null;
        private PageFooterBand PageFooter = null;
        private XRLabel Text14 = null;
        private XRLabel Text8 = null;
        private XRLabel Text1 = null;
        private XRLabel Text2 = null;
        private XRLine Line1 = null;
        private XRLabel Text3 = null;
        private XRLabel Text4 = null;
        private XRLabel Text5 = null;
        private XRLine Box2_Trai = null;
        private XRLine Box2_Phai = null;
        private XRLine Box2_Tren = null;
        private XRLine Box2_Duoi = null;
        private XRLabel Text6 = null;
        private XRLabel Text7 = null;
        private XRLabel Text9 = null;
        private XRLine Line4 = null;
        private XRLine Line5 = null;
        private XRLabel Text10 = null;
        private XRLabel Text11 = null;
        private XRLabel Text12 = null;
        private XRLine Line6 = null;
        private XRLabel Text13 = null;
        private XRLabel Text15 = null;
        private XRLabel Text16 = null;
        private XRLabel Text17 = null;
        private XRLabel Text18 = null;
        private XRLine Line8 = null;
        private XRLine Line9 = null;
        private XRLabel Text19 = null;
        private XRLabel Text20 = null;
        private XRLabel Text23 = null;
        private XRLabel Text24 = null;
        private XRLabel Text25 = null;
        private XRLabel Text26 = null;
        private XRLabel Text27 = null;
        private XRLabel Text28 = null;
        private XRLabel So1 = null;
        private XRLabel Ngay1 = null;
        private XRLabel DienGiai1 = null;
        private XRLabel TinhThanhNHDonViNhanTien1 = null;
        private XRLabel SoTaiKhoanDonViTraTien1 = null;
        private XRLabel TenNganHangDonViTraTien1 = null;
        private XRLabel SoTaiKhoanDonViNhanTien1 = null;
        private XRLabel TinhThanhNHDonViTraTien1 = null;
        private XRLabel TenNganHangDonViNhanTien1 = null;
        private XRLabel TenDonViNhanTien1 = null;
        private XRLabel TenDonViTraTien1 = null;
        private XRLabel Text21 = null;
        private XRLabel Text22 = null;
        private XRLabel SoTienNT1 = null;
        private XRLabel SoTienBangChu1 = null;
        private XRLabel MaTienTe1 = null;
        private DsGiayUyNhiemChi dsGiayUyNhiemChi1;

        private System.ComponentModel.IContainer components = null;

        public XtraReportGiayUyNhiemChi()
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

        private void InitializeComponent()
        {
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box2_Trai = new DevExpress.XtraReports.UI.XRLine();
            this.Box2_Phai = new DevExpress.XtraReports.UI.XRLine();
            this.Box2_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box2_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line6 = new DevExpress.XtraReports.UI.XRLine();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.So1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TinhThanhNHDonViNhanTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTaiKhoanDonViTraTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenNganHangDonViTraTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTaiKhoanDonViNhanTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TinhThanhNHDonViTraTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenNganHangDonViNhanTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDonViNhanTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDonViTraTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTienNT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaTienTe1 = new DevExpress.XtraReports.UI.XRLabel();
            this.dsGiayUyNhiemChi1 = new ReportTemplates.KeToanNganHang.BaoNo.DsGiayUyNhiemChi();
            ((System.ComponentModel.ISupportInitialize)(this.dsGiayUyNhiemChi1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            //
            // TopMargin
            //
            this.TopMargin.HeightF = 25F;
            this.TopMargin.Name = "TopMargin";
            //
            // BottomMargin
            //
            this.BottomMargin.HeightF = 0.210495F;
            this.BottomMargin.Name = "BottomMargin";
            //
            // ReportHeader
            //
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Text6,
            this.Text7,
            this.Line1,
            this.Box2_Trai,
            this.Box2_Phai,
            this.Box2_Tren,
            this.Box2_Duoi,
            this.Line4,
            this.Line5,
            this.Line6,
            this.Line8,
            this.Line9,
            this.Text14,
            this.Text8,
            this.Text1,
            this.Text2,
            this.Text3,
            this.Text4,
            this.Text5,
            this.Text9,
            this.Text10,
            this.Text11,
            this.Text12,
            this.Text13,
            this.Text15,
            this.Text16,
            this.Text17,
            this.Text18,
            this.Text19,
            this.Text20,
            this.Text23,
            this.Text24,
            this.Text25,
            this.Text26,
            this.Text27,
            this.Text28,
            this.So1,
            this.Ngay1,
            this.DienGiai1,
            this.TinhThanhNHDonViNhanTien1,
            this.SoTaiKhoanDonViTraTien1,
            this.TenNganHangDonViTraTien1,
            this.SoTaiKhoanDonViNhanTien1,
            this.TinhThanhNHDonViTraTien1,
            this.TenNganHangDonViNhanTien1,
            this.TenDonViNhanTien1,
            this.TenDonViTraTien1,
            this.Text21,
            this.Text22,
            this.SoTienNT1,
            this.SoTienBangChu1,
            this.MaTienTe1});
            this.ReportHeader.HeightF = 570.8333F;
            this.ReportHeader.KeepTogether = true;
            this.ReportHeader.Name = "ReportHeader";
            //
            // PageHeader
            //
            this.PageHeader.HeightF = 41.66667F;
            this.PageHeader.Name = "PageHeader";
            //
            // Detail
            //
            this.Detail.HeightF = 15.27778F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            //
            // ReportFooter
            //
            this.ReportFooter.HeightF = 41.66667F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            //
            // PageFooter
            //
            this.PageFooter.HeightF = 44.31253F;
            this.PageFooter.Name = "PageFooter";
            //
            // Text14
            //
            this.Text14.CanGrow = false;
            this.Text14.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(158.3334F, 16.66667F);
            this.Text14.Multiline = true;
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(225F, 33.33333F);
            this.Text14.Text = "ỦY NHIỆM CHI\r\n";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            //
            // Text8
            //
            this.Text8.CanGrow = false;
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(8.333302F, 100F);
            this.Text8.Multiline = true;
            this.Text8.Name = "Text8";
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text8.Text = "Tên đơn vị trả tiền:";
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;
            //
            // Text1
            //
            this.Text1.CanGrow = false;
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(8.333302F, 125F);
            this.Text1.Multiline = true;
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text1.Text = "Số tài khoản:";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text1.WordWrap = false;
            this.Text1.AutoWidth = true;
            //
            // Text2
            //
            this.Text2.CanGrow = false;
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(8.333302F, 150F);
            this.Text2.Multiline = true;
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text2.Text = "Tại ngân hàng:";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text2.WordWrap = false;
            this.Text2.AutoWidth = true;
            //
            // Line1
            //
            this.Line1.LineWidth = 1F;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(8.333302F, 182.3333F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(600F, 2F);
            //
            // Text3
            //
            this.Text3.CanGrow = false;
            this.Text3.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 58.33333F);
            this.Text3.Multiline = true;
            this.Text3.Name = "Text3";
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.SizeF = new System.Drawing.SizeF(358.3332F, 25F);
            this.Text3.Text = "CHUYỂN KHOẢN, CHUYỂN TIỀN THƯ ĐIỆN";
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text3.WordWrap = false;
            this.Text3.AutoWidth = true;
            //
            // Text4
            //
            this.Text4.CanGrow = false;
            this.Text4.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(416.6666F, 33.33333F);
            this.Text4.Multiline = true;
            this.Text4.Name = "Text4";
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.SizeF = new System.Drawing.SizeF(41.66666F, 25F);
            this.Text4.Text = "Số:";
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text4.WordWrap = false;
            this.Text4.AutoWidth = true;
            //
            // Text5
            //
            this.Text5.CanGrow = false;
            this.Text5.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(416.6666F, 58.33333F);
            this.Text5.Multiline = true;
            this.Text5.Name = "Text5";
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.SizeF = new System.Drawing.SizeF(41.66666F, 25F);
            this.Text5.Text = "Ngày:";
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text5.WordWrap = false;
            this.Text5.AutoWidth = true;
            //
            // Box2_Trai
            //
            this.Box2_Trai.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Box2_Trai.LineWidth = 1F;
            this.Box2_Trai.LocationFloat = new DevExpress.Utils.PointFloat(607.3334F, 50F);
            this.Box2_Trai.Name = "Box2_Trai";
            this.Box2_Trai.SizeF = new System.Drawing.SizeF(2F, 258.3333F);
            //
            // Box2_Phai
            //
            this.Box2_Phai.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Box2_Phai.LineWidth = 1F;
            this.Box2_Phai.LocationFloat = new DevExpress.Utils.PointFloat(765.6667F, 50F);
            this.Box2_Phai.Name = "Box2_Phai";
            this.Box2_Phai.SizeF = new System.Drawing.SizeF(2F, 258.3333F);
            //
            // Box2_Tren
            //
            this.Box2_Tren.LineWidth = 1F;
            this.Box2_Tren.LocationFloat = new DevExpress.Utils.PointFloat(608.3334F, 49F);
            this.Box2_Tren.Name = "Box2_Tren";
            this.Box2_Tren.SizeF = new System.Drawing.SizeF(158.3333F, 2F);
            //
            // Box2_Duoi
            //
            this.Box2_Duoi.LineWidth = 1F;
            this.Box2_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(608.3334F, 307.3333F);
            this.Box2_Duoi.Name = "Box2_Duoi";
            this.Box2_Duoi.SizeF = new System.Drawing.SizeF(158.3333F, 2F);
            //
            // Text6
            //
            this.Text6.BackColor = System.Drawing.Color.White;
            this.Text6.CanGrow = false;
            this.Text6.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(624.9999F, 41.66666F);
            this.Text6.Multiline = true;
            this.Text6.Name = "Text6";
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.SizeF = new System.Drawing.SizeF(133.3333F, 41.66667F);
            this.Text6.Text = "PHẦN DO NH GHI TÀI KHOẢN NỢ";
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            //
            // Text7
            //
            this.Text7.BackColor = System.Drawing.Color.White;
            this.Text7.CanGrow = false;
            this.Text7.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(624.9999F, 141.6667F);
            this.Text7.Multiline = true;
            this.Text7.Name = "Text7";
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.SizeF = new System.Drawing.SizeF(133.3333F, 16.66667F);
            this.Text7.Text = "TÀI KHOẢN CÓ";
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text7.WordWrap = false;
            //
            // Text9
            //
            this.Text9.CanGrow = false;
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(616.6666F, 233.3333F);
            this.Text9.Multiline = true;
            this.Text9.Name = "Text9";
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text9.Text = "Số tiền bằng số";
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text9.WordWrap = false;
            //
            // Line4
            //
            this.Line4.LineWidth = 1F;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(608.3334F, 132.3333F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(158.3333F, 2F);
            //
            // Line5
            //
            this.Line5.LineWidth = 1F;
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(608.3334F, 224F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(158.3333F, 2F);
            //
            // Text10
            //
            this.Text10.CanGrow = false;
            this.Text10.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(8.333302F, 191.6667F);
            this.Text10.Multiline = true;
            this.Text10.Name = "Text10";
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text10.Text = "Tên đơn vị nhận tiền:";
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text10.WordWrap = false;
            this.Text10.AutoWidth = true;
            //
            // Text11
            //
            this.Text11.CanGrow = false;
            this.Text11.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(8.333302F, 216.6667F);
            this.Text11.Multiline = true;
            this.Text11.Name = "Text11";
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text11.Text = "Số tài khoản:";
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text11.WordWrap = false;
            this.Text11.AutoWidth = true;
            //
            // Text12
            //
            this.Text12.CanGrow = false;
            this.Text12.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(8.333302F, 241.6667F);
            this.Text12.Multiline = true;
            this.Text12.Name = "Text12";
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text12.Text = "Tại ngân hàng:";
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text12.WordWrap = false;
            this.Text12.AutoWidth = true;
            //
            // Line6
            //
            this.Line6.LineWidth = 1F;
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(8.333302F, 274F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(600F, 2F);
            //
            // Text13
            //
            this.Text13.CanGrow = false;
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(8.333302F, 283.3334F);
            this.Text13.Multiline = true;
            this.Text13.Name = "Text13";
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.SizeF = new System.Drawing.SizeF(116.6666F, 25F);
            this.Text13.Text = "Số tiền bằng chữ:";
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text13.WordWrap = false;
            this.Text13.AutoWidth = true;
            //
            // Text15
            //
            this.Text15.CanGrow = false;
            this.Text15.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(8.333302F, 325F);
            this.Text15.Multiline = true;
            this.Text15.Name = "Text15";
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text15.Text = "Nội dung thanh toán:";
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text15.WordWrap = false;
            this.Text15.AutoWidth = true;
            //
            // Text16
            //
            this.Text16.CanGrow = false;
            this.Text16.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 375F);
            this.Text16.Multiline = true;
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text16.Text = "Đơn vị trả tiền:";
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text16.WordWrap = false;
            this.Text16.AutoWidth = true;
            //
            // Text17
            //
            this.Text17.CanGrow = false;
            this.Text17.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(283.3334F, 375F);
            this.Text17.Multiline = true;
            this.Text17.Name = "Text17";
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text17.Text = "Ngân hàng A";
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text17.WordWrap = false;
            this.Text17.AutoWidth = true;
            //
            // Text18
            //
            this.Text18.CanGrow = false;
            this.Text18.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(599.9999F, 375F);
            this.Text18.Multiline = true;
            this.Text18.Name = "Text18";
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text18.Text = "Ngân hàng B";
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text18.WordWrap = false;
            this.Text18.AutoWidth = true;
            //
            // Line8
            //
            this.Line8.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Line8.LineWidth = 1F;
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(249F, 366.6667F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(2F, 191.6667F);
            //
            // Line9
            //
            this.Line9.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Line9.LineWidth = 1F;
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(524F, 366.6667F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(2F, 191.6667F);
            //
            // Text19
            //
            this.Text19.CanGrow = false;
            this.Text19.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(8.333302F, 400F);
            this.Text19.Multiline = true;
            this.Text19.Name = "Text19";
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.SizeF = new System.Drawing.SizeF(58.33333F, 16.66667F);
            this.Text19.Text = "Kế toán";
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text19.WordWrap = false;
            this.Text19.AutoWidth = true;
            //
            // Text20
            //
            this.Text20.CanGrow = false;
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(141.6667F, 400F);
            this.Text20.Multiline = true;
            this.Text20.Name = "Text20";
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.SizeF = new System.Drawing.SizeF(91.66666F, 16.66667F);
            this.Text20.Text = "Chủ tài khoản";
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text20.WordWrap = false;
            this.Text20.AutoWidth = true;
            //
            // Text23
            //
            this.Text23.CanGrow = false;
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(375F, 433.3333F);
            this.Text23.Multiline = true;
            this.Text23.Name = "Text23";
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.SizeF = new System.Drawing.SizeF(141.6667F, 16.66667F);
            this.Text23.Text = "Trưởng phòng kế toán";
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text23.WordWrap = false;
            this.Text23.AutoWidth = true;
            //
            // Text24
            //
            this.Text24.CanGrow = false;
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(283.3334F, 433.3333F);
            this.Text24.Multiline = true;
            this.Text24.Name = "Text24";
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.SizeF = new System.Drawing.SizeF(58.33333F, 16.66667F);
            this.Text24.Text = "Kế toán";
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text24.WordWrap = false;
            this.Text24.AutoWidth = true;
            //
            // Text25
            //
            this.Text25.CanGrow = false;
            this.Text25.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text25.ForeColor = System.Drawing.Color.Black;
            this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(325F, 400F);
            this.Text25.Multiline = true;
            this.Text25.Name = "Text25";
            this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text25.SizeF = new System.Drawing.SizeF(183.3333F, 16.66667F);
            this.Text25.Text = "Ghi sổ ngày...............................";
            this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text25.WordWrap = false;
            this.Text25.AutoWidth = true;
            //
            // Text26
            //
            this.Text26.CanGrow = false;
            this.Text26.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(633.3334F, 433.3333F);
            this.Text26.Multiline = true;
            this.Text26.Name = "Text26";
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.SizeF = new System.Drawing.SizeF(141.6667F, 16.66667F);
            this.Text26.Text = "Trưởng phòng kế toán";
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text26.WordWrap = false;
            this.Text26.AutoWidth = true;
            //
            // Text27
            //
            this.Text27.CanGrow = false;
            this.Text27.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(541.6667F, 433.3333F);
            this.Text27.Multiline = true;
            this.Text27.Name = "Text27";
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.SizeF = new System.Drawing.SizeF(58.33333F, 16.66667F);
            this.Text27.Text = "Kế toán";
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text27.WordWrap = false;
            this.Text27.AutoWidth = true;
            //
            // Text28
            //
            this.Text28.CanGrow = false;
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(583.3334F, 400F);
            this.Text28.Multiline = true;
            this.Text28.Name = "Text28";
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.SizeF = new System.Drawing.SizeF(183.3333F, 16.66667F);
            this.Text28.Text = "Ghi sổ ngày...............................";
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text28.WordWrap = false;
            this.Text28.AutoWidth = true;
            //
            // So1
            //
            this.So1.CanGrow = false;
            this.So1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(458.3334F, 33.33333F);
            this.So1.Name = "So1";
            this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.SizeF = new System.Drawing.SizeF(150F, 15.68751F);
            this.So1.Tag = "CrFit:0.85";
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.So1.WordWrap = false;
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[So]")});
            //
            // Ngay1
            //
            this.Ngay1.CanGrow = false;
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(458.3334F, 58.33333F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.SizeF = new System.Drawing.SizeF(105.4166F, 19.72322F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Ngay1.WordWrap = false;
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \'AM\', \'PM\')")});
            //
            // DienGiai1
            //
            this.DienGiai1.CanGrow = false;
            this.DienGiai1.Font = new System.Drawing.Font("Arial", 10F);
            this.DienGiai1.ForeColor = System.Drawing.Color.Black;
            this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(174.9999F, 325F);
            this.DienGiai1.Name = "DienGiai1";
            this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienGiai1.SizeF = new System.Drawing.SizeF(450F, 15.68751F);
            this.DienGiai1.Tag = "CrFit:0.85";
            this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienGiai1.WordWrap = false;
            this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DienGiai]")});
            //
            // TinhThanhNHDonViNhanTien1
            //
            this.TinhThanhNHDonViNhanTien1.CanGrow = false;
            this.TinhThanhNHDonViNhanTien1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TinhThanhNHDonViNhanTien1.ForeColor = System.Drawing.Color.Black;
            this.TinhThanhNHDonViNhanTien1.LocationFloat = new DevExpress.Utils.PointFloat(458.3334F, 233.3333F);
            this.TinhThanhNHDonViNhanTien1.Name = "TinhThanhNHDonViNhanTien1";
            this.TinhThanhNHDonViNhanTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TinhThanhNHDonViNhanTien1.SizeF = new System.Drawing.SizeF(138.5417F, 25F);
            this.TinhThanhNHDonViNhanTien1.Tag = "CrFit:0.85";
            this.TinhThanhNHDonViNhanTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TinhThanhNHDonViNhanTien1.WordWrap = false;
            this.TinhThanhNHDonViNhanTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TinhThanhNHDonViNhanTien]")});
            //
            // SoTaiKhoanDonViTraTien1
            //
            this.SoTaiKhoanDonViTraTien1.CanGrow = false;
            this.SoTaiKhoanDonViTraTien1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.SoTaiKhoanDonViTraTien1.ForeColor = System.Drawing.Color.Black;
            this.SoTaiKhoanDonViTraTien1.LocationFloat = new DevExpress.Utils.PointFloat(158.3334F, 125F);
            this.SoTaiKhoanDonViTraTien1.Name = "SoTaiKhoanDonViTraTien1";
            this.SoTaiKhoanDonViTraTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTaiKhoanDonViTraTien1.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.SoTaiKhoanDonViTraTien1.Tag = "CrFit:0.85";
            this.SoTaiKhoanDonViTraTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoTaiKhoanDonViTraTien1.WordWrap = false;
            this.SoTaiKhoanDonViTraTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoTaiKhoanDonViTraTien]")});
            //
            // TenNganHangDonViTraTien1
            //
            this.TenNganHangDonViTraTien1.CanGrow = false;
            this.TenNganHangDonViTraTien1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenNganHangDonViTraTien1.ForeColor = System.Drawing.Color.Black;
            this.TenNganHangDonViTraTien1.LocationFloat = new DevExpress.Utils.PointFloat(158.3334F, 150F);
            this.TenNganHangDonViTraTien1.Name = "TenNganHangDonViTraTien1";
            this.TenNganHangDonViTraTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenNganHangDonViTraTien1.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.TenNganHangDonViTraTien1.Tag = "CrFit:0.85";
            this.TenNganHangDonViTraTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenNganHangDonViTraTien1.WordWrap = false;
            this.TenNganHangDonViTraTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNganHangDonViTraTien]")});
            //
            // SoTaiKhoanDonViNhanTien1
            //
            this.SoTaiKhoanDonViNhanTien1.CanGrow = false;
            this.SoTaiKhoanDonViNhanTien1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.SoTaiKhoanDonViNhanTien1.ForeColor = System.Drawing.Color.Black;
            this.SoTaiKhoanDonViNhanTien1.LocationFloat = new DevExpress.Utils.PointFloat(158.3334F, 216.6667F);
            this.SoTaiKhoanDonViNhanTien1.Name = "SoTaiKhoanDonViNhanTien1";
            this.SoTaiKhoanDonViNhanTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTaiKhoanDonViNhanTien1.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.SoTaiKhoanDonViNhanTien1.Tag = "CrFit:0.85";
            this.SoTaiKhoanDonViNhanTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoTaiKhoanDonViNhanTien1.WordWrap = false;
            this.SoTaiKhoanDonViNhanTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoTaiKhoanDonViNhanTien]")});
            //
            // TinhThanhNHDonViTraTien1
            //
            this.TinhThanhNHDonViTraTien1.CanGrow = false;
            this.TinhThanhNHDonViTraTien1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TinhThanhNHDonViTraTien1.ForeColor = System.Drawing.Color.Black;
            this.TinhThanhNHDonViTraTien1.LocationFloat = new DevExpress.Utils.PointFloat(458.3334F, 150F);
            this.TinhThanhNHDonViTraTien1.Name = "TinhThanhNHDonViTraTien1";
            this.TinhThanhNHDonViTraTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TinhThanhNHDonViTraTien1.SizeF = new System.Drawing.SizeF(138.5417F, 25F);
            this.TinhThanhNHDonViTraTien1.Tag = "CrFit:0.85";
            this.TinhThanhNHDonViTraTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TinhThanhNHDonViTraTien1.WordWrap = false;
            this.TinhThanhNHDonViTraTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TinhThanhNHDonViTraTien]")});
            //
            // TenNganHangDonViNhanTien1
            //
            this.TenNganHangDonViNhanTien1.CanGrow = false;
            this.TenNganHangDonViNhanTien1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenNganHangDonViNhanTien1.ForeColor = System.Drawing.Color.Black;
            this.TenNganHangDonViNhanTien1.LocationFloat = new DevExpress.Utils.PointFloat(158.3334F, 241.6667F);
            this.TenNganHangDonViNhanTien1.Name = "TenNganHangDonViNhanTien1";
            this.TenNganHangDonViNhanTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenNganHangDonViNhanTien1.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.TenNganHangDonViNhanTien1.Tag = "CrFit:0.85";
            this.TenNganHangDonViNhanTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenNganHangDonViNhanTien1.WordWrap = false;
            this.TenNganHangDonViNhanTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNganHangDonViNhanTien]")});
            //
            // TenDonViNhanTien1
            //
            this.TenDonViNhanTien1.CanGrow = false;
            this.TenDonViNhanTien1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenDonViNhanTien1.ForeColor = System.Drawing.Color.Black;
            this.TenDonViNhanTien1.LocationFloat = new DevExpress.Utils.PointFloat(158.3334F, 191.6667F);
            this.TenDonViNhanTien1.Name = "TenDonViNhanTien1";
            this.TenDonViNhanTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDonViNhanTien1.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.TenDonViNhanTien1.Tag = "CrFit:0.85";
            this.TenDonViNhanTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDonViNhanTien1.WordWrap = false;
            this.TenDonViNhanTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenDonViNhanTien]")});
            //
            // TenDonViTraTien1
            //
            this.TenDonViTraTien1.CanGrow = false;
            this.TenDonViTraTien1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenDonViTraTien1.ForeColor = System.Drawing.Color.Black;
            this.TenDonViTraTien1.LocationFloat = new DevExpress.Utils.PointFloat(158.3334F, 100F);
            this.TenDonViTraTien1.Name = "TenDonViTraTien1";
            this.TenDonViTraTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDonViTraTien1.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.TenDonViTraTien1.Tag = "CrFit:0.85";
            this.TenDonViTraTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDonViTraTien1.WordWrap = false;
            this.TenDonViTraTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenDonViTraTien]")});
            //
            // Text21
            //
            this.Text21.CanGrow = false;
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(391.6667F, 150F);
            this.Text21.Multiline = true;
            this.Text21.Name = "Text21";
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.SizeF = new System.Drawing.SizeF(66.66666F, 25F);
            this.Text21.Text = "Tỉnh, tp:";
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text21.WordWrap = false;
            this.Text21.AutoWidth = true;
            //
            // Text22
            //
            this.Text22.CanGrow = false;
            this.Text22.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(391.6667F, 233.3333F);
            this.Text22.Multiline = true;
            this.Text22.Name = "Text22";
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.SizeF = new System.Drawing.SizeF(66.66666F, 25F);
            this.Text22.Text = "Tỉnh, tp:";
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text22.WordWrap = false;
            this.Text22.AutoWidth = true;
            //
            // SoTienNT1
            //
            this.SoTienNT1.CanGrow = false;
            this.SoTienNT1.Font = new System.Drawing.Font("Arial", 10F);
            this.SoTienNT1.ForeColor = System.Drawing.Color.Black;
            this.SoTienNT1.LocationFloat = new DevExpress.Utils.PointFloat(608.3334F, 275F);
            this.SoTienNT1.Name = "SoTienNT1";
            this.SoTienNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTienNT1.SizeF = new System.Drawing.SizeF(108.3333F, 15.6875F);
            this.SoTienNT1.Tag = "CrFit";
            this.SoTienNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoTienNT1.WordWrap = false;
            this.SoTienNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoTienNT], 0, \' \', \',\', True)")});
            //
            // SoTienBangChu1
            //
            this.SoTienBangChu1.CanGrow = false;
            this.SoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.SoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.SoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(133.3334F, 283.3333F);
            this.SoTienBangChu1.Name = "SoTienBangChu1";
            this.SoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTienBangChu1.SizeF = new System.Drawing.SizeF(458.3334F, 25F);
            this.SoTienBangChu1.Tag = "CrFit:0.85";
            this.SoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoTienBangChu1.WordWrap = false;
            this.SoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoTienBangChu]")});
            //
            // MaTienTe1
            //
            this.MaTienTe1.CanGrow = false;
            this.MaTienTe1.Font = new System.Drawing.Font("Arial", 10F);
            this.MaTienTe1.ForeColor = System.Drawing.Color.Black;
            this.MaTienTe1.LocationFloat = new DevExpress.Utils.PointFloat(725F, 275F);
            this.MaTienTe1.Name = "MaTienTe1";
            this.MaTienTe1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaTienTe1.SizeF = new System.Drawing.SizeF(39.58325F, 15.97218F);
            this.MaTienTe1.Tag = "CrFit:0.85";
            this.MaTienTe1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.MaTienTe1.WordWrap = false;
            this.MaTienTe1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaTienTe]")});
            //
            // dsGiayUyNhiemChi1
            //
            this.dsGiayUyNhiemChi1.DataSetName = "DsGiayUyNhiemChi";
            this.dsGiayUyNhiemChi1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // XtraReportGiayUyNhiemChi
            //
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.ReportFooter,
            this.PageFooter});
            this.DataMember = "ChiTietGiayUyNhiemChi";
            this.DataSource = this.dsGiayUyNhiemChi1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 0);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsGiayUyNhiemChi1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
