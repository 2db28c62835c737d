/*
 * Builds a DevExpress purchase report in code. The constructor registers custom expression
 * functions, InitializeComponent creates and binds the bands and labels, and helper calls then
 * adjust the finished layout. Rows from KhoanMucTongHopHangNhapMua are sorted and grouped by
 * TenNhaCungCap and print as detail lines. sumSum expressions total SoLuong and GiaTri per group
 * in the group footer, and over the whole report in the report footer. Every numeric binding calls
 * CrNum with the same arguments, so a formatting change means editing each of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace ReportTemplates.MuaHang.TongHopHangNhapMua
{
    /// <summary>
    /// A4 purchase summary report, one row per item, grouped by supplier name with per-supplier
    /// subtotals and a grand total in the report footer.
    /// </summary>
    public class XtraReportTongHopHangNhapMua : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        /// <summary>
        /// The page header has zero height, so the column captions sit in the report header and
        /// print only once, at the start of the report.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        /// <summary>
        /// Box1_DongTrang sits at y 0 here with the same 768.7111 width as Box1_Tren, drawing the
        /// frame's lower edge on each page above the page number.
        /// </summary>
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel KyBaoCao1;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        /// <summary>
        /// Cross-band lines run from the report header to the report footer, so the outer frame
        /// spans every page between them.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        /// <summary>
        /// Box1_Trai and Box1_Phai start at y 154.1752, which is 1.5 below this line's top of
        /// 152.6752. They end at 34.03342, which is 1.5 below Box1_Duoi's top of 32.53342. That is
        /// the middle of each 3-high line, so moving either horizontal line means moving those
        /// endpoints too.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
        private DevExpress.XtraReports.UI.XRLabel Text41;
        private DevExpress.XtraReports.UI.XRLabel Text42;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        /// <summary>
        /// Header dividers share x with the detail dividers: Line6 and Line11 at about 40.67, Line7
        /// and Line5 at 149, Line8 and Line13 at 499. Line9 and Line10 sit 0.5 left of Line17
        /// (566.17) and Line12 (657.83), so a column change must move both sets.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line8;
        private DevExpress.XtraReports.UI.XRLine Line6;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLine Line9;
        private DevExpress.XtraReports.UI.XRLine Line10;
        private DevExpress.XtraReports.UI.XRLine Line14;
        /// <summary>
        /// Grouping is on TenNhaCungCap in ascending order, so two suppliers with the same name
        /// print as one group.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel GroupNameTenNhaCungCap1;
        private DevExpress.XtraReports.UI.XRLine Box2_Trai;
        private DevExpress.XtraReports.UI.XRLine Box2_Phai;
        private DevExpress.XtraReports.UI.XRLine Box2_Tren;
        private DevExpress.XtraReports.UI.XRLine Box2_Duoi;
        /// <summary>
        /// Line4 at y 32.33 overlaps Box2_Duoi at 32.26 inside the 33.33-high group header.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLine Line1;
        private DevExpress.XtraReports.UI.XRLine Line13;
        private DevExpress.XtraReports.UI.XRLine Line5;
        private DevExpress.XtraReports.UI.XRLine Line11;
        /// <summary>
        /// Line5, Line11 and Line13 are only in Detail. These two cross-band dividers instead run
        /// on into GroupFooter1, so the quantity and value columns stay divided through the
        /// subtotal row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line17;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line12;
        private DevExpress.XtraReports.UI.XRLabel MaVatTuHangHoa1;
        private DevExpress.XtraReports.UI.XRLabel TenVatTuHangHoa1;
        private DevExpress.XtraReports.UI.XRLabel DonViTinh1;
        private DevExpress.XtraReports.UI.XRLabel SoLuong1;
        private DevExpress.XtraReports.UI.XRLabel GiaTri1;
        /// <summary>
        /// Despite its name, this label prints sumRecordNumber() with a report-wide running
        /// summary, so the STT column never restarts per supplier: two suppliers with two rows each
        /// number 1 to 4.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel PageNumber1;
        private DevExpress.XtraReports.UI.XRLine Line3;
        /// <summary>
        /// This sum resets for each supplier group, e.g. rows of 10 and 20 give 30.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofGiaTri1;
        /// <summary>
        /// Its binding text matches SumofSoLuong2 exactly. Only the summary's Running setting,
        /// Group here versus Report there, separates a subtotal from the grand total.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuong1;
        private DevExpress.XtraReports.UI.XRLabel Text12;
        private DevExpress.XtraReports.UI.XRLabel GroupNameTenNhaCungCap2;
        /// <summary>
        /// This sum runs over the whole report, e.g. group subtotals of 30 and 5 give 35.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuong2;
        private DevExpress.XtraReports.UI.XRLabel SumofGiaTri2;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        /// <summary>
        /// This is the printed page number; PageNumber1 in Detail is the row counter.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber2;

        /// <summary>
        /// The report reads rows from the KhoanMucTongHopHangNhapMua table. The header labels bind
        /// to the ChiTietTongHopHangNhapMua and ThongTinDoanhNghiep tables of this same dataset.
        /// </summary>
        private DsTongHopHangNhapMua dsTongHopHangNhapMua1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public XtraReportTongHopHangNhapMua()
        {
            // Runs before InitializeComponent, whose expression bindings call CrNum.
            XtraCrystalFunctions.Register();
            InitializeComponent();
            // The Attach calls come after InitializeComponent, so the bands and controls it
            // creates already exist when they run.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
            XtraCrystalFunctions.AttachGroupNumber(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is only created by the designer, so it may be null here.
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
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.KyBaoCao1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Text41 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text42 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.Line6 = new DevExpress.XtraReports.UI.XRLine();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Line10 = new DevExpress.XtraReports.UI.XRLine();
            this.Line14 = new DevExpress.XtraReports.UI.XRLine();
            this.GroupNameTenNhaCungCap1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box2_Trai = new DevExpress.XtraReports.UI.XRLine();
            this.Box2_Phai = new DevExpress.XtraReports.UI.XRLine();
            this.Box2_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box2_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Line13 = new DevExpress.XtraReports.UI.XRLine();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.Line11 = new DevExpress.XtraReports.UI.XRLine();
            this.Line17 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.MaVatTuHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenVatTuHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonViTinh1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaTri1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.SumofGiaTri1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupNameTenNhaCungCap2 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuong2 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofGiaTri2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageNumber2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsTongHopHangNhapMua1 = new ReportTemplates.MuaHang.TongHopHangNhapMua.DsTongHopHangNhapMua();
            ((System.ComponentModel.ISupportInitialize)(this.dsTongHopHangNhapMua1)).BeginInit();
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
            this.Line8,
            this.Line6,
            this.Line7,
            this.Line9,
            this.Line10,
            this.Line14,
            this.Text6,
            this.Text16,
            this.Text14,
            this.KyBaoCao1,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.Text41,
            this.Text42,
            this.Text5,
            this.Text4,
            this.Text3,
            this.Text2});
            this.ReportHeader.HeightF = 189.1737F;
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
            this.Box2_Trai,
            this.Box2_Phai,
            this.Box2_Tren,
            this.Box2_Duoi,
            this.Line4,
            this.GroupNameTenNhaCungCap1});
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("TenNhaCungCap", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.HeightF = 33.33F;
            this.GroupHeader1.KeepTogether = true;
            this.GroupHeader1.Level = 0;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line1,
            this.Line13,
            this.Line5,
            this.Line11,
            this.MaVatTuHangHoa1,
            this.TenVatTuHangHoa1,
            this.DonViTinh1,
            this.SoLuong1,
            this.GiaTri1,
            this.PageNumber1});
            this.Detail.HeightF = 33.33F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line3,
            this.SumofGiaTri1,
            this.SumofSoLuong1,
            this.Text12,
            this.GroupNameTenNhaCungCap2});
            this.GroupFooter1.HeightF = 35.41663F;
            this.GroupFooter1.KeepTogether = true;
            this.GroupFooter1.Level = 0;
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.SumofSoLuong2,
            this.SumofGiaTri2,
            this.Text13});
            this.ReportFooter.HeightF = 41.66667F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang,
            this.PageNumber2});
            this.PageFooter.HeightF = 25F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text6
            // 
            this.Text6.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 8.333333F);
            this.Text6.Name = "Text6";
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.SizeF = new System.Drawing.SizeF(166.6667F, 25F);
            this.Text6.Text = "Đơn vị:........................." +
    "";
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text6.CanGrow = false;
            this.Text6.Multiline = true;
            this.Text6.WordWrap = false;
            this.Text6.AutoWidth = true;
            // 
            // Text16
            // 
            this.Text16.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 33.33333F);
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.Text16.Text = "Địa chỉ:...............................";
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text16.CanGrow = false;
            this.Text16.Multiline = true;
            this.Text16.WordWrap = false;
            this.Text16.AutoWidth = true;
            // 
            // Text14
            // 
            this.Text14.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(108.3333F, 66.66666F);
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(533.3333F, 33.33333F);
            this.Text14.Text = "TỔNG HỢP HÀNG NHẬP MUA";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.CanGrow = false;
            this.Text14.Multiline = true;
            this.Text14.WordWrap = false;
            // 
            // KyBaoCao1
            // 
            this.KyBaoCao1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.KyBaoCao1.ForeColor = System.Drawing.Color.Black;
            this.KyBaoCao1.LocationFloat = new DevExpress.Utils.PointFloat(233.3333F, 108.3333F);
            this.KyBaoCao1.Name = "KyBaoCao1";
            this.KyBaoCao1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.KyBaoCao1.SizeF = new System.Drawing.SizeF(333.3333F, 25F);
            this.KyBaoCao1.Tag = "CrFit:0.85";
            this.KyBaoCao1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.KyBaoCao1.CanGrow = false;
            this.KyBaoCao1.WordWrap = false;
            this.KyBaoCao1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietTongHopHangNhapMua.KyBaoCao]")});
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(58.33333F, 8.333333F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(433.3333F, 25F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoanhNghiep1.CanGrow = true;
            this.TenDoanhNghiep1.WordWrap = true;
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            // 
            // DiaChi1
            // 
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(58.33333F, 33.33333F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.SizeF = new System.Drawing.SizeF(433.3333F, 25F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi1.CanGrow = true;
            this.DiaChi1.WordWrap = true;
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(7.331136F, 34.03342F);
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(7.331136F, 154.1752F);
            this.Box1_Trai.WidthF = 2F;
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(774.0422F, 34.03255F);
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(774.0422F, 154.1752F);
            this.Box1_Phai.WidthF = 2F;
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LineWidth = 2;
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(7.331136F, 152.6752F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(768.7111F, 3F);
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LineWidth = 2;
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(7.331136F, 32.53342F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(768.7111F, 3F);
            // 
            // Box1_DongTrang
            // 
            this.Box1_DongTrang.LineWidth = 2;
            this.Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(7.331157F, 0F);
            this.Box1_DongTrang.Name = "Box1_DongTrang";
            this.Box1_DongTrang.SizeF = new System.Drawing.SizeF(768.7111F, 3F);
            // 
            // Text41
            // 
            this.Text41.Font = new System.Drawing.Font("Arial", 10F);
            this.Text41.ForeColor = System.Drawing.Color.Black;
            this.Text41.LocationFloat = new DevExpress.Utils.PointFloat(673.2604F, 160.4166F);
            this.Text41.Name = "Text41";
            this.Text41.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text41.SizeF = new System.Drawing.SizeF(100F, 16.66667F);
            this.Text41.Text = "Thành tiền";
            this.Text41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text41.CanGrow = false;
            this.Text41.Multiline = true;
            this.Text41.WordWrap = false;
            // 
            // Text42
            // 
            this.Text42.Font = new System.Drawing.Font("Arial", 10F);
            this.Text42.ForeColor = System.Drawing.Color.Black;
            this.Text42.LocationFloat = new DevExpress.Utils.PointFloat(573.2604F, 160.4166F);
            this.Text42.Name = "Text42";
            this.Text42.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text42.SizeF = new System.Drawing.SizeF(75F, 16.66667F);
            this.Text42.Text = "Số lượng";
            this.Text42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text42.CanGrow = false;
            this.Text42.Multiline = true;
            this.Text42.WordWrap = false;
            // 
            // Text5
            // 
            this.Text5.Font = new System.Drawing.Font("Arial", 10F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(498.2604F, 160.4166F);
            this.Text5.Name = "Text5";
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.SizeF = new System.Drawing.SizeF(58.33333F, 16.66667F);
            this.Text5.Text = "Đơn vị";
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text5.CanGrow = false;
            this.Text5.Multiline = true;
            this.Text5.WordWrap = false;
            // 
            // Text4
            // 
            this.Text4.Font = new System.Drawing.Font("Arial", 10F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(164.9271F, 160.4166F);
            this.Text4.Name = "Text4";
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.SizeF = new System.Drawing.SizeF(316.6667F, 16.66667F);
            this.Text4.Text = "Tên vật tư hàng hóa";
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text4.CanGrow = false;
            this.Text4.Multiline = true;
            this.Text4.WordWrap = false;
            this.Text4.AutoWidth = true;
            // 
            // Text3
            // 
            this.Text3.Font = new System.Drawing.Font("Arial", 10F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(56.59998F, 160.4166F);
            this.Text3.Name = "Text3";
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.SizeF = new System.Drawing.SizeF(83.33334F, 16.66667F);
            this.Text3.Text = "Mã VTHH";
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.CanGrow = false;
            this.Text3.Multiline = true;
            this.Text3.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.Font = new System.Drawing.Font("Arial", 10F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(14.92778F, 160.4166F);
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(25F, 16.66667F);
            this.Text2.Text = "STT";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.CanGrow = false;
            this.Text2.Multiline = true;
            // 
            // Line8
            // 
            this.Line8.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line8.LineWidth = 1;
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(499F, 155.8992F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(2F, 33.25717F);
            // 
            // Line6
            // 
            this.Line6.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line6.LineWidth = 1;
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(40.66666F, 155.9F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(2F, 33.25704F);
            // 
            // Line7
            // 
            this.Line7.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line7.LineWidth = 1;
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(149F, 155.9F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(2F, 33.2567F);
            // 
            // Line9
            // 
            this.Line9.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line9.LineWidth = 1;
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(565.6667F, 155.8992F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(2F, 33.25719F);
            // 
            // Line10
            // 
            this.Line10.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line10.LineWidth = 1;
            this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(657.3333F, 155.9F);
            this.Line10.Name = "Line10";
            this.Line10.SizeF = new System.Drawing.SizeF(2F, 33.2567F);
            // 
            // Line14
            // 
            this.Line14.LineWidth = 2;
            this.Line14.LocationFloat = new DevExpress.Utils.PointFloat(9.722267F, 187.0417F);
            this.Line14.Name = "Line14";
            this.Line14.SizeF = new System.Drawing.SizeF(764.9332F, 3F);
            // 
            // GroupNameTenNhaCungCap1
            // 
            this.GroupNameTenNhaCungCap1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.GroupNameTenNhaCungCap1.ForeColor = System.Drawing.Color.Black;
            this.GroupNameTenNhaCungCap1.LocationFloat = new DevExpress.Utils.PointFloat(25F, 8.333333F);
            this.GroupNameTenNhaCungCap1.Name = "GroupNameTenNhaCungCap1";
            this.GroupNameTenNhaCungCap1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupNameTenNhaCungCap1.SizeF = new System.Drawing.SizeF(716.6667F, 16.66667F);
            this.GroupNameTenNhaCungCap1.Tag = "CrFit:0.85";
            this.GroupNameTenNhaCungCap1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.GroupNameTenNhaCungCap1.CanGrow = false;
            this.GroupNameTenNhaCungCap1.WordWrap = false;
            this.GroupNameTenNhaCungCap1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNhaCungCap]")});
            // 
            // Box2_Trai
            // 
            this.Box2_Trai.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Box2_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box2_Trai.LineWidth = 1;
            this.Box2_Trai.LocationFloat = new DevExpress.Utils.PointFloat(9.422216F, 0F);
            this.Box2_Trai.Name = "Box2_Trai";
            this.Box2_Trai.SizeF = new System.Drawing.SizeF(2F, 33.25704F);
            // 
            // Box2_Phai
            // 
            this.Box2_Phai.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Box2_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box2_Phai.LineWidth = 1;
            this.Box2_Phai.LocationFloat = new DevExpress.Utils.PointFloat(772.9556F, 0F);
            this.Box2_Phai.Name = "Box2_Phai";
            this.Box2_Phai.SizeF = new System.Drawing.SizeF(2F, 33.25704F);
            // 
            // Box2_Tren
            // 
            this.Box2_Tren.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box2_Tren.LineWidth = 1;
            this.Box2_Tren.LocationFloat = new DevExpress.Utils.PointFloat(10.42222F, 0F);
            this.Box2_Tren.Name = "Box2_Tren";
            this.Box2_Tren.SizeF = new System.Drawing.SizeF(763.5334F, 2F);
            // 
            // Box2_Duoi
            // 
            this.Box2_Duoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box2_Duoi.LineWidth = 1;
            this.Box2_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(10.42222F, 32.25704F);
            this.Box2_Duoi.Name = "Box2_Duoi";
            this.Box2_Duoi.SizeF = new System.Drawing.SizeF(763.5334F, 2F);
            // 
            // Line4
            // 
            this.Line4.LineWidth = 1;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(8.333359F, 32.33333F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(766.6667F, 2F);
            // 
            // Line1
            // 
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line1.LineWidth = 1;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(11.11112F, 32.33333F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(762.5F, 2F);
            // 
            // Line13
            // 
            this.Line13.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line13.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line13.LineWidth = 1;
            this.Line13.LocationFloat = new DevExpress.Utils.PointFloat(499.0001F, 0F);
            this.Line13.Name = "Line13";
            this.Line13.SizeF = new System.Drawing.SizeF(2F, 33.25704F);
            // 
            // Line5
            // 
            this.Line5.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line5.LineWidth = 1;
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(149F, 0F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(2F, 33.25704F);
            // 
            // Line11
            // 
            this.Line11.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.Line11.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line11.LineWidth = 1;
            this.Line11.LocationFloat = new DevExpress.Utils.PointFloat(40.66667F, 0F);
            this.Line11.Name = "Line11";
            this.Line11.SizeF = new System.Drawing.SizeF(2F, 33.25718F);
            // 
            // Line17
            // 
            this.Line17.EndBand = this.GroupFooter1;
            this.Line17.EndPointFloat = new DevExpress.Utils.PointFloat(566.1667F, 33.33333F);
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line17.Name = "Line17";
            this.Line17.StartBand = this.Detail;
            this.Line17.StartPointFloat = new DevExpress.Utils.PointFloat(566.1667F, 0F);
            this.Line17.WidthF = 1F;
            // 
            // Line12
            // 
            this.Line12.EndBand = this.GroupFooter1;
            this.Line12.EndPointFloat = new DevExpress.Utils.PointFloat(657.8333F, 35.41663F);
            this.Line12.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line12.Name = "Line12";
            this.Line12.StartBand = this.Detail;
            this.Line12.StartPointFloat = new DevExpress.Utils.PointFloat(657.8333F, 4.565747E-05F);
            this.Line12.WidthF = 1F;
            // 
            // MaVatTuHangHoa1
            // 
            this.MaVatTuHangHoa1.Font = new System.Drawing.Font("Arial", 9F);
            this.MaVatTuHangHoa1.ForeColor = System.Drawing.Color.Black;
            this.MaVatTuHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(50F, 8.333333F);
            this.MaVatTuHangHoa1.Name = "MaVatTuHangHoa1";
            this.MaVatTuHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaVatTuHangHoa1.SizeF = new System.Drawing.SizeF(100F, 16.66667F);
            this.MaVatTuHangHoa1.Tag = "CrFit:0.85";
            this.MaVatTuHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.MaVatTuHangHoa1.CanGrow = false;
            this.MaVatTuHangHoa1.WordWrap = false;
            this.MaVatTuHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaVatTuHangHoa]")});
            // 
            // TenVatTuHangHoa1
            // 
            this.TenVatTuHangHoa1.Font = new System.Drawing.Font("Arial", 9F);
            this.TenVatTuHangHoa1.ForeColor = System.Drawing.Color.Black;
            this.TenVatTuHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(158.3333F, 8.333333F);
            this.TenVatTuHangHoa1.Name = "TenVatTuHangHoa1";
            this.TenVatTuHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenVatTuHangHoa1.SizeF = new System.Drawing.SizeF(341.6667F, 16.66667F);
            this.TenVatTuHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenVatTuHangHoa1.CanGrow = true;
            this.TenVatTuHangHoa1.WordWrap = true;
            this.TenVatTuHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenVatTuHangHoa]")});
            // 
            // DonViTinh1
            // 
            this.DonViTinh1.Font = new System.Drawing.Font("Arial", 9F);
            this.DonViTinh1.ForeColor = System.Drawing.Color.Black;
            this.DonViTinh1.LocationFloat = new DevExpress.Utils.PointFloat(508.3333F, 8.333333F);
            this.DonViTinh1.Name = "DonViTinh1";
            this.DonViTinh1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonViTinh1.SizeF = new System.Drawing.SizeF(57.29169F, 16.66667F);
            this.DonViTinh1.Tag = "CrFit:0.85";
            this.DonViTinh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DonViTinh1.CanGrow = false;
            this.DonViTinh1.WordWrap = false;
            this.DonViTinh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DonViTinh]")});
            // 
            // SoLuong1
            // 
            this.SoLuong1.Font = new System.Drawing.Font("Arial", 9F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(566.6667F, 8.333332F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.SizeF = new System.Drawing.SizeF(83.33333F, 15.62504F);
            this.SoLuong1.Tag = "CrFit";
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.WordWrap = false;
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \'.\', \',\', False)")});
            // 
            // GiaTri1
            // 
            this.GiaTri1.Font = new System.Drawing.Font("Arial", 9F);
            this.GiaTri1.ForeColor = System.Drawing.Color.Black;
            this.GiaTri1.LocationFloat = new DevExpress.Utils.PointFloat(661.4583F, 8.333332F);
            this.GiaTri1.Name = "GiaTri1";
            this.GiaTri1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaTri1.SizeF = new System.Drawing.SizeF(105.2083F, 15.62503F);
            this.GiaTri1.Tag = "CrFit";
            this.GiaTri1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.GiaTri1.CanGrow = false;
            this.GiaTri1.WordWrap = false;
            this.GiaTri1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaTri], 0, \'.\', \',\', False)")});
            // 
            // PageNumber1
            // 
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 9F);
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 8.333332F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.PageNumber1.Summary = new DevExpress.XtraReports.UI.XRSummary { Running = DevExpress.XtraReports.UI.SummaryRunning.Report };
            this.PageNumber1.SizeF = new System.Drawing.SizeF(28.60999F, 15.62504F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Line3
            // 
            this.Line3.LineWidth = 1;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(8.333359F, 32.33333F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(766.6667F, 2F);
            // 
            // SumofGiaTri1
            // 
            this.SumofGiaTri1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTri1.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTri1.LocationFloat = new DevExpress.Utils.PointFloat(658.3333F, 8.333319F);
            this.SumofGiaTri1.Name = "SumofGiaTri1";
            this.SumofGiaTri1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTri1.SizeF = new System.Drawing.SizeF(108.3333F, 15.62504F);
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofGiaTri1.Summary = xrSummary1;
            this.SumofGiaTri1.Tag = "CrFit";
            this.SumofGiaTri1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofGiaTri1.CanGrow = false;
            this.SumofGiaTri1.WordWrap = false;
            this.SumofGiaTri1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTri]), 0, \'.\', \',\', False)")});
            // 
            // SumofSoLuong1
            // 
            this.SumofSoLuong1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(566.6667F, 8.333319F);
            this.SumofSoLuong1.Name = "SumofSoLuong1";
            this.SumofSoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong1.SizeF = new System.Drawing.SizeF(83.33333F, 15.62504F);
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofSoLuong1.Summary = xrSummary2;
            this.SumofSoLuong1.Tag = "CrFit";
            this.SumofSoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofSoLuong1.CanGrow = false;
            this.SumofSoLuong1.WordWrap = false;
            this.SumofSoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \'.\', \',\', False)")});
            // 
            // Text12
            // 
            this.Text12.Font = new System.Drawing.Font("Arial", 9F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(150F, 8.333332F);
            this.Text12.Name = "Text12";
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.SizeF = new System.Drawing.SizeF(116.6667F, 16.66667F);
            this.Text12.Text = "Tổng nhà cung cấp";
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text12.CanGrow = false;
            this.Text12.Multiline = true;
            this.Text12.WordWrap = false;
            this.Text12.AutoWidth = true;
            // 
            // GroupNameTenNhaCungCap2
            // 
            this.GroupNameTenNhaCungCap2.Font = new System.Drawing.Font("Arial", 9F);
            this.GroupNameTenNhaCungCap2.ForeColor = System.Drawing.Color.Black;
            this.GroupNameTenNhaCungCap2.LocationFloat = new DevExpress.Utils.PointFloat(275F, 8.333332F);
            this.GroupNameTenNhaCungCap2.Name = "GroupNameTenNhaCungCap2";
            this.GroupNameTenNhaCungCap2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupNameTenNhaCungCap2.SizeF = new System.Drawing.SizeF(286.4583F, 16.66667F);
            this.GroupNameTenNhaCungCap2.Tag = "CrFit:0.85";
            this.GroupNameTenNhaCungCap2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.GroupNameTenNhaCungCap2.CanGrow = false;
            this.GroupNameTenNhaCungCap2.WordWrap = false;
            this.GroupNameTenNhaCungCap2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNhaCungCap]")});
            // 
            // SumofSoLuong2
            // 
            this.SumofSoLuong2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong2.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong2.LocationFloat = new DevExpress.Utils.PointFloat(566.6667F, 8.333332F);
            this.SumofSoLuong2.Name = "SumofSoLuong2";
            this.SumofSoLuong2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong2.SizeF = new System.Drawing.SizeF(85.41663F, 15.62502F);
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuong2.Summary = xrSummary3;
            this.SumofSoLuong2.Tag = "CrFit";
            this.SumofSoLuong2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofSoLuong2.CanGrow = false;
            this.SumofSoLuong2.WordWrap = false;
            this.SumofSoLuong2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \'.\', \',\', False)")});
            // 
            // SumofGiaTri2
            // 
            this.SumofGiaTri2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofGiaTri2.ForeColor = System.Drawing.Color.Black;
            this.SumofGiaTri2.LocationFloat = new DevExpress.Utils.PointFloat(658.3333F, 8.333332F);
            this.SumofGiaTri2.Name = "SumofGiaTri2";
            this.SumofGiaTri2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofGiaTri2.SizeF = new System.Drawing.SizeF(108.3333F, 15.62502F);
            xrSummary4.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofGiaTri2.Summary = xrSummary4;
            this.SumofGiaTri2.Tag = "CrFit";
            this.SumofGiaTri2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofGiaTri2.CanGrow = false;
            this.SumofGiaTri2.WordWrap = false;
            this.SumofGiaTri2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([GiaTri]), 0, \'.\', \',\', False)")});
            // 
            // Text13
            // 
            this.Text13.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(150F, 8.333332F);
            this.Text13.Name = "Text13";
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.SizeF = new System.Drawing.SizeF(408.3333F, 16.66667F);
            this.Text13.Text = "Tổng các nhà cung cấp";
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text13.CanGrow = false;
            this.Text13.Multiline = true;
            this.Text13.WordWrap = false;
            this.Text13.AutoWidth = true;
            // 
            // PageNumber2
            // 
            this.PageNumber2.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber2.LocationFloat = new DevExpress.Utils.PointFloat(708.3333F, 8.333332F);
            this.PageNumber2.Name = "PageNumber2";
            this.PageNumber2.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber2.SizeF = new System.Drawing.SizeF(63.54166F, 16.66667F);
            this.PageNumber2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsTongHopHangNhapMua1
            // 
            this.dsTongHopHangNhapMua1.DataSetName = "ReportTemplates.MuaHang.TongHopHangNhapMua.DsTongHopHangNhapMua";
            this.dsTongHopHangNhapMua1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportTongHopHangNhapMua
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
            this.CrossBandControls.AddRange(new DevExpress.XtraReports.UI.XRCrossBandControl[] {
            this.Box1_Trai,
            this.Box1_Phai,
            this.Line17,
            this.Line12});
            this.DataMember = "KhoanMucTongHopHangNhapMua";
            this.DataSource = this.dsTongHopHangNhapMua1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsTongHopHangNhapMua1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

    }
}
