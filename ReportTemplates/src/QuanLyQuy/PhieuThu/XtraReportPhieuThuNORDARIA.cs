/*
 * Lays out a one-page A4 cash receipt. It prints two identical copies of the same receipt, one
 * above and one below a solid divider, all inside a single report header band. Every variable
 * value comes from expression bindings evaluated at BeforePrint against dsPhieuThu1. The report's
 * data member is its ChiTietPhieuThu table, and company details and images are read through the
 * ThongTinDoanhNghiep and Logo paths. The constructor runs Register before InitializeComponent,
 * ahead of the bindings there that call CrDate and CrNum, and attaches the page-break helper only
 * after the bands exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using DevExpress.XtraReports.UI;

namespace ReportTemplates.QuanLyQuy.PhieuThu
{
    /// <summary>
    /// Sizes are in hundredths of an inch. The page is 1169 high; less the 25 top and 25 bottom
    /// margins that leaves 1119, so the 1112.15-high header fits on one page, and KeepTogether
    /// keeps it from splitting.
    /// </summary>
    public class XtraReportPhieuThuNORDARIA : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        /// <summary>
        /// Ngay1 to Ngay4 all bind the same CrDate expression over [Ngay]. Ngay1 and Ngay4 sit
        /// centred under each title, while Ngay2 and Ngay3 are right-aligned above each signature
        /// row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        private DevExpress.XtraReports.UI.XRLabel So1;
        private DevExpress.XtraReports.UI.XRLabel Text25;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLine Line6;
        private DevExpress.XtraReports.UI.XRLine Line2;
        private DevExpress.XtraReports.UI.XRLine Line1;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text19;
        private DevExpress.XtraReports.UI.XRLabel Text18;
        private DevExpress.XtraReports.UI.XRLabel TenNguoiNopTien1;
        private DevExpress.XtraReports.UI.XRLabel Ngay2;
        private DevExpress.XtraReports.UI.XRLine Line9;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLabel SoHieuChungTuGoc1;
        private DevExpress.XtraReports.UI.XRLine Line10;
        private DevExpress.XtraReports.UI.XRLabel TongSoChungTuGoc1;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLabel MaTienTe1;
        private DevExpress.XtraReports.UI.XRLabel SoTienNT1;
        /// <summary>
        /// Suffixes do not follow copy order here: SoTienBangChu2 and LyDo2 belong to the top copy,
        /// and SoTienBangChu1 and LyDo1 to the bottom one.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SoTienBangChu2;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        private DevExpress.XtraReports.UI.XRLabel Text20;
        private DevExpress.XtraReports.UI.XRLine Line5;
        /// <summary>
        /// The only solid line, 775 wide at y 565.67, divides the top copy from the bottom copy,
        /// which starts at y 582.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line11;
        private DevExpress.XtraReports.UI.XRLabel Text53;
        private DevExpress.XtraReports.UI.XRLabel DienThoai1;
        /// <summary>
        /// The LyDo and PhongBan labels are the only ones with CanGrow set, so a long value may
        /// extend past their 51.39 or 25 height instead of being clipped.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel LyDo2;
        private DevExpress.XtraReports.UI.XRPictureBox AnhLogo1;
        private DevExpress.XtraReports.UI.XRLabel PhongBan1;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLabel Text27;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep2;
        private DevExpress.XtraReports.UI.XRLabel DiaChi2;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel DienThoai2;
        private DevExpress.XtraReports.UI.XRPictureBox AnhLogo2;
        private DevExpress.XtraReports.UI.XRLabel Ngay4;
        private DevExpress.XtraReports.UI.XRLabel Text33;
        private DevExpress.XtraReports.UI.XRLabel Text34;
        private DevExpress.XtraReports.UI.XRLabel So2;
        private DevExpress.XtraReports.UI.XRLine Line15;
        private DevExpress.XtraReports.UI.XRLabel Text74;
        private DevExpress.XtraReports.UI.XRLabel Text75;
        private DevExpress.XtraReports.UI.XRLabel Text76;
        private DevExpress.XtraReports.UI.XRLabel Text77;
        private DevExpress.XtraReports.UI.XRLabel Text78;
        private DevExpress.XtraReports.UI.XRLabel Text79;
        private DevExpress.XtraReports.UI.XRLabel Text80;
        private DevExpress.XtraReports.UI.XRLabel Text81;
        private DevExpress.XtraReports.UI.XRLabel Ngay3;
        private DevExpress.XtraReports.UI.XRLabel Text82;
        private DevExpress.XtraReports.UI.XRLabel Text83;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLine Line8;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLine Line12;
        private DevExpress.XtraReports.UI.XRLine Line13;
        private DevExpress.XtraReports.UI.XRLine Line14;
        private DevExpress.XtraReports.UI.XRLine Line16;
        private DevExpress.XtraReports.UI.XRLabel Text15;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRLabel Text24;
        private DevExpress.XtraReports.UI.XRLabel TenNguoiNopTien2;
        private DevExpress.XtraReports.UI.XRLine Line17;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel SoHieuChungTuGoc2;
        private DevExpress.XtraReports.UI.XRLine Line18;
        private DevExpress.XtraReports.UI.XRLabel TongSoChungTuGoc2;
        private DevExpress.XtraReports.UI.XRLabel Text29;
        private DevExpress.XtraReports.UI.XRLabel MaTienTe2;
        private DevExpress.XtraReports.UI.XRLabel SoTienNT2;
        private DevExpress.XtraReports.UI.XRLabel SoTienBangChu1;
        private DevExpress.XtraReports.UI.XRLabel LyDo1;
        private DevExpress.XtraReports.UI.XRLabel PhongBan2;
        private DevExpress.XtraReports.UI.XRLine Line19;
        /// <summary>
        /// Only the top copy carries this image, bound to [Logo.BarcodeSo].
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox BarcodeSo1;
        /// <summary>
        /// Bound as the report DataSource with DataMember ChiTietPhieuThu. Because every control
        /// lives in the report header, which prints once, the bindings show the first row of that
        /// table.
        /// </summary>
        private DsPhieuThu dsPhieuThu1;


        private System.ComponentModel.IContainer components = null;

     
        public XtraReportPhieuThuNORDARIA()
        {
            // Called before InitializeComponent, so it comes ahead of the CrDate and CrNum
            // bindings created there.
            XtraCrystalFunctions.Register();
            InitializeComponent();
            // Runs after InitializeComponent because it is handed the fully built report with all
            // its bands.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
        }
    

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
        /// Creates every control and adds all of them to ReportHeader. PageHeader, Detail and
        /// PageFooter are zero-height and ReportFooter is hidden, so the printed page is the header
        /// alone. BeginInit and EndInit bracket the setup of both the dataset and the report.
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
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.So1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.Line6 = new DevExpress.XtraReports.UI.XRLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenNguoiNopTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuChungTuGoc1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line10 = new DevExpress.XtraReports.UI.XRLine();
            this.TongSoChungTuGoc1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaTienTe1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTienNT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTienBangChu2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.Line11 = new DevExpress.XtraReports.UI.XRLine();
            this.Text53 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.LyDo2 = new DevExpress.XtraReports.UI.XRLabel();
            this.AnhLogo1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.PhongBan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep2 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienThoai2 = new DevExpress.XtraReports.UI.XRLabel();
            this.AnhLogo2 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.Ngay4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text33 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text34 = new DevExpress.XtraReports.UI.XRLabel();
            this.So2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line15 = new DevExpress.XtraReports.UI.XRLine();
            this.Text74 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text75 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text76 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text77 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text78 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text79 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text80 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text81 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text82 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text83 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line12 = new DevExpress.XtraReports.UI.XRLine();
            this.Line13 = new DevExpress.XtraReports.UI.XRLine();
            this.Line14 = new DevExpress.XtraReports.UI.XRLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRLine();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenNguoiNopTien2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line17 = new DevExpress.XtraReports.UI.XRLine();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoHieuChungTuGoc2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line18 = new DevExpress.XtraReports.UI.XRLine();
            this.TongSoChungTuGoc2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text29 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaTienTe2 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTienNT2 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.LyDo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PhongBan2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line19 = new DevExpress.XtraReports.UI.XRLine();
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
            this.Ngay1,
            this.So1,
            this.Text25,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Text1,
            this.Text12,
            this.Text9,
            this.Text17,
            this.Text8,
            this.Line4,
            this.Text21,
            this.Line3,
            this.Line6,
            this.Line2,
            this.Line1,
            this.Text6,
            this.Text3,
            this.Text2,
            this.Text11,
            this.Text16,
            this.Text19,
            this.Text18,
            this.TenNguoiNopTien1,
            this.Ngay2,
            this.Line9,
            this.Text7,
            this.SoHieuChungTuGoc1,
            this.Line10,
            this.TongSoChungTuGoc1,
            this.Text10,
            this.MaTienTe1,
            this.SoTienNT1,
            this.SoTienBangChu2,
            this.Text13,
            this.Text20,
            this.Line5,
            this.Line11,
            this.Text53,
            this.DienThoai1,
            this.LyDo2,
            this.AnhLogo1,
            this.PhongBan1,
            this.Line7,
            this.Text27,
            this.TenDoanhNghiep2,
            this.DiaChi2,
            this.Text28,
            this.DienThoai2,
            this.AnhLogo2,
            this.Ngay4,
            this.Text33,
            this.Text34,
            this.So2,
            this.Line15,
            this.Text74,
            this.Text75,
            this.Text76,
            this.Text77,
            this.Text78,
            this.Text79,
            this.Text80,
            this.Text81,
            this.Ngay3,
            this.Text82,
            this.Text83,
            this.Text4,
            this.Line8,
            this.Text5,
            this.Line12,
            this.Line13,
            this.Line14,
            this.Line16,
            this.Text15,
            this.Text23,
            this.Text24,
            this.TenNguoiNopTien2,
            this.Line17,
            this.Text26,
            this.SoHieuChungTuGoc2,
            this.Line18,
            this.TongSoChungTuGoc2,
            this.Text29,
            this.MaTienTe2,
            this.SoTienNT2,
            this.SoTienBangChu1,
            this.LyDo1,
            this.PhongBan2,
            this.Line19,
            this.BarcodeSo1});
            this.ReportHeader.HeightF = 1112.15F;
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
            this.Text22.AutoWidth = true;
            this.Text22.CanGrow = false;
            this.Text22.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(591.67F, 129.17F);
            this.Text22.Multiline = true;
            this.Text22.Name = "Text22";
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.SizeF = new System.Drawing.SizeF(27.08F, 15.69F);
            this.Text22.Text = "Số:";
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text22.WordWrap = false;
            // 
            // Text14
            // 
            this.Text14.CanGrow = false;
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(225F, 98.61F);
            this.Text14.Multiline = true;
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(308.33F, 33.33F);
            this.Text14.Text = "PHIẾU THU";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Ngay1
            // 
            this.Ngay1.CanGrow = false;
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\', \'PM\')")});
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(275F, 123.61F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.SizeF = new System.Drawing.SizeF(225F, 19.72F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Ngay1.WordWrap = true;
            // 
            // So1
            // 
            this.So1.CanGrow = false;
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[So]")});
            this.So1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Italic);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(625F, 129.17F);
            this.So1.Name = "So1";
            this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.SizeF = new System.Drawing.SizeF(125F, 15.69F);
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.So1.WordWrap = true;
            // 
            // Text25
            // 
            this.Text25.AutoWidth = true;
            this.Text25.CanGrow = false;
            this.Text25.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text25.ForeColor = System.Drawing.Color.Black;
            this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(122.22F, 37.5F);
            this.Text25.Multiline = true;
            this.Text25.Name = "Text25";
            this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text25.SizeF = new System.Drawing.SizeF(34.03F, 25F);
            this.Text25.Text = "Đ/c:";
            this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text25.WordWrap = false;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(122.22F, 12.5F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(503.47F, 21.53F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoanhNghiep1.WordWrap = true;
            // 
            // DiaChi1
            // 
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(156.94F, 38.89F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.SizeF = new System.Drawing.SizeF(481.6F, 20.14F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi1.WordWrap = true;
            // 
            // Text1
            // 
            this.Text1.AutoWidth = true;
            this.Text1.CanGrow = false;
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 13F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 169.44F);
            this.Text1.Multiline = true;
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(183.33F, 25F);
            this.Text1.Text = "Họ và tên người nộp tiền:";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text1.WordWrap = false;
            // 
            // Text12
            // 
            this.Text12.CanGrow = false;
            this.Text12.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(307.29F, 445.83F);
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
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(316.67F, 420.83F);
            this.Text9.Multiline = true;
            this.Text9.Name = "Text9";
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text9.Text = "Kế toán";
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text9.WordWrap = false;
            // 
            // Text17
            // 
            this.Text17.CanGrow = false;
            this.Text17.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(140.62F, 445.83F);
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
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(141.67F, 420.83F);
            this.Text8.Multiline = true;
            this.Text8.Name = "Text8";
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text8.Text = "Trưởng phòng";
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text8.WordWrap = false;
            // 
            // Line4
            // 
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line4.LineWidth = 1F;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(115.28F, 243.44F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(651.39F, 2F);
            // 
            // Text21
            // 
            this.Text21.AutoWidth = true;
            this.Text21.CanGrow = false;
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(32.29F, 259.03F);
            this.Text21.Multiline = true;
            this.Text21.Name = "Text21";
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.SizeF = new System.Drawing.SizeF(108.33F, 25F);
            this.Text21.Text = "(Viết bằng chữ):";
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text21.WordWrap = false;
            // 
            // Line3
            // 
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line3.LineWidth = 1F;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(116.67F, 305.94F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(650F, 2F);
            // 
            // Line6
            // 
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line6.LineWidth = 1F;
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(148.96F, 276.08F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(616.67F, 2F);
            // 
            // Line2
            // 
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line2.LineWidth = 1F;
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(205.56F, 215.67F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(562.5F, 2F);
            // 
            // Line1
            // 
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line1.LineWidth = 1F;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(222.22F, 185.11F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(543.06F, 2F);
            // 
            // Text6
            // 
            this.Text6.AutoWidth = true;
            this.Text6.CanGrow = false;
            this.Text6.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 229.17F);
            this.Text6.Multiline = true;
            this.Text6.Name = "Text6";
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.SizeF = new System.Drawing.SizeF(77.78F, 25F);
            this.Text6.Text = "Số tiền nộp:";
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text6.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.AutoWidth = true;
            this.Text3.CanGrow = false;
            this.Text3.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 290.28F);
            this.Text3.Multiline = true;
            this.Text3.Name = "Text3";
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text3.Text = "Lý do nộp:";
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text3.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.AutoWidth = true;
            this.Text2.CanGrow = false;
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 13F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 200F);
            this.Text2.Multiline = true;
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(169.44F, 25F);
            this.Text2.Text = "Công tác tại phòng/ban:";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text2.WordWrap = false;
            // 
            // Text11
            // 
            this.Text11.CanGrow = false;
            this.Text11.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(640.62F, 445.83F);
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
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(644.44F, 420.83F);
            this.Text16.Multiline = true;
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(116.67F, 25F);
            this.Text16.Text = "Người nộp tiền";
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text16.WordWrap = false;
            // 
            // Text19
            // 
            this.Text19.CanGrow = false;
            this.Text19.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(475F, 420.83F);
            this.Text19.Multiline = true;
            this.Text19.Name = "Text19";
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text19.Text = "Thủ quỹ";
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text19.WordWrap = false;
            // 
            // Text18
            // 
            this.Text18.CanGrow = false;
            this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(473.96F, 445.83F);
            this.Text18.Multiline = true;
            this.Text18.Name = "Text18";
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.Text18.Text = "(Ký, họ tên)";
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text18.WordWrap = false;
            // 
            // TenNguoiNopTien1
            // 
            this.TenNguoiNopTien1.CanGrow = false;
            this.TenNguoiNopTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNguoiNopTien]")});
            this.TenNguoiNopTien1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenNguoiNopTien1.ForeColor = System.Drawing.Color.Black;
            this.TenNguoiNopTien1.LocationFloat = new DevExpress.Utils.PointFloat(221.88F, 168.4F);
            this.TenNguoiNopTien1.Name = "TenNguoiNopTien1";
            this.TenNguoiNopTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenNguoiNopTien1.SizeF = new System.Drawing.SizeF(543.06F, 25F);
            this.TenNguoiNopTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenNguoiNopTien1.WordWrap = true;
            // 
            // Ngay2
            // 
            this.Ngay2.CanGrow = false;
            this.Ngay2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\', \'PM\')")});
            this.Ngay2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Ngay2.ForeColor = System.Drawing.Color.Black;
            this.Ngay2.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 388.89F);
            this.Ngay2.Name = "Ngay2";
            this.Ngay2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay2.SizeF = new System.Drawing.SizeF(225F, 19.72F);
            this.Ngay2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Ngay2.WordWrap = true;
            // 
            // Line9
            // 
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line9.LineWidth = 1F;
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(308.33F, 364.28F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(458.33F, 2F);
            // 
            // Text7
            // 
            this.Text7.AutoWidth = true;
            this.Text7.CanGrow = false;
            this.Text7.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 348.61F);
            this.Text7.Multiline = true;
            this.Text7.Name = "Text7";
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text7.Text = "Kèm theo:";
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text7.WordWrap = false;
            // 
            // SoHieuChungTuGoc1
            // 
            this.SoHieuChungTuGoc1.CanGrow = false;
            this.SoHieuChungTuGoc1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuChungTuGoc]")});
            this.SoHieuChungTuGoc1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.SoHieuChungTuGoc1.ForeColor = System.Drawing.Color.Black;
            this.SoHieuChungTuGoc1.LocationFloat = new DevExpress.Utils.PointFloat(308.33F, 348.61F);
            this.SoHieuChungTuGoc1.Name = "SoHieuChungTuGoc1";
            this.SoHieuChungTuGoc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieuChungTuGoc1.SizeF = new System.Drawing.SizeF(448.96F, 22.64F);
            this.SoHieuChungTuGoc1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoHieuChungTuGoc1.WordWrap = true;
            // 
            // Line10
            // 
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line10.LineWidth = 1F;
            this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 364.28F);
            this.Line10.Name = "Line10";
            this.Line10.SizeF = new System.Drawing.SizeF(108.33F, 2F);
            // 
            // TongSoChungTuGoc1
            // 
            this.TongSoChungTuGoc1.CanGrow = false;
            this.TongSoChungTuGoc1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TongSoChungTuGoc]")});
            this.TongSoChungTuGoc1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TongSoChungTuGoc1.ForeColor = System.Drawing.Color.Black;
            this.TongSoChungTuGoc1.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 348.61F);
            this.TongSoChungTuGoc1.Name = "TongSoChungTuGoc1";
            this.TongSoChungTuGoc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoChungTuGoc1.SizeF = new System.Drawing.SizeF(91.67F, 22.64F);
            this.TongSoChungTuGoc1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.TongSoChungTuGoc1.WordWrap = true;
            // 
            // Text10
            // 
            this.Text10.AutoWidth = true;
            this.Text10.CanGrow = false;
            this.Text10.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(208.33F, 348.61F);
            this.Text10.Multiline = true;
            this.Text10.Name = "Text10";
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.Text10.Text = "Chứng từ gốc:";
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text10.WordWrap = false;
            // 
            // MaTienTe1
            // 
            this.MaTienTe1.CanGrow = false;
            this.MaTienTe1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaTienTe]")});
            this.MaTienTe1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.MaTienTe1.ForeColor = System.Drawing.Color.Black;
            this.MaTienTe1.LocationFloat = new DevExpress.Utils.PointFloat(268.4F, 227.78F);
            this.MaTienTe1.Name = "MaTienTe1";
            this.MaTienTe1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaTienTe1.SizeF = new System.Drawing.SizeF(58.33F, 21.53F);
            this.MaTienTe1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.MaTienTe1.WordWrap = true;
            // 
            // SoTienNT1
            // 
            this.SoTienNT1.CanGrow = false;
            this.SoTienNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoTienNT], 0, \'.\', \',\', False)")});
            this.SoTienNT1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.SoTienNT1.ForeColor = System.Drawing.Color.Black;
            this.SoTienNT1.LocationFloat = new DevExpress.Utils.PointFloat(115.28F, 227.78F);
            this.SoTienNT1.Name = "SoTienNT1";
            this.SoTienNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTienNT1.SizeF = new System.Drawing.SizeF(142.71F, 21.81F);
            this.SoTienNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoTienNT1.WordWrap = true;
            // 
            // SoTienBangChu2
            // 
            this.SoTienBangChu2.CanGrow = false;
            this.SoTienBangChu2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoTienBangChu]")});
            this.SoTienBangChu2.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.SoTienBangChu2.ForeColor = System.Drawing.Color.Black;
            this.SoTienBangChu2.LocationFloat = new DevExpress.Utils.PointFloat(150.35F, 261.81F);
            this.SoTienBangChu2.Name = "SoTienBangChu2";
            this.SoTienBangChu2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTienBangChu2.SizeF = new System.Drawing.SizeF(608.33F, 25F);
            this.SoTienBangChu2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoTienBangChu2.WordWrap = true;
            // 
            // Text13
            // 
            this.Text13.CanGrow = false;
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(7.29F, 445.83F);
            this.Text13.Multiline = true;
            this.Text13.Name = "Text13";
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.SizeF = new System.Drawing.SizeF(91.67F, 23.61F);
            this.Text13.Text = "(Ký, họ tên)";
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text13.WordWrap = false;
            // 
            // Text20
            // 
            this.Text20.CanGrow = false;
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(0F, 420.83F);
            this.Text20.Multiline = true;
            this.Text20.Name = "Text20";
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.SizeF = new System.Drawing.SizeF(108.33F, 25F);
            this.Text20.Text = "Giám đốc\r\n";
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line5
            // 
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line5.LineWidth = 1F;
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(625F, 144.83F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(108.33F, 2F);
            // 
            // Line11
            // 
            this.Line11.LineWidth = 1F;
            this.Line11.LocationFloat = new DevExpress.Utils.PointFloat(0F, 565.67F);
            this.Line11.Name = "Line11";
            this.Line11.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // Text53
            // 
            this.Text53.AutoWidth = true;
            this.Text53.CanGrow = false;
            this.Text53.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text53.ForeColor = System.Drawing.Color.Black;
            this.Text53.LocationFloat = new DevExpress.Utils.PointFloat(121.88F, 61.81F);
            this.Text53.Multiline = true;
            this.Text53.Name = "Text53";
            this.Text53.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text53.SizeF = new System.Drawing.SizeF(38.89F, 25F);
            this.Text53.Text = "ĐT:";
            this.Text53.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text53.WordWrap = false;
            // 
            // DienThoai1
            // 
            this.DienThoai1.CanGrow = false;
            this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
            this.DienThoai1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DienThoai1.ForeColor = System.Drawing.Color.Black;
            this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(154.17F, 62.5F);
            this.DienThoai1.Name = "DienThoai1";
            this.DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienThoai1.SizeF = new System.Drawing.SizeF(269.44F, 25F);
            this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienThoai1.WordWrap = true;
            // 
            // LyDo2
            // 
            this.LyDo2.CanGrow = true;
            this.LyDo2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[LyDo]")});
            this.LyDo2.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.LyDo2.ForeColor = System.Drawing.Color.Black;
            this.LyDo2.LocationFloat = new DevExpress.Utils.PointFloat(120.83F, 291.67F);
            this.LyDo2.Name = "LyDo2";
            this.LyDo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.LyDo2.SizeF = new System.Drawing.SizeF(637.5F, 51.39F);
            this.LyDo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.LyDo2.WordWrap = true;
            // 
            // AnhLogo1
            // 
            this.AnhLogo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Logo.AnhLogo]")});
            this.AnhLogo1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 6.25F);
            this.AnhLogo1.Name = "AnhLogo1";
            this.AnhLogo1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.AnhLogo1.SizeF = new System.Drawing.SizeF(100F, 100F);
            // 
            // PhongBan1
            // 
            this.PhongBan1.CanGrow = true;
            this.PhongBan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PhongBan]")});
            this.PhongBan1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.PhongBan1.ForeColor = System.Drawing.Color.Black;
            this.PhongBan1.LocationFloat = new DevExpress.Utils.PointFloat(207.29F, 200F);
            this.PhongBan1.Name = "PhongBan1";
            this.PhongBan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PhongBan1.SizeF = new System.Drawing.SizeF(543.06F, 25F);
            this.PhongBan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.PhongBan1.WordWrap = true;
            // 
            // Line7
            // 
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line7.LineWidth = 1F;
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(116.32F, 335.11F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(650F, 2F);
            // 
            // Text27
            // 
            this.Text27.AutoWidth = true;
            this.Text27.CanGrow = false;
            this.Text27.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(115.62F, 607.29F);
            this.Text27.Multiline = true;
            this.Text27.Name = "Text27";
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.SizeF = new System.Drawing.SizeF(34.03F, 25F);
            this.Text27.Text = "Đ/c:";
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text27.WordWrap = false;
            // 
            // TenDoanhNghiep2
            // 
            this.TenDoanhNghiep2.CanGrow = false;
            this.TenDoanhNghiep2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep2.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold);
            this.TenDoanhNghiep2.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep2.LocationFloat = new DevExpress.Utils.PointFloat(115.62F, 582.29F);
            this.TenDoanhNghiep2.Name = "TenDoanhNghiep2";
            this.TenDoanhNghiep2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep2.SizeF = new System.Drawing.SizeF(628.47F, 21.53F);
            this.TenDoanhNghiep2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoanhNghiep2.WordWrap = true;
            // 
            // DiaChi2
            // 
            this.DiaChi2.CanGrow = false;
            this.DiaChi2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChi2.ForeColor = System.Drawing.Color.Black;
            this.DiaChi2.LocationFloat = new DevExpress.Utils.PointFloat(150.35F, 608.68F);
            this.DiaChi2.Name = "DiaChi2";
            this.DiaChi2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi2.SizeF = new System.Drawing.SizeF(606.6F, 20.14F);
            this.DiaChi2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi2.WordWrap = true;
            // 
            // Text28
            // 
            this.Text28.AutoWidth = true;
            this.Text28.CanGrow = false;
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(115.28F, 631.6F);
            this.Text28.Multiline = true;
            this.Text28.Name = "Text28";
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.SizeF = new System.Drawing.SizeF(38.89F, 25F);
            this.Text28.Text = "ĐT:";
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text28.WordWrap = false;
            // 
            // DienThoai2
            // 
            this.DienThoai2.CanGrow = false;
            this.DienThoai2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
            this.DienThoai2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DienThoai2.ForeColor = System.Drawing.Color.Black;
            this.DienThoai2.LocationFloat = new DevExpress.Utils.PointFloat(147.57F, 632.29F);
            this.DienThoai2.Name = "DienThoai2";
            this.DienThoai2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienThoai2.SizeF = new System.Drawing.SizeF(269.44F, 25F);
            this.DienThoai2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienThoai2.WordWrap = true;
            // 
            // AnhLogo2
            // 
            this.AnhLogo2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Logo.AnhLogo]")});
            this.AnhLogo2.LocationFloat = new DevExpress.Utils.PointFloat(4.17F, 582.64F);
            this.AnhLogo2.Name = "AnhLogo2";
            this.AnhLogo2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.AnhLogo2.SizeF = new System.Drawing.SizeF(100F, 100F);
            // 
            // Ngay4
            // 
            this.Ngay4.CanGrow = false;
            this.Ngay4.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\', \'PM\')")});
            this.Ngay4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Ngay4.ForeColor = System.Drawing.Color.Black;
            this.Ngay4.LocationFloat = new DevExpress.Utils.PointFloat(298.96F, 683.33F);
            this.Ngay4.Name = "Ngay4";
            this.Ngay4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay4.SizeF = new System.Drawing.SizeF(225F, 19.72F);
            this.Ngay4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Ngay4.WordWrap = true;
            // 
            // Text33
            // 
            this.Text33.CanGrow = false;
            this.Text33.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text33.ForeColor = System.Drawing.Color.Black;
            this.Text33.LocationFloat = new DevExpress.Utils.PointFloat(248.96F, 663.89F);
            this.Text33.Multiline = true;
            this.Text33.Name = "Text33";
            this.Text33.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text33.SizeF = new System.Drawing.SizeF(308.33F, 33.33F);
            this.Text33.Text = "PHIẾU THU";
            this.Text33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text33.WordWrap = false;
            // 
            // Text34
            // 
            this.Text34.AutoWidth = true;
            this.Text34.CanGrow = false;
            this.Text34.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text34.ForeColor = System.Drawing.Color.Black;
            this.Text34.LocationFloat = new DevExpress.Utils.PointFloat(600F, 686.81F);
            this.Text34.Multiline = true;
            this.Text34.Name = "Text34";
            this.Text34.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text34.SizeF = new System.Drawing.SizeF(27.08F, 15.69F);
            this.Text34.Text = "Số:";
            this.Text34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text34.WordWrap = false;
            // 
            // So2
            // 
            this.So2.CanGrow = false;
            this.So2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[So]")});
            this.So2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Italic);
            this.So2.ForeColor = System.Drawing.Color.Black;
            this.So2.LocationFloat = new DevExpress.Utils.PointFloat(633.33F, 686.81F);
            this.So2.Name = "So2";
            this.So2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So2.SizeF = new System.Drawing.SizeF(125F, 15.69F);
            this.So2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.So2.WordWrap = true;
            // 
            // Line15
            // 
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line15.LineWidth = 1F;
            this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(633.33F, 702.47F);
            this.Line15.Name = "Line15";
            this.Line15.SizeF = new System.Drawing.SizeF(108.33F, 2F);
            // 
            // Text74
            // 
            this.Text74.CanGrow = false;
            this.Text74.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text74.ForeColor = System.Drawing.Color.Black;
            this.Text74.LocationFloat = new DevExpress.Utils.PointFloat(306.6F, 1009.72F);
            this.Text74.Multiline = true;
            this.Text74.Name = "Text74";
            this.Text74.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text74.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.Text74.Text = "(Ký, họ tên)";
            this.Text74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text74.WordWrap = false;
            // 
            // Text75
            // 
            this.Text75.CanGrow = false;
            this.Text75.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.Text75.ForeColor = System.Drawing.Color.Black;
            this.Text75.LocationFloat = new DevExpress.Utils.PointFloat(315.97F, 984.72F);
            this.Text75.Multiline = true;
            this.Text75.Name = "Text75";
            this.Text75.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text75.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text75.Text = "Kế toán";
            this.Text75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text75.WordWrap = false;
            // 
            // Text76
            // 
            this.Text76.CanGrow = false;
            this.Text76.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text76.ForeColor = System.Drawing.Color.Black;
            this.Text76.LocationFloat = new DevExpress.Utils.PointFloat(139.93F, 1009.72F);
            this.Text76.Multiline = true;
            this.Text76.Name = "Text76";
            this.Text76.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text76.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text76.Text = "(Ký, họ tên)";
            this.Text76.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text76.WordWrap = false;
            // 
            // Text77
            // 
            this.Text77.CanGrow = false;
            this.Text77.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.Text77.ForeColor = System.Drawing.Color.Black;
            this.Text77.LocationFloat = new DevExpress.Utils.PointFloat(140.97F, 984.72F);
            this.Text77.Multiline = true;
            this.Text77.Name = "Text77";
            this.Text77.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text77.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text77.Text = "Trưởng phòng";
            this.Text77.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text77.WordWrap = false;
            // 
            // Text78
            // 
            this.Text78.CanGrow = false;
            this.Text78.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text78.ForeColor = System.Drawing.Color.Black;
            this.Text78.LocationFloat = new DevExpress.Utils.PointFloat(639.93F, 1009.72F);
            this.Text78.Multiline = true;
            this.Text78.Name = "Text78";
            this.Text78.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text78.SizeF = new System.Drawing.SizeF(125F, 25F);
            this.Text78.Text = "(Ký, họ tên)";
            this.Text78.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text78.WordWrap = false;
            // 
            // Text79
            // 
            this.Text79.CanGrow = false;
            this.Text79.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text79.ForeColor = System.Drawing.Color.Black;
            this.Text79.LocationFloat = new DevExpress.Utils.PointFloat(643.75F, 984.72F);
            this.Text79.Multiline = true;
            this.Text79.Name = "Text79";
            this.Text79.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text79.SizeF = new System.Drawing.SizeF(116.67F, 25F);
            this.Text79.Text = "Người nộp tiền";
            this.Text79.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text79.WordWrap = false;
            // 
            // Text80
            // 
            this.Text80.CanGrow = false;
            this.Text80.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.Text80.ForeColor = System.Drawing.Color.Black;
            this.Text80.LocationFloat = new DevExpress.Utils.PointFloat(474.31F, 984.72F);
            this.Text80.Multiline = true;
            this.Text80.Name = "Text80";
            this.Text80.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text80.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text80.Text = "Thủ quỹ";
            this.Text80.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text80.WordWrap = false;
            // 
            // Text81
            // 
            this.Text81.CanGrow = false;
            this.Text81.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text81.ForeColor = System.Drawing.Color.Black;
            this.Text81.LocationFloat = new DevExpress.Utils.PointFloat(473.26F, 1009.72F);
            this.Text81.Multiline = true;
            this.Text81.Name = "Text81";
            this.Text81.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text81.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.Text81.Text = "(Ký, họ tên)";
            this.Text81.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text81.WordWrap = false;
            // 
            // Ngay3
            // 
            this.Ngay3.CanGrow = false;
            this.Ngay3.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \'AM\', \'PM\')")});
            this.Ngay3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Ngay3.ForeColor = System.Drawing.Color.Black;
            this.Ngay3.LocationFloat = new DevExpress.Utils.PointFloat(532.64F, 952.78F);
            this.Ngay3.Name = "Ngay3";
            this.Ngay3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay3.SizeF = new System.Drawing.SizeF(225F, 19.72F);
            this.Ngay3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Ngay3.WordWrap = true;
            // 
            // Text82
            // 
            this.Text82.CanGrow = false;
            this.Text82.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text82.ForeColor = System.Drawing.Color.Black;
            this.Text82.LocationFloat = new DevExpress.Utils.PointFloat(6.6F, 1009.72F);
            this.Text82.Multiline = true;
            this.Text82.Name = "Text82";
            this.Text82.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text82.SizeF = new System.Drawing.SizeF(91.67F, 23.61F);
            this.Text82.Text = "(Ký, họ tên)";
            this.Text82.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text82.WordWrap = false;
            // 
            // Text83
            // 
            this.Text83.CanGrow = false;
            this.Text83.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text83.ForeColor = System.Drawing.Color.Black;
            this.Text83.LocationFloat = new DevExpress.Utils.PointFloat(0.69F, 984.72F);
            this.Text83.Multiline = true;
            this.Text83.Name = "Text83";
            this.Text83.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text83.SizeF = new System.Drawing.SizeF(108.33F, 25F);
            this.Text83.Text = "Giám đốc\r\n";
            this.Text83.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text4
            // 
            this.Text4.AutoWidth = true;
            this.Text4.CanGrow = false;
            this.Text4.Font = new System.Drawing.Font("Times New Roman", 13F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 738.89F);
            this.Text4.Multiline = true;
            this.Text4.Name = "Text4";
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.SizeF = new System.Drawing.SizeF(183.33F, 25F);
            this.Text4.Text = "Họ và tên người nộp tiền:";
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text4.WordWrap = false;
            // 
            // Line8
            // 
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line8.LineWidth = 1F;
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(115.28F, 812.89F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(651.39F, 2F);
            // 
            // Text5
            // 
            this.Text5.AutoWidth = true;
            this.Text5.CanGrow = false;
            this.Text5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(32.29F, 828.47F);
            this.Text5.Multiline = true;
            this.Text5.Name = "Text5";
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.SizeF = new System.Drawing.SizeF(108.33F, 25F);
            this.Text5.Text = "(Viết bằng chữ):";
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text5.WordWrap = false;
            // 
            // Line12
            // 
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line12.LineWidth = 1F;
            this.Line12.LocationFloat = new DevExpress.Utils.PointFloat(116.67F, 875.39F);
            this.Line12.Name = "Line12";
            this.Line12.SizeF = new System.Drawing.SizeF(650F, 2F);
            // 
            // Line13
            // 
            this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line13.LineWidth = 1F;
            this.Line13.LocationFloat = new DevExpress.Utils.PointFloat(148.96F, 845.53F);
            this.Line13.Name = "Line13";
            this.Line13.SizeF = new System.Drawing.SizeF(616.67F, 2F);
            // 
            // Line14
            // 
            this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line14.LineWidth = 1F;
            this.Line14.LocationFloat = new DevExpress.Utils.PointFloat(205.56F, 785.11F);
            this.Line14.Name = "Line14";
            this.Line14.SizeF = new System.Drawing.SizeF(562.5F, 2F);
            // 
            // Line16
            // 
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line16.LineWidth = 1F;
            this.Line16.LocationFloat = new DevExpress.Utils.PointFloat(222.22F, 754.56F);
            this.Line16.Name = "Line16";
            this.Line16.SizeF = new System.Drawing.SizeF(543.06F, 2F);
            // 
            // Text15
            // 
            this.Text15.AutoWidth = true;
            this.Text15.CanGrow = false;
            this.Text15.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 798.61F);
            this.Text15.Multiline = true;
            this.Text15.Name = "Text15";
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.SizeF = new System.Drawing.SizeF(77.78F, 25F);
            this.Text15.Text = "Số tiền nộp:";
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text15.WordWrap = false;
            // 
            // Text23
            // 
            this.Text23.AutoWidth = true;
            this.Text23.CanGrow = false;
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 859.72F);
            this.Text23.Multiline = true;
            this.Text23.Name = "Text23";
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text23.Text = "Lý do nộp:";
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text23.WordWrap = false;
            // 
            // Text24
            // 
            this.Text24.AutoWidth = true;
            this.Text24.CanGrow = false;
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 13F);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 769.44F);
            this.Text24.Multiline = true;
            this.Text24.Name = "Text24";
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.SizeF = new System.Drawing.SizeF(169.44F, 25F);
            this.Text24.Text = "Công tác tại phòng/ban:";
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text24.WordWrap = false;
            // 
            // TenNguoiNopTien2
            // 
            this.TenNguoiNopTien2.CanGrow = false;
            this.TenNguoiNopTien2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNguoiNopTien]")});
            this.TenNguoiNopTien2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenNguoiNopTien2.ForeColor = System.Drawing.Color.Black;
            this.TenNguoiNopTien2.LocationFloat = new DevExpress.Utils.PointFloat(221.88F, 737.85F);
            this.TenNguoiNopTien2.Name = "TenNguoiNopTien2";
            this.TenNguoiNopTien2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenNguoiNopTien2.SizeF = new System.Drawing.SizeF(543.06F, 25F);
            this.TenNguoiNopTien2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenNguoiNopTien2.WordWrap = true;
            // 
            // Line17
            // 
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line17.LineWidth = 1F;
            this.Line17.LocationFloat = new DevExpress.Utils.PointFloat(308.33F, 933.72F);
            this.Line17.Name = "Line17";
            this.Line17.SizeF = new System.Drawing.SizeF(458.33F, 2F);
            // 
            // Text26
            // 
            this.Text26.AutoWidth = true;
            this.Text26.CanGrow = false;
            this.Text26.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 918.06F);
            this.Text26.Multiline = true;
            this.Text26.Name = "Text26";
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text26.Text = "Kèm theo:";
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text26.WordWrap = false;
            // 
            // SoHieuChungTuGoc2
            // 
            this.SoHieuChungTuGoc2.CanGrow = false;
            this.SoHieuChungTuGoc2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuChungTuGoc]")});
            this.SoHieuChungTuGoc2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.SoHieuChungTuGoc2.ForeColor = System.Drawing.Color.Black;
            this.SoHieuChungTuGoc2.LocationFloat = new DevExpress.Utils.PointFloat(308.33F, 918.06F);
            this.SoHieuChungTuGoc2.Name = "SoHieuChungTuGoc2";
            this.SoHieuChungTuGoc2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoHieuChungTuGoc2.SizeF = new System.Drawing.SizeF(448.96F, 22.64F);
            this.SoHieuChungTuGoc2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoHieuChungTuGoc2.WordWrap = true;
            // 
            // Line18
            // 
            this.Line18.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line18.LineWidth = 1F;
            this.Line18.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 933.72F);
            this.Line18.Name = "Line18";
            this.Line18.SizeF = new System.Drawing.SizeF(108.33F, 2F);
            // 
            // TongSoChungTuGoc2
            // 
            this.TongSoChungTuGoc2.CanGrow = false;
            this.TongSoChungTuGoc2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TongSoChungTuGoc]")});
            this.TongSoChungTuGoc2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TongSoChungTuGoc2.ForeColor = System.Drawing.Color.Black;
            this.TongSoChungTuGoc2.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 918.06F);
            this.TongSoChungTuGoc2.Name = "TongSoChungTuGoc2";
            this.TongSoChungTuGoc2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoChungTuGoc2.SizeF = new System.Drawing.SizeF(91.67F, 22.64F);
            this.TongSoChungTuGoc2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.TongSoChungTuGoc2.WordWrap = true;
            // 
            // Text29
            // 
            this.Text29.AutoWidth = true;
            this.Text29.CanGrow = false;
            this.Text29.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text29.ForeColor = System.Drawing.Color.Black;
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(208.33F, 918.06F);
            this.Text29.Multiline = true;
            this.Text29.Name = "Text29";
            this.Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text29.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.Text29.Text = "Chứng từ gốc:";
            this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text29.WordWrap = false;
            // 
            // MaTienTe2
            // 
            this.MaTienTe2.CanGrow = false;
            this.MaTienTe2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaTienTe]")});
            this.MaTienTe2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.MaTienTe2.ForeColor = System.Drawing.Color.Black;
            this.MaTienTe2.LocationFloat = new DevExpress.Utils.PointFloat(268.4F, 797.22F);
            this.MaTienTe2.Name = "MaTienTe2";
            this.MaTienTe2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaTienTe2.SizeF = new System.Drawing.SizeF(58.33F, 21.53F);
            this.MaTienTe2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.MaTienTe2.WordWrap = true;
            // 
            // SoTienNT2
            // 
            this.SoTienNT2.CanGrow = false;
            this.SoTienNT2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoTienNT], 0, \'.\', \',\', False)")});
            this.SoTienNT2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.SoTienNT2.ForeColor = System.Drawing.Color.Black;
            this.SoTienNT2.LocationFloat = new DevExpress.Utils.PointFloat(115.28F, 797.22F);
            this.SoTienNT2.Name = "SoTienNT2";
            this.SoTienNT2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTienNT2.SizeF = new System.Drawing.SizeF(142.71F, 21.81F);
            this.SoTienNT2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoTienNT2.WordWrap = true;
            // 
            // SoTienBangChu1
            // 
            this.SoTienBangChu1.CanGrow = false;
            this.SoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoTienBangChu]")});
            this.SoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.SoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.SoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(148.96F, 829.86F);
            this.SoTienBangChu1.Name = "SoTienBangChu1";
            this.SoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTienBangChu1.SizeF = new System.Drawing.SizeF(608.33F, 25F);
            this.SoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.SoTienBangChu1.WordWrap = true;
            // 
            // LyDo1
            // 
            this.LyDo1.CanGrow = true;
            this.LyDo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[LyDo]")});
            this.LyDo1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.LyDo1.ForeColor = System.Drawing.Color.Black;
            this.LyDo1.LocationFloat = new DevExpress.Utils.PointFloat(119.44F, 859.72F);
            this.LyDo1.Name = "LyDo1";
            this.LyDo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.LyDo1.SizeF = new System.Drawing.SizeF(637.5F, 51.39F);
            this.LyDo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.LyDo1.WordWrap = true;
            // 
            // PhongBan2
            // 
            this.PhongBan2.CanGrow = true;
            this.PhongBan2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PhongBan]")});
            this.PhongBan2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.PhongBan2.ForeColor = System.Drawing.Color.Black;
            this.PhongBan2.LocationFloat = new DevExpress.Utils.PointFloat(207.29F, 769.44F);
            this.PhongBan2.Name = "PhongBan2";
            this.PhongBan2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PhongBan2.SizeF = new System.Drawing.SizeF(543.06F, 25F);
            this.PhongBan2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.PhongBan2.WordWrap = true;
            // 
            // Line19
            // 
            this.Line19.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line19.LineWidth = 1F;
            this.Line19.LocationFloat = new DevExpress.Utils.PointFloat(116.32F, 904.56F);
            this.Line19.Name = "Line19";
            this.Line19.SizeF = new System.Drawing.SizeF(650F, 2F);
            // 
            // BarcodeSo1
            // 
            this.BarcodeSo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Logo.BarcodeSo]")});
            this.BarcodeSo1.LocationFloat = new DevExpress.Utils.PointFloat(656.25F, 12.5F);
            this.BarcodeSo1.Name = "BarcodeSo1";
            this.BarcodeSo1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.BarcodeSo1.SizeF = new System.Drawing.SizeF(100F, 26.11F);
            // 
            // dsPhieuThu1
            // 
            this.dsPhieuThu1.DataSetName = "DsPhieuThu";
            this.dsPhieuThu1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPhieuThuNORDARIA
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.ReportFooter,
            this.PageFooter});
            this.DataMember = "ChiTietPhieuThu";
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

        #endregion
    }
}
