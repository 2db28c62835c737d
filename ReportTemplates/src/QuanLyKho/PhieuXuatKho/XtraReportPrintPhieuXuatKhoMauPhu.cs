/*
 * Prints a goods-issue slip from a typed dataset, one detail row per record of the dataset's
 * KhoanMucPhieuXuatKho table. The report header shows company, slip number, date, accounts and
 * warehouse fields. The detail band prints the row number, code, name, quantity, unit price and
 * amount. The report footer prints the grand total, the amount in words and the signature block.
 * Most text is filled through expression bindings evaluated at BeforePrint. The constructor has to
 * register the helper functions, build the layout, then attach the hooks, in that order.
 */
using DevExpress.XtraReports.UI;
using System;
using DevExpress.XtraPrinting;

namespace ReportTemplates.QuanLyKho.PhieuXuatKho {
    /// <summary>
    /// Goods-issue slip report; the item table's outer box and column rules are cross-band lines
    /// from the header into the footer, so they stretch with however many detail rows print.
    /// </summary>
    public class XtraReportPrintPhieuXuatKhoMauPhu : XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private PageHeaderBand PageHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        private PageFooterBand PageFooter;
        private XRLabel Text8;
        private XRLabel Text13;
        private XRLabel Text11;
        private XRLine Line8;
        private XRLine Line7;
        private XRLabel Text12;
        private XRLabel Text18;
        private XRLine Line10;
        private XRLine Line4;
        private XRLine Line3;
        private XRLabel Text20;
        private XRLabel Text19;
        private XRLabel Text7;
        private XRLine Line6;
        private XRLabel Text10;
        private XRLine Line5;
        private XRLabel Text31;
        private XRLabel Ngay1;
        private XRLabel TaiKhoanNo1;
        private XRLabel TaiKhoanCo1;
        private XRLabel SoChungTuGoc1;
        private XRLabel NgayChungTuGoc1;
        private XRLabel TenKho1;
        private XRLabel DiaChiKho1;
        private XRLabel So1;
        private XRLabel Text1;
        private XRLabel Text16;
        private XRLabel Text15;
        private XRLabel Text34;
        private XRLabel Text3;
        private XRLabel Text2;
        /// <summary>
        /// Cross-band rules start at y 291.67 in the report header and end at y 33.89 in the
        /// footer; moving the header's table heading or the footer's total row means moving these
        /// endpoints too.
        /// </summary>
        private XRCrossBandLine Box1_Trai;
        private XRCrossBandLine Box1_Phai;
        private XRLine Box1_Tren;
        private XRLine Box1_Duoi;
        /// <summary>
        /// Column rules sit at x 32.83, 135.61, 523.11, 574.5 and 668.94, each in the gap between
        /// neighbouring header captions and detail labels. For example, Ten1 ends at 139.58 +
        /// 380.56 = 520.14 and SoLuong1 starts at 528.12, so Line15 at 523.11 falls between them;
        /// widening a column means moving its rule too.
        /// </summary>
        private XRCrossBandLine Line17;
        private XRCrossBandLine Line16;
        private XRCrossBandLine Line15;
        private XRCrossBandLine Line2;
        private XRCrossBandLine Line1;
        private XRLabel MaDoiTuongNghiepVu1;
        private XRLabel Text26;
        private XRLabel TenDoiTuong1;
        private XRLabel TenDoanhNghiep1;
        private XRLabel DiaChi1;
        private XRLine Line21;
        private XRLine Line19;
        /// <summary>
        /// Its summary runs over the whole report, so numbering continues across pages (1, 2, 3, …)
        /// rather than restarting on each page.
        /// </summary>
        private XRLabel RecordNumber1;
        private XRLabel Ma1;
        private XRLabel SoLuong1;
        private XRLabel DonGia1;
        private XRLabel ThanhTien1;
        private XRLine Line18;
        /// <summary>
        /// Line18 is a dotted separator drawn at the top of every detail row; this identical rule
        /// at the top of the report footer closes off the last row.
        /// </summary>
        private XRLine Line18_Cuoi;
        private XRLabel Ten1;
        private XRLabel Text21;
        private XRLabel Text22;
        private XRLabel Text24;
        private XRLabel Text25;
        private XRLabel Text27;
        private XRLabel Text28;
        private XRLabel Text29;
        private XRLabel Text14;
        private XRLabel Text17;
        private XRLabel Text9;
        private XRLine Line9;
        private XRLabel Text36;
        private XRLabel TongSoTienBangChu1;
        private XRLine Line12;
        private XRLabel Text44;
        private XRLabel SoChungTuGoc2;
        private XRLabel Text42;
        private XRLabel Text38;
        private XRLabel ThuocTinhKho1;
        private XRLabel NguoiLapPhieu1;
        private XRLine Line13;
        /// <summary>
        /// Its summary also runs over the whole report, so the footer total adds ThanhTien from
        /// every detail row.
        /// </summary>
        private XRLabel SumofThanhTien1;
        private XRPageInfo PageNumber1;
        private DsPhieuXuatKho dsPhieuXuatKho1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Layout relies on the page being A4 with 25-unit margins: 827 - 25 - 25 = 777 usable
        /// width, which the 776.04-wide box and the right rule at 774.04 just fit inside.
        /// </summary>
        public XtraReportPrintPhieuXuatKhoMauPhu()
        {
            // Registered before InitializeComponent, since the expression bindings built there
            // call CrDate, CrNum and similar functions.
            XtraCrystalFunctions.Register();

            InitializeComponent();

            // These hooks run after InitializeComponent because they act on the bands and controls
            // it creates; called earlier there would be nothing to attach to.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
        }

        /// <summary>
        /// Releases the components container only when disposing from code, then defers to the base
        /// report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Ten1 is the only detail label allowed to grow and wrap, so a long item name makes its
        /// row taller while the cross-band rules stretch with it. BeginInit and EndInit bracket the
        /// whole setup so the dataset and the report take their settings together at the end.
        /// </summary>
        private void InitializeComponent()
        {
            XRSummary xrSummary1 = new XRSummary();
            XRSummary xrSummary2 = new XRSummary();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.PageHeader = new PageHeaderBand();
            this.Detail = new DetailBand();
            this.ReportFooter = new ReportFooterBand();
            this.PageFooter = new PageFooterBand();
            this.Text8 = new XRLabel();
            this.Text13 = new XRLabel();
            this.Text11 = new XRLabel();
            this.Line8 = new XRLine();
            this.Line7 = new XRLine();
            this.Text12 = new XRLabel();
            this.Text18 = new XRLabel();
            this.Line10 = new XRLine();
            this.Line4 = new XRLine();
            this.Line3 = new XRLine();
            this.Text20 = new XRLabel();
            this.Text19 = new XRLabel();
            this.Text7 = new XRLabel();
            this.Line6 = new XRLine();
            this.Text10 = new XRLabel();
            this.Line5 = new XRLine();
            this.Text31 = new XRLabel();
            this.Ngay1 = new XRLabel();
            this.TaiKhoanNo1 = new XRLabel();
            this.TaiKhoanCo1 = new XRLabel();
            this.SoChungTuGoc1 = new XRLabel();
            this.NgayChungTuGoc1 = new XRLabel();
            this.TenKho1 = new XRLabel();
            this.DiaChiKho1 = new XRLabel();
            this.So1 = new XRLabel();
            this.Text1 = new XRLabel();
            this.Text16 = new XRLabel();
            this.Text15 = new XRLabel();
            this.Text34 = new XRLabel();
            this.Text3 = new XRLabel();
            this.Text2 = new XRLabel();
            this.Box1_Trai = new XRCrossBandLine();
            this.Box1_Phai = new XRCrossBandLine();
            this.Box1_Tren = new XRLine();
            this.Box1_Duoi = new XRLine();
            this.Line17 = new XRCrossBandLine();
            this.Line16 = new XRCrossBandLine();
            this.Line15 = new XRCrossBandLine();
            this.Line2 = new XRCrossBandLine();
            this.Line1 = new XRCrossBandLine();
            this.MaDoiTuongNghiepVu1 = new XRLabel();
            this.Text26 = new XRLabel();
            this.TenDoiTuong1 = new XRLabel();
            this.TenDoanhNghiep1 = new XRLabel();
            this.DiaChi1 = new XRLabel();
            this.Line21 = new XRLine();
            this.Line19 = new XRLine();
            this.RecordNumber1 = new XRLabel();
            this.Ma1 = new XRLabel();
            this.SoLuong1 = new XRLabel();
            this.DonGia1 = new XRLabel();
            this.ThanhTien1 = new XRLabel();
            this.Line18 = new XRLine();
            this.Line18_Cuoi = new XRLine();
            this.Ten1 = new XRLabel();
            this.Text21 = new XRLabel();
            this.Text22 = new XRLabel();
            this.Text24 = new XRLabel();
            this.Text25 = new XRLabel();
            this.Text27 = new XRLabel();
            this.Text28 = new XRLabel();
            this.Text29 = new XRLabel();
            this.Text14 = new XRLabel();
            this.Text17 = new XRLabel();
            this.Text9 = new XRLabel();
            this.Line9 = new XRLine();
            this.Text36 = new XRLabel();
            this.TongSoTienBangChu1 = new XRLabel();
            this.Line12 = new XRLine();
            this.Text44 = new XRLabel();
            this.SoChungTuGoc2 = new XRLabel();
            this.Text42 = new XRLabel();
            this.Text38 = new XRLabel();
            this.ThuocTinhKho1 = new XRLabel();
            this.NguoiLapPhieu1 = new XRLabel();
            this.Line13 = new XRLine();
            this.SumofThanhTien1 = new XRLabel();
            this.PageNumber1 = new XRPageInfo();
            this.dsPhieuXuatKho1 = new DsPhieuXuatKho();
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
            this.ReportHeader.Controls.AddRange(new XRControl[] {
            this.Line8,
            this.Line7,
            this.Line10,
            this.Line4,
            this.Line3,
            this.Line6,
            this.Line5,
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
            this.Text34,
            this.Text3,
            this.Text2,
            this.MaDoiTuongNghiepVu1,
            this.Text26,
            this.TenDoiTuong1,
            this.TenDoanhNghiep1,
            this.DiaChi1});
            this.ReportHeader.HeightF = 329.17F;
            this.ReportHeader.KeepTogether = true;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] {
            this.Line19});
            this.PageHeader.HeightF = 0F;
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.Line18,
            this.RecordNumber1,
            this.Ma1,
            this.SoLuong1,
            this.DonGia1,
            this.ThanhTien1,
            this.Ten1});
            this.Detail.HeightF = 24.03F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new XRControl[] {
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
            this.TongSoTienBangChu1,
            this.Text44,
            this.SoChungTuGoc2,
            this.Text42,
            this.Text38,
            this.ThuocTinhKho1,
            this.NguoiLapPhieu1,
            this.SumofThanhTien1});
            this.ReportFooter.HeightF = 243.06F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] {
            this.PageNumber1});
            this.PageFooter.HeightF = 22.92F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text8
            // 
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(58.33F, 175F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new System.Drawing.SizeF(175F, 25F);
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.Text = "Họ tên người nhận hàng:";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            this.Text8.AutoWidth = true;
            // 
            // Text13
            // 
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(316.67F, 133.33F);
            this.Text13.Name = "Text13";
            this.Text13.SizeF = new System.Drawing.SizeF(25F, 15.69F);
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.Text = "Số:";
            this.Text13.Multiline = true;
            this.Text13.CanGrow = false;
            this.Text13.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.TextAlignment = TextAlignment.TopLeft;
            // 
            // Text11
            // 
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(266.67F, 83.33F);
            this.Text11.Name = "Text11";
            this.Text11.SizeF = new System.Drawing.SizeF(258.33F, 25F);
            this.Text11.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.Text = "PHIẾU XUẤT KHO";
            this.Text11.Multiline = true;
            this.Text11.CanGrow = false;
            this.Text11.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.TextAlignment = TextAlignment.TopCenter;
            this.Text11.WordWrap = false;
            // 
            // Line8
            // 
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(625F, 99F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(116.67F, 2F);
            this.Line8.LineWidth = 1F;
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line7
            // 
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(633.33F, 132.33F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(108.33F, 2F);
            this.Line7.LineWidth = 1F;
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text12
            // 
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(600F, 83.33F);
            this.Text12.Name = "Text12";
            this.Text12.SizeF = new System.Drawing.SizeF(27.08F, 25F);
            this.Text12.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.Text = "Nợ:";
            this.Text12.Multiline = true;
            this.Text12.CanGrow = false;
            this.Text12.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.TextAlignment = TextAlignment.TopLeft;
            // 
            // Text18
            // 
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(600F, 116.67F);
            this.Text18.Name = "Text18";
            this.Text18.SizeF = new System.Drawing.SizeF(25F, 25F);
            this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.Text = "Có:";
            this.Text18.Multiline = true;
            this.Text18.CanGrow = false;
            this.Text18.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.TextAlignment = TextAlignment.TopLeft;
            // 
            // Line10
            // 
            this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(341.67F, 149F);
            this.Line10.Name = "Line10";
            this.Line10.SizeF = new System.Drawing.SizeF(75F, 2F);
            this.Line10.LineWidth = 1F;
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line4
            // 
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(225F, 190.67F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(541.67F, 2F);
            this.Line4.LineWidth = 1F;
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line3
            // 
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(183.33F, 224F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(583.33F, 2F);
            this.Line3.LineWidth = 1F;
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text20
            // 
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(58.33F, 208.33F);
            this.Text20.Name = "Text20";
            this.Text20.SizeF = new System.Drawing.SizeF(125F, 25F);
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.Text = "Theo chứng từ gốc:";
            this.Text20.Multiline = true;
            this.Text20.CanGrow = false;
            this.Text20.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.TextAlignment = TextAlignment.TopLeft;
            this.Text20.WordWrap = false;
            this.Text20.AutoWidth = true;
            // 
            // Text19
            // 
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.Text19.Name = "Text19";
            this.Text19.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            this.Text19.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.Text = "Đơn vị:........................";
            this.Text19.Multiline = true;
            this.Text19.CanGrow = false;
            this.Text19.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.TextAlignment = TextAlignment.TopLeft;
            this.Text19.WordWrap = false;
            this.Text19.AutoWidth = true;
            // 
            // Text7
            // 
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 33.33F);
            this.Text7.Name = "Text7";
            this.Text7.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            this.Text7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.Text = "Địa chỉ:......................";
            this.Text7.Multiline = true;
            this.Text7.CanGrow = false;
            this.Text7.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.TextAlignment = TextAlignment.TopLeft;
            this.Text7.WordWrap = false;
            this.Text7.AutoWidth = true;
            // 
            // Line6
            // 
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(416.67F, 257.33F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(350F, 2F);
            this.Line6.LineWidth = 1F;
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text10
            // 
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(350F, 241.67F);
            this.Text10.Name = "Text10";
            this.Text10.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text10.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.Text = "Địa điểm:";
            this.Text10.Multiline = true;
            this.Text10.CanGrow = false;
            this.Text10.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.TextAlignment = TextAlignment.TopLeft;
            this.Text10.WordWrap = false;
            this.Text10.AutoWidth = true;
            // 
            // Line5
            // 
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(150F, 257.33F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(200F, 2F);
            this.Line5.LineWidth = 1F;
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text31
            // 
            this.Text31.LocationFloat = new DevExpress.Utils.PointFloat(58.33F, 241.67F);
            this.Text31.Name = "Text31";
            this.Text31.SizeF = new System.Drawing.SizeF(91.67F, 25F);
            this.Text31.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text31.ForeColor = System.Drawing.Color.Black;
            this.Text31.Text = "Xuất tại kho:";
            this.Text31.Multiline = true;
            this.Text31.CanGrow = false;
            this.Text31.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text31.TextAlignment = TextAlignment.TopLeft;
            this.Text31.WordWrap = false;
            this.Text31.AutoWidth = true;
            // 
            // Ngay1
            // 
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(216.67F, 108.33F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.SizeF = new System.Drawing.SizeF(341.67F, 25F);
            this.Ngay1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietPhieuXuatKho.Ngay], '''Ngày ''d'' tháng ''M'' năm ''yyyy', 'AM', 'PM')")});
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = false;
            this.Ngay1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.TextAlignment = TextAlignment.TopCenter;
            // 
            // TaiKhoanNo1
            // 
            this.TaiKhoanNo1.LocationFloat = new DevExpress.Utils.PointFloat(633.33F, 83.33F);
            this.TaiKhoanNo1.Name = "TaiKhoanNo1";
            this.TaiKhoanNo1.SizeF = new System.Drawing.SizeF(138.54F, 16.67F);
            this.TaiKhoanNo1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TaiKhoanNo]")});
            this.TaiKhoanNo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TaiKhoanNo1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanNo1.CanGrow = false;
            this.TaiKhoanNo1.Tag = "CrFit:0.85";
            this.TaiKhoanNo1.WordWrap = false;
            this.TaiKhoanNo1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanNo1.TextAlignment = TextAlignment.TopLeft;
            // 
            // TaiKhoanCo1
            // 
            this.TaiKhoanCo1.LocationFloat = new DevExpress.Utils.PointFloat(633.33F, 116.67F);
            this.TaiKhoanCo1.Name = "TaiKhoanCo1";
            this.TaiKhoanCo1.SizeF = new System.Drawing.SizeF(138.54F, 16.67F);
            this.TaiKhoanCo1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TaiKhoanCo]")});
            this.TaiKhoanCo1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TaiKhoanCo1.ForeColor = System.Drawing.Color.Black;
            this.TaiKhoanCo1.CanGrow = false;
            this.TaiKhoanCo1.Tag = "CrFit:0.85";
            this.TaiKhoanCo1.WordWrap = false;
            this.TaiKhoanCo1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TaiKhoanCo1.TextAlignment = TextAlignment.TopLeft;
            // 
            // SoChungTuGoc1
            // 
            this.SoChungTuGoc1.LocationFloat = new DevExpress.Utils.PointFloat(191.67F, 208.33F);
            this.SoChungTuGoc1.Name = "SoChungTuGoc1";
            this.SoChungTuGoc1.SizeF = new System.Drawing.SizeF(333.33F, 25F);
            this.SoChungTuGoc1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.SoChungTuGoc]")});
            this.SoChungTuGoc1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.SoChungTuGoc1.ForeColor = System.Drawing.Color.Black;
            this.SoChungTuGoc1.CanGrow = false;
            this.SoChungTuGoc1.Tag = "CrFit:0.85";
            this.SoChungTuGoc1.WordWrap = false;
            this.SoChungTuGoc1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.SoChungTuGoc1.TextAlignment = TextAlignment.TopLeft;
            // 
            // NgayChungTuGoc1
            // 
            this.NgayChungTuGoc1.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 208.33F);
            this.NgayChungTuGoc1.Name = "NgayChungTuGoc1";
            this.NgayChungTuGoc1.SizeF = new System.Drawing.SizeF(216.67F, 20.83F);
            this.NgayChungTuGoc1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietPhieuXuatKho.NgayChungTuGoc], '''Ngày ''d'' tháng ''M'' năm ''yyyy', 'AM', 'PM')")});
            this.NgayChungTuGoc1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.NgayChungTuGoc1.ForeColor = System.Drawing.Color.Black;
            this.NgayChungTuGoc1.CanGrow = false;
            this.NgayChungTuGoc1.WordWrap = false;
            this.NgayChungTuGoc1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.NgayChungTuGoc1.TextAlignment = TextAlignment.TopLeft;
            // 
            // TenKho1
            // 
            this.TenKho1.LocationFloat = new DevExpress.Utils.PointFloat(158.33F, 241.67F);
            this.TenKho1.Name = "TenKho1";
            this.TenKho1.SizeF = new System.Drawing.SizeF(183.33F, 25F);
            this.TenKho1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TenKho]")});
            this.TenKho1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenKho1.ForeColor = System.Drawing.Color.Black;
            this.TenKho1.CanGrow = false;
            this.TenKho1.Tag = "CrFit:0.85";
            this.TenKho1.WordWrap = false;
            this.TenKho1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKho1.TextAlignment = TextAlignment.TopLeft;
            // 
            // DiaChiKho1
            // 
            this.DiaChiKho1.LocationFloat = new DevExpress.Utils.PointFloat(433.33F, 241.67F);
            this.DiaChiKho1.Name = "DiaChiKho1";
            this.DiaChiKho1.SizeF = new System.Drawing.SizeF(341.67F, 25F);
            this.DiaChiKho1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.DiaChiKho]")});
            this.DiaChiKho1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.DiaChiKho1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiKho1.CanGrow = false;
            this.DiaChiKho1.Tag = "CrFit:0.85";
            this.DiaChiKho1.WordWrap = false;
            this.DiaChiKho1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiKho1.TextAlignment = TextAlignment.TopLeft;
            // 
            // So1
            // 
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(350F, 133.33F);
            this.So1.Name = "So1";
            this.So1.SizeF = new System.Drawing.SizeF(138.54F, 16.67F);
            this.So1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.So]")});
            this.So1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.CanGrow = false;
            this.So1.Tag = "CrFit:0.85";
            this.So1.WordWrap = false;
            this.So1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.TextAlignment = TextAlignment.TopLeft;
            // 
            // Text1
            // 
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 300F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new System.Drawing.SizeF(33.33F, 25F);
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.Text = "STT";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = TextAlignment.TopCenter;
            this.Text1.WordWrap = false;
            // 
            // Text16
            // 
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(679.17F, 300F);
            this.Text16.Name = "Text16";
            this.Text16.SizeF = new System.Drawing.SizeF(91.67F, 25F);
            this.Text16.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.Text = "Thành tiền";
            this.Text16.Multiline = true;
            this.Text16.CanGrow = false;
            this.Text16.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.TextAlignment = TextAlignment.TopCenter;
            this.Text16.WordWrap = false;
            // 
            // Text15
            // 
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(591.67F, 300F);
            this.Text15.Name = "Text15";
            this.Text15.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text15.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.Text = "Đơn giá";
            this.Text15.Multiline = true;
            this.Text15.CanGrow = false;
            this.Text15.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.TextAlignment = TextAlignment.TopCenter;
            this.Text15.WordWrap = false;
            // 
            // Text34
            // 
            this.Text34.LocationFloat = new DevExpress.Utils.PointFloat(526.04F, 300F);
            this.Text34.Name = "Text34";
            this.Text34.SizeF = new System.Drawing.SizeF(40.28F, 25F);
            this.Text34.Font = new System.Drawing.Font("Arial", 10F);
            this.Text34.ForeColor = System.Drawing.Color.Black;
            this.Text34.Text = "SL";
            this.Text34.Multiline = true;
            this.Text34.CanGrow = false;
            this.Text34.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text34.TextAlignment = TextAlignment.TopCenter;
            this.Text34.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(45.49F, 296.88F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new System.Drawing.SizeF(80.56F, 25F);
            this.Text3.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.Text = "Mã hàng";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.TextAlignment = TextAlignment.TopLeft;
            this.Text3.WordWrap = false;
            this.Text3.AutoWidth = true;
            // 
            // Text2
            // 
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(152.08F, 299.31F);
            this.Text2.Name = "Text2";
            this.Text2.SizeF = new System.Drawing.SizeF(356.94F, 25F);
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.Text = "Tên hàng";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.TextAlignment = TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 291.67F);
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 33.89F);
            this.Box1_Trai.WidthF = 2F;
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(774.04F, 291.67F);
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(774.04F, 33.89F);
            this.Box1_Phai.WidthF = 2F;
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 290.17F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            this.Box1_Tren.LineWidth = 2F;
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 32.39F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            this.Box1_Duoi.LineWidth = 2F;
            // 
            // Line17
            // 
            this.Line17.StartBand = this.ReportHeader;
            this.Line17.EndBand = this.ReportFooter;
            this.Line17.StartPointFloat = new DevExpress.Utils.PointFloat(668.94F, 293.06F);
            this.Line17.EndPointFloat = new DevExpress.Utils.PointFloat(668.94F, 33.47F);
            this.Line17.WidthF = 1F;
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line17.Name = "Line17";
            // 
            // Line16
            // 
            this.Line16.StartBand = this.ReportHeader;
            this.Line16.EndBand = this.ReportFooter;
            this.Line16.StartPointFloat = new DevExpress.Utils.PointFloat(574.5F, 293.06F);
            this.Line16.EndPointFloat = new DevExpress.Utils.PointFloat(574.5F, 32.08F);
            this.Line16.WidthF = 1F;
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line16.Name = "Line16";
            // 
            // Line15
            // 
            this.Line15.StartBand = this.ReportHeader;
            this.Line15.EndBand = this.ReportFooter;
            this.Line15.StartPointFloat = new DevExpress.Utils.PointFloat(523.11F, 293.06F);
            this.Line15.EndPointFloat = new DevExpress.Utils.PointFloat(523.11F, 33.47F);
            this.Line15.WidthF = 1F;
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line15.Name = "Line15";
            // 
            // Line2
            // 
            this.Line2.StartBand = this.ReportHeader;
            this.Line2.EndBand = this.ReportFooter;
            this.Line2.StartPointFloat = new DevExpress.Utils.PointFloat(135.61F, 293.06F);
            this.Line2.EndPointFloat = new DevExpress.Utils.PointFloat(135.61F, 33.47F);
            this.Line2.WidthF = 1F;
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line2.Name = "Line2";
            // 
            // Line1
            // 
            this.Line1.StartBand = this.ReportHeader;
            this.Line1.EndBand = this.ReportFooter;
            this.Line1.StartPointFloat = new DevExpress.Utils.PointFloat(32.83F, 293.06F);
            this.Line1.EndPointFloat = new DevExpress.Utils.PointFloat(32.83F, 33.47F);
            this.Line1.WidthF = 1F;
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line1.Name = "Line1";
            // 
            // MaDoiTuongNghiepVu1
            // 
            this.MaDoiTuongNghiepVu1.LocationFloat = new DevExpress.Utils.PointFloat(691.67F, 175F);
            this.MaDoiTuongNghiepVu1.Name = "MaDoiTuongNghiepVu1";
            this.MaDoiTuongNghiepVu1.SizeF = new System.Drawing.SizeF(75F, 16.67F);
            this.MaDoiTuongNghiepVu1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[MaDoiTuongNghiepVu.MaDoiTuongNghiepVu]")});
            this.MaDoiTuongNghiepVu1.Font = new System.Drawing.Font("Arial", 10F);
            this.MaDoiTuongNghiepVu1.ForeColor = System.Drawing.Color.Black;
            this.MaDoiTuongNghiepVu1.CanGrow = false;
            this.MaDoiTuongNghiepVu1.Tag = "CrFit:0.85";
            this.MaDoiTuongNghiepVu1.WordWrap = false;
            this.MaDoiTuongNghiepVu1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.MaDoiTuongNghiepVu1.TextAlignment = TextAlignment.TopLeft;
            // 
            // Text26
            // 
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(625F, 175F);
            this.Text26.Name = "Text26";
            this.Text26.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            this.Text26.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.Text = "Mã NCC:";
            this.Text26.Multiline = true;
            this.Text26.CanGrow = false;
            this.Text26.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.TextAlignment = TextAlignment.TopLeft;
            this.Text26.WordWrap = false;
            this.Text26.AutoWidth = true;
            // 
            // TenDoiTuong1
            // 
            this.TenDoiTuong1.LocationFloat = new DevExpress.Utils.PointFloat(241.67F, 175F);
            this.TenDoiTuong1.Name = "TenDoiTuong1";
            this.TenDoiTuong1.SizeF = new System.Drawing.SizeF(375F, 16.67F);
            this.TenDoiTuong1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TenDoiTuong]")});
            this.TenDoiTuong1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.TenDoiTuong1.ForeColor = System.Drawing.Color.Black;
            this.TenDoiTuong1.CanGrow = false;
            this.TenDoiTuong1.Tag = "CrFit:0.85";
            this.TenDoiTuong1.WordWrap = false;
            this.TenDoiTuong1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoiTuong1.TextAlignment = TextAlignment.TopLeft;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 8.33F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(685.76F, 25F);
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.WordWrap = false;
            this.TenDoanhNghiep1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.TextAlignment = TextAlignment.TopLeft;
            // 
            // DiaChi1
            // 
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 33.33F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new System.Drawing.SizeF(647.22F, 25F);
            this.DiaChi1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.WordWrap = false;
            this.DiaChi1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = TextAlignment.TopLeft;
            // 
            // Line21
            // 
            this.Line21.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 327.67F);
            this.Line21.Name = "Line21";
            this.Line21.SizeF = new System.Drawing.SizeF(773.61F, 3F);
            this.Line21.LineWidth = 2F;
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
            xrSummary1.Running = SummaryRunning.Report;
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5.56F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(27.57F, 15.62F);
            this.RecordNumber1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 9F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.WordWrap = false;
            this.RecordNumber1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.TextAlignment = TextAlignment.TopRight;
            this.RecordNumber1.Summary = xrSummary1;
            // 
            // Ma1
            // 
            this.Ma1.LocationFloat = new DevExpress.Utils.PointFloat(40.28F, 4.86F);
            this.Ma1.Name = "Ma1";
            this.Ma1.SizeF = new System.Drawing.SizeF(91.67F, 15.69F);
            this.Ma1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Ma]")});
            this.Ma1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ma1.ForeColor = System.Drawing.Color.Black;
            this.Ma1.CanGrow = false;
            this.Ma1.Tag = "CrFit:0.85";
            this.Ma1.WordWrap = false;
            this.Ma1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Ma1.TextAlignment = TextAlignment.TopLeft;
            // 
            // SoLuong1
            // 
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(528.12F, 5.21F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.SizeF = new System.Drawing.SizeF(43.06F, 15.62F);
            this.SoLuong1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, '.', ',', False)")});
            this.SoLuong1.Font = new System.Drawing.Font("Arial", 9F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.Tag = "CrFit";
            this.SoLuong1.WordWrap = false;
            this.SoLuong1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.TextAlignment = TextAlignment.TopRight;
            // 
            // DonGia1
            // 
            this.DonGia1.LocationFloat = new DevExpress.Utils.PointFloat(583.33F, 5.56F);
            this.DonGia1.Name = "DonGia1";
            this.DonGia1.SizeF = new System.Drawing.SizeF(83.33F, 15.62F);
            this.DonGia1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "CrNum([DonGia], 0, '.', ',', False)")});
            this.DonGia1.Font = new System.Drawing.Font("Arial", 9F);
            this.DonGia1.ForeColor = System.Drawing.Color.Black;
            this.DonGia1.CanGrow = false;
            this.DonGia1.Tag = "CrFit";
            this.DonGia1.WordWrap = false;
            this.DonGia1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.DonGia1.TextAlignment = TextAlignment.TopRight;
            // 
            // ThanhTien1
            // 
            this.ThanhTien1.LocationFloat = new DevExpress.Utils.PointFloat(673.61F, 5.56F);
            this.ThanhTien1.Name = "ThanhTien1";
            this.ThanhTien1.SizeF = new System.Drawing.SizeF(97.22F, 15.62F);
            this.ThanhTien1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTien], 0, '.', ',', False)")});
            this.ThanhTien1.Font = new System.Drawing.Font("Arial", 9F);
            this.ThanhTien1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTien1.CanGrow = false;
            this.ThanhTien1.Tag = "CrFit";
            this.ThanhTien1.WordWrap = false;
            this.ThanhTien1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTien1.TextAlignment = TextAlignment.TopRight;
            // 
            // Line18
            // 
            this.Line18.LocationFloat = new DevExpress.Utils.PointFloat(1.74F, 0.04F);
            this.Line18.Name = "Line18";
            this.Line18.SizeF = new System.Drawing.SizeF(772.92F, 2F);
            this.Line18.LineWidth = 1F;
            this.Line18.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line18_Cuoi
            // 
            this.Line18_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(1.74F, 0.04F);
            this.Line18_Cuoi.Name = "Line18_Cuoi";
            this.Line18_Cuoi.SizeF = new System.Drawing.SizeF(772.92F, 2F);
            this.Line18_Cuoi.LineWidth = 1F;
            this.Line18_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Ten1
            // 
            this.Ten1.LocationFloat = new DevExpress.Utils.PointFloat(139.58F, 4.51F);
            this.Ten1.Name = "Ten1";
            this.Ten1.SizeF = new System.Drawing.SizeF(380.56F, 15.69F);
            this.Ten1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Ten]")});
            this.Ten1.Font = new System.Drawing.Font("Arial", 9F);
            this.Ten1.ForeColor = System.Drawing.Color.Black;
            this.Ten1.CanGrow = true;
            this.Ten1.WordWrap = true;
            this.Ten1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Ten1.TextAlignment = TextAlignment.TopLeft;
            // 
            // Text21
            // 
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 166.67F);
            this.Text21.Name = "Text21";
            this.Text21.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.Text = "(Ký, họ tên)";
            this.Text21.Multiline = true;
            this.Text21.CanGrow = false;
            this.Text21.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.TextAlignment = TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            // 
            // Text22
            // 
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 141.67F);
            this.Text22.Name = "Text22";
            this.Text22.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.Text22.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.Text = "Người lập phiếu";
            this.Text22.Multiline = true;
            this.Text22.CanGrow = false;
            this.Text22.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.TextAlignment = TextAlignment.TopCenter;
            this.Text22.WordWrap = false;
            // 
            // Text24
            // 
            this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(166.67F, 141.67F);
            this.Text24.Name = "Text24";
            this.Text24.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text24.ForeColor = System.Drawing.Color.Black;
            this.Text24.Text = "Người nhận hàng";
            this.Text24.Multiline = true;
            this.Text24.CanGrow = false;
            this.Text24.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.TextAlignment = TextAlignment.TopCenter;
            this.Text24.WordWrap = false;
            // 
            // Text25
            // 
            this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(166.67F, 166.67F);
            this.Text25.Name = "Text25";
            this.Text25.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text25.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text25.ForeColor = System.Drawing.Color.Black;
            this.Text25.Text = "(Ký, họ tên)";
            this.Text25.Multiline = true;
            this.Text25.CanGrow = false;
            this.Text25.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text25.TextAlignment = TextAlignment.TopCenter;
            this.Text25.WordWrap = false;
            // 
            // Text27
            // 
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(316.67F, 166.67F);
            this.Text27.Name = "Text27";
            this.Text27.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            this.Text27.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.Text = "(Ký, họ tên)";
            this.Text27.Multiline = true;
            this.Text27.CanGrow = false;
            this.Text27.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.TextAlignment = TextAlignment.TopCenter;
            this.Text27.WordWrap = false;
            // 
            // Text28
            // 
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(491.67F, 141.67F);
            this.Text28.Name = "Text28";
            this.Text28.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.Text = "Kế toán trưởng";
            this.Text28.Multiline = true;
            this.Text28.CanGrow = false;
            this.Text28.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.TextAlignment = TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            // 
            // Text29
            // 
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(491.67F, 166.67F);
            this.Text29.Name = "Text29";
            this.Text29.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text29.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text29.ForeColor = System.Drawing.Color.Black;
            this.Text29.Text = "(Ký, họ tên)";
            this.Text29.Multiline = true;
            this.Text29.CanGrow = false;
            this.Text29.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text29.TextAlignment = TextAlignment.TopCenter;
            this.Text29.WordWrap = false;
            // 
            // Text14
            // 
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(641.67F, 166.67F);
            this.Text14.Name = "Text14";
            this.Text14.SizeF = new System.Drawing.SizeF(135.21F, 25F);
            this.Text14.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.Text = "(Ký, họ tên)";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.TextAlignment = TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Text17
            // 
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(641.67F, 141.67F);
            this.Text17.Name = "Text17";
            this.Text17.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.Text17.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.Text = "Giám đốc";
            this.Text17.Multiline = true;
            this.Text17.CanGrow = false;
            this.Text17.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.TextAlignment = TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Text9
            // 
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(248.26F, 4.79F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new System.Drawing.SizeF(81.94F, 25F);
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.Text = "Cộng";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.TextAlignment = TextAlignment.TopLeft;
            this.Text9.WordWrap = false;
            this.Text9.AutoWidth = true;
            // 
            // Line9
            // 
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(258.33F, 82.33F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(500F, 2F);
            this.Line9.LineWidth = 1F;
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text36
            // 
            this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 66.67F);
            this.Text36.Name = "Text36";
            this.Text36.SizeF = new System.Drawing.SizeF(208.33F, 25F);
            this.Text36.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text36.ForeColor = System.Drawing.Color.Black;
            this.Text36.Text = "-Tổng số tiền (Viết bằng chữ):";
            this.Text36.Multiline = true;
            this.Text36.CanGrow = false;
            this.Text36.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text36.TextAlignment = TextAlignment.TopLeft;
            this.Text36.WordWrap = false;
            this.Text36.AutoWidth = true;
            // 
            // TongSoTienBangChu1
            // 
            this.TongSoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(250F, 66.67F);
            this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
            this.TongSoTienBangChu1.SizeF = new System.Drawing.SizeF(491.67F, 25F);
            this.TongSoTienBangChu1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.TongSoTienBangChu]")});
            this.TongSoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTienBangChu1.CanGrow = false;
            this.TongSoTienBangChu1.Tag = "CrFit:0.85";
            this.TongSoTienBangChu1.WordWrap = false;
            this.TongSoTienBangChu1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTienBangChu1.TextAlignment = TextAlignment.TopLeft;
            // 
            // Line12
            // 
            this.Line12.LocationFloat = new DevExpress.Utils.PointFloat(241.67F, 115.67F);
            this.Line12.Name = "Line12";
            this.Line12.SizeF = new System.Drawing.SizeF(516.67F, 2F);
            this.Line12.LineWidth = 1F;
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text44
            // 
            this.Text44.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 100F);
            this.Text44.Name = "Text44";
            this.Text44.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.Text44.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text44.ForeColor = System.Drawing.Color.Black;
            this.Text44.Text = "- Số chứng từ gốc kèm theo:";
            this.Text44.Multiline = true;
            this.Text44.CanGrow = false;
            this.Text44.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text44.TextAlignment = TextAlignment.TopLeft;
            this.Text44.WordWrap = false;
            this.Text44.AutoWidth = true;
            // 
            // SoChungTuGoc2
            // 
            this.SoChungTuGoc2.LocationFloat = new DevExpress.Utils.PointFloat(250F, 100F);
            this.SoChungTuGoc2.Name = "SoChungTuGoc2";
            this.SoChungTuGoc2.SizeF = new System.Drawing.SizeF(450F, 25F);
            this.SoChungTuGoc2.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuXuatKho.SoChungTuGoc]")});
            this.SoChungTuGoc2.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.SoChungTuGoc2.ForeColor = System.Drawing.Color.Black;
            this.SoChungTuGoc2.CanGrow = false;
            this.SoChungTuGoc2.Tag = "CrFit:0.85";
            this.SoChungTuGoc2.WordWrap = false;
            this.SoChungTuGoc2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.SoChungTuGoc2.TextAlignment = TextAlignment.TopLeft;
            // 
            // Text42
            // 
            this.Text42.LocationFloat = new DevExpress.Utils.PointFloat(523.61F, 8.33F);
            this.Text42.Name = "Text42";
            this.Text42.SizeF = new System.Drawing.SizeF(41.67F, 16.67F);
            this.Text42.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text42.ForeColor = System.Drawing.Color.Black;
            this.Text42.Text = "x";
            this.Text42.Multiline = true;
            this.Text42.CanGrow = false;
            this.Text42.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text42.TextAlignment = TextAlignment.TopCenter;
            this.Text42.WordWrap = false;
            // 
            // Text38
            // 
            this.Text38.LocationFloat = new DevExpress.Utils.PointFloat(608.33F, 8.33F);
            this.Text38.Name = "Text38";
            this.Text38.SizeF = new System.Drawing.SizeF(41.67F, 16.67F);
            this.Text38.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.Text38.ForeColor = System.Drawing.Color.Black;
            this.Text38.Text = "x";
            this.Text38.Multiline = true;
            this.Text38.CanGrow = false;
            this.Text38.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text38.TextAlignment = TextAlignment.TopCenter;
            this.Text38.WordWrap = false;
            // 
            // ThuocTinhKho1
            // 
            this.ThuocTinhKho1.LocationFloat = new DevExpress.Utils.PointFloat(325F, 141.67F);
            this.ThuocTinhKho1.Name = "ThuocTinhKho1";
            this.ThuocTinhKho1.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.ThuocTinhKho1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ThuocTinhKho.ThuocTinhKho]")});
            this.ThuocTinhKho1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.ThuocTinhKho1.ForeColor = System.Drawing.Color.Black;
            this.ThuocTinhKho1.CanGrow = false;
            this.ThuocTinhKho1.Tag = "CrFit:0.85";
            this.ThuocTinhKho1.WordWrap = false;
            this.ThuocTinhKho1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.ThuocTinhKho1.TextAlignment = TextAlignment.TopCenter;
            // 
            // NguoiLapPhieu1
            // 
            this.NguoiLapPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 218.06F);
            this.NguoiLapPhieu1.Name = "NguoiLapPhieu1";
            this.NguoiLapPhieu1.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            this.NguoiLapPhieu1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[User.NguoiLapPhieu]")});
            this.NguoiLapPhieu1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.NguoiLapPhieu1.ForeColor = System.Drawing.Color.Black;
            this.NguoiLapPhieu1.CanGrow = false;
            this.NguoiLapPhieu1.Tag = "CrFit:0.85";
            this.NguoiLapPhieu1.WordWrap = false;
            this.NguoiLapPhieu1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.NguoiLapPhieu1.TextAlignment = TextAlignment.TopCenter;
            // 
            // Line13
            // 
            this.Line13.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line13.Name = "Line13";
            this.Line13.SizeF = new System.Drawing.SizeF(775F, 2F);
            this.Line13.LineWidth = 1F;
            // 
            // SumofThanhTien1
            // 
            xrSummary2.Running = SummaryRunning.Report;
            this.SumofThanhTien1.LocationFloat = new DevExpress.Utils.PointFloat(675F, 4.17F);
            this.SumofThanhTien1.Name = "SumofThanhTien1";
            this.SumofThanhTien1.SizeF = new System.Drawing.SizeF(91.67F, 15.62F);
            this.SumofThanhTien1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([ThanhTien]), 0, ' ', '.', False)")});
            this.SumofThanhTien1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofThanhTien1.ForeColor = System.Drawing.Color.Black;
            this.SumofThanhTien1.CanGrow = false;
            this.SumofThanhTien1.Tag = "CrFit";
            this.SumofThanhTien1.WordWrap = false;
            this.SumofThanhTien1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofThanhTien1.TextAlignment = TextAlignment.TopRight;
            this.SumofThanhTien1.Summary = xrSummary2;
            // 
            // PageNumber1
            // 
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(710.42F, 4.1F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.SizeF = new System.Drawing.SizeF(63.54F, 16.67F);
            this.PageNumber1.PageInfo = PageInfo.Number;
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.TextAlignment = TextAlignment.TopRight;
            // 
            // dsPhieuXuatKho1
            // 
            this.dsPhieuXuatKho1.DataSetName = "DsPhieuXuatKho";
            this.dsPhieuXuatKho1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPrintPhieuXuatKhoMauPhu
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.ReportFooter,
            this.PageFooter});
            this.CrossBandControls.AddRange(new XRCrossBandControl[] {
            this.Box1_Trai,
            this.Box1_Phai,
            this.Line17,
            this.Line16,
            this.Line15,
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
    }
}
