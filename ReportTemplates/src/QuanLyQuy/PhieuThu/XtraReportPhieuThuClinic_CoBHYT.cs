/*
 * Lays out a one-page A4 clinic registration slip as a DevExpress report, with every visible
 * label, dotted line and picture placed in the report header. That band is kept together, so the
 * slip prints once as a whole. The other bands have zero height, and the report footer is hidden.
 * Labels with expression bindings fill their text or image at BeforePrint from dsPhieuThu1, using
 * the ChiTietPhieuThu_Clinic data member and the ThongTinDoanhNghiep and Logo paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace ReportTemplates.QuanLyQuy.PhieuThu
{
    /// <summary>
    /// Class XtraReportPhieuThuClinic_CoBHYT.
    /// </summary>
    public class XtraReportPhieuThuClinic_CoBHYT : XtraReport
    {
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        /// <summary>
        /// The detail band has zero height, so rows of the data member add no printed content
        /// beyond the header.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLine Line2;
        private DevExpress.XtraReports.UI.XRLine Line1;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text19;
        private DevExpress.XtraReports.UI.XRLabel Text18;
        private DevExpress.XtraReports.UI.XRLine Line5;
        private DevExpress.XtraReports.UI.XRLine Line12;
        private DevExpress.XtraReports.UI.XRLabel Text27;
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
        /// <summary>
        /// Tuoi1 formats the age with "{0:#,##0}", so a value of 45 prints as "45" and 1234 prints
        /// with a group separator.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Tuoi1;
        private DevExpress.XtraReports.UI.XRLabel SoTheBHYT1;
        private DevExpress.XtraReports.UI.XRLabel SoCMND1;
        private DevExpress.XtraReports.UI.XRLabel BacSi1;
        private DevExpress.XtraReports.UI.XRLabel PhongBan1;
        /// <summary>
        /// TinhTrangBenh1 is the only bound label with CanGrow true, so long text stretches it
        /// downward instead of being clipped.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel TinhTrangBenh1;
        private DevExpress.XtraReports.UI.XRLabel MaDoiTuong1;
        private DevExpress.XtraReports.UI.XRLabel TenNguoiNopTien1;
        private DevExpress.XtraReports.UI.XRLabel DiaChiDoiTuong1;
        /// <summary>
        /// AnhLogo1 and BarcodeSo1 take their images from Logo fields and stretch them to their
        /// fixed boxes.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox AnhLogo1;
        /// <summary>
        /// Ngay2 builds the date text through CrDate, which this file does not define.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Ngay2;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLabel GioiTinh2;
        private DevExpress.XtraReports.UI.XRLabel NamSinh1;
        private DevExpress.XtraReports.UI.XRLabel NguoiLamPhieu1;
        private DevExpress.XtraReports.UI.XRLabel DienThoai1;
        private DevExpress.XtraReports.UI.XRPictureBox BarcodeSo1;
        /// <summary>
        /// dsPhieuThu1 is the typed dataset set as the report's DataSource; every bracketed binding
        /// path is resolved against it.
        /// </summary>
        private DsPhieuThu dsPhieuThu1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public XtraReportPhieuThuClinic_CoBHYT()
        {
            // Called before InitializeComponent, which sets up bindings such as Ngay2's CrDate
            // expression.
            XtraCrystalFunctions.Register();

            this.InitializeComponent();

            // Runs after InitializeComponent, so it receives the report with its bands and
            // controls already built.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
        }

        /// <summary>
        /// Function dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Function InitializeComponent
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
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRLine();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.MaDoiTuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenNguoiNopTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChiDoiTuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.AnhLogo1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.Ngay2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.GioiTinh2 = new DevExpress.XtraReports.UI.XRLabel();
            this.NamSinh1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NguoiLamPhieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.BarcodeSo1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.dsPhieuThu1 = new ReportTemplates.QuanLyQuy.PhieuThu.DsPhieuThu();
            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuThu1)).BeginInit();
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
            this.Text22,
            this.Text14,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Text1,
            this.Text12,
            this.Text9,
            this.Line2,
            this.Line1,
            this.Text2,
            this.Text19,
            this.Text18,
            this.Line5,
            this.Line12,
            this.Text27,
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
            this.MaDoiTuong1,
            this.TenNguoiNopTien1,
            this.DiaChiDoiTuong1,
            this.AnhLogo1,
            this.Ngay2,
            this.Text3,
            this.Line3,
            this.GioiTinh2,
            this.NamSinh1,
            this.NguoiLamPhieu1,
            this.DienThoai1,
            this.BarcodeSo1});
            this.ReportHeader.HeightF = 390.28F;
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
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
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
            // Text22
            // 
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 142.71F);
            this.Text22.Multiline = true;
            this.Text22.Name = "Text22";
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.SizeF = new System.Drawing.SizeF(90.28F, 25F);
            this.Text22.Text = "Số phiếu ĐK:";
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text22.WordWrap = false;
            this.Text22.AutoWidth = true;
            this.Text22.CanGrow = false;
            this.Text22.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            // 
            // Text14
            // 
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(188.54F, 92.01F);
            this.Text14.Multiline = true;
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(422.92F, 25F);
            this.Text14.Text = "PHIẾU ĐĂNG KÍ KHÁM";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            this.Text14.CanGrow = false;
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(95.83F, 12.5F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(542.71F, 22.92F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoanhNghiep1.WordWrap = true;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            // 
            // DiaChi1
            // 
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(95.83F, 37.5F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.SizeF = new System.Drawing.SizeF(537.15F, 21.53F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi1.WordWrap = true;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            // 
            // Text1
            // 
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 169.44F);
            this.Text1.Multiline = true;
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(84.72F, 25F);
            this.Text1.Text = "BN đăng kí:";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text1.WordWrap = false;
            this.Text1.AutoWidth = true;
            this.Text1.CanGrow = false;
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            // 
            // Text12
            // 
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(156.94F, 325F);
            this.Text12.Multiline = true;
            this.Text12.Name = "Text12";
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.SizeF = new System.Drawing.SizeF(150F, 22.22F);
            this.Text12.Text = "(Ký, họ tên)";
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text12.WordWrap = false;
            this.Text12.CanGrow = false;
            this.Text12.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            // 
            // Text9
            // 
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(165.28F, 306.94F);
            this.Text9.Multiline = true;
            this.Text9.Name = "Text9";
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text9.Text = "Người lập phiếu";
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text9.WordWrap = false;
            this.Text9.CanGrow = false;
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            // 
            // Line2
            // 
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line2.LineWidth = 1;
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 265.67F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(663.89F, 2F);
            // 
            // Line1
            // 
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line1.LineWidth = 1;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(131.94F, 185.11F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(233.33F, 2F);
            // 
            // Text2
            // 
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 250F);
            this.Text2.Multiline = true;
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text2.Text = "Địa chỉ:";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text2.WordWrap = false;
            this.Text2.AutoWidth = true;
            this.Text2.CanGrow = false;
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            // 
            // Text19
            // 
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(498.61F, 306.94F);
            this.Text19.Multiline = true;
            this.Text19.Name = "Text19";
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text19.Text = "Người nộp tiền";
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text19.WordWrap = false;
            this.Text19.CanGrow = false;
            this.Text19.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            // 
            // Text18
            // 
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(498.61F, 325F);
            this.Text18.Multiline = true;
            this.Text18.Name = "Text18";
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.SizeF = new System.Drawing.SizeF(150F, 22.22F);
            this.Text18.Text = "(Ký, họ tên)";
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text18.WordWrap = false;
            this.Text18.CanGrow = false;
            this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            // 
            // Line5
            // 
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line5.LineWidth = 1;
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(125.69F, 158.38F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(379.86F, 2F);
            // 
            // Line12
            // 
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line12.LineWidth = 1;
            this.Line12.LocationFloat = new DevExpress.Utils.PointFloat(541.67F, 185.11F);
            this.Line12.Name = "Line12";
            this.Line12.SizeF = new System.Drawing.SizeF(215.62F, 2F);
            // 
            // Text27
            // 
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(516.67F, 169.44F);
            this.Text27.Multiline = true;
            this.Text27.Name = "Text27";
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text27.Text = "Mã:";
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text27.CanGrow = false;
            this.Text27.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            // 
            // Text26
            // 
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 195.14F);
            this.Text26.Multiline = true;
            this.Text26.Name = "Text26";
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            this.Text26.Text = "Năm sinh:";
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text26.WordWrap = false;
            this.Text26.AutoWidth = true;
            this.Text26.CanGrow = false;
            this.Text26.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            // 
            // Text28
            // 
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 222.22F);
            this.Text28.Multiline = true;
            this.Text28.Name = "Text28";
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.SizeF = new System.Drawing.SizeF(45.83F, 25F);
            this.Text28.Text = "Bác sĩ:";
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text28.WordWrap = false;
            this.Text28.AutoWidth = true;
            this.Text28.CanGrow = false;
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            // 
            // Text29
            // 
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(179.17F, 195.14F);
            this.Text29.Multiline = true;
            this.Text29.Name = "Text29";
            this.Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text29.SizeF = new System.Drawing.SizeF(33.33F, 25F);
            this.Text29.Text = "Tuổi:";
            this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text29.WordWrap = false;
            this.Text29.AutoWidth = true;
            this.Text29.CanGrow = false;
            this.Text29.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text29.ForeColor = System.Drawing.Color.Black;
            // 
            // Text30
            // 
            this.Text30.LocationFloat = new DevExpress.Utils.PointFloat(295.49F, 195.14F);
            this.Text30.Multiline = true;
            this.Text30.Name = "Text30";
            this.Text30.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text30.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text30.Text = "Số CMND:";
            this.Text30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text30.WordWrap = false;
            this.Text30.AutoWidth = true;
            this.Text30.CanGrow = false;
            this.Text30.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text30.ForeColor = System.Drawing.Color.Black;
            // 
            // Text31
            // 
            this.Text31.LocationFloat = new DevExpress.Utils.PointFloat(516.67F, 195.14F);
            this.Text31.Multiline = true;
            this.Text31.Name = "Text31";
            this.Text31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text31.SizeF = new System.Drawing.SizeF(93.06F, 25F);
            this.Text31.Text = "Số thẻ BHYT:";
            this.Text31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text31.WordWrap = false;
            this.Text31.AutoWidth = true;
            this.Text31.CanGrow = false;
            this.Text31.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text31.ForeColor = System.Drawing.Color.Black;
            // 
            // Text32
            // 
            this.Text32.LocationFloat = new DevExpress.Utils.PointFloat(292.71F, 223.61F);
            this.Text32.Multiline = true;
            this.Text32.Name = "Text32";
            this.Text32.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text32.SizeF = new System.Drawing.SizeF(126.74F, 25F);
            this.Text32.Text = "Phòng chuyên môn:";
            this.Text32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text32.WordWrap = false;
            this.Text32.AutoWidth = true;
            this.Text32.CanGrow = false;
            this.Text32.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text32.ForeColor = System.Drawing.Color.Black;
            // 
            // SoPhieuDK1
            // 
            this.SoPhieuDK1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoPhieuDK]")});
            this.SoPhieuDK1.LocationFloat = new DevExpress.Utils.PointFloat(133.68F, 140.97F);
            this.SoPhieuDK1.Name = "SoPhieuDK1";
            this.SoPhieuDK1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoPhieuDK1.SizeF = new System.Drawing.SizeF(362.5F, 23.61F);
            this.SoPhieuDK1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoPhieuDK1.WordWrap = true;
            this.SoPhieuDK1.CanGrow = false;
            this.SoPhieuDK1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.SoPhieuDK1.ForeColor = System.Drawing.Color.Black;
            // 
            // Line15
            // 
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line15.LineWidth = 1;
            this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(103.47F, 210.81F);
            this.Line15.Name = "Line15";
            this.Line15.SizeF = new System.Drawing.SizeF(62.5F, 2F);
            // 
            // Line16
            // 
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line16.LineWidth = 1;
            this.Line16.LocationFloat = new DevExpress.Utils.PointFloat(215.62F, 210.11F);
            this.Line16.Name = "Line16";
            this.Line16.SizeF = new System.Drawing.SizeF(69.44F, 2F);
            // 
            // Line17
            // 
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line17.LineWidth = 1;
            this.Line17.LocationFloat = new DevExpress.Utils.PointFloat(373.96F, 211.15F);
            this.Line17.Name = "Line17";
            this.Line17.SizeF = new System.Drawing.SizeF(129.17F, 2F);
            // 
            // Line18
            // 
            this.Line18.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line18.LineWidth = 1;
            this.Line18.LocationFloat = new DevExpress.Utils.PointFloat(608.33F, 211.5F);
            this.Line18.Name = "Line18";
            this.Line18.SizeF = new System.Drawing.SizeF(148.26F, 2F);
            // 
            // Line19
            // 
            this.Line19.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line19.LineWidth = 1;
            this.Line19.LocationFloat = new DevExpress.Utils.PointFloat(83.33F, 239.28F);
            this.Line19.Name = "Line19";
            this.Line19.SizeF = new System.Drawing.SizeF(200.69F, 2F);
            // 
            // Line20
            // 
            this.Line20.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line20.LineWidth = 1;
            this.Line20.LocationFloat = new DevExpress.Utils.PointFloat(419.44F, 238.93F);
            this.Line20.Name = "Line20";
            this.Line20.SizeF = new System.Drawing.SizeF(338.19F, 2F);
            // 
            // Line21
            // 
            this.Line21.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line21.LineWidth = 1;
            this.Line21.LocationFloat = new DevExpress.Utils.PointFloat(138.19F, 291.36F);
            this.Line21.Name = "Line21";
            this.Line21.SizeF = new System.Drawing.SizeF(615.62F, 2F);
            // 
            // Text33
            // 
            this.Text33.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 275.69F);
            this.Text33.Multiline = true;
            this.Text33.Name = "Text33";
            this.Text33.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text33.SizeF = new System.Drawing.SizeF(122.22F, 25F);
            this.Text33.Text = "Tình trạng bệnh:";
            this.Text33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text33.WordWrap = false;
            this.Text33.AutoWidth = true;
            this.Text33.CanGrow = false;
            this.Text33.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text33.ForeColor = System.Drawing.Color.Black;
            // 
            // Tuoi1
            // 
            this.Tuoi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Tuoi]")});
            this.Tuoi1.LocationFloat = new DevExpress.Utils.PointFloat(217.71F, 192.36F);
            this.Tuoi1.Name = "Tuoi1";
            this.Tuoi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Tuoi1.SizeF = new System.Drawing.SizeF(60.69F, 25F);
            this.Tuoi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Tuoi1.WordWrap = true;
            this.Tuoi1.CanGrow = false;
            this.Tuoi1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic);
            this.Tuoi1.ForeColor = System.Drawing.Color.Black;
            this.Tuoi1.TextFormatString = "{0:#,##0}";
            // 
            // SoTheBHYT1
            // 
            this.SoTheBHYT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoTheBHYT]")});
            this.SoTheBHYT1.LocationFloat = new DevExpress.Utils.PointFloat(610.76F, 195.14F);
            this.SoTheBHYT1.Name = "SoTheBHYT1";
            this.SoTheBHYT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTheBHYT1.SizeF = new System.Drawing.SizeF(138.54F, 25F);
            this.SoTheBHYT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoTheBHYT1.WordWrap = true;
            this.SoTheBHYT1.CanGrow = false;
            this.SoTheBHYT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic);
            this.SoTheBHYT1.ForeColor = System.Drawing.Color.Black;
            // 
            // SoCMND1
            // 
            this.SoCMND1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoCMND]")});
            this.SoCMND1.LocationFloat = new DevExpress.Utils.PointFloat(373.96F, 193.4F);
            this.SoCMND1.Name = "SoCMND1";
            this.SoCMND1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoCMND1.SizeF = new System.Drawing.SizeF(138.54F, 25F);
            this.SoCMND1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoCMND1.WordWrap = true;
            this.SoCMND1.CanGrow = false;
            this.SoCMND1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic);
            this.SoCMND1.ForeColor = System.Drawing.Color.Black;
            // 
            // BacSi1
            // 
            this.BacSi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[BacSi]")});
            this.BacSi1.LocationFloat = new DevExpress.Utils.PointFloat(87.5F, 221.53F);
            this.BacSi1.Name = "BacSi1";
            this.BacSi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BacSi1.SizeF = new System.Drawing.SizeF(188.54F, 25F);
            this.BacSi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.BacSi1.WordWrap = true;
            this.BacSi1.CanGrow = false;
            this.BacSi1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic);
            this.BacSi1.ForeColor = System.Drawing.Color.Black;
            // 
            // PhongBan1
            // 
            this.PhongBan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PhongBan]")});
            this.PhongBan1.LocationFloat = new DevExpress.Utils.PointFloat(437.15F, 221.18F);
            this.PhongBan1.Name = "PhongBan1";
            this.PhongBan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PhongBan1.SizeF = new System.Drawing.SizeF(310.76F, 25F);
            this.PhongBan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.PhongBan1.WordWrap = true;
            this.PhongBan1.CanGrow = false;
            this.PhongBan1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic);
            this.PhongBan1.ForeColor = System.Drawing.Color.Black;
            // 
            // TinhTrangBenh1
            // 
            this.TinhTrangBenh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TinhTrangBenh]")});
            this.TinhTrangBenh1.LocationFloat = new DevExpress.Utils.PointFloat(161.46F, 273.96F);
            this.TinhTrangBenh1.Name = "TinhTrangBenh1";
            this.TinhTrangBenh1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TinhTrangBenh1.SizeF = new System.Drawing.SizeF(578.12F, 25F);
            this.TinhTrangBenh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TinhTrangBenh1.WordWrap = true;
            this.TinhTrangBenh1.CanGrow = true;
            this.TinhTrangBenh1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic);
            this.TinhTrangBenh1.ForeColor = System.Drawing.Color.Black;
            // 
            // MaDoiTuong1
            // 
            this.MaDoiTuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaDoiTuong]")});
            this.MaDoiTuong1.LocationFloat = new DevExpress.Utils.PointFloat(550F, 166.32F);
            this.MaDoiTuong1.Name = "MaDoiTuong1";
            this.MaDoiTuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaDoiTuong1.SizeF = new System.Drawing.SizeF(199.65F, 25F);
            this.MaDoiTuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.MaDoiTuong1.WordWrap = true;
            this.MaDoiTuong1.CanGrow = false;
            this.MaDoiTuong1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.MaDoiTuong1.ForeColor = System.Drawing.Color.Black;
            // 
            // TenNguoiNopTien1
            // 
            this.TenNguoiNopTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNguoiNopTien]")});
            this.TenNguoiNopTien1.LocationFloat = new DevExpress.Utils.PointFloat(130.21F, 166.32F);
            this.TenNguoiNopTien1.Name = "TenNguoiNopTien1";
            this.TenNguoiNopTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenNguoiNopTien1.SizeF = new System.Drawing.SizeF(227.78F, 25F);
            this.TenNguoiNopTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenNguoiNopTien1.WordWrap = true;
            this.TenNguoiNopTien1.CanGrow = false;
            this.TenNguoiNopTien1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenNguoiNopTien1.ForeColor = System.Drawing.Color.Black;
            // 
            // DiaChiDoiTuong1
            // 
            this.DiaChiDoiTuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DiaChiDoiTuong]")});
            this.DiaChiDoiTuong1.LocationFloat = new DevExpress.Utils.PointFloat(97.92F, 248.61F);
            this.DiaChiDoiTuong1.Name = "DiaChiDoiTuong1";
            this.DiaChiDoiTuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiDoiTuong1.SizeF = new System.Drawing.SizeF(626.74F, 25F);
            this.DiaChiDoiTuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChiDoiTuong1.WordWrap = true;
            this.DiaChiDoiTuong1.CanGrow = false;
            this.DiaChiDoiTuong1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChiDoiTuong1.ForeColor = System.Drawing.Color.Black;
            // 
            // AnhLogo1
            // 
            this.AnhLogo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Logo.AnhLogo]")});
            this.AnhLogo1.LocationFloat = new DevExpress.Utils.PointFloat(11.46F, 12.5F);
            this.AnhLogo1.Name = "AnhLogo1";
            this.AnhLogo1.SizeF = new System.Drawing.SizeF(79.17F, 74.31F);
            this.AnhLogo1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // Ngay2
            // 
            this.Ngay2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\', \'PM\')")});
            this.Ngay2.LocationFloat = new DevExpress.Utils.PointFloat(266.67F, 115.97F);
            this.Ngay2.Name = "Ngay2";
            this.Ngay2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay2.SizeF = new System.Drawing.SizeF(276.04F, 20.83F);
            this.Ngay2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Ngay2.WordWrap = true;
            this.Ngay2.CanGrow = false;
            this.Ngay2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Ngay2.ForeColor = System.Drawing.Color.Black;
            // 
            // Text3
            // 
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(374.65F, 169.79F);
            this.Text3.Multiline = true;
            this.Text3.Name = "Text3";
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.SizeF = new System.Drawing.SizeF(58.33F, 25F);
            this.Text3.Text = "Giới tính:";
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text3.WordWrap = false;
            this.Text3.AutoWidth = true;
            this.Text3.CanGrow = false;
            this.Text3.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            // 
            // Line3
            // 
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line3.LineWidth = 1;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(437.85F, 185.46F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(69.44F, 2F);
            // 
            // GioiTinh2
            // 
            this.GioiTinh2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GioiTinh]")});
            this.GioiTinh2.LocationFloat = new DevExpress.Utils.PointFloat(438.19F, 168.4F);
            this.GioiTinh2.Name = "GioiTinh2";
            this.GioiTinh2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GioiTinh2.SizeF = new System.Drawing.SizeF(72.92F, 25F);
            this.GioiTinh2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.GioiTinh2.WordWrap = true;
            this.GioiTinh2.CanGrow = false;
            this.GioiTinh2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic);
            this.GioiTinh2.ForeColor = System.Drawing.Color.Black;
            // 
            // NamSinh1
            // 
            this.NamSinh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NamSinh]")});
            this.NamSinh1.LocationFloat = new DevExpress.Utils.PointFloat(106.94F, 192.36F);
            this.NamSinh1.Name = "NamSinh1";
            this.NamSinh1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NamSinh1.SizeF = new System.Drawing.SizeF(60.69F, 25F);
            this.NamSinh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.NamSinh1.WordWrap = true;
            this.NamSinh1.CanGrow = false;
            this.NamSinh1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.NamSinh1.ForeColor = System.Drawing.Color.Black;
            // 
            // NguoiLamPhieu1
            // 
            this.NguoiLamPhieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NguoiLamPhieu]")});
            this.NguoiLamPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(136.81F, 365.28F);
            this.NguoiLamPhieu1.Name = "NguoiLamPhieu1";
            this.NguoiLamPhieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NguoiLamPhieu1.SizeF = new System.Drawing.SizeF(189.93F, 25F);
            this.NguoiLamPhieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.NguoiLamPhieu1.WordWrap = true;
            this.NguoiLamPhieu1.CanGrow = false;
            this.NguoiLamPhieu1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic);
            this.NguoiLamPhieu1.ForeColor = System.Drawing.Color.Black;
            // 
            // DienThoai1
            // 
            this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
            this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(95.83F, 61.46F);
            this.DienThoai1.Name = "DienThoai1";
            this.DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienThoai1.SizeF = new System.Drawing.SizeF(205.21F, 21.53F);
            this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienThoai1.WordWrap = true;
            this.DienThoai1.CanGrow = false;
            this.DienThoai1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DienThoai1.ForeColor = System.Drawing.Color.Black;
            // 
            // BarcodeSo1
            // 
            this.BarcodeSo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Logo.BarcodeSo]")});
            this.BarcodeSo1.LocationFloat = new DevExpress.Utils.PointFloat(665.62F, 12.5F);
            this.BarcodeSo1.Name = "BarcodeSo1";
            this.BarcodeSo1.SizeF = new System.Drawing.SizeF(100F, 26.11F);
            this.BarcodeSo1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // dsPhieuThu1
            // 
            this.dsPhieuThu1.DataSetName = "DsPhieuThu";
            this.dsPhieuThu1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPhieuThuClinic_CoBHYT
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.ReportFooter,
            this.PageFooter});
            this.DataMember = "ChiTietPhieuThu_Clinic";
            this.DataSource = this.dsPhieuThu1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuThu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
