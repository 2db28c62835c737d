/*
 * Builds a fixed A4 DevExpress report for a warehouse issue slip from the DsPhieuXuatKho dataset.
 * The constructor first runs XtraCrystalFunctions.Register, then builds the layout, then hands the
 * finished report to two XtraCrystalFunctions hooks. The report header holds the company, slip,
 * account and warehouse fields. The Detail band prints one line per row of the
 * KhoanMucPhieuXuatKho data member. The footer shows running totals, tax, the amount in words and
 * signature captions. Cross-band lines reach from header to footer and draw the item grid around
 * the detail rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;

namespace ReportTemplates.QuanLyKho.PhieuXuatKho
{
    public class XtraReportPrintPhieuXuatKho_ValraRel2013 : XtraReport
    {
        /// <summary>
        /// Disposed in Dispose; nothing in the shown code assigns it, so it stays null unless set
        /// elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public XtraReportPrintPhieuXuatKho_ValraRel2013()
        {
            // Runs before InitializeComponent, so it comes before the expression bindings that
            // call CrNum, CrDate, sumSum and sumRecordNumber are created.
            XtraCrystalFunctions.Register();
            InitializeComponent();
            // Both attach calls come after InitializeComponent because they receive this report
            // only once its bands and controls exist.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            // Every label tagged CrFit or CrFit:0.85 also has CanGrow and WordWrap set to false,
            // while untagged data labels such as So1 and TenDoiTuong1 may grow and wrap.
            XtraCrystalFunctions.AttachShrinkToFit(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, and only when it was actually
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, so the base report always releases its own bands and controls.
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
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
            this.Line6 = new DevExpress.XtraReports.UI.XRLine();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.Text31 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Line17 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line15 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line14 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line21 = new DevExpress.XtraReports.UI.XRLine();
            this.MaDoiTuongNghiepVu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line19 = new DevExpress.XtraReports.UI.XRLine();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line11 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.So1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanNo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TaiKhoanCo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoiTuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKhoXuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChiKhoXuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line18 = new DevExpress.XtraReports.UI.XRLine();
            this.Line18_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.Ma1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ten1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTienGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ChietKhau1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonGiaThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTienThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Text36 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThuocTinhKho1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line13 = new DevExpress.XtraReports.UI.XRLine();
            this.SumofThanhTienGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofThanhTienThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.MucThueSuat1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTienVATNT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.TienHangNT1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.Box1_Tren,
            this.Line21,
            this.Line19,
            this.Text8,
            this.Text13,
            this.Text11,
            this.Text12,
            this.Text18,
            this.Text20,
            this.Text10,
            this.Text31,
            this.Text1,
            this.Text3,
            this.Text2,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.MaDoiTuongNghiepVu1,
            this.Text23,
            this.Text6,
            this.Text5,
            this.Text26,
            this.Text16,
            this.Text15,
            this.Text4,
            this.So1,
            this.Ngay1,
            this.TaiKhoanNo1,
            this.TaiKhoanCo1,
            this.TenDoiTuong1,
            this.TenKhoXuat1,
            this.DiaChiKhoXuat1,
            this.DienGiai1});
            this.ReportHeader.HeightF = 281.94F;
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
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line18,
            this.RecordNumber1,
            this.Ma1,
            this.Ten1,
            this.SoLuong1,
            this.GiaBia1,
            this.ThanhTienGiaBia1,
            this.ChietKhau1,
            this.DonGiaThanhToan1,
            this.ThanhTienThanhToan1});
            this.Detail.HeightF = 24.65F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line18_Cuoi,
            this.Line9,
            this.Line13,
            this.Text22,
            this.Text24,
            this.Text28,
            this.Text9,
            this.Text36,
            this.ThuocTinhKho1,
            this.SumofThanhTienGiaBia1,
            this.SumofSoLuong1,
            this.SumofThanhTienThanhToan1,
            this.Text7,
            this.Text14,
            this.Text17,
            this.MucThueSuat1,
            this.SoTienVATNT1,
            this.Text19,
            this.Text21,
            this.TienHangNT1,
            this.TongSoTienBangChu1});
            this.ReportFooter.HeightF = 155.56F;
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
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 133.33F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new System.Drawing.SizeF(84.72F, 25F);
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.Text = "Đơn vị nhận:";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;
            // 
            // Text13
            // 
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(316.67F, 100F);
            this.Text13.Name = "Text13";
            this.Text13.SizeF = new System.Drawing.SizeF(25F, 15.69F);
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
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(266.67F, 50F);
            this.Text11.Name = "Text11";
            this.Text11.SizeF = new System.Drawing.SizeF(258.33F, 25F);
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
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(625F, 74F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(116.67F, 2F);
            this.Line8.LineWidth = 1;
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line7
            // 
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(633.33F, 99F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(108.33F, 2F);
            this.Line7.LineWidth = 1;
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text12
            // 
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(600F, 58.33F);
            this.Text12.Name = "Text12";
            this.Text12.SizeF = new System.Drawing.SizeF(27.08F, 25F);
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
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(600F, 83.33F);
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
            this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(350F, 118.44F);
            this.Line10.Name = "Line10";
            this.Line10.SizeF = new System.Drawing.SizeF(133.33F, 2F);
            this.Line10.LineWidth = 1;
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line4
            // 
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(158.33F, 149F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(475F, 2F);
            this.Line4.LineWidth = 1;
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line3
            // 
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(241.67F, 182.33F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(529.17F, 2F);
            this.Line3.LineWidth = 1;
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text20
            // 
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 166.67F);
            this.Text20.Name = "Text20";
            this.Text20.SizeF = new System.Drawing.SizeF(169.79F, 25F);
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.Text = "Diễn giải/kèm theo CT số:";
            this.Text20.Multiline = true;
            this.Text20.CanGrow = false;
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text20.WordWrap = false;
            this.Text20.AutoWidth = true;
            // 
            // Line6
            // 
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(425F, 215.67F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(351.39F, 2F);
            this.Line6.LineWidth = 1;
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text10
            // 
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(358.33F, 200F);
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
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(158.33F, 215.67F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(200F, 2F);
            this.Line5.LineWidth = 1;
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text31
            // 
            this.Text31.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 200F);
            this.Text31.Name = "Text31";
            this.Text31.SizeF = new System.Drawing.SizeF(91.67F, 25F);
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
            // Text1
            // 
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 250F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new System.Drawing.SizeF(33.33F, 20.83F);
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.Text = "STT";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text1.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(226.74F, 250.35F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new System.Drawing.SizeF(86.11F, 20.83F);
            this.Text3.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.Text = "Hàng hóa";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(48.61F, 247.22F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new System.Drawing.SizeF(76.04F, 27.78F);
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.Text = "Mã số";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 238.54F);
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 32.85F);
            this.Box1_Trai.WidthF = 2F;
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(768.49F, 238.54F);
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(768.49F, 32.85F);
            this.Box1_Phai.WidthF = 2F;
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 237.04F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(770.49F, 3F);
            this.Box1_Tren.LineWidth = 2;
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 31.35F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(770.49F, 3F);
            this.Box1_Duoi.LineWidth = 2;
            // 
            // Line17
            // 
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line17.Name = "Line17";
            this.Line17.StartBand = this.ReportHeader;
            this.Line17.EndBand = this.ReportFooter;
            this.Line17.StartPointFloat = new DevExpress.Utils.PointFloat(695.33F, 240.28F);
            this.Line17.EndPointFloat = new DevExpress.Utils.PointFloat(695.33F, 0F);
            this.Line17.WidthF = 1F;
            // 
            // Line16
            // 
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line16.Name = "Line16";
            this.Line16.StartBand = this.ReportHeader;
            this.Line16.EndBand = this.ReportFooter;
            this.Line16.StartPointFloat = new DevExpress.Utils.PointFloat(595.33F, 240.28F);
            this.Line16.EndPointFloat = new DevExpress.Utils.PointFloat(595.33F, 33.33F);
            this.Line16.WidthF = 1F;
            // 
            // Line15
            // 
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line15.Name = "Line15";
            this.Line15.StartBand = this.ReportHeader;
            this.Line15.EndBand = this.ReportFooter;
            this.Line15.StartPointFloat = new DevExpress.Utils.PointFloat(466.17F, 240.28F);
            this.Line15.EndPointFloat = new DevExpress.Utils.PointFloat(466.17F, 0F);
            this.Line15.WidthF = 1F;
            // 
            // Line14
            // 
            this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line14.Name = "Line14";
            this.Line14.StartBand = this.ReportHeader;
            this.Line14.EndBand = this.ReportFooter;
            this.Line14.StartPointFloat = new DevExpress.Utils.PointFloat(421.72F, 240.28F);
            this.Line14.EndPointFloat = new DevExpress.Utils.PointFloat(421.72F, 0F);
            this.Line14.WidthF = 1F;
            // 
            // Line2
            // 
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line2.Name = "Line2";
            this.Line2.StartBand = this.ReportHeader;
            this.Line2.EndBand = this.ReportFooter;
            this.Line2.StartPointFloat = new DevExpress.Utils.PointFloat(132.83F, 240.28F);
            this.Line2.EndPointFloat = new DevExpress.Utils.PointFloat(132.83F, 0F);
            this.Line2.WidthF = 1F;
            // 
            // Line1
            // 
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line1.Name = "Line1";
            this.Line1.StartBand = this.ReportHeader;
            this.Line1.EndBand = this.ReportFooter;
            this.Line1.StartPointFloat = new DevExpress.Utils.PointFloat(32.83F, 240.28F);
            this.Line1.EndPointFloat = new DevExpress.Utils.PointFloat(32.83F, 0F);
            this.Line1.WidthF = 1F;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(20.83F, 7.29F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(705.9F, 25F);
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.WordWrap = false;
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChi1
            // 
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(25F, 25F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new System.Drawing.SizeF(667.36F, 25F);
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.WordWrap = false;
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line21
            // 
            this.Line21.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 279.06F);
            this.Line21.Name = "Line21";
            this.Line21.SizeF = new System.Drawing.SizeF(768.06F, 3F);
            this.Line21.LineWidth = 2;
            // 
            // MaDoiTuongNghiepVu1
            // 
            this.MaDoiTuongNghiepVu1.LocationFloat = new DevExpress.Utils.PointFloat(675F, 132.64F);
            this.MaDoiTuongNghiepVu1.Name = "MaDoiTuongNghiepVu1";
            this.MaDoiTuongNghiepVu1.SizeF = new System.Drawing.SizeF(95.49F, 26.46F);
            this.MaDoiTuongNghiepVu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaDoiTuongNghiepVu.MaDoiTuongNghiepVu]")});
            this.MaDoiTuongNghiepVu1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.MaDoiTuongNghiepVu1.ForeColor = System.Drawing.Color.Black;
            this.MaDoiTuongNghiepVu1.CanGrow = false;
            this.MaDoiTuongNghiepVu1.Tag = "CrFit:0.85";
            this.MaDoiTuongNghiepVu1.WordWrap = false;
            this.MaDoiTuongNghiepVu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaDoiTuongNghiepVu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text23
            // 
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(641.67F, 133.33F);
            this.Text23.Name = "Text23";
            this.Text23.SizeF = new System.Drawing.SizeF(31.94F, 25F);
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.Text = "Mã:";
            this.Text23.Multiline = true;
            this.Text23.CanGrow = false;
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text23.WordWrap = false;
            this.Text23.AutoWidth = true;
            // 
            // Line19
            // 
            this.Line19.LocationFloat = new DevExpress.Utils.PointFloat(683.33F, 148.65F);
            this.Line19.Name = "Line19";
            this.Line19.SizeF = new System.Drawing.SizeF(91.32F, 2F);
            this.Line19.LineWidth = 1;
            this.Line19.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text6
            // 
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(699.65F, 248.26F);
            this.Text6.Name = "Text6";
            this.Text6.SizeF = new System.Drawing.SizeF(66.67F, 33.33F);
            this.Text6.Font = new System.Drawing.Font("Arial", 10F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.Text = "Thành tiền TT";
            this.Text6.Multiline = true;
            this.Text6.CanGrow = false;
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text5
            // 
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(632.64F, 247.22F);
            this.Text5.Name = "Text5";
            this.Text5.SizeF = new System.Drawing.SizeF(62.5F, 34.72F);
            this.Text5.Font = new System.Drawing.Font("Arial", 10F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.Text = "Đơn giá TT";
            this.Text5.Multiline = true;
            this.Text5.CanGrow = false;
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text26
            // 
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(602.78F, 246.18F);
            this.Text26.Name = "Text26";
            this.Text26.SizeF = new System.Drawing.SizeF(19.44F, 31.94F);
            this.Text26.Font = new System.Drawing.Font("Arial", 10F);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.Text = "%CK";
            this.Text26.Multiline = true;
            this.Text26.CanGrow = false;
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text16
            // 
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(529.17F, 247.22F);
            this.Text16.Name = "Text16";
            this.Text16.SizeF = new System.Drawing.SizeF(66.67F, 33.33F);
            this.Text16.Font = new System.Drawing.Font("Arial", 10F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.Text = "Thành tiền BL";
            this.Text16.Multiline = true;
            this.Text16.CanGrow = false;
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text15
            // 
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(470.83F, 245.83F);
            this.Text15.Name = "Text15";
            this.Text15.SizeF = new System.Drawing.SizeF(52.78F, 34.72F);
            this.Text15.Font = new System.Drawing.Font("Arial", 10F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.Text = "Đơn giá BL";
            this.Text15.Multiline = true;
            this.Text15.CanGrow = false;
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text4
            // 
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(426.74F, 247.22F);
            this.Text4.Name = "Text4";
            this.Text4.SizeF = new System.Drawing.SizeF(39.24F, 32.99F);
            this.Text4.Font = new System.Drawing.Font("Arial", 10F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.Text = "SL";
            this.Text4.Multiline = true;
            this.Text4.CanGrow = false;
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text4.WordWrap = false;
            // 
            // Line11
            // 
            this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line11.Name = "Line11";
            this.Line11.StartBand = this.ReportHeader;
            this.Line11.EndBand = this.ReportFooter;
            this.Line11.StartPointFloat = new DevExpress.Utils.PointFloat(523.46F, 240.62F);
            this.Line11.EndPointFloat = new DevExpress.Utils.PointFloat(523.46F, 0F);
            this.Line11.WidthF = 1F;
            // 
            // Line12
            // 
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line12.Name = "Line12";
            this.Line12.StartBand = this.ReportHeader;
            this.Line12.EndBand = this.ReportFooter;
            this.Line12.StartPointFloat = new DevExpress.Utils.PointFloat(627.28F, 239.93F);
            this.Line12.EndPointFloat = new DevExpress.Utils.PointFloat(627.28F, 0F);
            this.Line12.WidthF = 1F;
            // 
            // So1
            // 
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(352.08F, 102.08F);
            this.So1.Name = "So1";
            this.So1.SizeF = new System.Drawing.SizeF(138.54F, 33.33F);
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.So]")});
            this.So1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.CanGrow = true;
            this.So1.WordWrap = true;
            this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Ngay1
            // 
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(274.65F, 75.69F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.SizeF = new System.Drawing.SizeF(239.17F, 20.83F);
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietPhieuXuatKho.Ngay], \'\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\', \' a" +
                        "m\', \' pm\')")});
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = false;
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // TaiKhoanNo1
            // 
            this.TaiKhoanNo1.LocationFloat = new DevExpress.Utils.PointFloat(634.38F, 57.99F);
            this.TaiKhoanNo1.Name = "TaiKhoanNo1";
            this.TaiKhoanNo1.SizeF = new System.Drawing.SizeF(138.54F, 20.83F);
            this.TaiKhoanNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TaiKhoanNo]")});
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
            this.TaiKhoanCo1.LocationFloat = new DevExpress.Utils.PointFloat(634.38F, 83.33F);
            this.TaiKhoanCo1.Name = "TaiKhoanCo1";
            this.TaiKhoanCo1.SizeF = new System.Drawing.SizeF(138.54F, 20.83F);
            this.TaiKhoanCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TaiKhoanCo]")});
            this.TaiKhoanCo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TaiKhoanCo1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanCo1.CanGrow = false;
            this.TaiKhoanCo1.Tag = "CrFit:0.85";
            this.TaiKhoanCo1.WordWrap = false;
            this.TaiKhoanCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenDoiTuong1
            // 
            this.TenDoiTuong1.LocationFloat = new DevExpress.Utils.PointFloat(158.33F, 132.64F);
            this.TenDoiTuong1.Name = "TenDoiTuong1";
            this.TenDoiTuong1.SizeF = new System.Drawing.SizeF(475.69F, 31.94F);
            this.TenDoiTuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TenDoiTuong]")});
            this.TenDoiTuong1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.TenDoiTuong1.ForeColor = System.Drawing.Color.Black;
            this.TenDoiTuong1.CanGrow = true;
            this.TenDoiTuong1.WordWrap = true;
            this.TenDoiTuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoiTuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenKhoXuat1
            // 
            this.TenKhoXuat1.LocationFloat = new DevExpress.Utils.PointFloat(161.46F, 200F);
            this.TenKhoXuat1.Name = "TenKhoXuat1";
            this.TenKhoXuat1.SizeF = new System.Drawing.SizeF(191.32F, 25F);
            this.TenKhoXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TenKhoXuat]")});
            this.TenKhoXuat1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenKhoXuat1.ForeColor = System.Drawing.Color.Black;
            this.TenKhoXuat1.CanGrow = true;
            this.TenKhoXuat1.WordWrap = true;
            this.TenKhoXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKhoXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChiKhoXuat1
            // 
            this.DiaChiKhoXuat1.LocationFloat = new DevExpress.Utils.PointFloat(425F, 200F);
            this.DiaChiKhoXuat1.Name = "DiaChiKhoXuat1";
            this.DiaChiKhoXuat1.SizeF = new System.Drawing.SizeF(339.93F, 25F);
            this.DiaChiKhoXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.DiaChiKhoXuat]")});
            this.DiaChiKhoXuat1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChiKhoXuat1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiKhoXuat1.CanGrow = true;
            this.DiaChiKhoXuat1.WordWrap = true;
            this.DiaChiKhoXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiKhoXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DienGiai1
            // 
            this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(245.83F, 164.93F);
            this.DienGiai1.Name = "DienGiai1";
            this.DienGiai1.SizeF = new System.Drawing.SizeF(520.49F, 27.78F);
            this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.DienGiai]")});
            this.DienGiai1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DienGiai1.ForeColor = System.Drawing.Color.Black;
            this.DienGiai1.CanGrow = false;
            this.DienGiai1.Tag = "CrFit:0.85";
            this.DienGiai1.WordWrap = false;
            this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // RecordNumber1
            // 
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8.68F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(31.74F, 14.24F);
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.Summary = xrSummary1;
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 9F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.WordWrap = false;
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line18
            // 
            this.Line18.LocationFloat = new DevExpress.Utils.PointFloat(1.74F, 0.04F);
            this.Line18.Name = "Line18";
            this.Line18.SizeF = new System.Drawing.SizeF(767.36F, 2F);
            this.Line18.LineWidth = 1;
            this.Line18.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line18_Cuoi
            // 
            this.Line18_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(1.74F, 0.04F);
            this.Line18_Cuoi.Name = "Line18_Cuoi";
            this.Line18_Cuoi.SizeF = new System.Drawing.SizeF(767.36F, 2F);
            this.Line18_Cuoi.LineWidth = 1;
            this.Line18_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Ma1
            // 
            this.Ma1.LocationFloat = new DevExpress.Utils.PointFloat(36.81F, 8.68F);
            this.Ma1.Name = "Ma1";
            this.Ma1.SizeF = new System.Drawing.SizeF(94.1F, 15.28F);
            this.Ma1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma]")});
            this.Ma1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ma1.ForeColor = System.Drawing.Color.Black;
            this.Ma1.CanGrow = false;
            this.Ma1.Tag = "CrFit:0.85";
            this.Ma1.WordWrap = false;
            this.Ma1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ma1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Ten1
            // 
            this.Ten1.LocationFloat = new DevExpress.Utils.PointFloat(138.19F, 8.68F);
            this.Ten1.Name = "Ten1";
            this.Ten1.SizeF = new System.Drawing.SizeF(278.82F, 14.24F);
            this.Ten1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten]")});
            this.Ten1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ten1.ForeColor = System.Drawing.Color.Black;
            this.Ten1.CanGrow = true;
            this.Ten1.WordWrap = true;
            this.Ten1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ten1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoLuong1
            // 
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(424.65F, 8.68F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.SizeF = new System.Drawing.SizeF(38.33F, 14.24F);
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \'.\', \'.\', False)")});
            this.SoLuong1.Font = new System.Drawing.Font("Arial", 9F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.Tag = "CrFit";
            this.SoLuong1.WordWrap = false;
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // GiaBia1
            // 
            this.GiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(471.18F, 8.68F);
            this.GiaBia1.Name = "GiaBia1";
            this.GiaBia1.SizeF = new System.Drawing.SizeF(49.65F, 14.24F);
            this.GiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaBia], 0, \'.\', \'.\', False)")});
            this.GiaBia1.Font = new System.Drawing.Font("Arial", 9F);
            this.GiaBia1.ForeColor = System.Drawing.Color.Black;
            this.GiaBia1.CanGrow = false;
            this.GiaBia1.Tag = "CrFit";
            this.GiaBia1.WordWrap = false;
            this.GiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ThanhTienGiaBia1
            // 
            this.ThanhTienGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(528.12F, 8.68F);
            this.ThanhTienGiaBia1.Name = "ThanhTienGiaBia1";
            this.ThanhTienGiaBia1.SizeF = new System.Drawing.SizeF(64.38F, 14.24F);
            this.ThanhTienGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienGiaBia], 0, \'.\', \'.\', False)")});
            this.ThanhTienGiaBia1.Font = new System.Drawing.Font("Arial", 9F);
            this.ThanhTienGiaBia1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTienGiaBia1.CanGrow = false;
            this.ThanhTienGiaBia1.Tag = "CrFit";
            this.ThanhTienGiaBia1.WordWrap = false;
            this.ThanhTienGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTienGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ChietKhau1
            // 
            this.ChietKhau1.LocationFloat = new DevExpress.Utils.PointFloat(600.35F, 8.68F);
            this.ChietKhau1.Name = "ChietKhau1";
            this.ChietKhau1.SizeF = new System.Drawing.SizeF(24.65F, 14.24F);
            this.ChietKhau1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChietKhau], 0, \'.\', \'.\', False)")});
            this.ChietKhau1.Font = new System.Drawing.Font("Arial", 9F);
            this.ChietKhau1.ForeColor = System.Drawing.Color.Black;
            this.ChietKhau1.CanGrow = false;
            this.ChietKhau1.Tag = "CrFit";
            this.ChietKhau1.WordWrap = false;
            this.ChietKhau1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ChietKhau1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // DonGiaThanhToan1
            // 
            this.DonGiaThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(632.64F, 8.68F);
            this.DonGiaThanhToan1.Name = "DonGiaThanhToan1";
            this.DonGiaThanhToan1.SizeF = new System.Drawing.SizeF(60.49F, 14.24F);
            this.DonGiaThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGiaThanhToan], 0, \'.\', \'.\', False)")});
            this.DonGiaThanhToan1.Font = new System.Drawing.Font("Arial", 9F);
            this.DonGiaThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.DonGiaThanhToan1.CanGrow = false;
            this.DonGiaThanhToan1.Tag = "CrFit";
            this.DonGiaThanhToan1.WordWrap = false;
            this.DonGiaThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonGiaThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ThanhTienThanhToan1
            // 
            this.ThanhTienThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(699.65F, 8.68F);
            this.ThanhTienThanhToan1.Name = "ThanhTienThanhToan1";
            this.ThanhTienThanhToan1.SizeF = new System.Drawing.SizeF(66.04F, 14.24F);
            this.ThanhTienThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienThanhToan], 0, \'.\', \'.\', False)")});
            this.ThanhTienThanhToan1.Font = new System.Drawing.Font("Arial", 9F);
            this.ThanhTienThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTienThanhToan1.CanGrow = false;
            this.ThanhTienThanhToan1.Tag = "CrFit";
            this.ThanhTienThanhToan1.WordWrap = false;
            this.ThanhTienThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTienThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text22
            // 
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 120.83F);
            this.Text22.Name = "Text22";
            this.Text22.SizeF = new System.Drawing.SizeF(133.33F, 25F);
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
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(316.67F, 120.83F);
            this.Text24.Name = "Text24";
            this.Text24.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.Text = "Người nhận hàng";
            this.Text24.Multiline = true;
            this.Text24.CanGrow = false;
            this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text24.WordWrap = false;
            // 
            // Text28
            // 
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(625F, 120.83F);
            this.Text28.Name = "Text28";
            this.Text28.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.Text = "Thủ trưởng đơn vị";
            this.Text28.Multiline = true;
            this.Text28.CanGrow = false;
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            // 
            // Text9
            // 
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(355.56F, 3.12F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new System.Drawing.SizeF(50F, 19.79F);
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.Text = "Cộng:";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text9.WordWrap = false;
            this.Text9.AutoWidth = true;
            // 
            // Line9
            // 
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(209.72F, 107.33F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(555.56F, 2F);
            this.Line9.LineWidth = 1;
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text36
            // 
            this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(11.11F, 91.67F);
            this.Text36.Name = "Text36";
            this.Text36.SizeF = new System.Drawing.SizeF(208.33F, 25F);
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
            // ThuocTinhKho1
            // 
            this.ThuocTinhKho1.LocationFloat = new DevExpress.Utils.PointFloat(475F, 120.83F);
            this.ThuocTinhKho1.Name = "ThuocTinhKho1";
            this.ThuocTinhKho1.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.ThuocTinhKho1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThuocTinhKho.ThuocTinhKho]")});
            this.ThuocTinhKho1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.ThuocTinhKho1.ForeColor = System.Drawing.Color.Black;
            this.ThuocTinhKho1.CanGrow = false;
            this.ThuocTinhKho1.Tag = "CrFit:0.85";
            this.ThuocTinhKho1.WordWrap = false;
            this.ThuocTinhKho1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThuocTinhKho1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line13
            // 
            this.Line13.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line13.Name = "Line13";
            this.Line13.SizeF = new System.Drawing.SizeF(769.44F, 3F);
            this.Line13.LineWidth = 2;
            // 
            // SumofThanhTienGiaBia1
            // 
            this.SumofThanhTienGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(485.42F, 5.9F);
            this.SumofThanhTienGiaBia1.Name = "SumofThanhTienGiaBia1";
            this.SumofThanhTienGiaBia1.SizeF = new System.Drawing.SizeF(105.9F, 15.62F);
            this.SumofThanhTienGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([ThanhTienGiaBia]), 0, \'.\', \'.\', False)")});
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofThanhTienGiaBia1.Summary = xrSummary2;
            this.SumofThanhTienGiaBia1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofThanhTienGiaBia1.ForeColor = System.Drawing.Color.Black;
            this.SumofThanhTienGiaBia1.CanGrow = false;
            this.SumofThanhTienGiaBia1.Tag = "CrFit";
            this.SumofThanhTienGiaBia1.WordWrap = false;
            this.SumofThanhTienGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofThanhTienGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SumofSoLuong1
            // 
            this.SumofSoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(416.67F, 5.9F);
            this.SumofSoLuong1.Name = "SumofSoLuong1";
            this.SumofSoLuong1.SizeF = new System.Drawing.SizeF(58.33F, 15.62F);
            this.SumofSoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \'.\', \'.\', False)")});
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuong1.Summary = xrSummary3;
            this.SumofSoLuong1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong1.CanGrow = false;
            this.SumofSoLuong1.Tag = "CrFit";
            this.SumofSoLuong1.WordWrap = false;
            this.SumofSoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // SumofThanhTienThanhToan1
            // 
            this.SumofThanhTienThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(663.54F, 5.9F);
            this.SumofThanhTienThanhToan1.Name = "SumofThanhTienThanhToan1";
            this.SumofThanhTienThanhToan1.SizeF = new System.Drawing.SizeF(100.69F, 15.62F);
            this.SumofThanhTienThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([ThanhTienThanhToan]), 0, \'.\', \'.\', False)")});
            xrSummary4.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofThanhTienThanhToan1.Summary = xrSummary4;
            this.SumofThanhTienThanhToan1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofThanhTienThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.SumofThanhTienThanhToan1.CanGrow = false;
            this.SumofThanhTienThanhToan1.Tag = "CrFit";
            this.SumofThanhTienThanhToan1.WordWrap = false;
            this.SumofThanhTienThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofThanhTienThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text7
            // 
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(158.33F, 120.83F);
            this.Text7.Name = "Text7";
            this.Text7.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.Text7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.Text = "Người giao hàng";
            this.Text7.Multiline = true;
            this.Text7.CanGrow = false;
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text7.WordWrap = false;
            // 
            // Text14
            // 
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(459.03F, 64.58F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new System.Drawing.SizeF(75F, 19.79F);
            this.Text14.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.Text = "Thuế suất:";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text14.WordWrap = false;
            this.Text14.AutoWidth = true;
            // 
            // Text17
            // 
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(602.43F, 64.58F);
            this.Text17.Name = "Text17";
            this.Text17.SizeF = new System.Drawing.SizeF(72.22F, 19.79F);
            this.Text17.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.Text = "Tiền thuế:";
            this.Text17.Multiline = true;
            this.Text17.CanGrow = false;
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text17.WordWrap = false;
            this.Text17.AutoWidth = true;
            // 
            // MucThueSuat1
            // 
            this.MucThueSuat1.LocationFloat = new DevExpress.Utils.PointFloat(536.46F, 67.36F);
            this.MucThueSuat1.Name = "MucThueSuat1";
            this.MucThueSuat1.SizeF = new System.Drawing.SizeF(33.33F, 19.79F);
            this.MucThueSuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietPhieuXuatKho.MucThueSuat], 0, \'.\', \'.\', False)")});
            this.MucThueSuat1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.MucThueSuat1.ForeColor = System.Drawing.Color.Black;
            this.MucThueSuat1.CanGrow = false;
            this.MucThueSuat1.Tag = "CrFit";
            this.MucThueSuat1.WordWrap = false;
            this.MucThueSuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MucThueSuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SoTienVATNT1
            // 
            this.SoTienVATNT1.LocationFloat = new DevExpress.Utils.PointFloat(687.29F, 67.71F);
            this.SoTienVATNT1.Name = "SoTienVATNT1";
            this.SoTienVATNT1.SizeF = new System.Drawing.SizeF(80.07F, 22.57F);
            this.SoTienVATNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietPhieuXuatKho.SoTienVatNT], 0, \'.\', \'.\', False)")});
            this.SoTienVATNT1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SoTienVATNT1.ForeColor = System.Drawing.Color.Black;
            this.SoTienVATNT1.CanGrow = false;
            this.SoTienVATNT1.Tag = "CrFit";
            this.SoTienVATNT1.WordWrap = false;
            this.SoTienVATNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTienVATNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text19
            // 
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(572.22F, 67.36F);
            this.Text19.Name = "Text19";
            this.Text19.SizeF = new System.Drawing.SizeF(15.28F, 19.79F);
            this.Text19.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.Text = "%";
            this.Text19.Multiline = true;
            this.Text19.CanGrow = false;
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text21
            // 
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(602.43F, 36.11F);
            this.Text21.Name = "Text21";
            this.Text21.SizeF = new System.Drawing.SizeF(75F, 19.79F);
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.Text = "Tiền hàng:";
            this.Text21.Multiline = true;
            this.Text21.CanGrow = false;
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text21.WordWrap = false;
            this.Text21.AutoWidth = true;
            // 
            // TienHangNT1
            // 
            this.TienHangNT1.LocationFloat = new DevExpress.Utils.PointFloat(691.67F, 38.54F);
            this.TienHangNT1.Name = "TienHangNT1";
            this.TienHangNT1.SizeF = new System.Drawing.SizeF(75.69F, 21.18F);
            this.TienHangNT1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietPhieuXuatKho.TienHangNT], 0, \'.\', \'.\', False)")});
            this.TienHangNT1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.TienHangNT1.ForeColor = System.Drawing.Color.Black;
            this.TienHangNT1.CanGrow = false;
            this.TienHangNT1.Tag = "CrFit";
            this.TienHangNT1.WordWrap = false;
            this.TienHangNT1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TienHangNT1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // TongSoTienBangChu1
            // 
            this.TongSoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(231.25F, 89.24F);
            this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
            this.TongSoTienBangChu1.SizeF = new System.Drawing.SizeF(532.29F, 30.21F);
            this.TongSoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TongSoTienBangChu]")});
            this.TongSoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTienBangChu1.CanGrow = false;
            this.TongSoTienBangChu1.Tag = "CrFit:0.85";
            this.TongSoTienBangChu1.WordWrap = false;
            this.TongSoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageNumber1
            // 
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(710.42F, 4.1F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.SizeF = new System.Drawing.SizeF(63.54F, 16.67F);
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            // 
            // dsPhieuXuatKho1
            // 
            this.dsPhieuXuatKho1.DataSetName = "DsPhieuXuatKho";
            this.dsPhieuXuatKho1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPrintPhieuXuatKho_ValraRel2013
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
            this.Line15,
            this.Line14,
            this.Line2,
            this.Line1,
            this.Line11,
            this.Line12});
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

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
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
        private DevExpress.XtraReports.UI.XRLine Line6;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLine Line5;
        private DevExpress.XtraReports.UI.XRLabel Text31;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        /// <summary>
        /// Box1_Trai (x 0) and Box1_Phai (x 768.49) run from header y 238.54 down to footer y
        /// 32.85. They meet Box1_Tren (header y 237.04, 3 high) and Box1_Duoi (footer y 31.35), so
        /// moving one edge means moving the other three.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        /// <summary>
        /// The column separators start near header y 240 and mostly end at footer y 0, but Line16
        /// runs on to 33.33. Each one's x must stay aligned with the matching header caption and
        /// detail label.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line17;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line16;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line15;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line14;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line2;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line1;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLine Line21;
        private DevExpress.XtraReports.UI.XRLabel MaDoiTuongNghiepVu1;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRLine Line19;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text15;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line11;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line12;
        private DevExpress.XtraReports.UI.XRLabel So1;
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        private DevExpress.XtraReports.UI.XRLabel TaiKhoanNo1;
        private DevExpress.XtraReports.UI.XRLabel TaiKhoanCo1;
        private DevExpress.XtraReports.UI.XRLabel TenDoiTuong1;
        private DevExpress.XtraReports.UI.XRLabel TenKhoXuat1;
        private DevExpress.XtraReports.UI.XRLabel DiaChiKhoXuat1;
        private DevExpress.XtraReports.UI.XRLabel DienGiai1;
        /// <summary>
        /// Bound to sumRecordNumber() with Running set to Report, so the row number keeps counting
        /// across pages instead of restarting on each one.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLine Line18;
        /// <summary>
        /// Has the same position and size as Line18, so the dotted rule that tops each detail row
        /// is also drawn at the top of the footer.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line18_Cuoi;
        private DevExpress.XtraReports.UI.XRLabel Ma1;
        private DevExpress.XtraReports.UI.XRLabel Ten1;
        private DevExpress.XtraReports.UI.XRLabel SoLuong1;
        private DevExpress.XtraReports.UI.XRLabel GiaBia1;
        private DevExpress.XtraReports.UI.XRLabel ThanhTienGiaBia1;
        private DevExpress.XtraReports.UI.XRLabel ChietKhau1;
        private DevExpress.XtraReports.UI.XRLabel DonGiaThanhToan1;
        private DevExpress.XtraReports.UI.XRLabel ThanhTienThanhToan1;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLabel Text24;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLine Line9;
        private DevExpress.XtraReports.UI.XRLabel Text36;
        private DevExpress.XtraReports.UI.XRLabel ThuocTinhKho1;
        private DevExpress.XtraReports.UI.XRLine Line13;
        /// <summary>
        /// These three totals use sumSum with Report running scope, adding up every detail row and
        /// then formatting the result through CrNum with zero decimals.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofThanhTienGiaBia1;
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuong1;
        private DevExpress.XtraReports.UI.XRLabel SumofThanhTienThanhToan1;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel MucThueSuat1;
        private DevExpress.XtraReports.UI.XRLabel SoTienVATNT1;
        private DevExpress.XtraReports.UI.XRLabel Text19;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel TienHangNT1;
        private DevExpress.XtraReports.UI.XRLabel TongSoTienBangChu1;
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        /// <summary>
        /// Unqualified bindings such as [Ma] and [SoLuong] resolve against the KhoanMucPhieuXuatKho
        /// data member. Header and footer bindings name other tables, such as ChiTietPhieuXuatKho,
        /// explicitly.
        /// </summary>
        private DsPhieuXuatKho dsPhieuXuatKho1;
    }
}
