/*
 * Lays out a one-page-wide A4 printed voucher for goods leaving a warehouse, with content in five
 * bands. The report header prints company, voucher number, date, account codes, recipient and
 * warehouse, plus the table headings. The Detail band repeats once per row of the
 * KhoanMucPhieuXuatKho table. The report footer closes the table, prints the total, the amount in
 * words and the signature block. Nine cross-band lines run from the header into the footer and
 * draw the table's vertical rules, so the grid stretches over any number of item rows. The
 * constructor builds this layout, then attaches helper behaviour from XtraCrystalFunctions to the
 * finished report.
 */
#region Using directives

using System;
using System.Xml.Xsl;
using System.Xml.XPath;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.Data.Filtering;
using System.Collections.Generic;

#endregion

namespace ReportTemplates.QuanLyKho.PhieuXuatKho
{
    public class XtraReportPrintPhieuXuatKho : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLine Line8;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRLabel Text18;
        private DevExpress.XtraReports.UI.XRLine Line10;
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLabel Text20;
        private DevExpress.XtraReports.UI.XRLabel Text19;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLabel Text30;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRLine Line6;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLine Line5;
        private DevExpress.XtraReports.UI.XRLabel Text31;
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        private DevExpress.XtraReports.UI.XRLabel TaiKhoanNo1;
        private DevExpress.XtraReports.UI.XRLabel TaiKhoanCo1;
        private DevExpress.XtraReports.UI.XRLabel SoChungTuGoc1;
        private DevExpress.XtraReports.UI.XRLabel NgayChungTuGoc1;
        private DevExpress.XtraReports.UI.XRLabel TenKho1;
        private DevExpress.XtraReports.UI.XRLabel DiaChiKho1;
        private DevExpress.XtraReports.UI.XRLabel So1;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text15;
        private DevExpress.XtraReports.UI.XRLabel Text32;
        private DevExpress.XtraReports.UI.XRLabel Text33;
        private DevExpress.XtraReports.UI.XRLabel Text34;
        private DevExpress.XtraReports.UI.XRLine Line11;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        /// <summary>
        /// Box1_Trai and Box1_Phai start at y 291.67 in ReportHeader and end at y 33.89 in
        /// ReportFooter. They form the table's outer sides and meet Box1_Tren (header y 290.17) and
        /// Box1_Duoi (footer y 32.39), so moving either band's contents means moving these end
        /// points too.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        /// <summary>
        /// Column separators Line17 to Line1 sit at x 674.5, 574.5, 482.8, 391.2, 341.2, 232.8 and
        /// 32.8, matching the Detail label edges. Line20 starts at y 325, just under Line11 at y
        /// 324, so it splits only the quantity sub-columns.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line17;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line16;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line20;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line15;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line14;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line2;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line1;
        private DevExpress.XtraReports.UI.XRLabel MaDoiTuongNghiepVu1;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel TenDoiTuong1;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLine Line21;
        private DevExpress.XtraReports.UI.XRLine Line19;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        /// <summary>
        /// Uses a running summary with Report scope, so numbering continues 1, 2, 3… across pages
        /// instead of restarting per page or group.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLabel Ma1;
        private DevExpress.XtraReports.UI.XRLabel Ten1;
        private DevExpress.XtraReports.UI.XRLabel DonViTinh1;
        private DevExpress.XtraReports.UI.XRLabel SoLuong1;
        private DevExpress.XtraReports.UI.XRLabel DonGia1;
        private DevExpress.XtraReports.UI.XRLabel ThanhTien1;
        private DevExpress.XtraReports.UI.XRLine Line18;
        /// <summary>
        /// Sits at the top of ReportFooter and draws the rule under the last item; Line18 draws the
        /// rule above each Detail row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line18_Cuoi;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLabel Text24;
        private DevExpress.XtraReports.UI.XRLabel Text25;
        private DevExpress.XtraReports.UI.XRLabel Text27;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel Text29;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLine Line9;
        private DevExpress.XtraReports.UI.XRLabel Text36;
        /// <summary>
        /// Shows the total read from ChiTietPhieuXuatKho.SoTienQD rather than a sum of the
        /// ThanhTien column, so the printed total depends on that field being filled.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SoTienQD1;
        private DevExpress.XtraReports.UI.XRLabel TongSoTienBangChu1;
        private DevExpress.XtraReports.UI.XRLine Line12;
        private DevExpress.XtraReports.UI.XRLabel Text44;
        private DevExpress.XtraReports.UI.XRLabel SoChungTuGoc2;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLabel Text42;
        private DevExpress.XtraReports.UI.XRLabel Text37;
        private DevExpress.XtraReports.UI.XRLabel Text38;
        private DevExpress.XtraReports.UI.XRLabel ThuocTinhKho1;
        private DevExpress.XtraReports.UI.XRLabel NguoiLapPhieu1;
        private DevExpress.XtraReports.UI.XRLine Line13;
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        /// <summary>
        /// This typed DataSet is the report's DataSource. The Detail band iterates
        /// KhoanMucPhieuXuatKho, and header and footer labels read other tables by prefix, such as
        /// ThongTinDoanhNghiep.
        /// </summary>
        private DsPhieuXuatKho dsPhieuXuatKho1;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private System.ComponentModel.IContainer components = null;

        #region Constructors

        public XtraReportPrintPhieuXuatKho()
        {
            // Runs before InitializeComponent, so that the CrDate and CrNum functions used in the
            // expression bindings are registered first.
            XtraCrystalFunctions.Register();

            InitializeComponent();

            // Runs after InitializeComponent so the bands and cross-band lines it works on already
            // exist.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);

            XtraCrystalFunctions.AttachShrinkToFit(this);
        }
        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, so the check avoids disposing a
            // missing container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Page size 827 by 1169 with 25-unit margins leaves 777 units of width, which is why the
        /// table lines span about 776. BeginInit/EndInit bracket all setup so the DataSet and
        /// report apply their properties together.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line10 = new DevExpress.XtraReports.UI.XRLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text30 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line6 = new DevExpress.XtraReports.UI.XRLine();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.Text31 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanCo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoChungTuGoc1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NgayChungTuGoc1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKho1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChiKho1 = new DevExpress.XtraReports.UI.XRLabel();
            this.So1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text32 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text33 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text34 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line11 = new DevExpress.XtraReports.UI.XRLine();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Line17 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line20 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line15 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line14 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.MaDoiTuongNghiepVu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoiTuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line21 = new DevExpress.XtraReports.UI.XRLine();
            this.Line19 = new DevExpress.XtraReports.UI.XRLine();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ma1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ten1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonViTinh1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonGia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line18 = new DevExpress.XtraReports.UI.XRLine();
            this.Line18_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text29 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Text36 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTienQD1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line12 = new DevExpress.XtraReports.UI.XRLine();
            this.Text44 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoChungTuGoc2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text42 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text37 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text38 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThuocTinhKho1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NguoiLapPhieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line13 = new DevExpress.XtraReports.UI.XRLine();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsPhieuXuatKho1 = new ReportTemplates.QuanLyKho.PhieuXuatKho.DsPhieuXuatKho();
            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuXuatKho1)).BeginInit();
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
            this.Line8,
            this.Line7,
            this.Line10,
            this.Line4,
            this.Line3,
            this.Line6,
            this.Line5,
            this.Line11,
            this.Box1_Tren,
            this.Line21,
            this.Text8,
            this.Text13,
            this.Text11,
            this.Text12,
            this.Text18,
            this.Text20,
            this.Text19,
            this.Text7,
            this.Text30,
            this.Text23,
            this.Text10,
            this.Text31,
            this.Ngay1,
            this.TaiKhoanNo1,
            this.TaiKhoanCo1,
            this.SoChungTuGoc1,
            this.NgayChungTuGoc1,
            this.TenKho1,
            this.DiaChiKho1,
            this.So1,
            this.Text1,
            this.Text16,
            this.Text15,
            this.Text32,
            this.Text33,
            this.Text34,
            this.Text5,
            this.Text3,
            this.Text2,
            this.MaDoiTuongNghiepVu1,
            this.Text26,
            this.TenDoiTuong1,
            this.TenDoanhNghiep1,
            this.DiaChi1});
            this.ReportHeader.HeightF = 359.0324F;
            this.ReportHeader.KeepTogether = true;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line19});
            this.PageHeader.HeightF = 0F;
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line18,
            this.RecordNumber1,
            this.Ma1,
            this.Ten1,
            this.DonViTinh1,
            this.SoLuong1,
            this.DonGia1,
            this.ThanhTien1});
            this.Detail.HeightF = 24.03F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line18_Cuoi,
            this.Line9,
            this.Line12,
            this.Line13,
            this.Text21,
            this.Text22,
            this.Text24,
            this.Text25,
            this.Text27,
            this.Text28,
            this.Text29,
            this.Text14,
            this.Text17,
            this.Text9,
            this.Text36,
            this.SoTienQD1,
            this.TongSoTienBangChu1,
            this.Text44,
            this.SoChungTuGoc2,
            this.Text4,
            this.Text6,
            this.Text42,
            this.Text37,
            this.Text38,
            this.ThuocTinhKho1,
            this.NguoiLapPhieu1});
            this.ReportFooter.HeightF = 244.44F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PageNumber1});
            this.PageFooter.HeightF = 22.92F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text8
            // 
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(58.33334F, 175F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new System.Drawing.SizeF(175F, 25F);
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.Text = "Họ tên người nhận hàng:";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;
            // 
            // Text13
            // 
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(311.1099F, 133.3334F);
            this.Text13.Name = "Text13";
            this.Text13.SizeF = new System.Drawing.SizeF(25F, 15.69151F);
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.Text = "Số:";
            this.Text13.Multiline = true;
            this.Text13.CanGrow = false;
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text11
            // 
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(266.6667F, 83.33337F);
            this.Text11.Name = "Text11";
            this.Text11.SizeF = new System.Drawing.SizeF(258.3333F, 25F);
            this.Text11.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.Text = "PHIẾU XUẤT KHO";
            this.Text11.Multiline = true;
            this.Text11.CanGrow = false;
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text11.WordWrap = false;
            // 
            // Line8
            // 
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(625F, 99.00002F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(116.6667F, 2F);
            this.Line8.LineWidth = 1F;
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line7
            // 
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(633.3333F, 132.3333F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(108.3333F, 2F);
            this.Line7.LineWidth = 1F;
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text12
            // 
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(600F, 83.33335F);
            this.Text12.Name = "Text12";
            this.Text12.SizeF = new System.Drawing.SizeF(27.08324F, 25F);
            this.Text12.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.Text = "Nợ:";
            this.Text12.Multiline = true;
            this.Text12.CanGrow = false;
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text18
            // 
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(600F, 116.6667F);
            this.Text18.Name = "Text18";
            this.Text18.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.Text = "Có:";
            this.Text18.Multiline = true;
            this.Text18.CanGrow = false;
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line10
            // 
            this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(336.1094F, 149.0001F);
            this.Line10.Name = "Line10";
            this.Line10.SizeF = new System.Drawing.SizeF(75F, 2F);
            this.Line10.LineWidth = 1F;
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line4
            // 
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(224.9999F, 190.6667F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(541.6663F, 2F);
            this.Line4.LineWidth = 1F;
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line3
            // 
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(183.3333F, 224F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(583.3333F, 2F);
            this.Line3.LineWidth = 1F;
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text20
            // 
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(58.33337F, 208.3334F);
            this.Text20.Name = "Text20";
            this.Text20.SizeF = new System.Drawing.SizeF(125F, 25F);
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.Text = "Theo chứng từ gốc:";
            this.Text20.Multiline = true;
            this.Text20.CanGrow = false;
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text20.WordWrap = false;
            this.Text20.AutoWidth = true;
            // 
            // Text19
            // 
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 8.333333F);
            this.Text19.Name = "Text19";
            this.Text19.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text19.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.Text = "Đơn vị:........................";
            this.Text19.Multiline = true;
            this.Text19.CanGrow = false;
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text19.WordWrap = false;
            this.Text19.AutoWidth = true;
            // 
            // Text7
            // 
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(8.333344F, 33.33335F);
            this.Text7.Name = "Text7";
            this.Text7.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.Text = "Địa chỉ:......................";
            this.Text7.Multiline = true;
            this.Text7.CanGrow = false;
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text7.WordWrap = false;
            this.Text7.AutoWidth = true;
            // 
            // Text30
            // 
            this.Text30.LocationFloat = new DevExpress.Utils.PointFloat(533.3333F, 8.333336F);
            this.Text30.Name = "Text30";
            this.Text30.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.Text30.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text30.ForeColor = System.Drawing.Color.Black;
            this.Text30.Text = "Mẫu số 02-VT";
            this.Text30.Multiline = true;
            this.Text30.CanGrow = false;
            this.Text30.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text30.WordWrap = false;
            // 
            // Text23
            // 
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(499.9999F, 33.33334F);
            this.Text23.Name = "Text23";
            this.Text23.SizeF = new System.Drawing.SizeF(266.6667F, 41.66666F);
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.Text = "(Ban hành theo QĐ số 15/2006/QĐ-BTC \r\nngày 20/3/2006 của Bộ trường BTC)";
            this.Text23.Multiline = true;
            this.Text23.CanGrow = false;
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line6
            // 
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(416.6668F, 257.3334F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(350F, 2F);
            this.Line6.LineWidth = 1F;
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text10
            // 
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(350F, 241.6668F);
            this.Text10.Name = "Text10";
            this.Text10.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text10.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.Text = "Địa điểm:";
            this.Text10.Multiline = true;
            this.Text10.CanGrow = false;
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text10.WordWrap = false;
            this.Text10.AutoWidth = true;
            // 
            // Line5
            // 
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(150F, 257.3334F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(200F, 2F);
            this.Line5.LineWidth = 1F;
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text31
            // 
            this.Text31.LocationFloat = new DevExpress.Utils.PointFloat(58.33333F, 241.6668F);
            this.Text31.Name = "Text31";
            this.Text31.SizeF = new System.Drawing.SizeF(91.66666F, 25F);
            this.Text31.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text31.ForeColor = System.Drawing.Color.Black;
            this.Text31.Text = "Xuất tại kho:";
            this.Text31.Multiline = true;
            this.Text31.CanGrow = false;
            this.Text31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text31.WordWrap = false;
            this.Text31.AutoWidth = true;
            // 
            // Ngay1
            // 
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietPhieuXuatKho.Ngay], \'\'\'Ngày \'\'d\'\' tháng \'\'M\'\' năm \'\'yyyy\', \'AM\', \'PM" +
                    "\')")});
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(216.6668F, 108.3334F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.SizeF = new System.Drawing.SizeF(341.6667F, 25F);
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = false;
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // TaiKhoanNo1
            // 
            this.TaiKhoanNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TaiKhoanNo]")});
            this.TaiKhoanNo1.LocationFloat = new DevExpress.Utils.PointFloat(633.3333F, 83.33337F);
            this.TaiKhoanNo1.Name = "TaiKhoanNo1";
            this.TaiKhoanNo1.SizeF = new System.Drawing.SizeF(138.5397F, 16.66667F);
            this.TaiKhoanNo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TaiKhoanNo1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanNo1.CanGrow = false;
            this.TaiKhoanNo1.Tag = "CrFit:0.85";
            this.TaiKhoanNo1.WordWrap = false;
            this.TaiKhoanNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TaiKhoanCo1
            // 
            this.TaiKhoanCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TaiKhoanCo]")});
            this.TaiKhoanCo1.LocationFloat = new DevExpress.Utils.PointFloat(633.3333F, 116.6667F);
            this.TaiKhoanCo1.Name = "TaiKhoanCo1";
            this.TaiKhoanCo1.SizeF = new System.Drawing.SizeF(138.5397F, 16.66667F);
            this.TaiKhoanCo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TaiKhoanCo1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanCo1.CanGrow = false;
            this.TaiKhoanCo1.Tag = "CrFit:0.85";
            this.TaiKhoanCo1.WordWrap = false;
            this.TaiKhoanCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoChungTuGoc1
            // 
            this.SoChungTuGoc1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.SoChungTuGoc]")});
            this.SoChungTuGoc1.LocationFloat = new DevExpress.Utils.PointFloat(191.6667F, 208.3334F);
            this.SoChungTuGoc1.Name = "SoChungTuGoc1";
            this.SoChungTuGoc1.SizeF = new System.Drawing.SizeF(333.3333F, 25F);
            this.SoChungTuGoc1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.SoChungTuGoc1.ForeColor = System.Drawing.Color.Black;
            this.SoChungTuGoc1.CanGrow = false;
            this.SoChungTuGoc1.Tag = "CrFit:0.85";
            this.SoChungTuGoc1.WordWrap = false;
            this.SoChungTuGoc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoChungTuGoc1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // NgayChungTuGoc1
            // 
            this.NgayChungTuGoc1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietPhieuXuatKho.NgayChungTuGoc], \'\'\'Ngày \'\'d\'\' tháng \'\'M\'\' năm \'\'yyyy\'," +
                    " \'AM\', \'PM\')")});
            this.NgayChungTuGoc1.LocationFloat = new DevExpress.Utils.PointFloat(533.3331F, 208.3334F);
            this.NgayChungTuGoc1.Name = "NgayChungTuGoc1";
            this.NgayChungTuGoc1.SizeF = new System.Drawing.SizeF(216.6667F, 20.82522F);
            this.NgayChungTuGoc1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.NgayChungTuGoc1.ForeColor = System.Drawing.Color.Black;
            this.NgayChungTuGoc1.CanGrow = false;
            this.NgayChungTuGoc1.WordWrap = false;
            this.NgayChungTuGoc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NgayChungTuGoc1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenKho1
            // 
            this.TenKho1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TenKhoXuat]")});
            this.TenKho1.LocationFloat = new DevExpress.Utils.PointFloat(158.3333F, 241.6668F);
            this.TenKho1.Name = "TenKho1";
            this.TenKho1.SizeF = new System.Drawing.SizeF(183.3333F, 25F);
            this.TenKho1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenKho1.ForeColor = System.Drawing.Color.Black;
            this.TenKho1.CanGrow = false;
            this.TenKho1.Tag = "CrFit:0.85";
            this.TenKho1.WordWrap = false;
            this.TenKho1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKho1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChiKho1
            // 
            this.DiaChiKho1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.DiaChiKhoXuat]")});
            this.DiaChiKho1.LocationFloat = new DevExpress.Utils.PointFloat(433.3336F, 241.6668F);
            this.DiaChiKho1.Name = "DiaChiKho1";
            this.DiaChiKho1.SizeF = new System.Drawing.SizeF(341.6667F, 25F);
            this.DiaChiKho1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChiKho1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiKho1.CanGrow = false;
            this.DiaChiKho1.Tag = "CrFit:0.85";
            this.DiaChiKho1.WordWrap = false;
            this.DiaChiKho1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiKho1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // So1
            // 
            this.So1.CanGrow = true;
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.So]")});
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(344.4445F, 133.3334F);
            this.So1.Name = "So1";
            this.So1.SizeF = new System.Drawing.SizeF(138.5397F, 33.33331F);
            this.So1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.So1.WordWrap = true;
            // 
            // Text1
            // 
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 311.1111F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new System.Drawing.SizeF(33.33333F, 25F);
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.Text = "STT";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text1.WordWrap = false;
            // 
            // Text16
            // 
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(679.1667F, 316.6668F);
            this.Text16.Name = "Text16";
            this.Text16.SizeF = new System.Drawing.SizeF(91.66656F, 25F);
            this.Text16.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.Text = "Thành tiền";
            this.Text16.Multiline = true;
            this.Text16.CanGrow = false;
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text16.WordWrap = false;
            // 
            // Text15
            // 
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(591.6667F, 316.6668F);
            this.Text15.Name = "Text15";
            this.Text15.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text15.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.Text = "Đơn giá";
            this.Text15.Multiline = true;
            this.Text15.CanGrow = false;
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text15.WordWrap = false;
            // 
            // Text32
            // 
            this.Text32.LocationFloat = new DevExpress.Utils.PointFloat(491.6668F, 333.3334F);
            this.Text32.Name = "Text32";
            this.Text32.SizeF = new System.Drawing.SizeF(83.33331F, 25F);
            this.Text32.Font = new System.Drawing.Font("Arial", 10F);
            this.Text32.ForeColor = System.Drawing.Color.Black;
            this.Text32.Text = "Thực nhập";
            this.Text32.Multiline = true;
            this.Text32.CanGrow = false;
            this.Text32.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text32.WordWrap = false;
            // 
            // Text33
            // 
            this.Text33.LocationFloat = new DevExpress.Utils.PointFloat(391.6667F, 333.3334F);
            this.Text33.Name = "Text33";
            this.Text33.SizeF = new System.Drawing.SizeF(91.66656F, 25F);
            this.Text33.Font = new System.Drawing.Font("Arial", 10F);
            this.Text33.ForeColor = System.Drawing.Color.Black;
            this.Text33.Text = "Theo chứng từ";
            this.Text33.Multiline = true;
            this.Text33.CanGrow = false;
            this.Text33.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text33.WordWrap = false;
            // 
            // Text34
            // 
            this.Text34.LocationFloat = new DevExpress.Utils.PointFloat(383.3334F, 300F);
            this.Text34.Name = "Text34";
            this.Text34.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.Text34.Font = new System.Drawing.Font("Arial", 10F);
            this.Text34.ForeColor = System.Drawing.Color.Black;
            this.Text34.Text = "Số lượng";
            this.Text34.Multiline = true;
            this.Text34.CanGrow = false;
            this.Text34.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text34.WordWrap = false;
            // 
            // Line11
            // 
            this.Line11.LocationFloat = new DevExpress.Utils.PointFloat(391.6668F, 324F);
            this.Line11.Name = "Line11";
            this.Line11.SizeF = new System.Drawing.SizeF(184.3799F, 2F);
            this.Line11.LineWidth = 1F;
            // 
            // Text5
            // 
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(341.6668F, 308.3334F);
            this.Text5.Name = "Text5";
            this.Text5.SizeF = new System.Drawing.SizeF(50F, 41.66663F);
            this.Text5.Font = new System.Drawing.Font("Arial", 10F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.Text = "Đơn vị tính";
            this.Text5.Multiline = true;
            this.Text5.CanGrow = false;
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text3
            // 
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(250F, 316.6668F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.Text3.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.Text = "Mã số";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text3.WordWrap = false;
            this.Text3.AutoWidth = true;
            // 
            // Text2
            // 
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(33.33333F, 291.6668F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new System.Drawing.SizeF(183.3333F, 58.33331F);
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.Text = "Tên, nhãn hiệu, quy cách phẩm chất vật tư, dụng cụ sản phẩm, hàng hóa";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 33.88692F);
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 291.6668F);
            this.Box1_Trai.WidthF = 2F;
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(774.0372F, 33.88692F);
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(774.0372F, 291.6668F);
            this.Box1_Phai.WidthF = 2F;
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LineWidth = 2F;
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 290.1668F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(776.0372F, 3.000031F);
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LineWidth = 2F;
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 32.38668F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            // 
            // Line17
            // 
            this.Line17.EndBand = this.ReportFooter;
            this.Line17.EndPointFloat = new DevExpress.Utils.PointFloat(674.4958F, 33.47298F);
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line17.Name = "Line17";
            this.Line17.StartBand = this.ReportHeader;
            this.Line17.StartPointFloat = new DevExpress.Utils.PointFloat(674.4958F, 293.0645F);
            this.Line17.WidthF = 1F;
            // 
            // Line16
            // 
            this.Line16.EndBand = this.ReportFooter;
            this.Line16.EndPointFloat = new DevExpress.Utils.PointFloat(574.5F, 32.08333F);
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line16.Name = "Line16";
            this.Line16.StartBand = this.ReportHeader;
            this.Line16.StartPointFloat = new DevExpress.Utils.PointFloat(574.5F, 293.0645F);
            this.Line16.WidthF = 1F;
            // 
            // Line20
            // 
            this.Line20.EndBand = this.ReportFooter;
            this.Line20.EndPointFloat = new DevExpress.Utils.PointFloat(482.8333F, 33.47298F);
            this.Line20.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line20.Name = "Line20";
            this.Line20.StartBand = this.ReportHeader;
            this.Line20.StartPointFloat = new DevExpress.Utils.PointFloat(482.8333F, 325F);
            this.Line20.WidthF = 1F;
            // 
            // Line15
            // 
            this.Line15.EndBand = this.ReportFooter;
            this.Line15.EndPointFloat = new DevExpress.Utils.PointFloat(391.1667F, 33.47298F);
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line15.Name = "Line15";
            this.Line15.StartBand = this.ReportHeader;
            this.Line15.StartPointFloat = new DevExpress.Utils.PointFloat(391.1667F, 293.0645F);
            this.Line15.WidthF = 1F;
            // 
            // Line14
            // 
            this.Line14.EndBand = this.ReportFooter;
            this.Line14.EndPointFloat = new DevExpress.Utils.PointFloat(341.1667F, 33.47298F);
            this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line14.Name = "Line14";
            this.Line14.StartBand = this.ReportHeader;
            this.Line14.StartPointFloat = new DevExpress.Utils.PointFloat(341.1667F, 293.0645F);
            this.Line14.WidthF = 1F;
            // 
            // Line2
            // 
            this.Line2.EndBand = this.ReportFooter;
            this.Line2.EndPointFloat = new DevExpress.Utils.PointFloat(232.8333F, 33.47298F);
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line2.Name = "Line2";
            this.Line2.StartBand = this.ReportHeader;
            this.Line2.StartPointFloat = new DevExpress.Utils.PointFloat(232.8333F, 293.0645F);
            this.Line2.WidthF = 1F;
            // 
            // Line1
            // 
            this.Line1.EndBand = this.ReportFooter;
            this.Line1.EndPointFloat = new DevExpress.Utils.PointFloat(32.83333F, 33.47298F);
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line1.Name = "Line1";
            this.Line1.StartBand = this.ReportHeader;
            this.Line1.StartPointFloat = new DevExpress.Utils.PointFloat(32.83333F, 293.0645F);
            this.Line1.WidthF = 1F;
            // 
            // MaDoiTuongNghiepVu1
            // 
            this.MaDoiTuongNghiepVu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaDoiTuongNghiepVu.MaDoiTuongNghiepVu]")});
            this.MaDoiTuongNghiepVu1.LocationFloat = new DevExpress.Utils.PointFloat(691.6667F, 175F);
            this.MaDoiTuongNghiepVu1.Name = "MaDoiTuongNghiepVu1";
            this.MaDoiTuongNghiepVu1.SizeF = new System.Drawing.SizeF(75F, 16.66667F);
            this.MaDoiTuongNghiepVu1.Font = new System.Drawing.Font("Arial", 10F);
            this.MaDoiTuongNghiepVu1.ForeColor = System.Drawing.Color.Black;
            this.MaDoiTuongNghiepVu1.CanGrow = false;
            this.MaDoiTuongNghiepVu1.Tag = "CrFit:0.85";
            this.MaDoiTuongNghiepVu1.WordWrap = false;
            this.MaDoiTuongNghiepVu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaDoiTuongNghiepVu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text26
            // 
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(625F, 175F);
            this.Text26.Name = "Text26";
            this.Text26.SizeF = new System.Drawing.SizeF(66.66656F, 25F);
            this.Text26.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.Text = "Mã NCC:";
            this.Text26.Multiline = true;
            this.Text26.CanGrow = false;
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text26.WordWrap = false;
            this.Text26.AutoWidth = true;
            // 
            // TenDoiTuong1
            // 
            this.TenDoiTuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TenDoiTuong]")});
            this.TenDoiTuong1.LocationFloat = new DevExpress.Utils.PointFloat(241.6667F, 175F);
            this.TenDoiTuong1.Name = "TenDoiTuong1";
            this.TenDoiTuong1.SizeF = new System.Drawing.SizeF(375F, 16.66667F);
            this.TenDoiTuong1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenDoiTuong1.ForeColor = System.Drawing.Color.Black;
            this.TenDoiTuong1.CanGrow = false;
            this.TenDoiTuong1.Tag = "CrFit:0.85";
            this.TenDoiTuong1.WordWrap = false;
            this.TenDoiTuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoiTuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(66.66671F, 8.333334F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(463.5397F, 25F);
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.WordWrap = false;
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChi1
            // 
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(66.66669F, 33.33334F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new System.Drawing.SizeF(425F, 25F);
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.WordWrap = false;
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line21
            // 
            this.Line21.LineWidth = 2F;
            this.Line21.LocationFloat = new DevExpress.Utils.PointFloat(1.388943F, 355.4362F);
            this.Line21.Name = "Line21";
            this.Line21.SizeF = new System.Drawing.SizeF(773.611F, 3F);
            // 
            // Line19
            // 
            this.Line19.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line19.Name = "Line19";
            this.Line19.SizeF = new System.Drawing.SizeF(775F, 2F);
            this.Line19.LineWidth = 1F;
            this.Line19.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // RecordNumber1
            // 
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5.555546F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(27.56949F, 15.62484F);
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 9F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.WordWrap = false;
            this.RecordNumber1.Summary = xrSummary1;
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Ma1
            // 
            this.Ma1.CanGrow = false;
            this.Ma1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma]")});
            this.Ma1.LocationFloat = new DevExpress.Utils.PointFloat(241.6667F, 5.555546F);
            this.Ma1.Name = "Ma1";
            this.Ma1.SizeF = new System.Drawing.SizeF(91.66669F, 15.69151F);
            this.Ma1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ma1.ForeColor = System.Drawing.Color.Black;
            this.Ma1.Tag = "CrFit:0.85";
            this.Ma1.WordWrap = false;
            this.Ma1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ma1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Ten1
            // 
            this.Ten1.CanGrow = true;
            this.Ten1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten]")});
            this.Ten1.LocationFloat = new DevExpress.Utils.PointFloat(41.66665F, 5.555546F);
            this.Ten1.Name = "Ten1";
            this.Ten1.SizeF = new System.Drawing.SizeF(183.3333F, 15.69151F);
            this.Ten1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ten1.ForeColor = System.Drawing.Color.Black;
            this.Ten1.WordWrap = true;
            this.Ten1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ten1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DonViTinh1
            // 
            this.DonViTinh1.CanGrow = false;
            this.DonViTinh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DonViTinh]")});
            this.DonViTinh1.LocationFloat = new DevExpress.Utils.PointFloat(350F, 5.555546F);
            this.DonViTinh1.Name = "DonViTinh1";
            this.DonViTinh1.SizeF = new System.Drawing.SizeF(41.66669F, 15.69151F);
            this.DonViTinh1.Font = new System.Drawing.Font("Arial", 9F);
            this.DonViTinh1.ForeColor = System.Drawing.Color.Black;
            this.DonViTinh1.Tag = "CrFit:0.85";
            this.DonViTinh1.WordWrap = false;
            this.DonViTinh1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonViTinh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoLuong1
            // 
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \'.\', \',\', False)")});
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(391.6667F, 5.555546F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.SizeF = new System.Drawing.SizeF(83.33331F, 15.62483F);
            this.SoLuong1.Font = new System.Drawing.Font("Arial", 9F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.Tag = "CrFit";
            this.SoLuong1.WordWrap = false;
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // DonGia1
            // 
            this.DonGia1.CanGrow = false;
            this.DonGia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGia], 0, \'.\', \',\', False)")});
            this.DonGia1.LocationFloat = new DevExpress.Utils.PointFloat(583.3333F, 5.555546F);
            this.DonGia1.Name = "DonGia1";
            this.DonGia1.SizeF = new System.Drawing.SizeF(83.33331F, 15.62483F);
            this.DonGia1.Font = new System.Drawing.Font("Arial", 9F);
            this.DonGia1.ForeColor = System.Drawing.Color.Black;
            this.DonGia1.Tag = "CrFit";
            this.DonGia1.WordWrap = false;
            this.DonGia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonGia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ThanhTien1
            // 
            this.ThanhTien1.CanGrow = false;
            this.ThanhTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTien], 0, \'.\', \',\', False)")});
            this.ThanhTien1.LocationFloat = new DevExpress.Utils.PointFloat(675F, 5.555546F);
            this.ThanhTien1.Name = "ThanhTien1";
            this.ThanhTien1.SizeF = new System.Drawing.SizeF(91.66669F, 15.62483F);
            this.ThanhTien1.Font = new System.Drawing.Font("Arial", 9F);
            this.ThanhTien1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTien1.Tag = "CrFit";
            this.ThanhTien1.WordWrap = false;
            this.ThanhTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Line18
            // 
            this.Line18.LocationFloat = new DevExpress.Utils.PointFloat(1.7401F, 0.04160976F);
            this.Line18.Name = "Line18";
            this.Line18.SizeF = new System.Drawing.SizeF(772.9198F, 2F);
            this.Line18.LineWidth = 1F;
            this.Line18.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line18_Cuoi
            // 
            this.Line18_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(1.740112F, 0.04F);
            this.Line18_Cuoi.Name = "Line18_Cuoi";
            this.Line18_Cuoi.SizeF = new System.Drawing.SizeF(772.9191F, 2F);
            this.Line18_Cuoi.LineWidth = 1F;
            this.Line18_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text21
            // 
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 166.6667F);
            this.Text21.Name = "Text21";
            this.Text21.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.Text = "(Ký, họ tên)";
            this.Text21.Multiline = true;
            this.Text21.CanGrow = false;
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            // 
            // Text22
            // 
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 141.6667F);
            this.Text22.Name = "Text22";
            this.Text22.SizeF = new System.Drawing.SizeF(133.3333F, 25F);
            this.Text22.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.Text = "Người lập phiếu";
            this.Text22.Multiline = true;
            this.Text22.CanGrow = false;
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text22.WordWrap = false;
            // 
            // Text24
            // 
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(166.6667F, 141.6667F);
            this.Text24.Name = "Text24";
            this.Text24.SizeF = new System.Drawing.SizeF(133.3333F, 25F);
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.Text = "Người nhận hàng";
            this.Text24.Multiline = true;
            this.Text24.CanGrow = false;
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text24.WordWrap = false;
            // 
            // Text25
            // 
            this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(166.6667F, 166.6667F);
            this.Text25.Name = "Text25";
            this.Text25.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text25.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text25.ForeColor = System.Drawing.Color.Black;
            this.Text25.Text = "(Ký, họ tên)";
            this.Text25.Multiline = true;
            this.Text25.CanGrow = false;
            this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text25.WordWrap = false;
            // 
            // Text27
            // 
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(316.6667F, 166.6667F);
            this.Text27.Name = "Text27";
            this.Text27.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.Text27.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.Text = "(Ký, họ tên)";
            this.Text27.Multiline = true;
            this.Text27.CanGrow = false;
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text27.WordWrap = false;
            // 
            // Text28
            // 
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(491.6667F, 141.6667F);
            this.Text28.Name = "Text28";
            this.Text28.SizeF = new System.Drawing.SizeF(133.3333F, 25F);
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.Text = "Kế toán trưởng";
            this.Text28.Multiline = true;
            this.Text28.CanGrow = false;
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            // 
            // Text29
            // 
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(491.6667F, 166.6667F);
            this.Text29.Name = "Text29";
            this.Text29.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
            this.Text29.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text29.ForeColor = System.Drawing.Color.Black;
            this.Text29.Text = "(Ký, họ tên)";
            this.Text29.Multiline = true;
            this.Text29.CanGrow = false;
            this.Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text29.WordWrap = false;
            // 
            // Text14
            // 
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(641.6666F, 166.6667F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new System.Drawing.SizeF(135.2083F, 25F);
            this.Text14.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.Text = "(Ký, họ tên)";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Text17
            // 
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(641.6666F, 141.6667F);
            this.Text17.Name = "Text17";
            this.Text17.SizeF = new System.Drawing.SizeF(133.3333F, 25F);
            this.Text17.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.Text = "Giám đốc";
            this.Text17.Multiline = true;
            this.Text17.CanGrow = false;
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Text9
            // 
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(41.66665F, 8.333344F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new System.Drawing.SizeF(183.3333F, 25F);
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.Text = "Cộng";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text9.WordWrap = false;
            this.Text9.AutoWidth = true;
            // 
            // Line9
            // 
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(258.3333F, 82.33321F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(500F, 2F);
            this.Line9.LineWidth = 1F;
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text36
            // 
            this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(33.33333F, 66.66664F);
            this.Text36.Name = "Text36";
            this.Text36.SizeF = new System.Drawing.SizeF(208.3333F, 25F);
            this.Text36.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text36.ForeColor = System.Drawing.Color.Black;
            this.Text36.Text = "-Tổng số tiền (Viết bằng chữ):";
            this.Text36.Multiline = true;
            this.Text36.CanGrow = false;
            this.Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text36.WordWrap = false;
            this.Text36.AutoWidth = true;
            // 
            // SoTienQD1
            // 
            this.SoTienQD1.CanGrow = false;
            this.SoTienQD1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietPhieuXuatKho.SoTienQD], 0, \'.\', \',\', False)")});
            this.SoTienQD1.LocationFloat = new DevExpress.Utils.PointFloat(675F, 8.333344F);
            this.SoTienQD1.Name = "SoTienQD1";
            this.SoTienQD1.SizeF = new System.Drawing.SizeF(91.66669F, 15.62483F);
            this.SoTienQD1.Font = new System.Drawing.Font("Arial", 9F);
            this.SoTienQD1.ForeColor = System.Drawing.Color.Black;
            this.SoTienQD1.Tag = "CrFit";
            this.SoTienQD1.WordWrap = false;
            this.SoTienQD1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTienQD1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // TongSoTienBangChu1
            // 
            this.TongSoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TongSoTienBangChu]")});
            this.TongSoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(250F, 66.66664F);
            this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
            this.TongSoTienBangChu1.SizeF = new System.Drawing.SizeF(491.6667F, 25F);
            this.TongSoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTienBangChu1.CanGrow = false;
            this.TongSoTienBangChu1.Tag = "CrFit:0.85";
            this.TongSoTienBangChu1.WordWrap = false;
            this.TongSoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line12
            // 
            this.Line12.LocationFloat = new DevExpress.Utils.PointFloat(241.6667F, 115.6668F);
            this.Line12.Name = "Line12";
            this.Line12.SizeF = new System.Drawing.SizeF(516.6666F, 2F);
            this.Line12.LineWidth = 1F;
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text44
            // 
            this.Text44.LocationFloat = new DevExpress.Utils.PointFloat(33.33333F, 100F);
            this.Text44.Name = "Text44";
            this.Text44.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.Text44.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text44.ForeColor = System.Drawing.Color.Black;
            this.Text44.Text = "- Số chứng từ gốc kèm theo:";
            this.Text44.Multiline = true;
            this.Text44.CanGrow = false;
            this.Text44.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text44.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text44.WordWrap = false;
            this.Text44.AutoWidth = true;
            // 
            // SoChungTuGoc2
            // 
            this.SoChungTuGoc2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.SoChungTuGoc]")});
            this.SoChungTuGoc2.LocationFloat = new DevExpress.Utils.PointFloat(250F, 100F);
            this.SoChungTuGoc2.Name = "SoChungTuGoc2";
            this.SoChungTuGoc2.SizeF = new System.Drawing.SizeF(450F, 25F);
            this.SoChungTuGoc2.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.SoChungTuGoc2.ForeColor = System.Drawing.Color.Black;
            this.SoChungTuGoc2.CanGrow = false;
            this.SoChungTuGoc2.Tag = "CrFit:0.85";
            this.SoChungTuGoc2.WordWrap = false;
            this.SoChungTuGoc2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoChungTuGoc2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text4
            // 
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(250F, 8.333344F);
            this.Text4.Name = "Text4";
            this.Text4.SizeF = new System.Drawing.SizeF(41.66663F, 16.66667F);
            this.Text4.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.Text = "x";
            this.Text4.Multiline = true;
            this.Text4.CanGrow = false;
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text4.WordWrap = false;
            // 
            // Text6
            // 
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(333.3333F, 8.333344F);
            this.Text6.Name = "Text6";
            this.Text6.SizeF = new System.Drawing.SizeF(41.66656F, 16.66667F);
            this.Text6.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.Text = "x";
            this.Text6.Multiline = true;
            this.Text6.CanGrow = false;
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text6.WordWrap = false;
            // 
            // Text42
            // 
            this.Text42.LocationFloat = new DevExpress.Utils.PointFloat(408.3333F, 8.333344F);
            this.Text42.Name = "Text42";
            this.Text42.SizeF = new System.Drawing.SizeF(41.66656F, 16.66667F);
            this.Text42.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text42.ForeColor = System.Drawing.Color.Black;
            this.Text42.Text = "x";
            this.Text42.Multiline = true;
            this.Text42.CanGrow = false;
            this.Text42.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text42.WordWrap = false;
            // 
            // Text37
            // 
            this.Text37.LocationFloat = new DevExpress.Utils.PointFloat(508.3333F, 8.333344F);
            this.Text37.Name = "Text37";
            this.Text37.SizeF = new System.Drawing.SizeF(41.66656F, 16.66667F);
            this.Text37.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text37.ForeColor = System.Drawing.Color.Black;
            this.Text37.Text = "x";
            this.Text37.Multiline = true;
            this.Text37.CanGrow = false;
            this.Text37.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text37.WordWrap = false;
            // 
            // Text38
            // 
            this.Text38.LocationFloat = new DevExpress.Utils.PointFloat(608.3333F, 8.333344F);
            this.Text38.Name = "Text38";
            this.Text38.SizeF = new System.Drawing.SizeF(41.66656F, 16.66667F);
            this.Text38.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text38.ForeColor = System.Drawing.Color.Black;
            this.Text38.Text = "x";
            this.Text38.Multiline = true;
            this.Text38.CanGrow = false;
            this.Text38.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text38.WordWrap = false;
            // 
            // ThuocTinhKho1
            // 
            this.ThuocTinhKho1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThuocTinhKho.ThuocTinhKho]")});
            this.ThuocTinhKho1.LocationFloat = new DevExpress.Utils.PointFloat(325F, 141.6667F);
            this.ThuocTinhKho1.Name = "ThuocTinhKho1";
            this.ThuocTinhKho1.SizeF = new System.Drawing.SizeF(133.3333F, 25F);
            this.ThuocTinhKho1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.ThuocTinhKho1.ForeColor = System.Drawing.Color.Black;
            this.ThuocTinhKho1.CanGrow = false;
            this.ThuocTinhKho1.Tag = "CrFit:0.85";
            this.ThuocTinhKho1.WordWrap = false;
            this.ThuocTinhKho1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThuocTinhKho1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // NguoiLapPhieu1
            // 
            this.NguoiLapPhieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[User.NguoiLapPhieu]")});
            this.NguoiLapPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 219.4444F);
            this.NguoiLapPhieu1.Name = "NguoiLapPhieu1";
            this.NguoiLapPhieu1.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
            this.NguoiLapPhieu1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.NguoiLapPhieu1.ForeColor = System.Drawing.Color.Black;
            this.NguoiLapPhieu1.CanGrow = false;
            this.NguoiLapPhieu1.Tag = "CrFit:0.85";
            this.NguoiLapPhieu1.WordWrap = false;
            this.NguoiLapPhieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NguoiLapPhieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line13
            // 
            this.Line13.LineWidth = 2F;
            this.Line13.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line13.Name = "Line13";
            this.Line13.SizeF = new System.Drawing.SizeF(775F, 3F);
            // 
            // PageNumber1
            // 
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(710.4201F, 4.099902F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.SizeF = new System.Drawing.SizeF(63.54004F, 16.66667F);
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsPhieuXuatKho1
            // 
            this.dsPhieuXuatKho1.DataSetName = "DsPhieuXuatKho";
            this.dsPhieuXuatKho1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPrintPhieuXuatKho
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
            this.Line17,
            this.Line16,
            this.Line20,
            this.Line15,
            this.Line14,
            this.Line2,
            this.Line1});
            this.DataMember = "KhoanMucPhieuXuatKho";
            this.DataSource = this.dsPhieuXuatKho1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuXuatKho1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
