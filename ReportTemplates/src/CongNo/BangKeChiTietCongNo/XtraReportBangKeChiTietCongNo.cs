/*
 * Defines a landscape A4 debt detail list bound to the KhoanMucBangKeChiTietCongNo table of
 * DsBangKeCongNo. Rows are grouped by SoHieuTaiKhoan in ascending order. The report header holds
 * the title, company and period fields and the column headings. Each group header shows that
 * account's totals and its net balance, and each detail row shows one party's figures. The frame
 * is drawn with separate lines: fixed pieces in the header, and stretching pieces in every detail
 * row, closed by lines in the report and page footers.
 */
using DevExpress.XtraReports.UI;
using ReportTemplates.CongNo.BangKeChiTietCongNo;

namespace ReportTemplates.CongNo.BangKeChiTietCongNo {

    public class XtraReportBangKeChiTietCongNo : DevExpress.XtraReports.UI.XtraReport {
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel KyBaoCao1;
        /// <summary>
        /// The fixed left and right sides of the outer frame, from y 116.67 down through the column
        /// headings.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_Trai;
        /// <summary>
        /// The *_Dong lines sit in Detail at the same x as their header counterparts. Their 34.31
        /// height equals the Detail band's, and their vertical anchor is Both, so they stretch when
        /// a wrapping party name makes the row taller.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_Trai_Dong;
        private DevExpress.XtraReports.UI.XRLine Box1_Phai_Dong;
        private DevExpress.XtraReports.UI.XRLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        /// <summary>
        /// Sits in ReportFooter, so it closes the frame once after the last row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        /// <summary>
        /// Sits in PageFooter, so it closes the frame at the bottom of every page.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
        private DevExpress.XtraReports.UI.XRLabel Text18;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text15;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel Text19;
        private DevExpress.XtraReports.UI.XRLabel Text20;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLine Line5;
        private DevExpress.XtraReports.UI.XRLine Line5_Dong;
        /// <summary>
        /// Line7, Line8, Line10 and Line12 are 25 tall from y 143.06 and split only the Nợ/Có
        /// sub-row. The other column lines are 50 tall and span both heading rows.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line6;
        private DevExpress.XtraReports.UI.XRLine Line6_Dong;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLine Line7_Dong;
        private DevExpress.XtraReports.UI.XRLine Line8;
        private DevExpress.XtraReports.UI.XRLine Line8_Dong;
        private DevExpress.XtraReports.UI.XRLine Line9;
        private DevExpress.XtraReports.UI.XRLine Line9_Dong;
        private DevExpress.XtraReports.UI.XRLine Line10;
        private DevExpress.XtraReports.UI.XRLine Line10_Dong;
        private DevExpress.XtraReports.UI.XRLine Line11;
        private DevExpress.XtraReports.UI.XRLine Line11_Dong;
        private DevExpress.XtraReports.UI.XRLine Line12;
        private DevExpress.XtraReports.UI.XRLine Line12_Dong;
        private DevExpress.XtraReports.UI.XRLine Line13;
        private DevExpress.XtraReports.UI.XRLine Line13_Dong;
        private DevExpress.XtraReports.UI.XRLabel ThoiDiemDau1;
        private DevExpress.XtraReports.UI.XRLabel ThoiDiemCuoi1;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLine Line1;
        private DevExpress.XtraReports.UI.XRLabel GroupNameSoHieuTaiKhoan1;
        private DevExpress.XtraReports.UI.XRLabel GroupNumber1;
        private DevExpress.XtraReports.UI.XRLabel SumofDuNoDauKy2;
        private DevExpress.XtraReports.UI.XRLabel SumofDuNoCuoiKy1;
        private DevExpress.XtraReports.UI.XRLabel SumofDuCoDauKy1;
        private DevExpress.XtraReports.UI.XRLabel SumofDuCoCuoiKy1;
        private DevExpress.XtraReports.UI.XRLabel SumofPhatSinhNoTrongKy1;
        private DevExpress.XtraReports.UI.XRLabel SumofPhatSinhCoTrongKy1;
        /// <summary>
        /// Shows the group's net debit closing balance, and SoDuCoTuyetDoi1 shows the net credit.
        /// For example, with debit 500 and credit 300, this shows 200 and the credit side shows 0.
        /// With equal sums, both show 0. This one is formatted with #,##0.00 rather than CrNum.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SoDuNoTuyetDoi2;
        private DevExpress.XtraReports.UI.XRLine Line14;
        private DevExpress.XtraReports.UI.XRLabel SoDuCoTuyetDoi1;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLine Box2_Trai;
        private DevExpress.XtraReports.UI.XRLine Box2_Phai;
        private DevExpress.XtraReports.UI.XRLine Box2_Tren;
        private DevExpress.XtraReports.UI.XRLine Box2_Duoi;
        private DevExpress.XtraReports.UI.XRLabel TenDoiTuongNghiepVu1;
        private DevExpress.XtraReports.UI.XRLabel DuNoDauKy1;
        private DevExpress.XtraReports.UI.XRLabel DuCoDauKy1;
        private DevExpress.XtraReports.UI.XRLabel PhatSinhNoTrongKy1;
        private DevExpress.XtraReports.UI.XRLabel PhatSinhCoTrongKy1;
        private DevExpress.XtraReports.UI.XRLabel DuNoCuoiKy1;
        private DevExpress.XtraReports.UI.XRLabel DuCoCuoiKy1;
        /// <summary>
        /// Its summary runs over the whole report, so numbering continues across account groups
        /// instead of restarting at 1.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLine Line15;
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        /// <summary>
        /// Supplies the rows, and also the ThongTinDoanhNghiep and ChiTietBangKeChiTietCongNo
        /// tables read by the header bindings.
        /// </summary>
        private DsBangKeCongNo dsBangKeCongNo1;
        private System.ComponentModel.IContainer components = null;

        public XtraReportBangKeChiTietCongNo() {
            // Register runs before InitializeComponent, which creates the bindings that call CrNum
            // and CrDate.
            XtraCrystalFunctions.Register();
            InitializeComponent();
            // The Attach calls come after InitializeComponent so the bands and controls they reach
            // through this already exist.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
            XtraCrystalFunctions.AttachGroupNumber(this);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The page is 1169 wide with margins of 25 on each side, which leaves 1119 for content.
        /// The right frame edge at 1116.21 plus its width of 3 ends at 1119.21. The GroupHeader
        /// totals use summaries that run per group, so each account's sums reset.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary5 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary6 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary7 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary8 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary9 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.KyBaoCao1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Trai_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Phai_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.Line5_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line6 = new DevExpress.XtraReports.UI.XRLine();
            this.Line6_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Line7_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.Line8_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Line9_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line10 = new DevExpress.XtraReports.UI.XRLine();
            this.Line10_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line11 = new DevExpress.XtraReports.UI.XRLine();
            this.Line11_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRLine();
            this.Line12_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Line13 = new DevExpress.XtraReports.UI.XRLine();
            this.Line13_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.ThoiDiemDau1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThoiDiemCuoi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.GroupNameSoHieuTaiKhoan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofDuNoDauKy2 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofDuNoCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofDuCoDauKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofDuCoCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofPhatSinhNoTrongKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofPhatSinhCoTrongKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoDuNoTuyetDoi2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line14 = new DevExpress.XtraReports.UI.XRLine();
            this.SoDuCoTuyetDoi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box2_Trai = new DevExpress.XtraReports.UI.XRLine();
            this.Box2_Phai = new DevExpress.XtraReports.UI.XRLine();
            this.Box2_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box2_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.TenDoiTuongNghiepVu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DuNoDauKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DuCoDauKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PhatSinhNoTrongKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PhatSinhCoTrongKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DuNoCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DuCoCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line15 = new DevExpress.XtraReports.UI.XRLine();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsBangKeCongNo1 = new DsBangKeCongNo();
            ((System.ComponentModel.ISupportInitialize)(this.dsBangKeCongNo1)).BeginInit();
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
            this.Line5,
            this.Line6,
            this.Line7,
            this.Line8,
            this.Line9,
            this.Line10,
            this.Line11,
            this.Line12,
            this.Line13,
            this.Line3,
            this.Line1,
            this.Text22,
            this.TenDoanhNghiep1,
            this.Text1,
            this.Text23,
            this.DiaChi1,
            this.KyBaoCao1,
            this.Text18,
            this.Text8,
            this.Text9,
            this.Text10,
            this.Text11,
            this.Text12,
            this.Text13,
            this.Text14,
            this.Text15,
            this.Text16,
            this.Text17,
            this.Text19,
            this.Text20,
            this.Text21,
            this.ThoiDiemDau1,
            this.ThoiDiemCuoi1});
            this.ReportHeader.HeightF = 168.06F;
            this.ReportHeader.KeepTogether = true;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.HeightF = 0F;
            this.PageHeader.Name = "PageHeader";
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line14,
            this.Box2_Trai,
            this.Box2_Phai,
            this.Box2_Tren,
            this.Box2_Duoi,
            this.GroupNameSoHieuTaiKhoan1,
            this.GroupNumber1,
            this.SumofDuNoDauKy2,
            this.SumofDuNoCuoiKy1,
            this.SumofDuCoDauKy1,
            this.SumofDuCoCuoiKy1,
            this.SumofPhatSinhNoTrongKy1,
            this.SumofPhatSinhCoTrongKy1,
            this.SoDuNoTuyetDoi2,
            this.SoDuCoTuyetDoi1,
            this.Text2});
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("SoHieuTaiKhoan", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.HeightF = 33.33F;
            this.GroupHeader1.KeepTogether = true;
            this.GroupHeader1.Level = 0;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Trai_Dong,
            this.Box1_Phai_Dong,
            this.Line5_Dong,
            this.Line6_Dong,
            this.Line7_Dong,
            this.Line8_Dong,
            this.Line9_Dong,
            this.Line10_Dong,
            this.Line11_Dong,
            this.Line12_Dong,
            this.Line13_Dong,
            this.Line15,
            this.TenDoiTuongNghiepVu1,
            this.DuNoDauKy1,
            this.DuCoDauKy1,
            this.PhatSinhNoTrongKy1,
            this.PhatSinhCoTrongKy1,
            this.DuNoCuoiKy1,
            this.DuCoCuoiKy1,
            this.RecordNumber1});
            this.Detail.HeightF = 34.31F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.HeightF = 0F;
            this.GroupFooter1.Level = 0;
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi});
            this.ReportFooter.HeightF = 0F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang,
            this.PageNumber1});
            this.PageFooter.HeightF = 25F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text22
            // 
            this.Text22.CanGrow = false;
            this.Text22.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(225F, 50F);
            this.Text22.Multiline = true;
            this.Text22.Name = "Text22";
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.SizeF = new System.Drawing.SizeF(716.67F, 25F);
            this.Text22.Text = "BẢNG KÊ CHI TIẾT CÔNG NỢ\r\n";
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Arial", 10F);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 8.33F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(426.04F, 25F);
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoanhNghiep1.WordWrap = false;
            // 
            // Text1
            // 
            this.Text1.AutoWidth = true;
            this.Text1.CanGrow = false;
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 33.33F);
            this.Text1.Multiline = true;
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(208.33F, 25F);
            this.Text1.Text = "Địa chỉ:....................................";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text1.WordWrap = false;
            // 
            // Text23
            // 
            this.Text23.AutoWidth = true;
            this.Text23.CanGrow = false;
            this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text23.ForeColor = System.Drawing.Color.Black;
            this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.Text23.Multiline = true;
            this.Text23.Name = "Text23";
            this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.SizeF = new System.Drawing.SizeF(191.67F, 25F);
            this.Text23.Text = "Đơn vị:....................................";
            this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text23.WordWrap = false;
            // 
            // DiaChi1
            // 
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new System.Drawing.Font("Arial", 10F);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 33.33F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.SizeF = new System.Drawing.SizeF(433.33F, 25F);
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi1.WordWrap = false;
            // 
            // KyBaoCao1
            // 
            this.KyBaoCao1.CanGrow = false;
            this.KyBaoCao1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietBangKeChiTietCongNo.KyBaoCao]")});
            this.KyBaoCao1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.KyBaoCao1.ForeColor = System.Drawing.Color.Black;
            this.KyBaoCao1.LocationFloat = new DevExpress.Utils.PointFloat(300F, 75F);
            this.KyBaoCao1.Name = "KyBaoCao1";
            this.KyBaoCao1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.KyBaoCao1.SizeF = new System.Drawing.SizeF(608.33F, 25F);
            this.KyBaoCao1.Tag = "CrFit:0.85";
            this.KyBaoCao1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.KyBaoCao1.WordWrap = false;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Box1_Trai.LineWidth = 2;
            this.Box1_Trai.LocationFloat = new DevExpress.Utils.PointFloat(0F, 116.67F);
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.SizeF = new System.Drawing.SizeF(3F, 51.39F);
            // 
            // Box1_Trai_Dong
            // 
            this.Box1_Trai_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            this.Box1_Trai_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Box1_Trai_Dong.LineWidth = 2;
            this.Box1_Trai_Dong.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_Trai_Dong.Name = "Box1_Trai_Dong";
            this.Box1_Trai_Dong.SizeF = new System.Drawing.SizeF(3F, 34.31F);
            // 
            // Box1_Phai_Dong
            // 
            this.Box1_Phai_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            this.Box1_Phai_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Box1_Phai_Dong.LineWidth = 2;
            this.Box1_Phai_Dong.LocationFloat = new DevExpress.Utils.PointFloat(1116.21F, 0F);
            this.Box1_Phai_Dong.Name = "Box1_Phai_Dong";
            this.Box1_Phai_Dong.SizeF = new System.Drawing.SizeF(3F, 34.31F);
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Box1_Phai.LineWidth = 2;
            this.Box1_Phai.LocationFloat = new DevExpress.Utils.PointFloat(1116.21F, 116.67F);
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.SizeF = new System.Drawing.SizeF(3F, 51.39F);
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LineWidth = 2;
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 115.17F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(1117.71F, 3F);
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LineWidth = 2;
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(1117.71F, 3F);
            // 
            // Box1_DongTrang
            // 
            this.Box1_DongTrang.LineWidth = 2;
            this.Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_DongTrang.Name = "Box1_DongTrang";
            this.Box1_DongTrang.SizeF = new System.Drawing.SizeF(1117.71F, 3F);
            // 
            // Text18
            // 
            this.Text18.CanGrow = false;
            this.Text18.Font = new System.Drawing.Font("Arial", 10F);
            this.Text18.ForeColor = System.Drawing.Color.Black;
            this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(825F, 150F);
            this.Text18.Multiline = true;
            this.Text18.Name = "Text18";
            this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
            this.Text18.Text = "Có";
            this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text18.WordWrap = false;
            // 
            // Text8
            // 
            this.Text8.AutoWidth = true;
            this.Text8.CanGrow = false;
            this.Text8.Font = new System.Drawing.Font("Arial", 10F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 137.5F);
            this.Text8.Multiline = true;
            this.Text8.Name = "Text8";
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.SizeF = new System.Drawing.SizeF(41.67F, 16.67F);
            this.Text8.Text = "STT";
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            // 
            // Text9
            // 
            this.Text9.AutoWidth = true;
            this.Text9.CanGrow = false;
            this.Text9.Font = new System.Drawing.Font("Arial", 10F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(58.33F, 137.5F);
            this.Text9.Multiline = true;
            this.Text9.Name = "Text9";
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.SizeF = new System.Drawing.SizeF(183.33F, 16.67F);
            this.Text9.Text = "Họ và tên";
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text9.WordWrap = false;
            // 
            // Text10
            // 
            this.Text10.AutoWidth = true;
            this.Text10.CanGrow = false;
            this.Text10.Font = new System.Drawing.Font("Arial", 10F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(266.67F, 120.83F);
            this.Text10.Multiline = true;
            this.Text10.Name = "Text10";
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.SizeF = new System.Drawing.SizeF(91.67F, 16.67F);
            this.Text10.Text = "Số dư đầu kỳ";
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text10.WordWrap = false;
            // 
            // Text11
            // 
            this.Text11.AutoWidth = true;
            this.Text11.CanGrow = false;
            this.Text11.Font = new System.Drawing.Font("Arial", 10F);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(500F, 120.83F);
            this.Text11.Multiline = true;
            this.Text11.Name = "Text11";
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.SizeF = new System.Drawing.SizeF(166.67F, 16.67F);
            this.Text11.Text = "Phát sinh trong kỳ";
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text11.WordWrap = false;
            // 
            // Text12
            // 
            this.Text12.AutoWidth = true;
            this.Text12.CanGrow = false;
            this.Text12.Font = new System.Drawing.Font("Arial", 10F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(708.33F, 120.83F);
            this.Text12.Multiline = true;
            this.Text12.Name = "Text12";
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.SizeF = new System.Drawing.SizeF(75F, 16.67F);
            this.Text12.Text = "Dư cuối kỳ";
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text12.WordWrap = false;
            // 
            // Text13
            // 
            this.Text13.AutoWidth = true;
            this.Text13.CanGrow = false;
            this.Text13.Font = new System.Drawing.Font("Arial", 10F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(966.67F, 120.83F);
            this.Text13.Multiline = true;
            this.Text13.Name = "Text13";
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            this.Text13.Text = "Số dư tài khoản";
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text13.WordWrap = false;
            // 
            // Text14
            // 
            this.Text14.CanGrow = false;
            this.Text14.Font = new System.Drawing.Font("Arial", 10F);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(283.33F, 150F);
            this.Text14.Multiline = true;
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
            this.Text14.Text = "Nợ";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Text15
            // 
            this.Text15.CanGrow = false;
            this.Text15.Font = new System.Drawing.Font("Arial", 10F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(383.33F, 150F);
            this.Text15.Multiline = true;
            this.Text15.Name = "Text15";
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
            this.Text15.Text = "Có";
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text15.WordWrap = false;
            // 
            // Text16
            // 
            this.Text16.CanGrow = false;
            this.Text16.Font = new System.Drawing.Font("Arial", 10F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(608.33F, 150F);
            this.Text16.Multiline = true;
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
            this.Text16.Text = "Có";
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text16.WordWrap = false;
            // 
            // Text17
            // 
            this.Text17.CanGrow = false;
            this.Text17.Font = new System.Drawing.Font("Arial", 10F);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(500F, 150F);
            this.Text17.Multiline = true;
            this.Text17.Name = "Text17";
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
            this.Text17.Text = "Nợ";
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Text19
            // 
            this.Text19.CanGrow = false;
            this.Text19.Font = new System.Drawing.Font("Arial", 10F);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(708.33F, 150F);
            this.Text19.Multiline = true;
            this.Text19.Name = "Text19";
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
            this.Text19.Text = "Nợ";
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text19.WordWrap = false;
            // 
            // Text20
            // 
            this.Text20.CanGrow = false;
            this.Text20.Font = new System.Drawing.Font("Arial", 10F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(1041.67F, 150F);
            this.Text20.Multiline = true;
            this.Text20.Name = "Text20";
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
            this.Text20.Text = "Có";
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text20.WordWrap = false;
            // 
            // Text21
            // 
            this.Text21.CanGrow = false;
            this.Text21.Font = new System.Drawing.Font("Arial", 10F);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(925F, 150F);
            this.Text21.Multiline = true;
            this.Text21.Name = "Text21";
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
            this.Text21.Text = "Nợ";
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            // 
            // Line5
            // 
            this.Line5.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line5.LineWidth = 1;
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(49F, 118.06F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(2F, 50F);
            // 
            // Line5_Dong
            // 
            this.Line5_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            this.Line5_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line5_Dong.LineWidth = 1;
            this.Line5_Dong.LocationFloat = new DevExpress.Utils.PointFloat(49F, 0F);
            this.Line5_Dong.Name = "Line5_Dong";
            this.Line5_Dong.SizeF = new System.Drawing.SizeF(2F, 34.31F);
            // 
            // Line6
            // 
            this.Line6.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line6.LineWidth = 1;
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(899F, 118.06F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(2F, 50F);
            // 
            // Line6_Dong
            // 
            this.Line6_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            this.Line6_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line6_Dong.LineWidth = 1;
            this.Line6_Dong.LocationFloat = new DevExpress.Utils.PointFloat(899F, 0F);
            this.Line6_Dong.Name = "Line6_Dong";
            this.Line6_Dong.SizeF = new System.Drawing.SizeF(2F, 34.31F);
            // 
            // Line7
            // 
            this.Line7.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line7.LineWidth = 1;
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(1007.33F, 143.06F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(2F, 25F);
            // 
            // Line7_Dong
            // 
            this.Line7_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            this.Line7_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line7_Dong.LineWidth = 1;
            this.Line7_Dong.LocationFloat = new DevExpress.Utils.PointFloat(1007.33F, 0F);
            this.Line7_Dong.Name = "Line7_Dong";
            this.Line7_Dong.SizeF = new System.Drawing.SizeF(2F, 34.31F);
            // 
            // Line8
            // 
            this.Line8.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line8.LineWidth = 1;
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(790.67F, 143.06F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(2F, 25F);
            // 
            // Line8_Dong
            // 
            this.Line8_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            this.Line8_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line8_Dong.LineWidth = 1;
            this.Line8_Dong.LocationFloat = new DevExpress.Utils.PointFloat(790.67F, 0F);
            this.Line8_Dong.Name = "Line8_Dong";
            this.Line8_Dong.SizeF = new System.Drawing.SizeF(2F, 34.31F);
            // 
            // Line9
            // 
            this.Line9.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line9.LineWidth = 1;
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(682.33F, 118.06F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(2F, 50F);
            // 
            // Line9_Dong
            // 
            this.Line9_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            this.Line9_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line9_Dong.LineWidth = 1;
            this.Line9_Dong.LocationFloat = new DevExpress.Utils.PointFloat(682.33F, 0F);
            this.Line9_Dong.Name = "Line9_Dong";
            this.Line9_Dong.SizeF = new System.Drawing.SizeF(2F, 34.31F);
            // 
            // Line10
            // 
            this.Line10.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line10.LineWidth = 1;
            this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(574F, 143.06F);
            this.Line10.Name = "Line10";
            this.Line10.SizeF = new System.Drawing.SizeF(2F, 25F);
            // 
            // Line10_Dong
            // 
            this.Line10_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            this.Line10_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line10_Dong.LineWidth = 1;
            this.Line10_Dong.LocationFloat = new DevExpress.Utils.PointFloat(574F, 0F);
            this.Line10_Dong.Name = "Line10_Dong";
            this.Line10_Dong.SizeF = new System.Drawing.SizeF(2F, 34.31F);
            // 
            // Line11
            // 
            this.Line11.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line11.LineWidth = 1;
            this.Line11.LocationFloat = new DevExpress.Utils.PointFloat(465.67F, 118.06F);
            this.Line11.Name = "Line11";
            this.Line11.SizeF = new System.Drawing.SizeF(2F, 50F);
            // 
            // Line11_Dong
            // 
            this.Line11_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            this.Line11_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line11_Dong.LineWidth = 1;
            this.Line11_Dong.LocationFloat = new DevExpress.Utils.PointFloat(465.67F, 0F);
            this.Line11_Dong.Name = "Line11_Dong";
            this.Line11_Dong.SizeF = new System.Drawing.SizeF(2F, 34.31F);
            // 
            // Line12
            // 
            this.Line12.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line12.LineWidth = 1;
            this.Line12.LocationFloat = new DevExpress.Utils.PointFloat(357.33F, 143.06F);
            this.Line12.Name = "Line12";
            this.Line12.SizeF = new System.Drawing.SizeF(2F, 25F);
            // 
            // Line12_Dong
            // 
            this.Line12_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            this.Line12_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line12_Dong.LineWidth = 1;
            this.Line12_Dong.LocationFloat = new DevExpress.Utils.PointFloat(357.33F, 0F);
            this.Line12_Dong.Name = "Line12_Dong";
            this.Line12_Dong.SizeF = new System.Drawing.SizeF(2F, 34.31F);
            // 
            // Line13
            // 
            this.Line13.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line13.LineWidth = 1;
            this.Line13.LocationFloat = new DevExpress.Utils.PointFloat(249F, 118.06F);
            this.Line13.Name = "Line13";
            this.Line13.SizeF = new System.Drawing.SizeF(2F, 50F);
            // 
            // Line13_Dong
            // 
            this.Line13_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            this.Line13_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line13_Dong.LineWidth = 1;
            this.Line13_Dong.LocationFloat = new DevExpress.Utils.PointFloat(249F, 0F);
            this.Line13_Dong.Name = "Line13_Dong";
            this.Line13_Dong.SizeF = new System.Drawing.SizeF(2F, 34.31F);
            // 
            // ThoiDiemDau1
            // 
            this.ThoiDiemDau1.CanGrow = false;
            this.ThoiDiemDau1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietBangKeChiTietCongNo.ThoiDiemDau], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \'AM\', \'PM" +
                    "\')")});
            this.ThoiDiemDau1.Font = new System.Drawing.Font("Arial", 10F);
            this.ThoiDiemDau1.ForeColor = System.Drawing.Color.Black;
            this.ThoiDiemDau1.LocationFloat = new DevExpress.Utils.PointFloat(358.33F, 120.83F);
            this.ThoiDiemDau1.Name = "ThoiDiemDau1";
            this.ThoiDiemDau1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThoiDiemDau1.SizeF = new System.Drawing.SizeF(91.67F, 16.67F);
            this.ThoiDiemDau1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.ThoiDiemDau1.WordWrap = false;
            // 
            // ThoiDiemCuoi1
            // 
            this.ThoiDiemCuoi1.CanGrow = false;
            this.ThoiDiemCuoi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietBangKeChiTietCongNo.ThoiDiemCuoi], \'dd\'\'/\'\'MM\'\'/\'\'yyyy\', \'AM\', \'PM" +
                    "\')")});
            this.ThoiDiemCuoi1.Font = new System.Drawing.Font("Arial", 10F);
            this.ThoiDiemCuoi1.ForeColor = System.Drawing.Color.Black;
            this.ThoiDiemCuoi1.LocationFloat = new DevExpress.Utils.PointFloat(783.33F, 120.83F);
            this.ThoiDiemCuoi1.Name = "ThoiDiemCuoi1";
            this.ThoiDiemCuoi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThoiDiemCuoi1.SizeF = new System.Drawing.SizeF(108.33F, 16.67F);
            this.ThoiDiemCuoi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.ThoiDiemCuoi1.WordWrap = false;
            // 
            // Line3
            // 
            this.Line3.LineWidth = 1;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(251.39F, 142.06F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(863.89F, 2F);
            // 
            // Line1
            // 
            this.Line1.LineWidth = 2;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 166.56F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(1116.67F, 3F);
            // 
            // GroupNameSoHieuTaiKhoan1
            // 
            this.GroupNameSoHieuTaiKhoan1.CanGrow = true;
            this.GroupNameSoHieuTaiKhoan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuTaiKhoan]")});
            this.GroupNameSoHieuTaiKhoan1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.GroupNameSoHieuTaiKhoan1.ForeColor = System.Drawing.Color.Black;
            this.GroupNameSoHieuTaiKhoan1.LocationFloat = new DevExpress.Utils.PointFloat(133.33F, 8.33F);
            this.GroupNameSoHieuTaiKhoan1.Name = "GroupNameSoHieuTaiKhoan1";
            this.GroupNameSoHieuTaiKhoan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupNameSoHieuTaiKhoan1.SizeF = new System.Drawing.SizeF(118.75F, 16.67F);
            this.GroupNameSoHieuTaiKhoan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.GroupNameSoHieuTaiKhoan1.WordWrap = true;
            // 
            // GroupNumber1
            // 
            this.GroupNumber1.CanGrow = false;
            this.GroupNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'\'")});
            this.GroupNumber1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.GroupNumber1.ForeColor = System.Drawing.Color.Black;
            this.GroupNumber1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.GroupNumber1.Name = "GroupNumber1";
            this.GroupNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupNumber1.SizeF = new System.Drawing.SizeF(33.33F, 16.67F);
            this.GroupNumber1.Tag = "CrGroupNumber";
            this.GroupNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.GroupNumber1.WordWrap = false;
            // 
            // SumofDuNoDauKy2
            // 
            this.SumofDuNoDauKy2.CanGrow = false;
            this.SumofDuNoDauKy2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([DuNoDauKy]), 0, \'.\', \',\', False)")});
            this.SumofDuNoDauKy2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.SumofDuNoDauKy2.ForeColor = System.Drawing.Color.Black;
            this.SumofDuNoDauKy2.LocationFloat = new DevExpress.Utils.PointFloat(250F, 8.33F);
            this.SumofDuNoDauKy2.Name = "SumofDuNoDauKy2";
            this.SumofDuNoDauKy2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofDuNoDauKy2.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofDuNoDauKy2.Summary = xrSummary1;
            this.SumofDuNoDauKy2.Tag = "CrFit";
            this.SumofDuNoDauKy2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofDuNoDauKy2.WordWrap = false;
            // 
            // SumofDuNoCuoiKy1
            // 
            this.SumofDuNoCuoiKy1.CanGrow = false;
            this.SumofDuNoCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([DuNoCuoiKy]), 0, \'.\', \',\', False)")});
            this.SumofDuNoCuoiKy1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.SumofDuNoCuoiKy1.ForeColor = System.Drawing.Color.Black;
            this.SumofDuNoCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(683.33F, 8.33F);
            this.SumofDuNoCuoiKy1.Name = "SumofDuNoCuoiKy1";
            this.SumofDuNoCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofDuNoCuoiKy1.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofDuNoCuoiKy1.Summary = xrSummary2;
            this.SumofDuNoCuoiKy1.Tag = "CrFit";
            this.SumofDuNoCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofDuNoCuoiKy1.WordWrap = false;
            // 
            // SumofDuCoDauKy1
            // 
            this.SumofDuCoDauKy1.CanGrow = false;
            this.SumofDuCoDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([DuCoDauKy]), 0, \'.\', \',\', False)")});
            this.SumofDuCoDauKy1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.SumofDuCoDauKy1.ForeColor = System.Drawing.Color.Black;
            this.SumofDuCoDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(358.33F, 8.33F);
            this.SumofDuCoDauKy1.Name = "SumofDuCoDauKy1";
            this.SumofDuCoDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofDuCoDauKy1.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofDuCoDauKy1.Summary = xrSummary3;
            this.SumofDuCoDauKy1.Tag = "CrFit";
            this.SumofDuCoDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofDuCoDauKy1.WordWrap = false;
            // 
            // SumofDuCoCuoiKy1
            // 
            this.SumofDuCoCuoiKy1.CanGrow = false;
            this.SumofDuCoCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([DuCoCuoiKy]), 0, \'.\', \',\', False)")});
            this.SumofDuCoCuoiKy1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.SumofDuCoCuoiKy1.ForeColor = System.Drawing.Color.Black;
            this.SumofDuCoCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(791.67F, 8.33F);
            this.SumofDuCoCuoiKy1.Name = "SumofDuCoCuoiKy1";
            this.SumofDuCoCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofDuCoCuoiKy1.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            xrSummary4.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofDuCoCuoiKy1.Summary = xrSummary4;
            this.SumofDuCoCuoiKy1.Tag = "CrFit";
            this.SumofDuCoCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofDuCoCuoiKy1.WordWrap = false;
            // 
            // SumofPhatSinhNoTrongKy1
            // 
            this.SumofPhatSinhNoTrongKy1.CanGrow = false;
            this.SumofPhatSinhNoTrongKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([PhatSinhNoTrongKy]), 0, \'.\', \',\', False)")});
            this.SumofPhatSinhNoTrongKy1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.SumofPhatSinhNoTrongKy1.ForeColor = System.Drawing.Color.Black;
            this.SumofPhatSinhNoTrongKy1.LocationFloat = new DevExpress.Utils.PointFloat(466.67F, 8.33F);
            this.SumofPhatSinhNoTrongKy1.Name = "SumofPhatSinhNoTrongKy1";
            this.SumofPhatSinhNoTrongKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofPhatSinhNoTrongKy1.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            xrSummary5.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofPhatSinhNoTrongKy1.Summary = xrSummary5;
            this.SumofPhatSinhNoTrongKy1.Tag = "CrFit";
            this.SumofPhatSinhNoTrongKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofPhatSinhNoTrongKy1.WordWrap = false;
            // 
            // SumofPhatSinhCoTrongKy1
            // 
            this.SumofPhatSinhCoTrongKy1.CanGrow = false;
            this.SumofPhatSinhCoTrongKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([PhatSinhCoTrongKy]), 0, \'.\', \',\', False)")});
            this.SumofPhatSinhCoTrongKy1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.SumofPhatSinhCoTrongKy1.ForeColor = System.Drawing.Color.Black;
            this.SumofPhatSinhCoTrongKy1.LocationFloat = new DevExpress.Utils.PointFloat(575F, 8.33F);
            this.SumofPhatSinhCoTrongKy1.Name = "SumofPhatSinhCoTrongKy1";
            this.SumofPhatSinhCoTrongKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofPhatSinhCoTrongKy1.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            xrSummary6.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofPhatSinhCoTrongKy1.Summary = xrSummary6;
            this.SumofPhatSinhCoTrongKy1.Tag = "CrFit";
            this.SumofPhatSinhCoTrongKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofPhatSinhCoTrongKy1.WordWrap = false;
            // 
            // SoDuNoTuyetDoi2
            // 
            this.SoDuNoTuyetDoi2.CanGrow = false;
            this.SoDuNoTuyetDoi2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Iif(sumSum([DuNoCuoiKy]) > sumSum([DuCoCuoiKy]), sumSum([DuNoCuoiKy]) - sumSum([D" +
                    "uCoCuoiKy]), 0)")});
            this.SoDuNoTuyetDoi2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.SoDuNoTuyetDoi2.ForeColor = System.Drawing.Color.Black;
            this.SoDuNoTuyetDoi2.LocationFloat = new DevExpress.Utils.PointFloat(900F, 8.33F);
            this.SoDuNoTuyetDoi2.Name = "SoDuNoTuyetDoi2";
            this.SoDuNoTuyetDoi2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoDuNoTuyetDoi2.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            xrSummary7.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SoDuNoTuyetDoi2.Summary = xrSummary7;
            this.SoDuNoTuyetDoi2.Tag = "CrFit";
            this.SoDuNoTuyetDoi2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoDuNoTuyetDoi2.TextFormatString = "{0:#,##0.00}";
            this.SoDuNoTuyetDoi2.WordWrap = false;
            // 
            // Line14
            // 
            this.Line14.LineWidth = 1;
            this.Line14.LocationFloat = new DevExpress.Utils.PointFloat(0F, 32.33F);
            this.Line14.Name = "Line14";
            this.Line14.SizeF = new System.Drawing.SizeF(1116.67F, 2F);
            // 
            // SoDuCoTuyetDoi1
            // 
            this.SoDuCoTuyetDoi1.CanGrow = false;
            this.SoDuCoTuyetDoi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(Iif(sumSum([DuCoCuoiKy]) > sumSum([DuNoCuoiKy]), sumSum([DuCoCuoiKy]) - sumSu" +
                    "m([DuNoCuoiKy]), 0), 0, \'.\', \',\', False)")});
            this.SoDuCoTuyetDoi1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.SoDuCoTuyetDoi1.ForeColor = System.Drawing.Color.Black;
            this.SoDuCoTuyetDoi1.LocationFloat = new DevExpress.Utils.PointFloat(1008.33F, 8.33F);
            this.SoDuCoTuyetDoi1.Name = "SoDuCoTuyetDoi1";
            this.SoDuCoTuyetDoi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoDuCoTuyetDoi1.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            xrSummary8.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SoDuCoTuyetDoi1.Summary = xrSummary8;
            this.SoDuCoTuyetDoi1.Tag = "CrFit";
            this.SoDuCoTuyetDoi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoDuCoTuyetDoi1.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.AutoWidth = true;
            this.Text2.CanGrow = false;
            this.Text2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(58.33F, 8.33F);
            this.Text2.Multiline = true;
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(75F, 16.67F);
            this.Text2.Text = "Tài khoản:";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text2.WordWrap = false;
            // 
            // Box2_Trai
            // 
            this.Box2_Trai.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Box2_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box2_Trai.LineWidth = 1;
            this.Box2_Trai.LocationFloat = new DevExpress.Utils.PointFloat(1.08F, 0F);
            this.Box2_Trai.Name = "Box2_Trai";
            this.Box2_Trai.SizeF = new System.Drawing.SizeF(2F, 33.26F);
            // 
            // Box2_Phai
            // 
            this.Box2_Phai.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Box2_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box2_Phai.LineWidth = 1;
            this.Box2_Phai.LocationFloat = new DevExpress.Utils.PointFloat(1113.58F, 0F);
            this.Box2_Phai.Name = "Box2_Phai";
            this.Box2_Phai.SizeF = new System.Drawing.SizeF(2F, 33.26F);
            // 
            // Box2_Tren
            // 
            this.Box2_Tren.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box2_Tren.LineWidth = 1;
            this.Box2_Tren.LocationFloat = new DevExpress.Utils.PointFloat(2.08F, 0F);
            this.Box2_Tren.Name = "Box2_Tren";
            this.Box2_Tren.SizeF = new System.Drawing.SizeF(1112.5F, 2F);
            // 
            // Box2_Duoi
            // 
            this.Box2_Duoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box2_Duoi.LineWidth = 1;
            this.Box2_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(2.08F, 32.26F);
            this.Box2_Duoi.Name = "Box2_Duoi";
            this.Box2_Duoi.SizeF = new System.Drawing.SizeF(1112.5F, 2F);
            // 
            // TenDoiTuongNghiepVu1
            // 
            this.TenDoiTuongNghiepVu1.CanGrow = true;
            this.TenDoiTuongNghiepVu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenDoiTuongNghiepVu]")});
            this.TenDoiTuongNghiepVu1.Font = new System.Drawing.Font("Arial", 9F);
            this.TenDoiTuongNghiepVu1.ForeColor = System.Drawing.Color.Black;
            this.TenDoiTuongNghiepVu1.LocationFloat = new DevExpress.Utils.PointFloat(58.33F, 8.33F);
            this.TenDoiTuongNghiepVu1.Name = "TenDoiTuongNghiepVu1";
            this.TenDoiTuongNghiepVu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoiTuongNghiepVu1.SizeF = new System.Drawing.SizeF(191.67F, 16.67F);
            this.TenDoiTuongNghiepVu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoiTuongNghiepVu1.WordWrap = true;
            // 
            // DuNoDauKy1
            // 
            this.DuNoDauKy1.CanGrow = false;
            this.DuNoDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DuNoDauKy], 0, \'.\', \',\', False)")});
            this.DuNoDauKy1.Font = new System.Drawing.Font("Arial", 10F);
            this.DuNoDauKy1.ForeColor = System.Drawing.Color.Black;
            this.DuNoDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(250F, 8.33F);
            this.DuNoDauKy1.Name = "DuNoDauKy1";
            this.DuNoDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DuNoDauKy1.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            this.DuNoDauKy1.Tag = "CrFit";
            this.DuNoDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.DuNoDauKy1.WordWrap = false;
            // 
            // DuCoDauKy1
            // 
            this.DuCoDauKy1.CanGrow = false;
            this.DuCoDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DuCoDauKy], 0, \'.\', \',\', False)")});
            this.DuCoDauKy1.Font = new System.Drawing.Font("Arial", 10F);
            this.DuCoDauKy1.ForeColor = System.Drawing.Color.Black;
            this.DuCoDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(358.33F, 8.33F);
            this.DuCoDauKy1.Name = "DuCoDauKy1";
            this.DuCoDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DuCoDauKy1.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            this.DuCoDauKy1.Tag = "CrFit";
            this.DuCoDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.DuCoDauKy1.WordWrap = false;
            // 
            // PhatSinhNoTrongKy1
            // 
            this.PhatSinhNoTrongKy1.CanGrow = false;
            this.PhatSinhNoTrongKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([PhatSinhNoTrongKy], 0, \'.\', \',\', False)")});
            this.PhatSinhNoTrongKy1.Font = new System.Drawing.Font("Arial", 10F);
            this.PhatSinhNoTrongKy1.ForeColor = System.Drawing.Color.Black;
            this.PhatSinhNoTrongKy1.LocationFloat = new DevExpress.Utils.PointFloat(466.67F, 8.33F);
            this.PhatSinhNoTrongKy1.Name = "PhatSinhNoTrongKy1";
            this.PhatSinhNoTrongKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PhatSinhNoTrongKy1.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            this.PhatSinhNoTrongKy1.Tag = "CrFit";
            this.PhatSinhNoTrongKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.PhatSinhNoTrongKy1.WordWrap = false;
            // 
            // PhatSinhCoTrongKy1
            // 
            this.PhatSinhCoTrongKy1.CanGrow = false;
            this.PhatSinhCoTrongKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([PhatSinhCoTrongKy], 0, \'.\', \',\', False)")});
            this.PhatSinhCoTrongKy1.Font = new System.Drawing.Font("Arial", 10F);
            this.PhatSinhCoTrongKy1.ForeColor = System.Drawing.Color.Black;
            this.PhatSinhCoTrongKy1.LocationFloat = new DevExpress.Utils.PointFloat(575F, 8.33F);
            this.PhatSinhCoTrongKy1.Name = "PhatSinhCoTrongKy1";
            this.PhatSinhCoTrongKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PhatSinhCoTrongKy1.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            this.PhatSinhCoTrongKy1.Tag = "CrFit";
            this.PhatSinhCoTrongKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.PhatSinhCoTrongKy1.WordWrap = false;
            // 
            // DuNoCuoiKy1
            // 
            this.DuNoCuoiKy1.CanGrow = false;
            this.DuNoCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DuNoCuoiKy], 0, \'.\', \',\', False)")});
            this.DuNoCuoiKy1.Font = new System.Drawing.Font("Arial", 10F);
            this.DuNoCuoiKy1.ForeColor = System.Drawing.Color.Black;
            this.DuNoCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(683.33F, 8.33F);
            this.DuNoCuoiKy1.Name = "DuNoCuoiKy1";
            this.DuNoCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DuNoCuoiKy1.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            this.DuNoCuoiKy1.Tag = "CrFit";
            this.DuNoCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.DuNoCuoiKy1.WordWrap = false;
            // 
            // DuCoCuoiKy1
            // 
            this.DuCoCuoiKy1.CanGrow = false;
            this.DuCoCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DuCoCuoiKy], 0, \'.\', \',\', False)")});
            this.DuCoCuoiKy1.Font = new System.Drawing.Font("Arial", 10F);
            this.DuCoCuoiKy1.ForeColor = System.Drawing.Color.Black;
            this.DuCoCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(791.67F, 8.33F);
            this.DuCoCuoiKy1.Name = "DuCoCuoiKy1";
            this.DuCoCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DuCoCuoiKy1.SizeF = new System.Drawing.SizeF(100F, 16.67F);
            this.DuCoCuoiKy1.Tag = "CrFit";
            this.DuCoCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.DuCoCuoiKy1.WordWrap = false;
            // 
            // RecordNumber1
            // 
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(33.33F, 16.67F);
            xrSummary9.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.Summary = xrSummary9;
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.RecordNumber1.WordWrap = false;
            // 
            // Line15
            // 
            this.Line15.LineWidth = 1;
            this.Line15.LocationFloat = new DevExpress.Utils.PointFloat(0F, 32.33F);
            this.Line15.Name = "Line15";
            this.Line15.SizeF = new System.Drawing.SizeF(1116.67F, 2F);
            // 
            // PageNumber1
            // 
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(1050F, 4.24F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.SizeF = new System.Drawing.SizeF(63.54F, 16.67F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsBangKeCongNo1
            // 
            this.dsBangKeCongNo1.DataSetName = "ReportTemplates.CongNo.BangKeChiTietCongNo.DsBangKeCongNo";
            this.dsBangKeCongNo1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportBangKeChiTietCongNo
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.GroupHeader1,
            this.Detail,
            this.GroupFooter1,
            this.ReportFooter,
            this.PageFooter});
            this.DataMember = "KhoanMucBangKeChiTietCongNo";
            this.DataSource = this.dsBangKeCongNo1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsBangKeCongNo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
