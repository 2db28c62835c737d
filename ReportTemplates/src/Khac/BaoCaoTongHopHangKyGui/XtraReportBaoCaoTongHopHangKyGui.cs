/*
 * Builds a landscape DevExpress report with one table row per item, bound to the
 * KhoanMucBaoCaoTongHopHangKyGui table of its typed data set. Title labels above the table read
 * the ThongTinDoanhNghiep table of the same set. Detail labels show code, name, price, and
 * quantity/value pairs, mostly through CrNum expressions. Footer labels total those columns over
 * the whole report. The constructor calls Register, then builds the layout, then attaches helpers
 * that act on the built bands and on labels tagged "CrFit".
 */
using System;

using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Drawing.Printing;
using ReportTemplates.QuanLyKho.BaoCaoTongHopHangKyGui;

namespace ReportTemplates.Khac.BaoCaoTongHopHangKyGui
{
    /// <summary>
    /// Landscape A4 report (1169 x 827 hundredths of an inch) with no left or right margin. Column
    /// edges in the header, detail and footer bands share X positions.
    /// </summary>
    public class XtraReportBaoCaoTongHopHangKyGui : DevExpress.XtraReports.UI.XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        /// <summary>
        /// Has zero height and no controls, so the column headings, which sit in ReportHeader,
        /// print only on the first page.
        /// </summary>
        private PageHeaderBand PageHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        /// <summary>
        /// Holds Box1_DongTrang at its top edge, with the same X and width as Box1_Tren. It draws a
        /// rule under the last detail row of every page.
        /// </summary>
        private PageFooterBand PageFooter;
        private XRLabel Text20;
        private XRLabel Text21;
        private XRLabel Text22;
        /// <summary>
        /// KyBaoCao1 and TenNhaCungCap1 take their text from ThongTinDoanhNghiep rather than from
        /// the row table, so they show one value for the whole report.
        /// </summary>
        private XRLabel KyBaoCao1;
        private XRLabel TenNhaCungCap1;
        private XRLabel Text25;
        private XRLabel Text14;
        private XRLabel Text18;
        private XRLabel Text1;
        private XRLabel Text2;
        private XRLabel Text4;
        private XRLabel Text15;
        private XRLabel Text5;
        private XRLabel Text6;
        private XRLabel Text16;
        private XRLabel Text11;
        private XRLabel Text13;
        private XRLabel Text8;
        private XRLabel Text3;
        private XRLabel Text9;
        private XRLabel Text12;
        private XRLabel Text17;
        /// <summary>
        /// Box1_Trai and Box1_Phai are cross-band lines running from the report header to the
        /// report footer, framing the table's left and right sides across every detail row.
        /// </summary>
        private XRCrossBandLine Box1_Trai;
        private XRCrossBandLine Box1_Phai;
        private XRLine Box1_Tren;
        private XRLine Box1_Duoi;
        private XRLine Box1_DongTrang;
        /// <summary>
        /// Each LineN in the header pairs with a LineN_Dong in the detail band at the same X (36.5,
        /// 149, 379.56). Moving one without the other breaks the column rule.
        /// </summary>
        private XRLine Line7;
        /// <summary>
        /// Anchored to both the top and bottom of Detail, so the rule stretches whenever a row
        /// grows.
        /// </summary>
        private XRLine Line7_Dong;
        private XRLine Line8;
        private XRLine Line8_Dong;
        private XRLine Line9;
        private XRLine Line9_Dong;
        /// <summary>
        /// Line11, Line12, Line13 and Line4 start at the table top (166.39) and span both heading
        /// rows. Line14, Line15, Line16 and Line5 start at 198.33, just under Line1, so they split
        /// only the sub-heading row.
        /// </summary>
        private XRCrossBandLine Line11;
        private XRCrossBandLine Line12;
        private XRCrossBandLine Line13;
        private XRCrossBandLine Line4;
        /// <summary>
        /// Spans X 450 to 1119.44, meeting the right frame at 1119.88. It separates the group
        /// headings from the quantity and value sub-headings.
        /// </summary>
        private XRLine Line1;
        private XRCrossBandLine Line14;
        private XRCrossBandLine Line15;
        private XRCrossBandLine Line16;
        private XRCrossBandLine Line5;
        private XRLine Line2;
        private XRLine Line6;
        /// <summary>
        /// A dotted copy of Line6 at the top of ReportFooter, which closes the last row above the
        /// totals.
        /// </summary>
        private XRLine Line6_Cuoi;
        private XRLabel MaVatTuHangHoa1;
        /// <summary>
        /// Only this detail label may grow and wrap, so a long name makes the row taller. The
        /// anchored _Dong lines then stretch with it.
        /// </summary>
        private XRLabel TenVatTuHangHoa1;
        private XRLabel GiaBia1;
        private XRLabel SoLuongNhap1;
        private XRLabel GiaTriNhap1;
        private XRLabel SoLuongXuat1;
        private XRLabel GiaTriXuat1;
        private XRLabel GiaTriCuoiKy1;
        /// <summary>
        /// RecordNumber1 uses a report-running summary, so the row number counts across pages.
        /// </summary>
        private XRLabel RecordNumber1;
        private XRLabel SoLuongCuoiKy1;
        /// <summary>
        /// Binds the raw field and formats it with {0:#,##0.00}. For example, 1234.5 prints as
        /// 1,234.50 under comma grouping, whereas its CrNum neighbours use 0 decimals.
        /// </summary>
        private XRLabel GiaTriXuatTra1;
        private XRLabel SoLuongXuatTra1;
        private XRLine Line3;
        /// <summary>
        /// Each Sumof label owns its own XRSummary, with Running set to Report, so the footer total
        /// covers every row and not just one page.
        /// </summary>
        private XRLabel SumofSoLuongNhap1;
        private XRLabel SumofGiaTriNhap1;
        private XRLabel SumofSoLuongXuat1;
        private XRLabel SumofGiaTriXuat1;
        private XRLabel SumofSoLuongCuoiKy1;
        private XRLabel SumofGiaTriCuoiKy1;
        private XRLabel Text7;
        private XRLabel SumofSoLuongXuatTra1;
        private XRLabel SumofGiaTriXuatTra1;
        private XRPageInfo PageNumber1;
        private ReportTemplates.QuanLyKho.BaoCaoTongHopHangKyGui.DsBaoCaoTongHopHangKyGui dsBaoCaoTongHopHangKyGui1;
        /// <summary>
        /// This stays null unless something assigns it, which is why Dispose checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public XtraReportBaoCaoTongHopHangKyGui()
        {
            // InitializeComponent runs between Register and the Attach calls, so the Attach
            // helpers see the built bands and the controls tagged "CrFit".
            XtraCrystalFunctions.Register();
            InitializeComponent();
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
            XtraCrystalFunctions.AttachGroupNumber(this);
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			DevExpress.XtraReports.UI.XRSummary e = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary m = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary n = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary s = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary y = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary z = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary aa = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary ab = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary ac = new DevExpress.XtraReports.UI.XRSummary();
			this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
			this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
			this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
			this.KyBaoCao1 = new DevExpress.XtraReports.UI.XRLabel();
			this.TenNhaCungCap1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text25 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
			this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
			this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
			this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
			this.Line7 = new DevExpress.XtraReports.UI.XRLine();
			this.Line7_Dong = new DevExpress.XtraReports.UI.XRLine();
			this.Line8 = new DevExpress.XtraReports.UI.XRLine();
			this.Line8_Dong = new DevExpress.XtraReports.UI.XRLine();
			this.Line9 = new DevExpress.XtraReports.UI.XRLine();
			this.Line9_Dong = new DevExpress.XtraReports.UI.XRLine();
			this.Line11 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line12 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line13 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line4 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line1 = new DevExpress.XtraReports.UI.XRLine();
			this.Line14 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line15 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line16 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line5 = new DevExpress.XtraReports.UI.XRCrossBandLine();
			this.Line2 = new DevExpress.XtraReports.UI.XRLine();
			this.Line6 = new DevExpress.XtraReports.UI.XRLine();
			this.Line6_Cuoi = new DevExpress.XtraReports.UI.XRLine();
			this.MaVatTuHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
			this.TenVatTuHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
			this.GiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
			this.SoLuongNhap1 = new DevExpress.XtraReports.UI.XRLabel();
			this.GiaTriNhap1 = new DevExpress.XtraReports.UI.XRLabel();
			this.SoLuongXuat1 = new DevExpress.XtraReports.UI.XRLabel();
			this.GiaTriXuat1 = new DevExpress.XtraReports.UI.XRLabel();
			this.GiaTriCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
			this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
			this.SoLuongCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
			this.GiaTriXuatTra1 = new DevExpress.XtraReports.UI.XRLabel();
			this.SoLuongXuatTra1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Line3 = new DevExpress.XtraReports.UI.XRLine();
			this.SumofSoLuongNhap1 = new DevExpress.XtraReports.UI.XRLabel();
			this.SumofGiaTriNhap1 = new DevExpress.XtraReports.UI.XRLabel();
			this.SumofSoLuongXuat1 = new DevExpress.XtraReports.UI.XRLabel();
			this.SumofGiaTriXuat1 = new DevExpress.XtraReports.UI.XRLabel();
			this.SumofSoLuongCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
			this.SumofGiaTriCuoiKy1 = new DevExpress.XtraReports.UI.XRLabel();
			this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
			this.SumofSoLuongXuatTra1 = new DevExpress.XtraReports.UI.XRLabel();
			this.SumofGiaTriXuatTra1 = new DevExpress.XtraReports.UI.XRLabel();
			this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.dsBaoCaoTongHopHangKyGui1 = new QuanLyKho.BaoCaoTongHopHangKyGui.DsBaoCaoTongHopHangKyGui();
			((System.ComponentModel.ISupportInitialize)(this.dsBaoCaoTongHopHangKyGui1)).BeginInit();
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
            this.Box1_Tren,
            this.Line7,
            this.Line8,
            this.Line9,
            this.Line1,
            this.Line2,
            this.Text20,
            this.Text21,
            this.Text22,
            this.KyBaoCao1,
            this.TenNhaCungCap1,
            this.Text25,
            this.Text14,
            this.Text18,
            this.Text1,
            this.Text2,
            this.Text4,
            this.Text15,
            this.Text5,
            this.Text6,
            this.Text16,
            this.Text11,
            this.Text13,
            this.Text8,
            this.Text3,
            this.Text9,
            this.Text12,
            this.Text17});
			this.ReportHeader.HeightF = 227.78F;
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
            this.Line7_Dong,
            this.Line8_Dong,
            this.Line9_Dong,
            this.Line6,
            this.MaVatTuHangHoa1,
            this.TenVatTuHangHoa1,
            this.GiaBia1,
            this.SoLuongNhap1,
            this.GiaTriNhap1,
            this.SoLuongXuat1,
            this.GiaTriXuat1,
            this.GiaTriCuoiKy1,
            this.RecordNumber1,
            this.SoLuongCuoiKy1,
            this.GiaTriXuatTra1,
            this.SoLuongXuatTra1});
			this.Detail.HeightF = 33.26F;
			this.Detail.KeepTogether = true;
			this.Detail.Name = "Detail";
			// 
			// ReportFooter
			// 
			this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line6_Cuoi,
            this.Line3,
            this.SumofSoLuongNhap1,
            this.SumofGiaTriNhap1,
            this.SumofSoLuongXuat1,
            this.SumofGiaTriXuat1,
            this.SumofSoLuongCuoiKy1,
            this.SumofGiaTriCuoiKy1,
            this.Text7,
            this.SumofSoLuongXuatTra1,
            this.SumofGiaTriXuatTra1});
			this.ReportFooter.HeightF = 33.68F;
			this.ReportFooter.KeepTogether = true;
			this.ReportFooter.Name = "ReportFooter";
			// 
			// PageFooter
			// 
			this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang,
            this.PageNumber1});
			this.PageFooter.HeightF = 19.79F;
			this.PageFooter.Name = "PageFooter";
			// 
			// Text20
			// 
			this.Text20.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
			this.Text20.ForeColor = System.Drawing.Color.Black;
			this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 16.67F);
			this.Text20.Name = "Text20";
			this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text20.SizeF = new System.Drawing.SizeF(166.67F, 25F);
			this.Text20.Text = "Đơn vị:.........................";
			this.Text20.Multiline = true;
			this.Text20.CanGrow = false;
			this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text20.WordWrap = false;
			this.Text20.AutoWidth = true;
			// 
			// Text21
			// 
			this.Text21.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
			this.Text21.ForeColor = System.Drawing.Color.Black;
			this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 41.67F);
			this.Text21.Name = "Text21";
			this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text21.SizeF = new System.Drawing.SizeF(200F, 25F);
			this.Text21.Text = "Địa chỉ:...............................";
			this.Text21.Multiline = true;
			this.Text21.CanGrow = false;
			this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.Text21.WordWrap = false;
			this.Text21.AutoWidth = true;
			// 
			// Text22
			// 
			this.Text22.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
			this.Text22.ForeColor = System.Drawing.Color.Black;
			this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(316.67F, 66.67F);
			this.Text22.Name = "Text22";
			this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text22.SizeF = new System.Drawing.SizeF(533.33F, 33.33F);
			this.Text22.Text = "BÁO CÁO HÀNG KÝ GỬI";
			this.Text22.Multiline = true;
			this.Text22.CanGrow = false;
			this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text22.WordWrap = false;
			// 
			// KyBaoCao1
			// 
			this.KyBaoCao1.Font = new System.Drawing.Font("Arial", 10F);
			this.KyBaoCao1.ForeColor = System.Drawing.Color.Black;
			this.KyBaoCao1.LocationFloat = new DevExpress.Utils.PointFloat(408.33F, 108.33F);
			this.KyBaoCao1.Name = "KyBaoCao1";
			this.KyBaoCao1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.KyBaoCao1.SizeF = new System.Drawing.SizeF(383.33F, 15.35F);
			this.KyBaoCao1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.KyBaoCao1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.KyBaoCao]")});
			this.KyBaoCao1.CanGrow = false;
			this.KyBaoCao1.Tag = "CrFit:0.85";
			this.KyBaoCao1.WordWrap = false;
			// 
			// TenNhaCungCap1
			// 
			this.TenNhaCungCap1.Font = new System.Drawing.Font("Arial", 10F);
			this.TenNhaCungCap1.ForeColor = System.Drawing.Color.Black;
			this.TenNhaCungCap1.LocationFloat = new DevExpress.Utils.PointFloat(391.67F, 133.33F);
			this.TenNhaCungCap1.Name = "TenNhaCungCap1";
			this.TenNhaCungCap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TenNhaCungCap1.SizeF = new System.Drawing.SizeF(466.67F, 15.35F);
			this.TenNhaCungCap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.TenNhaCungCap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenNhaCungCap]")});
			this.TenNhaCungCap1.CanGrow = false;
			this.TenNhaCungCap1.Tag = "CrFit:0.85";
			this.TenNhaCungCap1.WordWrap = false;
			// 
			// Text25
			// 
			this.Text25.Font = new System.Drawing.Font("Arial", 10F);
			this.Text25.ForeColor = System.Drawing.Color.Black;
			this.Text25.LocationFloat = new DevExpress.Utils.PointFloat(258.33F, 133.33F);
			this.Text25.Name = "Text25";
			this.Text25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text25.SizeF = new System.Drawing.SizeF(116.67F, 15.35F);
			this.Text25.Text = "Tên nhà cung cấp :\r\n";
			this.Text25.Multiline = true;
			this.Text25.CanGrow = false;
			this.Text25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Text14
			// 
			this.Text14.Font = new System.Drawing.Font("Arial", 10F);
			this.Text14.ForeColor = System.Drawing.Color.Black;
			this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(1048.61F, 204.86F);
			this.Text14.Name = "Text14";
			this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text14.SizeF = new System.Drawing.SizeF(65.62F, 15.35F);
			this.Text14.Text = "Thành tiền";
			this.Text14.Multiline = true;
			this.Text14.CanGrow = false;
			this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text14.WordWrap = false;
			// 
			// Text18
			// 
			this.Text18.Font = new System.Drawing.Font("Arial", 10F);
			this.Text18.ForeColor = System.Drawing.Color.Black;
			this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 188.19F);
			this.Text18.Name = "Text18";
			this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text18.SizeF = new System.Drawing.SizeF(25F, 15.35F);
			this.Text18.Text = "STT";
			this.Text18.Multiline = true;
			this.Text18.CanGrow = false;
			this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// Text1
			// 
			this.Text1.Font = new System.Drawing.Font("Arial", 10F);
			this.Text1.ForeColor = System.Drawing.Color.Black;
			this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 188.19F);
			this.Text1.Name = "Text1";
			this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text1.SizeF = new System.Drawing.SizeF(100F, 15.35F);
			this.Text1.Text = "Mã hàng hóa\r\n";
			this.Text1.Multiline = true;
			this.Text1.CanGrow = false;
			this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Text2
			// 
			this.Text2.Font = new System.Drawing.Font("Arial", 10F);
			this.Text2.ForeColor = System.Drawing.Color.Black;
			this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(155.56F, 188.19F);
			this.Text2.Name = "Text2";
			this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text2.SizeF = new System.Drawing.SizeF(219.1F, 15.35F);
			this.Text2.Text = "Tên hàng hóa\r\n";
			this.Text2.Multiline = true;
			this.Text2.CanGrow = false;
			this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// Text4
			// 
			this.Text4.Font = new System.Drawing.Font("Arial", 10F);
			this.Text4.ForeColor = System.Drawing.Color.Black;
			this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(398.61F, 188.19F);
			this.Text4.Name = "Text4";
			this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text4.SizeF = new System.Drawing.SizeF(41.67F, 15.35F);
			this.Text4.Text = "Giá\r\n";
			this.Text4.Multiline = true;
			this.Text4.CanGrow = false;
			this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Text15
			// 
			this.Text15.Font = new System.Drawing.Font("Arial", 10F);
			this.Text15.ForeColor = System.Drawing.Color.Black;
			this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(465.28F, 171.53F);
			this.Text15.Name = "Text15";
			this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text15.SizeF = new System.Drawing.SizeF(116.67F, 15.35F);
			this.Text15.Text = "Mua\r\n";
			this.Text15.Multiline = true;
			this.Text15.CanGrow = false;
			this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Text5
			// 
			this.Text5.Font = new System.Drawing.Font("Arial", 10F);
			this.Text5.ForeColor = System.Drawing.Color.Black;
			this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(448.61F, 204.86F);
			this.Text5.Name = "Text5";
			this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text5.SizeF = new System.Drawing.SizeF(66.67F, 15.35F);
			this.Text5.Text = "Số lượng";
			this.Text5.Multiline = true;
			this.Text5.CanGrow = false;
			this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text5.WordWrap = false;
			// 
			// Text6
			// 
			this.Text6.Font = new System.Drawing.Font("Arial", 10F);
			this.Text6.ForeColor = System.Drawing.Color.Black;
			this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(518.06F, 204.86F);
			this.Text6.Name = "Text6";
			this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text6.SizeF = new System.Drawing.SizeF(90.62F, 15.35F);
			this.Text6.Text = "Thành tiền";
			this.Text6.Multiline = true;
			this.Text6.CanGrow = false;
			this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text6.WordWrap = false;
			// 
			// Text16
			// 
			this.Text16.Font = new System.Drawing.Font("Arial", 10F);
			this.Text16.ForeColor = System.Drawing.Color.Black;
			this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(640.28F, 171.53F);
			this.Text16.Name = "Text16";
			this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text16.SizeF = new System.Drawing.SizeF(116.67F, 15.35F);
			this.Text16.Text = "Xuất bán\r\n";
			this.Text16.Multiline = true;
			this.Text16.CanGrow = false;
			this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Text11
			// 
			this.Text11.Font = new System.Drawing.Font("Arial", 10F);
			this.Text11.ForeColor = System.Drawing.Color.Black;
			this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(623.61F, 204.86F);
			this.Text11.Name = "Text11";
			this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text11.SizeF = new System.Drawing.SizeF(66.67F, 15.35F);
			this.Text11.Text = "Số lượng";
			this.Text11.Multiline = true;
			this.Text11.CanGrow = false;
			this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text11.WordWrap = false;
			// 
			// Text13
			// 
			this.Text13.Font = new System.Drawing.Font("Arial", 10F);
			this.Text13.ForeColor = System.Drawing.Color.Black;
			this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(706.94F, 204.86F);
			this.Text13.Name = "Text13";
			this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text13.SizeF = new System.Drawing.SizeF(75F, 15.35F);
			this.Text13.Text = "Thành tiền";
			this.Text13.Multiline = true;
			this.Text13.CanGrow = false;
			this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text13.WordWrap = false;
			// 
			// Text8
			// 
			this.Text8.Font = new System.Drawing.Font("Arial", 10F);
			this.Text8.ForeColor = System.Drawing.Color.Black;
			this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(790.28F, 204.86F);
			this.Text8.Name = "Text8";
			this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text8.SizeF = new System.Drawing.SizeF(75F, 15.35F);
			this.Text8.Text = "Số lượng";
			this.Text8.Multiline = true;
			this.Text8.CanGrow = false;
			this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text8.WordWrap = false;
			// 
			// Text3
			// 
			this.Text3.Font = new System.Drawing.Font("Arial", 10F);
			this.Text3.ForeColor = System.Drawing.Color.Black;
			this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(806.94F, 171.53F);
			this.Text3.Name = "Text3";
			this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text3.SizeF = new System.Drawing.SizeF(150F, 25F);
			this.Text3.Text = "Xuất trả nhà cung cấp\r\n";
			this.Text3.Multiline = true;
			this.Text3.CanGrow = false;
			this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Text9
			// 
			this.Text9.Font = new System.Drawing.Font("Arial", 10F);
			this.Text9.ForeColor = System.Drawing.Color.Black;
			this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(881.94F, 204.86F);
			this.Text9.Name = "Text9";
			this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text9.SizeF = new System.Drawing.SizeF(75F, 15.35F);
			this.Text9.Text = "Thành tiền";
			this.Text9.Multiline = true;
			this.Text9.CanGrow = false;
			this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text9.WordWrap = false;
			// 
			// Text12
			// 
			this.Text12.Font = new System.Drawing.Font("Arial", 10F);
			this.Text12.ForeColor = System.Drawing.Color.Black;
			this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(965.28F, 204.86F);
			this.Text12.Name = "Text12";
			this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text12.SizeF = new System.Drawing.SizeF(66.67F, 15.35F);
			this.Text12.Text = "Số lượng";
			this.Text12.Multiline = true;
			this.Text12.CanGrow = false;
			this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.Text12.WordWrap = false;
			// 
			// Text17
			// 
			this.Text17.Font = new System.Drawing.Font("Arial", 10F);
			this.Text17.ForeColor = System.Drawing.Color.Black;
			this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(990.28F, 171.53F);
			this.Text17.Name = "Text17";
			this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text17.SizeF = new System.Drawing.SizeF(116.67F, 15.35F);
			this.Text17.Text = "Tồn\r\n\r\nTồn";
			this.Text17.Multiline = true;
			this.Text17.CanGrow = false;
			this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Box1_Trai
			// 
			this.Box1_Trai.EndBand = this.ReportFooter;
			this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(7.33F, 33.61F);
			this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Box1_Trai.WidthF = 2F;
			this.Box1_Trai.Name = "Box1_Trai";
			this.Box1_Trai.StartBand = this.ReportHeader;
			this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(7.33F, 164.58F);
			// 
			// Box1_Phai
			// 
			this.Box1_Phai.EndBand = this.ReportFooter;
			this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(1119.88F, 33.61F);
			this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Box1_Phai.WidthF = 2F;
			this.Box1_Phai.Name = "Box1_Phai";
			this.Box1_Phai.StartBand = this.ReportHeader;
			this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(1119.88F, 164.58F);
			// 
			// Box1_Tren
			// 
			this.Box1_Tren.LineWidth = 2;
			this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(7.33F, 163.08F);
			this.Box1_Tren.Name = "Box1_Tren";
			this.Box1_Tren.SizeF = new System.Drawing.SizeF(1114.54F, 3F);
			// 
			// Box1_Duoi
			// 
			this.Box1_Duoi.LineWidth = 2;
			this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(7.33F, 32.11F);
			this.Box1_Duoi.Name = "Box1_Duoi";
			this.Box1_Duoi.SizeF = new System.Drawing.SizeF(1114.54F, 3F);
			// 
			// Box1_DongTrang
			// 
			this.Box1_DongTrang.LineWidth = 2;
			this.Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(7.33F, 0F);
			this.Box1_DongTrang.Name = "Box1_DongTrang";
			this.Box1_DongTrang.SizeF = new System.Drawing.SizeF(1114.54F, 3F);
			// 
			// Line7
			// 
			this.Line7.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
			this.Line7.LineWidth = 1;
			this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(36.5F, 166.39F);
			this.Line7.Name = "Line7";
			this.Line7.SizeF = new System.Drawing.SizeF(2F, 61.39F);
			// 
			// Line7_Dong
			// 
			this.Line7_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
			this.Line7_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
			this.Line7_Dong.LineWidth = 1;
			this.Line7_Dong.LocationFloat = new DevExpress.Utils.PointFloat(36.5F, 0F);
			this.Line7_Dong.Name = "Line7_Dong";
			this.Line7_Dong.SizeF = new System.Drawing.SizeF(2F, 33.26F);
			// 
			// Line8
			// 
			this.Line8.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
			this.Line8.LineWidth = 1;
			this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(149F, 166.39F);
			this.Line8.Name = "Line8";
			this.Line8.SizeF = new System.Drawing.SizeF(2F, 61.39F);
			// 
			// Line8_Dong
			// 
			this.Line8_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
			this.Line8_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
			this.Line8_Dong.LineWidth = 1;
			this.Line8_Dong.LocationFloat = new DevExpress.Utils.PointFloat(149F, 0F);
			this.Line8_Dong.Name = "Line8_Dong";
			this.Line8_Dong.SizeF = new System.Drawing.SizeF(2F, 33.26F);
			// 
			// Line9
			// 
			this.Line9.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
			this.Line9.LineWidth = 1;
			this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(379.56F, 166.39F);
			this.Line9.Name = "Line9";
			this.Line9.SizeF = new System.Drawing.SizeF(2F, 61.39F);
			// 
			// Line9_Dong
			// 
			this.Line9_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
			this.Line9_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
			this.Line9_Dong.LineWidth = 1;
			this.Line9_Dong.LocationFloat = new DevExpress.Utils.PointFloat(379.56F, 0F);
			this.Line9_Dong.Name = "Line9_Dong";
			this.Line9_Dong.SizeF = new System.Drawing.SizeF(2F, 33.26F);
			// 
			// Line11
			// 
			this.Line11.EndBand = this.ReportFooter;
			this.Line11.EndPointFloat = new DevExpress.Utils.PointFloat(448.11F, 33.61F);
			this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line11.WidthF = 1F;
			this.Line11.Name = "Line11";
			this.Line11.StartBand = this.ReportHeader;
			this.Line11.StartPointFloat = new DevExpress.Utils.PointFloat(448.11F, 166.39F);
			// 
			// Line12
			// 
			this.Line12.EndBand = this.ReportFooter;
			this.Line12.EndPointFloat = new DevExpress.Utils.PointFloat(614.78F, 31.94F);
			this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line12.WidthF = 1F;
			this.Line12.Name = "Line12";
			this.Line12.StartBand = this.ReportHeader;
			this.Line12.StartPointFloat = new DevExpress.Utils.PointFloat(614.78F, 166.39F);
			// 
			// Line13
			// 
			this.Line13.EndBand = this.ReportFooter;
			this.Line13.EndPointFloat = new DevExpress.Utils.PointFloat(789.78F, 31.94F);
			this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line13.WidthF = 1F;
			this.Line13.Name = "Line13";
			this.Line13.StartBand = this.ReportHeader;
			this.Line13.StartPointFloat = new DevExpress.Utils.PointFloat(789.78F, 166.39F);
			// 
			// Line4
			// 
			this.Line4.EndBand = this.ReportFooter;
			this.Line4.EndPointFloat = new DevExpress.Utils.PointFloat(964.78F, 31.94F);
			this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line4.WidthF = 1F;
			this.Line4.Name = "Line4";
			this.Line4.StartBand = this.ReportHeader;
			this.Line4.StartPointFloat = new DevExpress.Utils.PointFloat(964.78F, 166.39F);
			// 
			// Line1
			// 
			this.Line1.LineWidth = 1;
			this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(450F, 197.33F);
			this.Line1.Name = "Line1";
			this.Line1.SizeF = new System.Drawing.SizeF(669.44F, 2F);
			// 
			// Line14
			// 
			this.Line14.EndBand = this.ReportFooter;
			this.Line14.EndPointFloat = new DevExpress.Utils.PointFloat(514.78F, 31.94F);
			this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line14.WidthF = 1F;
			this.Line14.Name = "Line14";
			this.Line14.StartBand = this.ReportHeader;
			this.Line14.StartPointFloat = new DevExpress.Utils.PointFloat(514.78F, 198.33F);
			// 
			// Line15
			// 
			this.Line15.EndBand = this.ReportFooter;
			this.Line15.EndPointFloat = new DevExpress.Utils.PointFloat(689.78F, 31.94F);
			this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line15.WidthF = 1F;
			this.Line15.Name = "Line15";
			this.Line15.StartBand = this.ReportHeader;
			this.Line15.StartPointFloat = new DevExpress.Utils.PointFloat(689.78F, 198.33F);
			// 
			// Line16
			// 
			this.Line16.EndBand = this.ReportFooter;
			this.Line16.EndPointFloat = new DevExpress.Utils.PointFloat(1031.44F, 31.94F);
			this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line16.WidthF = 1F;
			this.Line16.Name = "Line16";
			this.Line16.StartBand = this.ReportHeader;
			this.Line16.StartPointFloat = new DevExpress.Utils.PointFloat(1031.44F, 198.33F);
			// 
			// Line5
			// 
			this.Line5.EndBand = this.ReportFooter;
			this.Line5.EndPointFloat = new DevExpress.Utils.PointFloat(864.78F, 31.94F);
			this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.Line5.WidthF = 1F;
			this.Line5.Name = "Line5";
			this.Line5.StartBand = this.ReportHeader;
			this.Line5.StartPointFloat = new DevExpress.Utils.PointFloat(864.78F, 198.33F);
			// 
			// Line2
			// 
			this.Line2.LineWidth = 2;
			this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(9.38F, 226.28F);
			this.Line2.Name = "Line2";
			this.Line2.SizeF = new System.Drawing.SizeF(1111.11F, 3F);
			// 
			// Line6
			// 
			this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			this.Line6.LineWidth = 1;
			this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0.39F);
			this.Line6.Name = "Line6";
			this.Line6.SizeF = new System.Drawing.SizeF(1112.5F, 2F);
			// 
			// Line6_Cuoi
			// 
			this.Line6_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			this.Line6_Cuoi.LineWidth = 1;
			this.Line6_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0.39F);
			this.Line6_Cuoi.Name = "Line6_Cuoi";
			this.Line6_Cuoi.SizeF = new System.Drawing.SizeF(1112.5F, 2F);
			// 
			// MaVatTuHangHoa1
			// 
			this.MaVatTuHangHoa1.Font = new System.Drawing.Font("Arial", 9F);
			this.MaVatTuHangHoa1.ForeColor = System.Drawing.Color.Black;
			this.MaVatTuHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 8.33F);
			this.MaVatTuHangHoa1.Name = "MaVatTuHangHoa1";
			this.MaVatTuHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.MaVatTuHangHoa1.SizeF = new System.Drawing.SizeF(100F, 15.35F);
			this.MaVatTuHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.MaVatTuHangHoa1.CanGrow = false;
			this.MaVatTuHangHoa1.WordWrap = false;
			this.MaVatTuHangHoa1.Tag = "CrFit:0.85";
			this.MaVatTuHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaVatTuHangHoa]")});
			// 
			// TenVatTuHangHoa1
			// 
			this.TenVatTuHangHoa1.CanGrow = true;
			this.TenVatTuHangHoa1.Font = new System.Drawing.Font("Arial", 9F);
			this.TenVatTuHangHoa1.ForeColor = System.Drawing.Color.Black;
			this.TenVatTuHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(155.56F, 8.33F);
			this.TenVatTuHangHoa1.Name = "TenVatTuHangHoa1";
			this.TenVatTuHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TenVatTuHangHoa1.SizeF = new System.Drawing.SizeF(219.1F, 15.35F);
			this.TenVatTuHangHoa1.WordWrap = true;
			this.TenVatTuHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.TenVatTuHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenVatTuHangHoa]")});
			// 
			// GiaBia1
			// 
			this.GiaBia1.Font = new System.Drawing.Font("Arial", 9F);
			this.GiaBia1.ForeColor = System.Drawing.Color.Black;
			this.GiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(381.94F, 8.33F);
			this.GiaBia1.Name = "GiaBia1";
			this.GiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.GiaBia1.SizeF = new System.Drawing.SizeF(58.33F, 15.35F);
			this.GiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.GiaBia1.CanGrow = false;
			this.GiaBia1.WordWrap = false;
			this.GiaBia1.Tag = "CrFit";
			this.GiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaBia], 0, \'.\', \',\', False)")});
			// 
			// SoLuongNhap1
			// 
			this.SoLuongNhap1.Font = new System.Drawing.Font("Arial", 9F);
			this.SoLuongNhap1.ForeColor = System.Drawing.Color.Black;
			this.SoLuongNhap1.LocationFloat = new DevExpress.Utils.PointFloat(448.61F, 8.33F);
			this.SoLuongNhap1.Name = "SoLuongNhap1";
			this.SoLuongNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SoLuongNhap1.SizeF = new System.Drawing.SizeF(58.33F, 15.35F);
			this.SoLuongNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SoLuongNhap1.CanGrow = false;
			this.SoLuongNhap1.WordWrap = false;
			this.SoLuongNhap1.Tag = "CrFit";
			this.SoLuongNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongNhap], 0, \'.\', \',\', False)")});
			// 
			// GiaTriNhap1
			// 
			this.GiaTriNhap1.Font = new System.Drawing.Font("Arial", 9F);
			this.GiaTriNhap1.ForeColor = System.Drawing.Color.Black;
			this.GiaTriNhap1.LocationFloat = new DevExpress.Utils.PointFloat(515.28F, 8.33F);
			this.GiaTriNhap1.Name = "GiaTriNhap1";
			this.GiaTriNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.GiaTriNhap1.SizeF = new System.Drawing.SizeF(90.62F, 15.35F);
			this.GiaTriNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.GiaTriNhap1.CanGrow = false;
			this.GiaTriNhap1.WordWrap = false;
			this.GiaTriNhap1.Tag = "CrFit";
			this.GiaTriNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTriNhap], 0, \'.\', \',\', False)")});
			// 
			// SoLuongXuat1
			// 
			this.SoLuongXuat1.Font = new System.Drawing.Font("Arial", 9F);
			this.SoLuongXuat1.ForeColor = System.Drawing.Color.Black;
			this.SoLuongXuat1.LocationFloat = new DevExpress.Utils.PointFloat(615.28F, 8.33F);
			this.SoLuongXuat1.Name = "SoLuongXuat1";
			this.SoLuongXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SoLuongXuat1.SizeF = new System.Drawing.SizeF(66.67F, 15.35F);
			this.SoLuongXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SoLuongXuat1.CanGrow = false;
			this.SoLuongXuat1.WordWrap = false;
			this.SoLuongXuat1.Tag = "CrFit";
			this.SoLuongXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongXuat], 0, \'.\', \',\', False)")});
			// 
			// GiaTriXuat1
			// 
			this.GiaTriXuat1.Font = new System.Drawing.Font("Arial", 9F);
			this.GiaTriXuat1.ForeColor = System.Drawing.Color.Black;
			this.GiaTriXuat1.LocationFloat = new DevExpress.Utils.PointFloat(698.61F, 8.33F);
			this.GiaTriXuat1.Name = "GiaTriXuat1";
			this.GiaTriXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.GiaTriXuat1.SizeF = new System.Drawing.SizeF(86.46F, 15.35F);
			this.GiaTriXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.GiaTriXuat1.CanGrow = false;
			this.GiaTriXuat1.WordWrap = false;
			this.GiaTriXuat1.Tag = "CrFit";
			this.GiaTriXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTriXuat], 0, \'.\', \',\', False)")});
			// 
			// GiaTriCuoiKy1
			// 
			this.GiaTriCuoiKy1.Font = new System.Drawing.Font("Arial", 9F);
			this.GiaTriCuoiKy1.ForeColor = System.Drawing.Color.Black;
			this.GiaTriCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(1040.28F, 8.33F);
			this.GiaTriCuoiKy1.Name = "GiaTriCuoiKy1";
			this.GiaTriCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.GiaTriCuoiKy1.SizeF = new System.Drawing.SizeF(75F, 15.35F);
			this.GiaTriCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.GiaTriCuoiKy1.CanGrow = false;
			this.GiaTriCuoiKy1.WordWrap = false;
			this.GiaTriCuoiKy1.Tag = "CrFit";
			this.GiaTriCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTriCuoiKy], 0, \'.\', \',\', False)")});
			// 
			// RecordNumber1
			// 
			e.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.RecordNumber1.Font = new System.Drawing.Font("Arial", 9F);
			this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
			this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
			this.RecordNumber1.Name = "RecordNumber1";
			this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.RecordNumber1.SizeF = new System.Drawing.SizeF(25F, 15.35F);
			this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.RecordNumber1.CanGrow = false;
			this.RecordNumber1.WordWrap = false;
			this.RecordNumber1.Tag = "CrFit";
			this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
			this.RecordNumber1.Summary = e;
			// 
			// SoLuongCuoiKy1
			// 
			this.SoLuongCuoiKy1.Font = new System.Drawing.Font("Arial", 9F);
			this.SoLuongCuoiKy1.ForeColor = System.Drawing.Color.Black;
			this.SoLuongCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(965.28F, 8.33F);
			this.SoLuongCuoiKy1.Name = "SoLuongCuoiKy1";
			this.SoLuongCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SoLuongCuoiKy1.SizeF = new System.Drawing.SizeF(58.33F, 15.35F);
			this.SoLuongCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SoLuongCuoiKy1.CanGrow = false;
			this.SoLuongCuoiKy1.WordWrap = false;
			this.SoLuongCuoiKy1.Tag = "CrFit";
			this.SoLuongCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongCuoiKy], 0, \'\', \'.\', False)")});
			// 
			// GiaTriXuatTra1
			// 
			this.GiaTriXuatTra1.Font = new System.Drawing.Font("Arial", 9F);
			this.GiaTriXuatTra1.ForeColor = System.Drawing.Color.Black;
			this.GiaTriXuatTra1.LocationFloat = new DevExpress.Utils.PointFloat(865.28F, 8.33F);
			this.GiaTriXuatTra1.Name = "GiaTriXuatTra1";
			this.GiaTriXuatTra1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.GiaTriXuatTra1.SizeF = new System.Drawing.SizeF(91.67F, 15.35F);
			this.GiaTriXuatTra1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.GiaTriXuatTra1.TextFormatString = "{0:#,##0.00}";
			this.GiaTriXuatTra1.CanGrow = false;
			this.GiaTriXuatTra1.WordWrap = false;
			this.GiaTriXuatTra1.Tag = "CrFit";
			this.GiaTriXuatTra1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GiaTriXuatTra]")});
			// 
			// SoLuongXuatTra1
			// 
			this.SoLuongXuatTra1.Font = new System.Drawing.Font("Arial", 9F);
			this.SoLuongXuatTra1.ForeColor = System.Drawing.Color.Black;
			this.SoLuongXuatTra1.LocationFloat = new DevExpress.Utils.PointFloat(798.61F, 8.33F);
			this.SoLuongXuatTra1.Name = "SoLuongXuatTra1";
			this.SoLuongXuatTra1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SoLuongXuatTra1.SizeF = new System.Drawing.SizeF(58.33F, 15.35F);
			this.SoLuongXuatTra1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SoLuongXuatTra1.CanGrow = false;
			this.SoLuongXuatTra1.WordWrap = false;
			this.SoLuongXuatTra1.Tag = "CrFit";
			this.SoLuongXuatTra1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuongXuatTra], 0, \'\', \'.\', False)")});
			// 
			// Line3
			// 
			this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(11.46F, 0.39F);
			this.Line3.Name = "Line3";
			this.Line3.SizeF = new System.Drawing.SizeF(1109.03F, 2F);
			this.Line3.LineWidth = 1;
			// 
			// SumofSoLuongNhap1
			// 
			m.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.SumofSoLuongNhap1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.SumofSoLuongNhap1.ForeColor = System.Drawing.Color.Black;
			this.SumofSoLuongNhap1.LocationFloat = new DevExpress.Utils.PointFloat(454.17F, 8.33F);
			this.SumofSoLuongNhap1.Name = "SumofSoLuongNhap1";
			this.SumofSoLuongNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SumofSoLuongNhap1.SizeF = new System.Drawing.SizeF(56.94F, 15.97F);
			this.SumofSoLuongNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SumofSoLuongNhap1.CanGrow = false;
			this.SumofSoLuongNhap1.WordWrap = false;
			this.SumofSoLuongNhap1.Tag = "CrFit";
			this.SumofSoLuongNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuongNhap]), 0, \'.\', \',\', False)")});
			this.SumofSoLuongNhap1.Summary = m;
			// 
			// SumofGiaTriNhap1
			// 
			n.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.SumofGiaTriNhap1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.SumofGiaTriNhap1.ForeColor = System.Drawing.Color.Black;
			this.SumofGiaTriNhap1.LocationFloat = new DevExpress.Utils.PointFloat(521.18F, 8.33F);
			this.SumofGiaTriNhap1.Name = "SumofGiaTriNhap1";
			this.SumofGiaTriNhap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SumofGiaTriNhap1.SizeF = new System.Drawing.SizeF(91.67F, 15.97F);
			this.SumofGiaTriNhap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SumofGiaTriNhap1.CanGrow = false;
			this.SumofGiaTriNhap1.WordWrap = false;
			this.SumofGiaTriNhap1.Tag = "CrFit";
			this.SumofGiaTriNhap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriNhap]), 0, \'.\', \',\', False)")});
			this.SumofGiaTriNhap1.Summary = n;
			// 
			// SumofSoLuongXuat1
			// 
			s.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.SumofSoLuongXuat1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.SumofSoLuongXuat1.ForeColor = System.Drawing.Color.Black;
			this.SumofSoLuongXuat1.LocationFloat = new DevExpress.Utils.PointFloat(619.44F, 8.33F);
			this.SumofSoLuongXuat1.Name = "SumofSoLuongXuat1";
			this.SumofSoLuongXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SumofSoLuongXuat1.SizeF = new System.Drawing.SizeF(66.67F, 15.97F);
			this.SumofSoLuongXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SumofSoLuongXuat1.CanGrow = false;
			this.SumofSoLuongXuat1.WordWrap = false;
			this.SumofSoLuongXuat1.Tag = "CrFit";
			this.SumofSoLuongXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuongXuat]), 0, \'.\', \',\', False)")});
			this.SumofSoLuongXuat1.Summary = s;
			// 
			// SumofGiaTriXuat1
			// 
			y.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.SumofGiaTriXuat1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.SumofGiaTriXuat1.ForeColor = System.Drawing.Color.Black;
			this.SumofGiaTriXuat1.LocationFloat = new DevExpress.Utils.PointFloat(695.83F, 8.33F);
			this.SumofGiaTriXuat1.Name = "SumofGiaTriXuat1";
			this.SumofGiaTriXuat1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SumofGiaTriXuat1.SizeF = new System.Drawing.SizeF(91.32F, 15.97F);
			this.SumofGiaTriXuat1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SumofGiaTriXuat1.CanGrow = false;
			this.SumofGiaTriXuat1.WordWrap = false;
			this.SumofGiaTriXuat1.Tag = "CrFit";
			this.SumofGiaTriXuat1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriXuat]), 0, \'.\', \',\', False)")});
			this.SumofGiaTriXuat1.Summary = y;
			// 
			// SumofSoLuongCuoiKy1
			// 
			z.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.SumofSoLuongCuoiKy1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.SumofSoLuongCuoiKy1.ForeColor = System.Drawing.Color.Black;
			this.SumofSoLuongCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(965.28F, 8.33F);
			this.SumofSoLuongCuoiKy1.Name = "SumofSoLuongCuoiKy1";
			this.SumofSoLuongCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SumofSoLuongCuoiKy1.SizeF = new System.Drawing.SizeF(59.38F, 15.97F);
			this.SumofSoLuongCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SumofSoLuongCuoiKy1.CanGrow = false;
			this.SumofSoLuongCuoiKy1.WordWrap = false;
			this.SumofSoLuongCuoiKy1.Tag = "CrFit";
			this.SumofSoLuongCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuongCuoiKy]), 0, \'.\', \',\', False)")});
			this.SumofSoLuongCuoiKy1.Summary = z;
			// 
			// SumofGiaTriCuoiKy1
			// 
			aa.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.SumofGiaTriCuoiKy1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.SumofGiaTriCuoiKy1.ForeColor = System.Drawing.Color.Black;
			this.SumofGiaTriCuoiKy1.LocationFloat = new DevExpress.Utils.PointFloat(1040.28F, 8.33F);
			this.SumofGiaTriCuoiKy1.Name = "SumofGiaTriCuoiKy1";
			this.SumofGiaTriCuoiKy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SumofGiaTriCuoiKy1.SizeF = new System.Drawing.SizeF(75F, 15.97F);
			this.SumofGiaTriCuoiKy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SumofGiaTriCuoiKy1.CanGrow = false;
			this.SumofGiaTriCuoiKy1.WordWrap = false;
			this.SumofGiaTriCuoiKy1.Tag = "CrFit";
			this.SumofGiaTriCuoiKy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTriCuoiKy]), 0, \'.\', \',\', False)")});
			this.SumofGiaTriCuoiKy1.Summary = aa;
			// 
			// Text7
			// 
			this.Text7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.Text7.ForeColor = System.Drawing.Color.Black;
			this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(390.28F, 8.33F);
			this.Text7.Name = "Text7";
			this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Text7.SizeF = new System.Drawing.SizeF(35.42F, 15.35F);
			this.Text7.Text = "Tổng: ";
			this.Text7.Multiline = true;
			this.Text7.CanGrow = false;
			this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// SumofSoLuongXuatTra1
			// 
			ab.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.SumofSoLuongXuatTra1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.SumofSoLuongXuatTra1.ForeColor = System.Drawing.Color.Black;
			this.SumofSoLuongXuatTra1.LocationFloat = new DevExpress.Utils.PointFloat(795.83F, 8.33F);
			this.SumofSoLuongXuatTra1.Name = "SumofSoLuongXuatTra1";
			this.SumofSoLuongXuatTra1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SumofSoLuongXuatTra1.SizeF = new System.Drawing.SizeF(63.89F, 15.97F);
			this.SumofSoLuongXuatTra1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SumofSoLuongXuatTra1.TextFormatString = "{0:#,##0.00}";
			this.SumofSoLuongXuatTra1.CanGrow = false;
			this.SumofSoLuongXuatTra1.WordWrap = false;
			this.SumofSoLuongXuatTra1.Tag = "CrFit";
			this.SumofSoLuongXuatTra1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumSum([SoLuongXuatTra])")});
			this.SumofSoLuongXuatTra1.Summary = ab;
			// 
			// SumofGiaTriXuatTra1
			// 
			ac.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.SumofGiaTriXuatTra1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.SumofGiaTriXuatTra1.ForeColor = System.Drawing.Color.Black;
			this.SumofGiaTriXuatTra1.LocationFloat = new DevExpress.Utils.PointFloat(865.28F, 8.33F);
			this.SumofGiaTriXuatTra1.Name = "SumofGiaTriXuatTra1";
			this.SumofGiaTriXuatTra1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.SumofGiaTriXuatTra1.SizeF = new System.Drawing.SizeF(91.67F, 15.97F);
			this.SumofGiaTriXuatTra1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.SumofGiaTriXuatTra1.TextFormatString = "{0:#,##0.00}";
			this.SumofGiaTriXuatTra1.CanGrow = false;
			this.SumofGiaTriXuatTra1.WordWrap = false;
			this.SumofGiaTriXuatTra1.Tag = "CrFit";
			this.SumofGiaTriXuatTra1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumSum([GiaTriXuatTra])")});
			this.SumofGiaTriXuatTra1.Summary = ac;
			// 
			// PageNumber1
			// 
			this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
			this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(1054.17F, 2.43F);
			this.PageNumber1.Name = "PageNumber1";
			this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
			this.PageNumber1.SizeF = new System.Drawing.SizeF(61.46F, 15.35F);
			this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// dsBaoCaoTongHopHangKyGui1
			// 
			this.dsBaoCaoTongHopHangKyGui1.DataSetName = "ReportTemplates.QuanLyKho.BaoCaoTongHopHangKyGui.DsBaoCaoTongHopHangKyGui";
			this.dsBaoCaoTongHopHangKyGui1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// XtraReportBaoCaoTongHopHangKyGui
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
            this.Line11,
            this.Line12,
            this.Line13,
            this.Line4,
            this.Line14,
            this.Line15,
            this.Line16,
            this.Line5});
			this.DataMember = "KhoanMucBaoCaoTongHopHangKyGui";
			this.DataSource = this.dsBaoCaoTongHopHangKyGui1;
			this.Font = new System.Drawing.Font("Times New Roman", 10F);
			this.Landscape = true;
			this.Margins = new System.Drawing.Printing.Margins(0, 0, 25, 25);
			this.PageHeight = 827;
			this.PageWidth = 1169;
			this.PaperKind = System.Drawing.Printing.PaperKind.A4;
			this.ShowPrintMarginsWarning = false;
			this.Version = "21.2";
			((System.ComponentModel.ISupportInitialize)(this.dsBaoCaoTongHopHangKyGui1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        

        #endregion
    }

}
