/*
 * Builds a DevExpress report that prints a cash fund ledger on A4 portrait paper. It is bound to a
 * DsSoQuy dataset, and each KhoanMucSoQuyTienMat row prints as one Detail line. Header labels pull
 * the company name, address, account and period from two other tables. The footer totals the
 * receipt and payment columns over the whole report, and a sub-band below it carries the signature
 * block and page count.
 */
using DevExpress.XtraReports.UI;
using GeneralLibs;

namespace ReportTemplates.QuanLyQuy.SoQuy
{
    public class XtraReportSoQuyTienMat : DevExpress.XtraReports.UI.XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private PageHeaderBand PageHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        private SubBand ReportFooter_Sub1;
        private PageFooterBand PageFooter;
        private XRLabel Text13;
        private XRLabel Text14;
        private XRLabel Text16;
        private XRLabel Text21;
        private XRLabel Text25;
        private XRLabel Text41;
        private XRLabel KyBaoCao1;
        /// <summary>
        /// Together with Box6_Phai, this draws the table's outer frame from ReportHeader y=175 down
        /// to ReportFooter y=28.06. The frame meets Box6_Tren (y=173.5) and Box6_Duoi (y=26.56).
        /// </summary>
        private XRCrossBandLine Box6_Trai;
        private XRCrossBandLine Box6_Phai;
        private XRLine Box6_Tren;
        private XRLine Box6_Duoi;
        private XRLine Box6_DongTrang;
        private XRLabel Text11;
        private XRLine Line14;
        private XRLabel Text8;
        private XRLabel Text10;
        private XRLabel Text9;
        private XRLabel Text5;
        private XRLabel Text7;
        private XRLabel Text2;
        private XRLabel Text6;
        private XRLabel Text1;
        private XRLabel Text3;
        private XRLabel Text42;
        private XRLine Line2;
        private XRLine Line3;
        private XRLine Line7;
        /// <summary>
        /// The Detail "_Dong" lines are anchored top and bottom so they stretch when DienGiai1
        /// grows. They sit at the same x as the header rules (65.67, 132.33, 215.67, 299), which
        /// keeps the columns continuous.
        /// </summary>
        private XRLine Line7_Dong;
        private XRLine Line13;
        private XRLine Line13_Dong;
        private XRLine Line4;
        private XRLine Line4_Dong;
        /// <summary>
        /// Line12, Line17 and Line11 split the amount columns at x=474.5, 574.5 and 674.5, running
        /// from the header down to the footer.
        /// </summary>
        private XRCrossBandLine Line12;
        private XRCrossBandLine Line17;
        private XRCrossBandLine Line11;
        private XRLine Line8;
        private XRLine Line16;
        private XRLine Line16_Dong;
        private XRLabel DuNoDauKy1;
        private XRLabel TenDoanhNghiep1;
        private XRLabel DiaChi1;
        private XRLabel TaiKhoan1;
        private XRLine Line15;
        private XRLine Line15_Cuoi;
        private XRLabel Ngay1;
        private XRLabel NgayGhiSo1;
        private XRLabel SoHieuChungTuThu1;
        private XRLabel SoHieuChungTuChi1;
        private XRLabel DienGiai1;
        private XRLabel No1;
        private XRLabel Co1;
        private XRLabel Ton1;
        /// <summary>
        /// Both sums run over the whole report, not per page.
        /// </summary>
        private XRLabel SumofCo1;
        private XRLabel SumofNo1;
        private XRLabel Text4;
        private XRLine Line19;
        private XRLabel Text29;
        private XRLabel Text12;
        private XRLabel Text24;
        private XRLabel Text26;
        private XRLabel Text27;
        private XRLabel Text28;
        private XRLabel Text23;
        private XRLabel PrintDate1;
        private XRLine Line5;
        private XRPageInfo TotalPageCount1;
        private XRLabel Text30;
        private XRPageInfo TotalPageCount2;
        private XRLine Line6;
        private XRLine Line1;
        private XRLabel Text31;
        private XRPageInfo PageNumber1;
        /// <summary>
        /// Bare fields such as [Ngay] resolve against DataMember KhoanMucSoQuyTienMat, while
        /// qualified ones name other tables.
        /// </summary>
        private DsSoQuy dsSoQuy1;

        private System.ComponentModel.IContainer components = null;

        public XtraReportSoQuyTienMat()
        {
            // The expression bindings set up in InitializeComponent call CrNum and CrDate, so
            // registration happens first.
            XtraCrystalFunctions.Register();
            InitializeComponent();
            // The attach calls need the bands and controls that InitializeComponent has just
            // created.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
            XtraCrystalFunctions.AttachGroupNumber(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The usable width is 827 − 25 − 25 = 777, which fits the 776.04-wide frame.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            ReportHeader = new ReportHeaderBand();
            PageHeader = new PageHeaderBand();
            Detail = new DetailBand();
            ReportFooter = new ReportFooterBand();
            ReportFooter_Sub1 = new SubBand();
            PageFooter = new PageFooterBand();
            Text13 = new XRLabel();
            Text14 = new XRLabel();
            Text16 = new XRLabel();
            Text21 = new XRLabel();
            Text25 = new XRLabel();
            Text41 = new XRLabel();
            KyBaoCao1 = new XRLabel();
            Box6_Trai = new XRCrossBandLine();
            Box6_Phai = new XRCrossBandLine();
            Box6_Tren = new XRLine();
            Box6_Duoi = new XRLine();
            Box6_DongTrang = new XRLine();
            Text11 = new XRLabel();
            Line14 = new XRLine();
            Text8 = new XRLabel();
            Text10 = new XRLabel();
            Text9 = new XRLabel();
            Text5 = new XRLabel();
            Text7 = new XRLabel();
            Text2 = new XRLabel();
            Text6 = new XRLabel();
            Text1 = new XRLabel();
            Text3 = new XRLabel();
            Text42 = new XRLabel();
            Line2 = new XRLine();
            Line3 = new XRLine();
            Line7 = new XRLine();
            Line7_Dong = new XRLine();
            Line13 = new XRLine();
            Line13_Dong = new XRLine();
            Line4 = new XRLine();
            Line4_Dong = new XRLine();
            Line12 = new XRCrossBandLine();
            Line17 = new XRCrossBandLine();
            Line11 = new XRCrossBandLine();
            Line8 = new XRLine();
            Line16 = new XRLine();
            Line16_Dong = new XRLine();
            DuNoDauKy1 = new XRLabel();
            TenDoanhNghiep1 = new XRLabel();
            DiaChi1 = new XRLabel();
            TaiKhoan1 = new XRLabel();
            Line15 = new XRLine();
            Line15_Cuoi = new XRLine();
            Ngay1 = new XRLabel();
            NgayGhiSo1 = new XRLabel();
            SoHieuChungTuThu1 = new XRLabel();
            SoHieuChungTuChi1 = new XRLabel();
            DienGiai1 = new XRLabel();
            No1 = new XRLabel();
            Co1 = new XRLabel();
            Ton1 = new XRLabel();
            SumofCo1 = new XRLabel();
            SumofNo1 = new XRLabel();
            Text4 = new XRLabel();
            Line19 = new XRLine();
            Text29 = new XRLabel();
            Text12 = new XRLabel();
            Text24 = new XRLabel();
            Text26 = new XRLabel();
            Text27 = new XRLabel();
            Text28 = new XRLabel();
            Text23 = new XRLabel();
            PrintDate1 = new XRLabel();
            Line5 = new XRLine();
            TotalPageCount1 = new XRPageInfo();
            Text30 = new XRLabel();
            TotalPageCount2 = new XRPageInfo();
            Line6 = new XRLine();
            Line1 = new XRLine();
            Text31 = new XRLabel();
            PageNumber1 = new XRPageInfo();
            dsSoQuy1 = new DsSoQuy();
            ((System.ComponentModel.ISupportInitialize)dsSoQuy1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 25F;
            TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 0.21F;
            BottomMargin.Name = "BottomMargin";
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new XRControl[] { Box6_Tren, Line14, Line2, Line3, Line7, Line13, Line4, Line8, Line16, Text13, Text14, Text16, Text21, Text25, Text41, KyBaoCao1, Text11, Text8, Text10, Text9, Text5, Text7, Text2, Text6, Text1, Text3, Text42, DuNoDauKy1, TenDoanhNghiep1, DiaChi1, TaiKhoan1 });
            ReportHeader.HeightF = 275F;
            ReportHeader.KeepTogether = true;
            ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            PageHeader.HeightF = 0F;
            PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { Line7_Dong, Line13_Dong, Line4_Dong, Line16_Dong, Line15, Ngay1, NgayGhiSo1, SoHieuChungTuThu1, SoHieuChungTuChi1, DienGiai1, No1, Co1, Ton1 });
            Detail.HeightF = 25F;
            Detail.KeepTogether = true;
            Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            ReportFooter.Controls.AddRange(new XRControl[] { Box6_Duoi, Line15_Cuoi, Line19, SumofCo1, SumofNo1, Text4 });
            ReportFooter.HeightF = 28.12F;
            ReportFooter.KeepTogether = true;
            ReportFooter.Name = "ReportFooter";
            // 
            // ReportFooter_Sub1
            // 
            ReportFooter_Sub1.Controls.AddRange(new XRControl[] { Line5, Line6, Line1, Text29, Text12, Text24, Text26, Text27, Text28, Text23, PrintDate1, TotalPageCount1, Text30, TotalPageCount2, Text31 });
            ReportFooter_Sub1.HeightF = 233.33F;
            ReportFooter_Sub1.KeepTogether = true;
            ReportFooter.SubBands.AddRange(new SubBand[] { ReportFooter_Sub1 });
            ReportFooter_Sub1.Name = "ReportFooter_Sub1";
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new XRControl[] { Box6_DongTrang, PageNumber1 });
            PageFooter.HeightF = 15.69F;
            PageFooter.Name = "PageFooter";
            // 
            // Text13
            // 
            Text13.LocationFloat = new DevExpress.Utils.PointFloat(508.33F, 33.33F);
            Text13.Name = "Text13";
            Text13.SizeF = new System.Drawing.SizeF(266.67F, 41.67F);
            Text13.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            Text13.ForeColor = System.Drawing.Color.Black;
            Text13.Text = "(Ban hành theo QĐ số 15/2006/QĐ-BTC \r\nngày 20/3/2006 của Bộ trường BTC)";
            Text13.Multiline = true;
            Text13.CanGrow = false;
            Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text14
            // 
            Text14.LocationFloat = new DevExpress.Utils.PointFloat(225F, 83.33F);
            Text14.Name = "Text14";
            Text14.SizeF = new System.Drawing.SizeF(308.33F, 33.33F);
            Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            Text14.ForeColor = System.Drawing.Color.Black;
            Text14.Text = "SỔ QUỸ TIỀN MẶT";
            Text14.Multiline = true;
            Text14.CanGrow = false;
            Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text14.WordWrap = false;
            // 
            // Text16
            // 
            Text16.LocationFloat = new DevExpress.Utils.PointFloat(541.67F, 8.33F);
            Text16.Name = "Text16";
            Text16.SizeF = new System.Drawing.SizeF(200F, 25F);
            Text16.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            Text16.ForeColor = System.Drawing.Color.Black;
            Text16.Text = "Mẫu số S07a-DN";
            Text16.Multiline = true;
            Text16.CanGrow = false;
            Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text16.WordWrap = false;
            // 
            // Text21
            // 
            Text21.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            Text21.Name = "Text21";
            Text21.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            Text21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            Text21.ForeColor = System.Drawing.Color.Black;
            Text21.Text = "Đơn vị:........................";
            Text21.Multiline = true;
            Text21.CanGrow = false;
            Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text21.WordWrap = false;
            Text21.AutoWidth = true;
            // 
            // Text25
            // 
            Text25.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 33.33F);
            Text25.Name = "Text25";
            Text25.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            Text25.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            Text25.ForeColor = System.Drawing.Color.Black;
            Text25.Text = "Địa chỉ:......................";
            Text25.Multiline = true;
            Text25.CanGrow = false;
            Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text25.WordWrap = false;
            Text25.AutoWidth = true;
            // 
            // Text41
            // 
            Text41.LocationFloat = new DevExpress.Utils.PointFloat(300F, 116.67F);
            Text41.Name = "Text41";
            Text41.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            Text41.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            Text41.ForeColor = System.Drawing.Color.Black;
            Text41.Text = "Tài khoản:...............";
            Text41.Multiline = true;
            Text41.CanGrow = false;
            Text41.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text41.WordWrap = false;
            Text41.AutoWidth = true;
            // 
            // KyBaoCao1
            // 
            KyBaoCao1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietSoQuyTienMat.KyBaoCao]") });
            KyBaoCao1.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 141.67F);
            KyBaoCao1.Name = "KyBaoCao1";
            KyBaoCao1.SizeF = new System.Drawing.SizeF(575F, 25F);
            KyBaoCao1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            KyBaoCao1.ForeColor = System.Drawing.Color.Black;
            KyBaoCao1.CanGrow = false;
            KyBaoCao1.Tag = "CrFit:0.85";
            KyBaoCao1.WordWrap = false;
            KyBaoCao1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            KyBaoCao1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Box6_Trai
            // 
            Box6_Trai.StartBand = ReportHeader;
            Box6_Trai.EndBand = ReportFooter;
            Box6_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 175F);
            Box6_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 28.06F);
            Box6_Trai.WidthF = 2F;
            Box6_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Box6_Trai.Name = "Box6_Trai";
            // 
            // Box6_Phai
            // 
            Box6_Phai.StartBand = ReportHeader;
            Box6_Phai.EndBand = ReportFooter;
            Box6_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(774.04F, 175F);
            Box6_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(774.04F, 28.06F);
            Box6_Phai.WidthF = 2F;
            Box6_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Box6_Phai.Name = "Box6_Phai";
            // 
            // Box6_Tren
            // 
            Box6_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 173.5F);
            Box6_Tren.Name = "Box6_Tren";
            Box6_Tren.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            Box6_Tren.LineWidth = 2;
            // 
            // Box6_Duoi
            // 
            Box6_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 26.56F);
            Box6_Duoi.Name = "Box6_Duoi";
            Box6_Duoi.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            Box6_Duoi.LineWidth = 2;
            // 
            // Box6_DongTrang
            // 
            Box6_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            Box6_DongTrang.Name = "Box6_DongTrang";
            Box6_DongTrang.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            Box6_DongTrang.LineWidth = 2;
            // 
            // Text11
            // 
            Text11.LocationFloat = new DevExpress.Utils.PointFloat(683.33F, 208.33F);
            Text11.Name = "Text11";
            Text11.SizeF = new System.Drawing.SizeF(83.33F, 25F);
            Text11.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text11.ForeColor = System.Drawing.Color.Black;
            Text11.Text = "Số tồn";
            Text11.Multiline = true;
            Text11.CanGrow = false;
            Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text11.WordWrap = false;
            // 
            // Line14
            // 
            Line14.LocationFloat = new DevExpress.Utils.PointFloat(133.33F, 207.68F);
            Line14.Name = "Line14";
            Line14.SizeF = new System.Drawing.SizeF(166.67F, 2F);
            Line14.LineWidth = 1;
            // 
            // Text8
            // 
            Text8.LocationFloat = new DevExpress.Utils.PointFloat(591.67F, 208.33F);
            Text8.Name = "Text8";
            Text8.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text8.ForeColor = System.Drawing.Color.Black;
            Text8.Text = "Chi";
            Text8.Multiline = true;
            Text8.CanGrow = false;
            Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text8.WordWrap = false;
            // 
            // Text10
            // 
            Text10.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 175F);
            Text10.Name = "Text10";
            Text10.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            Text10.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text10.ForeColor = System.Drawing.Color.Black;
            Text10.Text = "Số tiền";
            Text10.Multiline = true;
            Text10.CanGrow = false;
            Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text10.WordWrap = false;
            // 
            // Text9
            // 
            Text9.LocationFloat = new DevExpress.Utils.PointFloat(483.33F, 208.33F);
            Text9.Name = "Text9";
            Text9.SizeF = new System.Drawing.SizeF(75F, 25F);
            Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text9.ForeColor = System.Drawing.Color.Black;
            Text9.Text = "Thu";
            Text9.Multiline = true;
            Text9.CanGrow = false;
            Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text9.WordWrap = false;
            // 
            // Text5
            // 
            Text5.LocationFloat = new DevExpress.Utils.PointFloat(308.33F, 191.67F);
            Text5.Name = "Text5";
            Text5.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            Text5.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text5.ForeColor = System.Drawing.Color.Black;
            Text5.Text = "Diễn giải";
            Text5.Multiline = true;
            Text5.CanGrow = false;
            Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text5.WordWrap = false;
            // 
            // Text7
            // 
            Text7.LocationFloat = new DevExpress.Utils.PointFloat(225F, 216.67F);
            Text7.Name = "Text7";
            Text7.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            Text7.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text7.ForeColor = System.Drawing.Color.Black;
            Text7.Text = "Chi";
            Text7.Multiline = true;
            Text7.CanGrow = false;
            Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text7.WordWrap = false;
            // 
            // Text2
            // 
            Text2.LocationFloat = new DevExpress.Utils.PointFloat(158.33F, 183.33F);
            Text2.Name = "Text2";
            Text2.SizeF = new System.Drawing.SizeF(125F, 25F);
            Text2.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text2.ForeColor = System.Drawing.Color.Black;
            Text2.Text = "Số hiệu chứng từ";
            Text2.Multiline = true;
            Text2.CanGrow = false;
            Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text2.WordWrap = false;
            // 
            // Text6
            // 
            Text6.LocationFloat = new DevExpress.Utils.PointFloat(133.33F, 216.67F);
            Text6.Name = "Text6";
            Text6.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            Text6.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text6.ForeColor = System.Drawing.Color.Black;
            Text6.Text = "Thu";
            Text6.Multiline = true;
            Text6.CanGrow = false;
            Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text6.WordWrap = false;
            // 
            // Text1
            // 
            Text1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 175F);
            Text1.Name = "Text1";
            Text1.SizeF = new System.Drawing.SizeF(66.67F, 66.67F);
            Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text1.ForeColor = System.Drawing.Color.Black;
            Text1.Text = "Ngày tháng\r\nchứng từ";
            Text1.Multiline = true;
            Text1.CanGrow = false;
            Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text3
            // 
            Text3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 183.33F);
            Text3.Name = "Text3";
            Text3.SizeF = new System.Drawing.SizeF(66.67F, 58.33F);
            Text3.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text3.ForeColor = System.Drawing.Color.Black;
            Text3.Text = "Ngày tháng \r\nghi sổ";
            Text3.Multiline = true;
            Text3.CanGrow = false;
            Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text42
            // 
            Text42.LocationFloat = new DevExpress.Utils.PointFloat(308.33F, 250F);
            Text42.Name = "Text42";
            Text42.SizeF = new System.Drawing.SizeF(158.33F, 24.93F);
            Text42.Font = new System.Drawing.Font("Arial", 9F);
            Text42.ForeColor = System.Drawing.Color.Black;
            Text42.Text = "- Số tồn đầu kỳ";
            Text42.Multiline = true;
            Text42.CanGrow = false;
            Text42.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text42.WordWrap = false;
            Text42.AutoWidth = true;
            // 
            // Line2
            // 
            Line2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 240.17F);
            Line2.Name = "Line2";
            Line2.SizeF = new System.Drawing.SizeF(775F, 3F);
            Line2.LineWidth = 2;
            // 
            // Line3
            // 
            Line3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 274F);
            Line3.Name = "Line3";
            Line3.SizeF = new System.Drawing.SizeF(775F, 2F);
            Line3.LineWidth = 1;
            // 
            // Line7
            // 
            Line7.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            Line7.LocationFloat = new DevExpress.Utils.PointFloat(65.67F, 176.39F);
            Line7.Name = "Line7";
            Line7.SizeF = new System.Drawing.SizeF(2F, 98.61F);
            Line7.LineWidth = 1;
            // 
            // Line7_Dong
            // 
            Line7_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            Line7_Dong.LocationFloat = new DevExpress.Utils.PointFloat(65.67F, 0F);
            Line7_Dong.Name = "Line7_Dong";
            Line7_Dong.SizeF = new System.Drawing.SizeF(2F, 25F);
            Line7_Dong.LineWidth = 1;
            Line7_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom;
            // 
            // Line13
            // 
            Line13.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            Line13.LocationFloat = new DevExpress.Utils.PointFloat(132.33F, 176.39F);
            Line13.Name = "Line13";
            Line13.SizeF = new System.Drawing.SizeF(2F, 98.61F);
            Line13.LineWidth = 1;
            // 
            // Line13_Dong
            // 
            Line13_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            Line13_Dong.LocationFloat = new DevExpress.Utils.PointFloat(132.33F, 0F);
            Line13_Dong.Name = "Line13_Dong";
            Line13_Dong.SizeF = new System.Drawing.SizeF(2F, 25F);
            Line13_Dong.LineWidth = 1;
            Line13_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom;
            // 
            // Line4
            // 
            Line4.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            Line4.LocationFloat = new DevExpress.Utils.PointFloat(299F, 176.39F);
            Line4.Name = "Line4";
            Line4.SizeF = new System.Drawing.SizeF(2F, 98.61F);
            Line4.LineWidth = 1;
            // 
            // Line4_Dong
            // 
            Line4_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            Line4_Dong.LocationFloat = new DevExpress.Utils.PointFloat(299F, 0F);
            Line4_Dong.Name = "Line4_Dong";
            Line4_Dong.SizeF = new System.Drawing.SizeF(2F, 25F);
            Line4_Dong.LineWidth = 1;
            Line4_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom;
            // 
            // Line12
            // 
            Line12.StartBand = ReportHeader;
            Line12.EndBand = ReportFooter;
            Line12.StartPointFloat = new DevExpress.Utils.PointFloat(474.5F, 176.39F);
            Line12.EndPointFloat = new DevExpress.Utils.PointFloat(474.5F, 25F);
            Line12.WidthF = 1F;
            Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line12.Name = "Line12";
            // 
            // Line17
            // 
            Line17.StartBand = ReportHeader;
            Line17.EndBand = ReportFooter;
            Line17.StartPointFloat = new DevExpress.Utils.PointFloat(574.5F, 209.72F);
            Line17.EndPointFloat = new DevExpress.Utils.PointFloat(574.5F, 25F);
            Line17.WidthF = 1F;
            Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line17.Name = "Line17";
            // 
            // Line11
            // 
            Line11.StartBand = ReportHeader;
            Line11.EndBand = ReportFooter;
            Line11.StartPointFloat = new DevExpress.Utils.PointFloat(674.5F, 209.72F);
            Line11.EndPointFloat = new DevExpress.Utils.PointFloat(674.5F, 25F);
            Line11.WidthF = 1F;
            Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line11.Name = "Line11";
            // 
            // Line8
            // 
            Line8.LocationFloat = new DevExpress.Utils.PointFloat(475F, 207.33F);
            Line8.Name = "Line8";
            Line8.SizeF = new System.Drawing.SizeF(300F, 2F);
            Line8.LineWidth = 1;
            // 
            // Line16
            // 
            Line16.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            Line16.LocationFloat = new DevExpress.Utils.PointFloat(215.67F, 208.33F);
            Line16.Name = "Line16";
            Line16.SizeF = new System.Drawing.SizeF(2F, 66.67F);
            Line16.LineWidth = 1;
            // 
            // Line16_Dong
            // 
            Line16_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            Line16_Dong.LocationFloat = new DevExpress.Utils.PointFloat(215.67F, 0F);
            Line16_Dong.Name = "Line16_Dong";
            Line16_Dong.SizeF = new System.Drawing.SizeF(2F, 25F);
            Line16_Dong.LineWidth = 1;
            Line16_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom;
            // 
            // DuNoDauKy1
            // 
            DuNoDauKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietSoQuyTienMat.DuNoDauKy], 0, '.', ',', True)") });
            DuNoDauKy1.LocationFloat = new DevExpress.Utils.PointFloat(675F, 250F);
            DuNoDauKy1.Name = "DuNoDauKy1";
            DuNoDauKy1.SizeF = new System.Drawing.SizeF(91.67F, 14.51F);
            DuNoDauKy1.Font = new System.Drawing.Font("Arial", 9F);
            DuNoDauKy1.ForeColor = System.Drawing.Color.Black;
            DuNoDauKy1.CanGrow = false;
            DuNoDauKy1.Tag = "CrFit";
            DuNoDauKy1.WordWrap = false;
            DuNoDauKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DuNoDauKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // TenDoanhNghiep1
            // 
            TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]") });
            TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(67.71F, 10.42F);
            TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(423.96F, 15.97F);
            TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            TenDoanhNghiep1.CanGrow = false;
            TenDoanhNghiep1.Tag = "CrFit:0.85";
            TenDoanhNghiep1.WordWrap = false;
            TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChi1
            // 
            DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]") });
            DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 33.33F);
            DiaChi1.Name = "DiaChi1";
            DiaChi1.SizeF = new System.Drawing.SizeF(425F, 15.97F);
            DiaChi1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            DiaChi1.ForeColor = System.Drawing.Color.Black;
            DiaChi1.CanGrow = false;
            DiaChi1.Tag = "CrFit:0.85";
            DiaChi1.WordWrap = false;
            DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TaiKhoan1
            // 
            TaiKhoan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietSoQuyTienMat.TaiKhoan]") });
            TaiKhoan1.LocationFloat = new DevExpress.Utils.PointFloat(383.33F, 116.67F);
            TaiKhoan1.Name = "TaiKhoan1";
            TaiKhoan1.SizeF = new System.Drawing.SizeF(138.54F, 15.97F);
            TaiKhoan1.Font = new System.Drawing.Font("Arial", 10F);
            TaiKhoan1.ForeColor = System.Drawing.Color.Black;
            TaiKhoan1.CanGrow = false;
            TaiKhoan1.Tag = "CrFit:0.85";
            TaiKhoan1.WordWrap = false;
            TaiKhoan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TaiKhoan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line15
            // 
            Line15.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0.39F);
            Line15.Name = "Line15";
            Line15.SizeF = new System.Drawing.SizeF(775F, 2F);
            Line15.LineWidth = 1;
            Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line15_Cuoi
            // 
            Line15_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0.39F);
            Line15_Cuoi.Name = "Line15_Cuoi";
            Line15_Cuoi.SizeF = new System.Drawing.SizeF(775F, 2F);
            Line15_Cuoi.LineWidth = 1;
            Line15_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Ngay1
            // 
            Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], 'dd''/''MM''/''yyyy', 'AM', 'PM')") });
            Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(75F, 8.33F);
            Ngay1.Name = "Ngay1";
            Ngay1.SizeF = new System.Drawing.SizeF(58.33F, 12.85F);
            Ngay1.Font = new System.Drawing.Font("Arial", 8F);
            Ngay1.ForeColor = System.Drawing.Color.Black;
            Ngay1.CanGrow = false;
            Ngay1.WordWrap = false;
            Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // NgayGhiSo1
            // 
            NgayGhiSo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([NgayGhiSo], 'dd''/''MM''/''yyyy', 'AM', 'PM')") });
            NgayGhiSo1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            NgayGhiSo1.Name = "NgayGhiSo1";
            NgayGhiSo1.SizeF = new System.Drawing.SizeF(60.69F, 12.85F);
            NgayGhiSo1.Font = new System.Drawing.Font("Arial", 8F);
            NgayGhiSo1.ForeColor = System.Drawing.Color.Black;
            NgayGhiSo1.CanGrow = false;
            NgayGhiSo1.WordWrap = false;
            NgayGhiSo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            NgayGhiSo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoHieuChungTuThu1
            // 
            SoHieuChungTuThu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuChungTuThu]") });
            SoHieuChungTuThu1.LocationFloat = new DevExpress.Utils.PointFloat(141.67F, 8.33F);
            SoHieuChungTuThu1.Name = "SoHieuChungTuThu1";
            SoHieuChungTuThu1.SizeF = new System.Drawing.SizeF(75F, 15.97F);
            SoHieuChungTuThu1.Font = new System.Drawing.Font("Arial", 8F);
            SoHieuChungTuThu1.ForeColor = System.Drawing.Color.Black;
            SoHieuChungTuThu1.CanGrow = false;
            SoHieuChungTuThu1.Tag = "CrFit:0.85";
            SoHieuChungTuThu1.WordWrap = false;
            SoHieuChungTuThu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            SoHieuChungTuThu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SoHieuChungTuChi1
            // 
            SoHieuChungTuChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuChungTuChi]") });
            SoHieuChungTuChi1.LocationFloat = new DevExpress.Utils.PointFloat(225F, 8.33F);
            SoHieuChungTuChi1.Name = "SoHieuChungTuChi1";
            SoHieuChungTuChi1.SizeF = new System.Drawing.SizeF(75F, 15.97F);
            SoHieuChungTuChi1.Font = new System.Drawing.Font("Arial", 8F);
            SoHieuChungTuChi1.ForeColor = System.Drawing.Color.Black;
            SoHieuChungTuChi1.CanGrow = false;
            SoHieuChungTuChi1.Tag = "CrFit:0.85";
            SoHieuChungTuChi1.WordWrap = false;
            SoHieuChungTuChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            SoHieuChungTuChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DienGiai1
            // 
            DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DienGiai]") });
            DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(305.56F, 8.33F);
            DienGiai1.Name = "DienGiai1";
            DienGiai1.SizeF = new System.Drawing.SizeF(166.32F, 15.97F);
            DienGiai1.Font = new System.Drawing.Font("Arial", 8F);
            DienGiai1.ForeColor = System.Drawing.Color.Black;
            DienGiai1.CanGrow = true;
            DienGiai1.WordWrap = true;
            DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // No1
            // 
            No1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([No], 0, '.', ',', True)") });
            No1.LocationFloat = new DevExpress.Utils.PointFloat(475F, 8.33F);
            No1.Name = "No1";
            No1.SizeF = new System.Drawing.SizeF(91.67F, 12.85F);
            No1.Font = new System.Drawing.Font("Arial", 8F);
            No1.ForeColor = System.Drawing.Color.Black;
            No1.CanGrow = false;
            No1.Tag = "CrFit";
            No1.WordWrap = false;
            No1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            No1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Co1
            // 
            Co1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Co], 0, '.', ',', True)") });
            Co1.LocationFloat = new DevExpress.Utils.PointFloat(575F, 8.33F);
            Co1.Name = "Co1";
            Co1.SizeF = new System.Drawing.SizeF(91.67F, 12.85F);
            Co1.Font = new System.Drawing.Font("Arial", 8F);
            Co1.ForeColor = System.Drawing.Color.Black;
            Co1.CanGrow = false;
            Co1.Tag = "CrFit";
            Co1.WordWrap = false;
            Co1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Co1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Ton1
            // 
            Ton1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Ton], 0, '.', ',', True)") });
            Ton1.LocationFloat = new DevExpress.Utils.PointFloat(675F, 8.33F);
            Ton1.Name = "Ton1";
            Ton1.SizeF = new System.Drawing.SizeF(91.67F, 12.85F);
            Ton1.Font = new System.Drawing.Font("Arial", 8F);
            Ton1.ForeColor = System.Drawing.Color.Black;
            Ton1.CanGrow = false;
            Ton1.Tag = "CrFit";
            Ton1.WordWrap = false;
            Ton1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Ton1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // SumofCo1
            // 
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            SumofCo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([Co]), 0, '.', ',', False)") });
            SumofCo1.LocationFloat = new DevExpress.Utils.PointFloat(575F, 6.11F);
            SumofCo1.Name = "SumofCo1";
            SumofCo1.SizeF = new System.Drawing.SizeF(90.14F, 13.33F);
            SumofCo1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            SumofCo1.ForeColor = System.Drawing.Color.Black;
            SumofCo1.CanGrow = false;
            SumofCo1.Tag = "CrFit";
            SumofCo1.WordWrap = false;
            SumofCo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            SumofCo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            SumofCo1.Summary = xrSummary1;
            // 
            // SumofNo1
            // 
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            SumofNo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([No]), 0, '.', ',', False)") });
            SumofNo1.LocationFloat = new DevExpress.Utils.PointFloat(475F, 6.11F);
            SumofNo1.Name = "SumofNo1";
            SumofNo1.SizeF = new System.Drawing.SizeF(90.14F, 13.33F);
            SumofNo1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            SumofNo1.ForeColor = System.Drawing.Color.Black;
            SumofNo1.CanGrow = false;
            SumofNo1.Tag = "CrFit";
            SumofNo1.WordWrap = false;
            SumofNo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            SumofNo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            SumofNo1.Summary = xrSummary2;
            // 
            // Text4
            // 
            Text4.LocationFloat = new DevExpress.Utils.PointFloat(300F, 2.78F);
            Text4.Name = "Text4";
            Text4.SizeF = new System.Drawing.SizeF(66.67F, 16.67F);
            Text4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            Text4.ForeColor = System.Drawing.Color.Black;
            Text4.Text = "Tổng";
            Text4.Multiline = true;
            Text4.CanGrow = false;
            Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text4.WordWrap = false;
            // 
            // Line19
            // 
            Line19.LocationFloat = new DevExpress.Utils.PointFloat(3.47F, 0F);
            Line19.Name = "Line19";
            Line19.SizeF = new System.Drawing.SizeF(772.22F, 2F);
            Line19.LineWidth = 1;
            // 
            // Text29
            // 
            Text29.LocationFloat = new DevExpress.Utils.PointFloat(0F, 13.89F);
            Text29.Name = "Text29";
            Text29.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            Text29.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text29.ForeColor = System.Drawing.Color.Black;
            Text29.Text = "Sổ này có";
            Text29.Multiline = true;
            Text29.CanGrow = false;
            Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text29.WordWrap = false;
            Text29.AutoWidth = true;
            // 
            // Text12
            // 
            Text12.LocationFloat = new DevExpress.Utils.PointFloat(583.33F, 163.89F);
            Text12.Name = "Text12";
            Text12.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            Text12.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text12.ForeColor = System.Drawing.Color.Black;
            Text12.Text = "(Ký, họ tên, đóng dấu)";
            Text12.Multiline = true;
            Text12.CanGrow = false;
            Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text12.WordWrap = false;
            // 
            // Text24
            // 
            Text24.LocationFloat = new DevExpress.Utils.PointFloat(591.67F, 138.89F);
            Text24.Name = "Text24";
            Text24.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            Text24.ForeColor = System.Drawing.Color.Black;
            Text24.Text = "Giám đốc";
            Text24.Multiline = true;
            Text24.CanGrow = false;
            Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text24.WordWrap = false;
            // 
            // Text26
            // 
            Text26.LocationFloat = new DevExpress.Utils.PointFloat(291.67F, 163.89F);
            Text26.Name = "Text26";
            Text26.SizeF = new System.Drawing.SizeF(150F, 25F);
            Text26.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text26.ForeColor = System.Drawing.Color.Black;
            Text26.Text = "(Ký, họ tên)";
            Text26.Multiline = true;
            Text26.CanGrow = false;
            Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text26.WordWrap = false;
            // 
            // Text27
            // 
            Text27.LocationFloat = new DevExpress.Utils.PointFloat(291.67F, 138.89F);
            Text27.Name = "Text27";
            Text27.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            Text27.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            Text27.ForeColor = System.Drawing.Color.Black;
            Text27.Text = "Kế toán trưởng";
            Text27.Multiline = true;
            Text27.CanGrow = false;
            Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text27.WordWrap = false;
            // 
            // Text28
            // 
            Text28.LocationFloat = new DevExpress.Utils.PointFloat(0F, 163.89F);
            Text28.Name = "Text28";
            Text28.SizeF = new System.Drawing.SizeF(150F, 25F);
            Text28.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text28.ForeColor = System.Drawing.Color.Black;
            Text28.Text = "(Ký, họ tên)";
            Text28.Multiline = true;
            Text28.CanGrow = false;
            Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text28.WordWrap = false;
            // 
            // Text23
            // 
            Text23.LocationFloat = new DevExpress.Utils.PointFloat(0F, 138.89F);
            Text23.Name = "Text23";
            Text23.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            Text23.ForeColor = System.Drawing.Color.Black;
            Text23.Text = "Thủ quỹ";
            Text23.Multiline = true;
            Text23.CanGrow = false;
            Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text23.WordWrap = false;
            // 
            // PrintDate1
            // 
            PrintDate1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate(Today(), '''Ngày ''dd'' tháng ''MM'' năm ''yyyy', ' AM', ' PM')") });
            PrintDate1.LocationFloat = new DevExpress.Utils.PointFloat(525F, 88.89F);
            PrintDate1.Name = "PrintDate1";
            PrintDate1.SizeF = new System.Drawing.SizeF(246.04F, 19.72F);
            PrintDate1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            PrintDate1.ForeColor = System.Drawing.Color.Black;
            PrintDate1.CanGrow = false;
            PrintDate1.WordWrap = false;
            PrintDate1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            PrintDate1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Line5
            // 
            Line5.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 29.56F);
            Line5.Name = "Line5";
            Line5.SizeF = new System.Drawing.SizeF(50F, 2F);
            Line5.LineWidth = 1;
            Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // TotalPageCount1
            // 
            TotalPageCount1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 13.89F);
            TotalPageCount1.Name = "TotalPageCount1";
            TotalPageCount1.PageInfo = DevExpress.XtraPrinting.PageInfo.Total;
            TotalPageCount1.SizeF = new System.Drawing.SizeF(35.07F, 19.72F);
            TotalPageCount1.Font = new System.Drawing.Font("Times New Roman", 12F);
            TotalPageCount1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text30
            // 
            Text30.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 13.89F);
            Text30.Name = "Text30";
            Text30.SizeF = new System.Drawing.SizeF(241.67F, 25F);
            Text30.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text30.ForeColor = System.Drawing.Color.Black;
            Text30.Text = "trang, đánh số từ trang 01 đến trang";
            Text30.Multiline = true;
            Text30.CanGrow = false;
            Text30.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text30.WordWrap = false;
            Text30.AutoWidth = true;
            // 
            // TotalPageCount2
            // 
            TotalPageCount2.LocationFloat = new DevExpress.Utils.PointFloat(350F, 13.89F);
            TotalPageCount2.Name = "TotalPageCount2";
            TotalPageCount2.PageInfo = DevExpress.XtraPrinting.PageInfo.Total;
            TotalPageCount2.SizeF = new System.Drawing.SizeF(41.67F, 19.72F);
            TotalPageCount2.Font = new System.Drawing.Font("Times New Roman", 12F);
            TotalPageCount2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line6
            // 
            Line6.LocationFloat = new DevExpress.Utils.PointFloat(350F, 29.56F);
            Line6.Name = "Line6";
            Line6.SizeF = new System.Drawing.SizeF(50F, 2F);
            Line6.LineWidth = 1;
            Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Line1
            // 
            Line1.LocationFloat = new DevExpress.Utils.PointFloat(83.33F, 54.56F);
            Line1.Name = "Line1";
            Line1.SizeF = new System.Drawing.SizeF(141.67F, 2F);
            Line1.LineWidth = 1;
            Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // 
            // Text31
            // 
            Text31.LocationFloat = new DevExpress.Utils.PointFloat(0F, 38.89F);
            Text31.Name = "Text31";
            Text31.SizeF = new System.Drawing.SizeF(91.67F, 25F);
            Text31.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text31.ForeColor = System.Drawing.Color.Black;
            Text31.Text = "Ngày mở sổ:";
            Text31.Multiline = true;
            Text31.CanGrow = false;
            Text31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text31.WordWrap = false;
            Text31.AutoWidth = true;
            // 
            // PageNumber1
            // 
            PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(711.46F, 0F);
            PageNumber1.Name = "PageNumber1";
            PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            PageNumber1.SizeF = new System.Drawing.SizeF(64.86F, 15.69F);
            PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsSoQuy1
            // 
            dsSoQuy1.DataSetName = "ReportTemplates.QuanLyQuy.SoQuy.DsSoQuy";
            dsSoQuy1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportSoQuyTienMat
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { TopMargin, BottomMargin, ReportHeader, PageHeader, Detail, ReportFooter, PageFooter });
            this.CrossBandControls.AddRange(new DevExpress.XtraReports.UI.XRCrossBandControl[] { Box6_Trai, Box6_Phai, Line12, Line17, Line11 });
            this.DataMember = "KhoanMucSoQuyTienMat";
            this.DataSource = dsSoQuy1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 0);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)dsSoQuy1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
