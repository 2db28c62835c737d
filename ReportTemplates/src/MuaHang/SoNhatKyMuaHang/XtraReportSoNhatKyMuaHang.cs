/*
 * Lays out an A4 purchase journal report in DevExpress. The report header prints the company name,
 * address, reporting period, title and column headings. The detail band prints one row per record
 * of the KhoanMucSoNhatKyMuaHang table. The report footer holds the total page count, print date
 * and signature block, and the page footer holds the page number. The constructor registers the Cr
 * helper functions, builds the layout, then attaches extra behaviors to the finished report.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ReportTemplates.MuaHang.SoNhatKyMuaHang
{
    public class XtraReportSoNhatKyMuaHang : DevExpress.XtraReports.UI.XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private PageHeaderBand PageHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        private PageFooterBand PageFooter;
        private XRLabel Text5;
        private XRLabel Text6;
        private XRLabel Text7;
        private XRLabel Text8;
        private XRLabel KyBaoCao1;
        private XRLabel Text9;
        private XRLabel TenDoanhNghiep1;
        private XRLabel DiaChi1;
        private XRLine Box1_Trai;
        /// <summary>
        /// Header column rules stop at the bottom of the header band. Each rule whose name ends in
        /// _Dong repeats one of them in the detail band at the same X and is anchored to both
        /// edges, so the rules stretch when DienGiai1, So1 or TKGhiCo1 grow a row.
        /// </summary>
        private XRLine Box1_Trai_Dong;
        private XRLine Box1_Phai_Dong;
        private XRLine Box1_Phai;
        private XRLine Box1_Tren;
        private XRLine Box1_Duoi;
        private XRLine Box1_DongTrang;
        private XRLabel Text18;
        private XRLabel Text3;
        private XRLabel Text17;
        private XRLabel Text22;
        private XRLabel Text1;
        private XRLabel Text21;
        private XRLabel Text11;
        private XRLine Line6;
        private XRLine Line6_Dong;
        private XRLine Line7;
        private XRLine Line7_Dong;
        private XRLine Line1;
        private XRLine Line1_Dong;
        private XRLine Line5;
        private XRLine Line5_Dong;
        private XRLine Line9;
        private XRLine Line9_Dong;
        private XRLine Line14;
        private XRLine Line4;
        private XRLine Line13;
        private XRLine Line13_Cuoi;
        private XRLabel NgayGhiSo1;
        private XRLabel So1;
        private XRLabel Ngay1;
        private XRLabel TKGhiCo1;
        private XRLabel SoTien1;
        private XRLabel DienGiai1;
        private XRLabel Text29;
        private XRPageInfo TotalPageCount2;
        private XRLabel Text24;
        private XRPageInfo TotalPageCount1;
        private XRLabel Text12;
        private XRLabel Text25;
        private XRLabel Text26;
        private XRLabel Text27;
        private XRLabel Text28;
        private XRLabel Text23;
        private XRLabel PrintDate1;
        private XRLine Line2;
        private XRLine Line3;
        private XRLine Line8;
        private XRPageInfo PageNumber1;
        /// <summary>
        /// Serves as the report's DataSource, with DataMember KhoanMucSoNhatKyMuaHang. The header
        /// labels instead read ChiTietSoNhatKyMuaHang and ThongTinDoanhNghiep from this same
        /// dataset through qualified field names.
        /// </summary>
        private DsNhatKyMuaHang dsNhatKyMuaHang1;
        private System.ComponentModel.IContainer components = null;

        public XtraReportSoNhatKyMuaHang()
        {
            XtraCrystalFunctions.Register();
            InitializeComponent();

            // These calls run after InitializeComponent because each receives the report itself,
            // whose bands and controls exist only once the layout has been built.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
            XtraCrystalFunctions.AttachGroupNumber(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.PageHeader = new PageHeaderBand();
            this.Detail = new DetailBand();
            this.ReportFooter = new ReportFooterBand();
            this.PageFooter = new PageFooterBand();
            this.Text5 = new XRLabel();
            this.Text6 = new XRLabel();
            this.Text7 = new XRLabel();
            this.Text8 = new XRLabel();
            this.KyBaoCao1 = new XRLabel();
            this.Text9 = new XRLabel();
            this.TenDoanhNghiep1 = new XRLabel();
            this.DiaChi1 = new XRLabel();
            this.Box1_Trai = new XRLine();
            this.Box1_Trai_Dong = new XRLine();
            this.Box1_Phai_Dong = new XRLine();
            this.Box1_Phai = new XRLine();
            this.Box1_Tren = new XRLine();
            this.Box1_Duoi = new XRLine();
            this.Box1_DongTrang = new XRLine();
            this.Text18 = new XRLabel();
            this.Text3 = new XRLabel();
            this.Text17 = new XRLabel();
            this.Text22 = new XRLabel();
            this.Text1 = new XRLabel();
            this.Text21 = new XRLabel();
            this.Text11 = new XRLabel();
            this.Line6 = new XRLine();
            this.Line6_Dong = new XRLine();
            this.Line7 = new XRLine();
            this.Line7_Dong = new XRLine();
            this.Line1 = new XRLine();
            this.Line1_Dong = new XRLine();
            this.Line5 = new XRLine();
            this.Line5_Dong = new XRLine();
            this.Line9 = new XRLine();
            this.Line9_Dong = new XRLine();
            this.Line14 = new XRLine();
            this.Line4 = new XRLine();
            this.Line13 = new XRLine();
            this.Line13_Cuoi = new XRLine();
            this.NgayGhiSo1 = new XRLabel();
            this.So1 = new XRLabel();
            this.Ngay1 = new XRLabel();
            this.TKGhiCo1 = new XRLabel();
            this.SoTien1 = new XRLabel();
            this.DienGiai1 = new XRLabel();
            this.Text29 = new XRLabel();
            this.TotalPageCount2 = new XRPageInfo();
            this.Text24 = new XRLabel();
            this.TotalPageCount1 = new XRPageInfo();
            this.Text12 = new XRLabel();
            this.Text25 = new XRLabel();
            this.Text26 = new XRLabel();
            this.Text27 = new XRLabel();
            this.Text28 = new XRLabel();
            this.Text23 = new XRLabel();
            this.PrintDate1 = new XRLabel();
            this.Line2 = new XRLine();
            this.Line3 = new XRLine();
            this.Line8 = new XRLine();
            this.PageNumber1 = new XRPageInfo();
            this.dsNhatKyMuaHang1 = new DsNhatKyMuaHang();
            ((System.ComponentModel.ISupportInitialize)(this.dsNhatKyMuaHang1)).BeginInit();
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
                this.Box1_Trai, this.Box1_Phai, this.Box1_Tren, this.Line6, this.Line7, this.Line1, this.Line5, this.Line9, this.Line14, this.Line4,
                this.Text5, this.Text6, this.Text7, this.Text8, this.KyBaoCao1, this.Text9, this.TenDoanhNghiep1, this.DiaChi1,
                this.Text18, this.Text3, this.Text17, this.Text22, this.Text1, this.Text21, this.Text11});
            this.ReportHeader.HeightF = 186.46F;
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
            this.Detail.Controls.AddRange(new XRControl[] {
                this.Box1_Trai_Dong, this.Box1_Phai_Dong, this.Line6_Dong, this.Line7_Dong, this.Line1_Dong, this.Line5_Dong, this.Line9_Dong, this.Line13,
                this.NgayGhiSo1, this.So1, this.Ngay1, this.TKGhiCo1, this.SoTien1, this.DienGiai1});
            this.Detail.HeightF = 30.21F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            //
            // ReportFooter
            //
            this.ReportFooter.Controls.AddRange(new XRControl[] {
                this.Box1_Duoi, this.Line13_Cuoi, this.Line2, this.Line3, this.Line8,
                this.Text29, this.TotalPageCount2, this.Text24, this.TotalPageCount1, this.Text12, this.Text25, this.Text26, this.Text27, this.Text28, this.Text23, this.PrintDate1});
            this.ReportFooter.HeightF = 222.57F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            //
            // PageFooter
            //
            this.PageFooter.Controls.AddRange(new XRControl[] {
                this.Box1_DongTrang, this.PageNumber1});
            this.PageFooter.HeightF = 33.33F;
            this.PageFooter.Name = "PageFooter";
            //
            // Text5
            //
            this.Text5.LocationFloat = new PointFloat(8.33F, 8.33F);
            this.Text5.Name = "Text5";
            this.Text5.SizeF = new SizeF(158.33F, 25F);
            this.Text5.Font = new Font("Times New Roman", 12F, FontStyle.Bold);
            this.Text5.ForeColor = Color.Black;
            this.Text5.Text = "Đơn vị:........................";
            this.Text5.Multiline = true;
            this.Text5.CanGrow = false;
            this.Text5.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.TextAlignment = TextAlignment.TopLeft;
            this.Text5.WordWrap = false;
            this.Text5.AutoWidth = true;
            //
            // Text6
            //
            this.Text6.LocationFloat = new PointFloat(8.33F, 33.33F);
            this.Text6.Name = "Text6";
            this.Text6.SizeF = new SizeF(158.33F, 25F);
            this.Text6.Font = new Font("Times New Roman", 12F, FontStyle.Bold);
            this.Text6.ForeColor = Color.Black;
            this.Text6.Text = "Địa chỉ:......................";
            this.Text6.Multiline = true;
            this.Text6.CanGrow = false;
            this.Text6.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.TextAlignment = TextAlignment.TopLeft;
            this.Text6.WordWrap = false;
            this.Text6.AutoWidth = true;
            //
            // Text7
            //
            this.Text7.LocationFloat = new PointFloat(550F, 8.33F);
            this.Text7.Name = "Text7";
            this.Text7.SizeF = new SizeF(200F, 25F);
            this.Text7.Font = new Font("Times New Roman", 11F, FontStyle.Bold);
            this.Text7.ForeColor = Color.Black;
            this.Text7.Text = "Mẫu số S03a3-DN";
            this.Text7.Multiline = true;
            this.Text7.CanGrow = false;
            this.Text7.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.TextAlignment = TextAlignment.TopCenter;
            this.Text7.WordWrap = false;
            //
            // Text8
            //
            this.Text8.LocationFloat = new PointFloat(508.33F, 25F);
            this.Text8.Name = "Text8";
            this.Text8.SizeF = new SizeF(266.67F, 41.67F);
            this.Text8.Font = new Font("Times New Roman", 11F, FontStyle.Italic);
            this.Text8.ForeColor = Color.Black;
            this.Text8.Text = "(Ban hành theo QĐ số 15/2006/QĐ-BTC \r\nngày 20/3/2006 của Bộ trường BTC)";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.TextAlignment = TextAlignment.TopCenter;
            //
            // KyBaoCao1
            //
            this.KyBaoCao1.LocationFloat = new PointFloat(183.33F, 91.67F);
            this.KyBaoCao1.Name = "KyBaoCao1";
            this.KyBaoCao1.SizeF = new SizeF(400F, 25F);
            this.KyBaoCao1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ChiTietSoNhatKyMuaHang.KyBaoCao]")});
            this.KyBaoCao1.Font = new Font("Times New Roman", 11F, FontStyle.Italic);
            this.KyBaoCao1.ForeColor = Color.Black;
            this.KyBaoCao1.CanGrow = false;
            this.KyBaoCao1.Tag = "CrFit:0.85";
            this.KyBaoCao1.WordWrap = false;
            this.KyBaoCao1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.KyBaoCao1.TextAlignment = TextAlignment.TopCenter;
            //
            // Text9
            //
            this.Text9.LocationFloat = new PointFloat(233.33F, 66.67F);
            this.Text9.Name = "Text9";
            this.Text9.SizeF = new SizeF(308.33F, 25F);
            this.Text9.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.Text9.ForeColor = Color.Black;
            this.Text9.Text = "SỔ NHẬT KÝ MUA HÀNG";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.TextAlignment = TextAlignment.TopCenter;
            this.Text9.WordWrap = false;
            //
            // TenDoanhNghiep1
            //
            this.TenDoanhNghiep1.LocationFloat = new PointFloat(66.67F, 8.33F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.SizeF = new SizeF(358.33F, 25F);
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new Font("Times New Roman", 11F, FontStyle.Italic);
            this.TenDoanhNghiep1.ForeColor = Color.Black;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.WordWrap = false;
            this.TenDoanhNghiep1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.TextAlignment = TextAlignment.TopLeft;
            //
            // DiaChi1
            //
            this.DiaChi1.LocationFloat = new PointFloat(66.67F, 33.33F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.SizeF = new SizeF(358.33F, 25F);
            this.DiaChi1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.Font = new Font("Times New Roman", 11F, FontStyle.Italic);
            this.DiaChi1.ForeColor = Color.Black;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.WordWrap = false;
            this.DiaChi1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.TextAlignment = TextAlignment.TopLeft;
            //
            // Box1_Trai
            //
            this.Box1_Trai.LocationFloat = new PointFloat(0F, 126.04F);
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.SizeF = new SizeF(3F, 60.42F);
            this.Box1_Trai.LineDirection = LineDirection.Vertical;
            this.Box1_Trai.LineWidth = 2F;
            //
            // Box1_Trai_Dong
            //
            this.Box1_Trai_Dong.LocationFloat = new PointFloat(0F, 0F);
            this.Box1_Trai_Dong.Name = "Box1_Trai_Dong";
            this.Box1_Trai_Dong.SizeF = new SizeF(3F, 30.21F);
            this.Box1_Trai_Dong.LineDirection = LineDirection.Vertical;
            this.Box1_Trai_Dong.LineWidth = 2F;
            this.Box1_Trai_Dong.AnchorVertical = VerticalAnchorStyles.Both;
            //
            // Box1_Phai_Dong
            //
            this.Box1_Phai_Dong.LocationFloat = new PointFloat(773.88F, 0F);
            this.Box1_Phai_Dong.Name = "Box1_Phai_Dong";
            this.Box1_Phai_Dong.SizeF = new SizeF(3F, 30.21F);
            this.Box1_Phai_Dong.LineDirection = LineDirection.Vertical;
            this.Box1_Phai_Dong.LineWidth = 2F;
            this.Box1_Phai_Dong.AnchorVertical = VerticalAnchorStyles.Both;
            //
            // Box1_Phai
            //
            this.Box1_Phai.LocationFloat = new PointFloat(773.88F, 126.04F);
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.SizeF = new SizeF(3F, 60.42F);
            this.Box1_Phai.LineDirection = LineDirection.Vertical;
            this.Box1_Phai.LineWidth = 2F;
            //
            // Box1_Tren
            //
            this.Box1_Tren.LocationFloat = new PointFloat(0F, 124.54F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new SizeF(776.88F, 3F);
            this.Box1_Tren.LineWidth = 2F;
            //
            // Box1_Duoi
            //
            this.Box1_Duoi.LocationFloat = new PointFloat(0F, 0F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new SizeF(776.88F, 3F);
            this.Box1_Duoi.LineWidth = 2F;
            //
            // Box1_DongTrang
            //
            this.Box1_DongTrang.LocationFloat = new PointFloat(0F, 0F);
            this.Box1_DongTrang.Name = "Box1_DongTrang";
            this.Box1_DongTrang.SizeF = new SizeF(776.88F, 3F);
            this.Box1_DongTrang.LineWidth = 2F;
            //
            // Text18
            //
            this.Text18.LocationFloat = new PointFloat(691.67F, 136.81F);
            this.Text18.Name = "Text18";
            this.Text18.SizeF = new SizeF(83.33F, 25F);
            this.Text18.Font = new Font("Arial", 10F);
            this.Text18.ForeColor = Color.Black;
            this.Text18.Text = "Số tiền";
            this.Text18.Multiline = true;
            this.Text18.CanGrow = false;
            this.Text18.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text18.TextAlignment = TextAlignment.TopCenter;
            this.Text18.WordWrap = false;
            //
            // Text3
            //
            this.Text3.LocationFloat = new PointFloat(600F, 128.47F);
            this.Text3.Name = "Text3";
            this.Text3.SizeF = new SizeF(66.67F, 50F);
            this.Text3.Font = new Font("Arial", 10F);
            this.Text3.ForeColor = Color.Black;
            this.Text3.Text = "Phải trả người bán (ghi có)";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.TextAlignment = TextAlignment.TopCenter;
            //
            // Text17
            //
            this.Text17.LocationFloat = new PointFloat(375F, 145.14F);
            this.Text17.Name = "Text17";
            this.Text17.SizeF = new SizeF(133.33F, 25F);
            this.Text17.Font = new Font("Arial", 10F);
            this.Text17.ForeColor = Color.Black;
            this.Text17.Text = "Diễn giải";
            this.Text17.Multiline = true;
            this.Text17.CanGrow = false;
            this.Text17.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.TextAlignment = TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            //
            // Text22
            //
            this.Text22.LocationFloat = new PointFloat(241.67F, 161.81F);
            this.Text22.Name = "Text22";
            this.Text22.SizeF = new SizeF(75F, 16.67F);
            this.Text22.Font = new Font("Arial", 10F);
            this.Text22.ForeColor = Color.Black;
            this.Text22.Text = "Ngày tháng";
            this.Text22.Multiline = true;
            this.Text22.CanGrow = false;
            this.Text22.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.TextAlignment = TextAlignment.TopCenter;
            this.Text22.WordWrap = false;
            //
            // Text1
            //
            this.Text1.LocationFloat = new PointFloat(143.06F, 128.82F);
            this.Text1.Name = "Text1";
            this.Text1.SizeF = new SizeF(150F, 25F);
            this.Text1.Font = new Font("Arial", 10F);
            this.Text1.ForeColor = Color.Black;
            this.Text1.Text = "Chứng từ";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.TextAlignment = TextAlignment.TopCenter;
            this.Text1.WordWrap = false;
            //
            // Text21
            //
            this.Text21.LocationFloat = new PointFloat(126.39F, 162.15F);
            this.Text21.Name = "Text21";
            this.Text21.SizeF = new SizeF(66.67F, 18.06F);
            this.Text21.Font = new Font("Arial", 10F);
            this.Text21.ForeColor = Color.Black;
            this.Text21.Text = "Số hiệu";
            this.Text21.Multiline = true;
            this.Text21.CanGrow = false;
            this.Text21.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.TextAlignment = TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            //
            // Text11
            //
            this.Text11.LocationFloat = new PointFloat(11.11F, 134.38F);
            this.Text11.Name = "Text11";
            this.Text11.SizeF = new SizeF(77.78F, 44.44F);
            this.Text11.Font = new Font("Arial", 10F);
            this.Text11.ForeColor = Color.Black;
            this.Text11.Text = "Ngày, tháng ghi sổ";
            this.Text11.Multiline = true;
            this.Text11.CanGrow = false;
            this.Text11.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.TextAlignment = TextAlignment.TopCenter;
            //
            // Line6
            //
            this.Line6.LocationFloat = new PointFloat(683.38F, 128.12F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new SizeF(2F, 58.33F);
            this.Line6.LineDirection = LineDirection.Vertical;
            this.Line6.LineWidth = 1F;
            //
            // Line6_Dong
            //
            this.Line6_Dong.LocationFloat = new PointFloat(683.38F, 0F);
            this.Line6_Dong.Name = "Line6_Dong";
            this.Line6_Dong.SizeF = new SizeF(2F, 30.21F);
            this.Line6_Dong.LineDirection = LineDirection.Vertical;
            this.Line6_Dong.LineWidth = 1F;
            this.Line6_Dong.AnchorVertical = VerticalAnchorStyles.Both;
            //
            // Line7
            //
            this.Line7.LocationFloat = new PointFloat(565.67F, 128.12F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new SizeF(2F, 58.33F);
            this.Line7.LineDirection = LineDirection.Vertical;
            this.Line7.LineWidth = 1F;
            //
            // Line7_Dong
            //
            this.Line7_Dong.LocationFloat = new PointFloat(565.67F, 0F);
            this.Line7_Dong.Name = "Line7_Dong";
            this.Line7_Dong.SizeF = new SizeF(2F, 30.21F);
            this.Line7_Dong.LineDirection = LineDirection.Vertical;
            this.Line7_Dong.LineWidth = 1F;
            this.Line7_Dong.AnchorVertical = VerticalAnchorStyles.Both;
            //
            // Line1
            //
            this.Line1.LocationFloat = new PointFloat(340.67F, 128.12F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new SizeF(2F, 58.33F);
            this.Line1.LineDirection = LineDirection.Vertical;
            this.Line1.LineWidth = 1F;
            //
            // Line1_Dong
            //
            this.Line1_Dong.LocationFloat = new PointFloat(340.67F, 0F);
            this.Line1_Dong.Name = "Line1_Dong";
            this.Line1_Dong.SizeF = new SizeF(2F, 30.21F);
            this.Line1_Dong.LineDirection = LineDirection.Vertical;
            this.Line1_Dong.LineWidth = 1F;
            this.Line1_Dong.AnchorVertical = VerticalAnchorStyles.Both;
            //
            // Line5
            //
            this.Line5.LocationFloat = new PointFloat(101.08F, 128.12F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new SizeF(2F, 58.33F);
            this.Line5.LineDirection = LineDirection.Vertical;
            this.Line5.LineWidth = 1F;
            //
            // Line5_Dong
            //
            this.Line5_Dong.LocationFloat = new PointFloat(101.08F, 0F);
            this.Line5_Dong.Name = "Line5_Dong";
            this.Line5_Dong.SizeF = new SizeF(2F, 30.21F);
            this.Line5_Dong.LineDirection = LineDirection.Vertical;
            this.Line5_Dong.LineWidth = 1F;
            this.Line5_Dong.AnchorVertical = VerticalAnchorStyles.Both;
            //
            // Line9
            //
            this.Line9.LocationFloat = new PointFloat(216.36F, 158.68F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new SizeF(2F, 27.78F);
            this.Line9.LineDirection = LineDirection.Vertical;
            this.Line9.LineWidth = 1F;
            //
            // Line9_Dong
            //
            this.Line9_Dong.LocationFloat = new PointFloat(216.36F, 0F);
            this.Line9_Dong.Name = "Line9_Dong";
            this.Line9_Dong.SizeF = new SizeF(2F, 30.21F);
            this.Line9_Dong.LineDirection = LineDirection.Vertical;
            this.Line9_Dong.LineWidth = 1F;
            this.Line9_Dong.AnchorVertical = VerticalAnchorStyles.Both;
            //
            // Line14
            //
            this.Line14.LocationFloat = new PointFloat(101.39F, 156.29F);
            this.Line14.Name = "Line14";
            this.Line14.SizeF = new SizeF(240.28F, 2F);
            this.Line14.LineWidth = 1F;
            //
            // Line4
            //
            this.Line4.LocationFloat = new PointFloat(0.69F, 183.22F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new SizeF(775F, 3F);
            this.Line4.LineWidth = 2F;
            //
            // Line13
            //
            this.Line13.LocationFloat = new PointFloat(2.78F, 0F);
            this.Line13.Name = "Line13";
            this.Line13.SizeF = new SizeF(772.22F, 2F);
            this.Line13.LineWidth = 1F;
            this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            //
            // Line13_Cuoi
            //
            this.Line13_Cuoi.LocationFloat = new PointFloat(2.78F, 0F);
            this.Line13_Cuoi.Name = "Line13_Cuoi";
            this.Line13_Cuoi.SizeF = new SizeF(772.22F, 2F);
            this.Line13_Cuoi.LineWidth = 1F;
            this.Line13_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            //
            // NgayGhiSo1
            //
            this.NgayGhiSo1.LocationFloat = new PointFloat(8.33F, 8.33F);
            this.NgayGhiSo1.Name = "NgayGhiSo1";
            this.NgayGhiSo1.SizeF = new SizeF(83.33F, 15.62F);
            this.NgayGhiSo1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "CrDate([NgayGhiSo], 'dd''/''MM''/''yyyy', 'AM', 'PM')")});
            this.NgayGhiSo1.Font = new Font("Arial", 9F);
            this.NgayGhiSo1.ForeColor = Color.Black;
            this.NgayGhiSo1.CanGrow = false;
            this.NgayGhiSo1.WordWrap = false;
            this.NgayGhiSo1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.NgayGhiSo1.TextAlignment = TextAlignment.TopLeft;
            //
            // So1
            //
            this.So1.LocationFloat = new PointFloat(106.94F, 8.33F);
            this.So1.Name = "So1";
            this.So1.SizeF = new SizeF(104.17F, 16.67F);
            this.So1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[So]")});
            this.So1.Font = new Font("Arial", 9F);
            this.So1.ForeColor = Color.Black;
            this.So1.CanGrow = true;
            this.So1.WordWrap = true;
            this.So1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.TextAlignment = TextAlignment.TopLeft;
            //
            // Ngay1
            //
            this.Ngay1.LocationFloat = new PointFloat(225F, 8.33F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.SizeF = new SizeF(107.29F, 15.62F);
            this.Ngay1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "CrDate([Ngay], 'dd''/''MM''/''yyyy', 'AM', 'PM')")});
            this.Ngay1.Font = new Font("Arial", 9F);
            this.Ngay1.ForeColor = Color.Black;
            this.Ngay1.CanGrow = false;
            this.Ngay1.WordWrap = false;
            this.Ngay1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.TextAlignment = TextAlignment.TopLeft;
            //
            // TKGhiCo1
            //
            this.TKGhiCo1.LocationFloat = new PointFloat(575F, 8.33F);
            this.TKGhiCo1.Name = "TKGhiCo1";
            this.TKGhiCo1.SizeF = new SizeF(100F, 16.67F);
            this.TKGhiCo1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[TKGhiCo]")});
            this.TKGhiCo1.Font = new Font("Arial", 9F);
            this.TKGhiCo1.ForeColor = Color.Black;
            this.TKGhiCo1.CanGrow = true;
            this.TKGhiCo1.WordWrap = true;
            this.TKGhiCo1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TKGhiCo1.TextAlignment = TextAlignment.TopLeft;
            //
            // SoTien1
            //
            this.SoTien1.LocationFloat = new PointFloat(683.33F, 8.33F);
            this.SoTien1.Name = "SoTien1";
            this.SoTien1.SizeF = new SizeF(86.11F, 15.62F);
            this.SoTien1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "CrNum([SoTien], 0, '.', ',', False)")});
            this.SoTien1.Font = new Font("Arial", 9F);
            this.SoTien1.ForeColor = Color.Black;
            this.SoTien1.CanGrow = false;
            this.SoTien1.Tag = "CrFit";
            this.SoTien1.WordWrap = false;
            this.SoTien1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTien1.TextAlignment = TextAlignment.TopRight;
            //
            // DienGiai1
            //
            this.DienGiai1.LocationFloat = new PointFloat(347.22F, 4.17F);
            this.DienGiai1.Name = "DienGiai1";
            this.DienGiai1.SizeF = new SizeF(216.67F, 23.61F);
            this.DienGiai1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[DienGiai]")});
            this.DienGiai1.Font = new Font("Arial", 9F);
            this.DienGiai1.ForeColor = Color.Black;
            this.DienGiai1.CanGrow = true;
            this.DienGiai1.WordWrap = true;
            this.DienGiai1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.DienGiai1.TextAlignment = TextAlignment.TopLeft;
            //
            // Text29
            //
            this.Text29.LocationFloat = new PointFloat(8.33F, 16.67F);
            this.Text29.Name = "Text29";
            this.Text29.SizeF = new SizeF(66.67F, 25F);
            this.Text29.Font = new Font("Times New Roman", 12F);
            this.Text29.ForeColor = Color.Black;
            this.Text29.Text = "Sổ này có";
            this.Text29.Multiline = true;
            this.Text29.CanGrow = false;
            this.Text29.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text29.TextAlignment = TextAlignment.TopLeft;
            this.Text29.WordWrap = false;
            this.Text29.AutoWidth = true;
            //
            // TotalPageCount2
            //
            this.TotalPageCount2.LocationFloat = new PointFloat(358.33F, 16.67F);
            this.TotalPageCount2.Name = "TotalPageCount2";
            this.TotalPageCount2.SizeF = new SizeF(54.17F, 19.72F);
            this.TotalPageCount2.PageInfo = PageInfo.Total;
            this.TotalPageCount2.Font = new Font("Times New Roman", 12F);
            this.TotalPageCount2.TextAlignment = TextAlignment.TopCenter;
            //
            // Text24
            //
            this.Text24.LocationFloat = new PointFloat(116.67F, 16.67F);
            this.Text24.Name = "Text24";
            this.Text24.SizeF = new SizeF(241.67F, 25F);
            this.Text24.Font = new Font("Times New Roman", 12F);
            this.Text24.ForeColor = Color.Black;
            this.Text24.Text = "trang, đánh số từ trang 01 đến trang";
            this.Text24.Multiline = true;
            this.Text24.CanGrow = false;
            this.Text24.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text24.TextAlignment = TextAlignment.TopLeft;
            this.Text24.WordWrap = false;
            this.Text24.AutoWidth = true;
            //
            // TotalPageCount1
            //
            this.TotalPageCount1.LocationFloat = new PointFloat(75F, 16.67F);
            this.TotalPageCount1.Name = "TotalPageCount1";
            this.TotalPageCount1.SizeF = new SizeF(35.07F, 19.72F);
            this.TotalPageCount1.PageInfo = PageInfo.Total;
            this.TotalPageCount1.Font = new Font("Times New Roman", 12F);
            this.TotalPageCount1.TextAlignment = TextAlignment.TopCenter;
            //
            // Text12
            //
            this.Text12.LocationFloat = new PointFloat(591.67F, 116.67F);
            this.Text12.Name = "Text12";
            this.Text12.SizeF = new SizeF(150F, 25F);
            this.Text12.Font = new Font("Times New Roman", 12F);
            this.Text12.ForeColor = Color.Black;
            this.Text12.Text = "(Ký, họ tên)";
            this.Text12.Multiline = true;
            this.Text12.CanGrow = false;
            this.Text12.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.TextAlignment = TextAlignment.TopCenter;
            this.Text12.WordWrap = false;
            //
            // Text25
            //
            this.Text25.LocationFloat = new PointFloat(600F, 91.67F);
            this.Text25.Name = "Text25";
            this.Text25.SizeF = new SizeF(141.67F, 25F);
            this.Text25.Font = new Font("Times New Roman", 12F, FontStyle.Bold);
            this.Text25.ForeColor = Color.Black;
            this.Text25.Text = "Giám đốc";
            this.Text25.Multiline = true;
            this.Text25.CanGrow = false;
            this.Text25.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text25.TextAlignment = TextAlignment.TopCenter;
            this.Text25.WordWrap = false;
            //
            // Text26
            //
            this.Text26.LocationFloat = new PointFloat(300F, 116.67F);
            this.Text26.Name = "Text26";
            this.Text26.SizeF = new SizeF(150F, 25F);
            this.Text26.Font = new Font("Times New Roman", 12F);
            this.Text26.ForeColor = Color.Black;
            this.Text26.Text = "(Ký, họ tên)";
            this.Text26.Multiline = true;
            this.Text26.CanGrow = false;
            this.Text26.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.TextAlignment = TextAlignment.TopCenter;
            this.Text26.WordWrap = false;
            //
            // Text27
            //
            this.Text27.LocationFloat = new PointFloat(300F, 91.67F);
            this.Text27.Name = "Text27";
            this.Text27.SizeF = new SizeF(141.67F, 25F);
            this.Text27.Font = new Font("Times New Roman", 12F, FontStyle.Bold);
            this.Text27.ForeColor = Color.Black;
            this.Text27.Text = "Kế toán trưởng";
            this.Text27.Multiline = true;
            this.Text27.CanGrow = false;
            this.Text27.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.TextAlignment = TextAlignment.TopCenter;
            this.Text27.WordWrap = false;
            //
            // Text28
            //
            this.Text28.LocationFloat = new PointFloat(8.33F, 116.67F);
            this.Text28.Name = "Text28";
            this.Text28.SizeF = new SizeF(150F, 25F);
            this.Text28.Font = new Font("Times New Roman", 12F);
            this.Text28.ForeColor = Color.Black;
            this.Text28.Text = "(Ký, họ tên)";
            this.Text28.Multiline = true;
            this.Text28.CanGrow = false;
            this.Text28.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.TextAlignment = TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            //
            // Text23
            //
            this.Text23.LocationFloat = new PointFloat(8.33F, 91.67F);
            this.Text23.Name = "Text23";
            this.Text23.SizeF = new SizeF(141.67F, 25F);
            this.Text23.Font = new Font("Times New Roman", 12F, FontStyle.Bold);
            this.Text23.ForeColor = Color.Black;
            this.Text23.Text = "Người ghi sổ";
            this.Text23.Multiline = true;
            this.Text23.CanGrow = false;
            this.Text23.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Text23.TextAlignment = TextAlignment.TopCenter;
            this.Text23.WordWrap = false;
            //
            // PrintDate1
            //
            this.PrintDate1.LocationFloat = new PointFloat(541.67F, 58.33F);
            this.PrintDate1.Name = "PrintDate1";
            this.PrintDate1.SizeF = new SizeF(225.76F, 19.72F);
            this.PrintDate1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "CrDate(Today(), '''Ngày ''dd'' tháng ''MM'' năm ''yyyy', ' AM', ' PM')")});
            this.PrintDate1.Font = new Font("Times New Roman", 12F, FontStyle.Italic);
            this.PrintDate1.ForeColor = Color.Black;
            this.PrintDate1.CanGrow = false;
            this.PrintDate1.WordWrap = false;
            this.PrintDate1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.PrintDate1.TextAlignment = TextAlignment.TopRight;
            //
            // Line2
            //
            this.Line2.LocationFloat = new PointFloat(358.33F, 32.33F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new SizeF(50F, 2F);
            this.Line2.LineWidth = 1F;
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            //
            // Line3
            //
            this.Line3.LocationFloat = new PointFloat(75F, 32.33F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new SizeF(41.67F, 2F);
            this.Line3.LineWidth = 1F;
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            //
            // Line8
            //
            this.Line8.LocationFloat = new PointFloat(90.67F, 74.65F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new SizeF(2F, 1.74F);
            this.Line8.LineDirection = LineDirection.Vertical;
            this.Line8.LineWidth = 1F;
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            //
            // PageNumber1
            //
            this.PageNumber1.LocationFloat = new PointFloat(709.72F, 12.5F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.SizeF = new SizeF(63.54F, 16.67F);
            this.PageNumber1.PageInfo = PageInfo.Number;
            this.PageNumber1.Font = new Font("Arial", 10F);
            this.PageNumber1.TextAlignment = TextAlignment.TopRight;
            //
            // dsNhatKyMuaHang1
            //
            this.dsNhatKyMuaHang1.DataSetName = "ReportTemplates.MuaHang.SoNhatKyMuaHang.DsNhatKyMuaHang";
            this.dsNhatKyMuaHang1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // XtraReportSoNhatKyMuaHang
            //
            this.Bands.AddRange(new Band[] {
                this.TopMargin, this.BottomMargin, this.ReportHeader, this.PageHeader, this.Detail, this.ReportFooter, this.PageFooter});
            this.DataMember = "KhoanMucSoNhatKyMuaHang";
            this.DataSource = this.dsNhatKyMuaHang1;
            this.Font = new Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsNhatKyMuaHang1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
