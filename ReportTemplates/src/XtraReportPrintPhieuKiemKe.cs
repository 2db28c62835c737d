/*
 * Lays out a printable A4 stock-count sheet and binds it to the DsPhieuKiemKe dataset. The report
 * header shows company details from ThongTinDoanhNghiep, voucher fields from ChiTietPhieuKiemKe
 * and the column headings. The Detail band repeats once per KhoanMucPhieuKiemKe row. The report
 * footer shows report-wide totals and the signature block. Each vertical table rule is split in
 * two: a fixed-height piece in the header, and a twin in Detail anchored top and bottom so it
 * stretches when a wrapped item name makes the row taller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.Data;
using GeneralLibs;

namespace ReportTemplates
{
    namespace KiemKe
    {
        /// <summary>
        /// All layout is fixed in InitializeComponent. The only runtime hooks are the calls the
        /// constructor makes around it.
        /// </summary>
        public class XtraReportPrintPhieuKiemKe : DevExpress.XtraReports.UI.XtraReport
        {
            private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
            private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
            private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
            private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
            private DevExpress.XtraReports.UI.DetailBand Detail;
            private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
            private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
            private DevExpress.XtraReports.UI.XRLabel Text14;
            private DevExpress.XtraReports.UI.XRLabel Text13;
            private DevExpress.XtraReports.UI.XRLabel Text12;
            private DevExpress.XtraReports.UI.XRLabel Text9;
            private DevExpress.XtraReports.UI.XRLabel Text8;
            private DevExpress.XtraReports.UI.XRLabel Text36;
            private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
            private DevExpress.XtraReports.UI.XRLabel DiaChi1;
            private DevExpress.XtraReports.UI.XRLabel DienThoai1;
            private DevExpress.XtraReports.UI.XRLabel KyHieuHoaDon1;
            private DevExpress.XtraReports.UI.XRLabel SoHieuHoaDon1;
            private DevExpress.XtraReports.UI.XRLabel Ngay1;
            private DevExpress.XtraReports.UI.XRLabel MaKho1;
            private DevExpress.XtraReports.UI.XRLabel DienGiai1;
            /// <summary>
            /// The Box3 lines form the outer table frame. Tren and the header-band Trai/Phai start
            /// the box, the _Dong sides continue it in every Detail row, and Duoi closes it at the
            /// top of the report footer. Tren is 776.04 wide, which fits the 777 printable width
            /// (827 page width minus 25 + 25 margins).
            /// </summary>
            private DevExpress.XtraReports.UI.XRLine Box3_Trai;
            private DevExpress.XtraReports.UI.XRLine Box3_Trai_Dong;
            private DevExpress.XtraReports.UI.XRLine Box3_Phai_Dong;
            private DevExpress.XtraReports.UI.XRLine Box3_Phai;
            private DevExpress.XtraReports.UI.XRLine Box3_Tren;
            private DevExpress.XtraReports.UI.XRLine Box3_Duoi;
            private DevExpress.XtraReports.UI.XRLabel Text33;
            private DevExpress.XtraReports.UI.XRLabel Text1;
            private DevExpress.XtraReports.UI.XRLabel Text6;
            private DevExpress.XtraReports.UI.XRLabel Text11;
            private DevExpress.XtraReports.UI.XRLabel Text34;
            private DevExpress.XtraReports.UI.XRLabel Text2;
            private DevExpress.XtraReports.UI.XRLabel Text17;
            private DevExpress.XtraReports.UI.XRLabel Text3;
            /// <summary>
            /// Each LineN in the header has a LineN_Dong twin in Detail at the same x, for example
            /// 464.6246 for Line3. Moving a column means moving both members of the pair, or the
            /// rules will break at the band edge.
            /// </summary>
            private DevExpress.XtraReports.UI.XRLine Line3;
            private DevExpress.XtraReports.UI.XRLine Line3_Dong;
            private DevExpress.XtraReports.UI.XRLine Line10;
            private DevExpress.XtraReports.UI.XRLine Line10_Dong;
            private DevExpress.XtraReports.UI.XRLine Line4;
            private DevExpress.XtraReports.UI.XRLine Line4_Dong;
            private DevExpress.XtraReports.UI.XRLine Line6;
            private DevExpress.XtraReports.UI.XRLine Line6_Dong;
            private DevExpress.XtraReports.UI.XRLine Line7;
            private DevExpress.XtraReports.UI.XRLine Line7_Dong;
            private DevExpress.XtraReports.UI.XRLine Line9;
            private DevExpress.XtraReports.UI.XRLine Line9_Dong;
            private DevExpress.XtraReports.UI.XRLine Line8;
            private DevExpress.XtraReports.UI.XRLine Line8_Dong;
            private DevExpress.XtraReports.UI.XRLine Line1;
            /// <summary>
            /// Bound to sumRecordNumber() with a summary running over the whole report, so the
            /// serial number keeps counting across pages instead of restarting.
            /// </summary>
            private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
            private DevExpress.XtraReports.UI.XRLine Line2;
            private DevExpress.XtraReports.UI.XRLine Line2_Cuoi;
            private DevExpress.XtraReports.UI.XRLabel MaVatTuHangHoa1;
            private DevExpress.XtraReports.UI.XRLabel TenVatTuHangHoa1;
            private DevExpress.XtraReports.UI.XRLabel SoLuong1;
            private DevExpress.XtraReports.UI.XRLabel DonGiaBia1;
            private DevExpress.XtraReports.UI.XRLabel ChietKhau1;
            private DevExpress.XtraReports.UI.XRLabel GiaVon1;
            private DevExpress.XtraReports.UI.XRLabel ThanhTienVon1;
            private DevExpress.XtraReports.UI.XRLabel Text23;
            private DevExpress.XtraReports.UI.XRLabel Text19;
            private DevExpress.XtraReports.UI.XRLabel Text24;
            private DevExpress.XtraReports.UI.XRLine Line5;
            private DevExpress.XtraReports.UI.XRLabel Text15;
            private DevExpress.XtraReports.UI.XRLabel Text22;
            private DevExpress.XtraReports.UI.XRLabel Text18;
            private DevExpress.XtraReports.UI.XRLabel Text7;
            private DevExpress.XtraReports.UI.XRLabel NguoiLapPhieu1;
            /// <summary>
            /// Both totals use report-wide running summaries, so they sum ThanhTienVon and
            /// ThanhTienGiaBia over every detail row before CrNum formats them.
            /// </summary>
            private DevExpress.XtraReports.UI.XRLabel SumofThanhTienVon1;
            private DevExpress.XtraReports.UI.XRLabel SumofThanhTienGiaBia1;
            private DevExpress.XtraReports.UI.XRLabel TongSoTienBangChu1;
            private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
            /// <summary>
            /// Serves as the report's DataSource. Unqualified fields such as [SoLuong] resolve
            /// against the DataMember table KhoanMucPhieuKiemKe, while qualified ones such as
            /// [ChiTietPhieuKiemKe.MaKho] name another table.
            /// </summary>
            private ReportTemplates.KiemKe.DsPhieuKiemKe dsPhieuKiemKe1;
            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            public XtraReportPrintPhieuKiemKe()
            {
                // Called before InitializeComponent, which creates the expression bindings that
                // call CrNum and CrDate.
                XtraCrystalFunctions.Register();
                InitializeComponent();
                // These calls come after InitializeComponent because they receive the report with
                // its bands and controls already built.
                XtraCrystalFunctions.AttachFramePageBreakFix(this);
                XtraCrystalFunctions.AttachShrinkToFit(this);
            }

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Creates every control, places it in its band, then attaches the bands and data
            /// source. The BeginInit/EndInit pairs bracket the whole setup. ReportHeader height
            /// 240.625 equals the y of 200 plus the 40.625 height of Box3_Trai/Box3_Phai, so the
            /// frame sides reach exactly the band bottom.
            /// </summary>
            private void InitializeComponent()
            {
                DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
                DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
                DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
                this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
                this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
                this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
                this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
                this.Detail = new DevExpress.XtraReports.UI.DetailBand();
                this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
                this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
                this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text36 = new DevExpress.XtraReports.UI.XRLabel();
                this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
                this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
                this.DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
                this.KyHieuHoaDon1 = new DevExpress.XtraReports.UI.XRLabel();
                this.SoHieuHoaDon1 = new DevExpress.XtraReports.UI.XRLabel();
                this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
                this.MaKho1 = new DevExpress.XtraReports.UI.XRLabel();
                this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
                this.Box3_Trai = new DevExpress.XtraReports.UI.XRLine();
                this.Box3_Trai_Dong = new DevExpress.XtraReports.UI.XRLine();
                this.Box3_Phai_Dong = new DevExpress.XtraReports.UI.XRLine();
                this.Box3_Phai = new DevExpress.XtraReports.UI.XRLine();
                this.Box3_Tren = new DevExpress.XtraReports.UI.XRLine();
                this.Box3_Duoi = new DevExpress.XtraReports.UI.XRLine();
                this.Text33 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text34 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line3 = new DevExpress.XtraReports.UI.XRLine();
                this.Line3_Dong = new DevExpress.XtraReports.UI.XRLine();
                this.Line10 = new DevExpress.XtraReports.UI.XRLine();
                this.Line10_Dong = new DevExpress.XtraReports.UI.XRLine();
                this.Line4 = new DevExpress.XtraReports.UI.XRLine();
                this.Line4_Dong = new DevExpress.XtraReports.UI.XRLine();
                this.Line6 = new DevExpress.XtraReports.UI.XRLine();
                this.Line6_Dong = new DevExpress.XtraReports.UI.XRLine();
                this.Line7 = new DevExpress.XtraReports.UI.XRLine();
                this.Line7_Dong = new DevExpress.XtraReports.UI.XRLine();
                this.Line9 = new DevExpress.XtraReports.UI.XRLine();
                this.Line9_Dong = new DevExpress.XtraReports.UI.XRLine();
                this.Line8 = new DevExpress.XtraReports.UI.XRLine();
                this.Line8_Dong = new DevExpress.XtraReports.UI.XRLine();
                this.Line1 = new DevExpress.XtraReports.UI.XRLine();
                this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line2 = new DevExpress.XtraReports.UI.XRLine();
                this.Line2_Cuoi = new DevExpress.XtraReports.UI.XRLine();
                this.MaVatTuHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
                this.TenVatTuHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
                this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
                this.DonGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
                this.ChietKhau1 = new DevExpress.XtraReports.UI.XRLabel();
                this.GiaVon1 = new DevExpress.XtraReports.UI.XRLabel();
                this.ThanhTienVon1 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text23 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text24 = new DevExpress.XtraReports.UI.XRLabel();
                this.Line5 = new DevExpress.XtraReports.UI.XRLine();
                this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text18 = new DevExpress.XtraReports.UI.XRLabel();
                this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
                this.NguoiLapPhieu1 = new DevExpress.XtraReports.UI.XRLabel();
                this.SumofThanhTienVon1 = new DevExpress.XtraReports.UI.XRLabel();
                this.SumofThanhTienGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
                this.TongSoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
                this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
                this.dsPhieuKiemKe1 = new ReportTemplates.KiemKe.DsPhieuKiemKe();
                ((System.ComponentModel.ISupportInitialize)(this.dsPhieuKiemKe1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
                // 
                // TopMargin
                // 
                this.TopMargin.HeightF = 25F;
                this.TopMargin.Name = "TopMargin";
                // 
                // BottomMargin
                // 
                this.BottomMargin.HeightF = 0.2083333F;
                this.BottomMargin.Name = "BottomMargin";
                // 
                // ReportHeader
                // 
                this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box3_Trai,
            this.Box3_Phai,
            this.Box3_Tren,
            this.Line3,
            this.Line10,
            this.Line4,
            this.Line6,
            this.Line7,
            this.Line9,
            this.Line8,
            this.Line1,
            this.Text14,
            this.Text13,
            this.Text12,
            this.Text9,
            this.Text8,
            this.Text36,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.DienThoai1,
            this.KyHieuHoaDon1,
            this.SoHieuHoaDon1,
            this.Ngay1,
            this.MaKho1,
            this.DienGiai1,
            this.Text33,
            this.Text1,
            this.Text6,
            this.Text11,
            this.Text34,
            this.Text2,
            this.Text17,
            this.Text3});
                this.ReportHeader.HeightF = 240.625F;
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
            this.Box3_Trai_Dong,
            this.Box3_Phai_Dong,
            this.Line3_Dong,
            this.Line10_Dong,
            this.Line4_Dong,
            this.Line6_Dong,
            this.Line7_Dong,
            this.Line9_Dong,
            this.Line8_Dong,
            this.Line2,
            this.RecordNumber1,
            this.MaVatTuHangHoa1,
            this.TenVatTuHangHoa1,
            this.SoLuong1,
            this.DonGiaBia1,
            this.ChietKhau1,
            this.GiaVon1,
            this.ThanhTienVon1});
                this.Detail.HeightF = 25F;
                this.Detail.Name = "Detail";
                // 
                // ReportFooter
                // 
                this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box3_Duoi,
            this.Line2_Cuoi,
            this.Line5,
            this.Text23,
            this.Text19,
            this.Text24,
            this.Text15,
            this.Text22,
            this.Text18,
            this.Text7,
            this.NguoiLapPhieu1,
            this.SumofThanhTienVon1,
            this.SumofThanhTienGiaBia1,
            this.TongSoTienBangChu1});
                this.ReportFooter.HeightF = 257.2916F;
                this.ReportFooter.KeepTogether = true;
                this.ReportFooter.Name = "ReportFooter";
                // 
                // PageFooter
                // 
                this.PageFooter.Controls.Add(this.PageNumber1);
                this.PageFooter.HeightF = 19.79167F;
                this.PageFooter.Name = "PageFooter";
                // 
                // Text14
                // 
                this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(250F, 83.33333F);
                this.Text14.Name = "Text14";
                this.Text14.SizeF = new System.Drawing.SizeF(308.3334F, 33.33334F);
                this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
                this.Text14.ForeColor = System.Drawing.Color.Black;
                this.Text14.Text = "PHIẾU KIỂM KÊ";
                this.Text14.Multiline = true;
                this.Text14.CanGrow = false;
                this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text14.WordWrap = false;
                // 
                // Text13
                // 
                this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(541.6666F, 166.6667F);
                this.Text13.Name = "Text13";
                this.Text13.SizeF = new System.Drawing.SizeF(58.33344F, 25F);
                this.Text13.Font = new System.Drawing.Font("Times New Roman", 11F);
                this.Text13.ForeColor = System.Drawing.Color.Black;
                this.Text13.Text = "Số:";
                this.Text13.Multiline = true;
                this.Text13.CanGrow = false;
                this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                this.Text13.WordWrap = false;
                // 
                // Text12
                // 
                this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(541.6666F, 141.6667F);
                this.Text12.Name = "Text12";
                this.Text12.SizeF = new System.Drawing.SizeF(58.33344F, 25F);
                this.Text12.Font = new System.Drawing.Font("Times New Roman", 11F);
                this.Text12.ForeColor = System.Drawing.Color.Black;
                this.Text12.Text = "Ký hiệu:";
                this.Text12.Multiline = true;
                this.Text12.CanGrow = false;
                this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                this.Text12.WordWrap = false;
                // 
                // Text9
                // 
                this.Text9.AutoWidth = true;
                this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(16.66667F, 141.6667F);
                this.Text9.Name = "Text9";
                this.Text9.SizeF = new System.Drawing.SizeF(116.6668F, 25F);
                this.Text9.Font = new System.Drawing.Font("Times New Roman", 11F);
                this.Text9.ForeColor = System.Drawing.Color.Black;
                this.Text9.Text = "Tên kho (quầy):";
                this.Text9.Multiline = true;
                this.Text9.CanGrow = false;
                this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text9.WordWrap = false;
                // 
                // Text8
                // 
                this.Text8.AutoWidth = true;
                this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(16.66667F, 166.6667F);
                this.Text8.Name = "Text8";
                this.Text8.SizeF = new System.Drawing.SizeF(108.3333F, 25F);
                this.Text8.Font = new System.Drawing.Font("Times New Roman", 11F);
                this.Text8.ForeColor = System.Drawing.Color.Black;
                this.Text8.Text = "Diễn giải:";
                this.Text8.Multiline = true;
                this.Text8.CanGrow = false;
                this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text8.WordWrap = false;
                // 
                // Text36
                // 
                this.Text36.AutoWidth = true;
                this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 58.33333F);
                this.Text36.Name = "Text36";
                this.Text36.SizeF = new System.Drawing.SizeF(75F, 16.66667F);
                this.Text36.Font = new System.Drawing.Font("Times New Roman", 11F);
                this.Text36.ForeColor = System.Drawing.Color.Black;
                this.Text36.Text = "Điện thoại:";
                this.Text36.Multiline = true;
                this.Text36.CanGrow = false;
                this.Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text36.WordWrap = false;
                // 
                // TenDoanhNghiep1
                // 
                this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
                this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 11F);
                this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
                this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 8.333333F);
                this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
                this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(641.6666F, 15.34691F);
                this.TenDoanhNghiep1.Tag = "CrFit:0.85";
                this.TenDoanhNghiep1.CanGrow = false;
                this.TenDoanhNghiep1.WordWrap = false;
                this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // DiaChi1
                // 
                this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
                this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 11F);
                this.DiaChi1.ForeColor = System.Drawing.Color.Black;
                this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(8.333333F, 33.33333F);
                this.DiaChi1.Name = "DiaChi1";
                this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.DiaChi1.SizeF = new System.Drawing.SizeF(641.6666F, 15.34691F);
                this.DiaChi1.Tag = "CrFit:0.85";
                this.DiaChi1.CanGrow = false;
                this.DiaChi1.WordWrap = false;
                this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // DienThoai1
                // 
                this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
                this.DienThoai1.Font = new System.Drawing.Font("Times New Roman", 11F);
                this.DienThoai1.ForeColor = System.Drawing.Color.Black;
                this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(91.66666F, 58.33333F);
                this.DienThoai1.Name = "DienThoai1";
                this.DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.DienThoai1.SizeF = new System.Drawing.SizeF(541.6666F, 15.34691F);
                this.DienThoai1.Tag = "CrFit:0.85";
                this.DienThoai1.CanGrow = false;
                this.DienThoai1.WordWrap = false;
                this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // KyHieuHoaDon1
                // 
                this.KyHieuHoaDon1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuKiemKe.KyHieuHoaDon]")});
                this.KyHieuHoaDon1.Font = new System.Drawing.Font("Times New Roman", 11F);
                this.KyHieuHoaDon1.ForeColor = System.Drawing.Color.Black;
                this.KyHieuHoaDon1.LocationFloat = new DevExpress.Utils.PointFloat(608.3334F, 141.6667F);
                this.KyHieuHoaDon1.Name = "KyHieuHoaDon1";
                this.KyHieuHoaDon1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.KyHieuHoaDon1.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
                this.KyHieuHoaDon1.Tag = "CrFit:0.85";
                this.KyHieuHoaDon1.CanGrow = false;
                this.KyHieuHoaDon1.WordWrap = false;
                this.KyHieuHoaDon1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // SoHieuHoaDon1
                // 
                this.SoHieuHoaDon1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuKiemKe.SoHieuHoaDon]")});
                this.SoHieuHoaDon1.Font = new System.Drawing.Font("Times New Roman", 11F);
                this.SoHieuHoaDon1.ForeColor = System.Drawing.Color.Black;
                this.SoHieuHoaDon1.LocationFloat = new DevExpress.Utils.PointFloat(608.3334F, 166.6667F);
                this.SoHieuHoaDon1.Name = "SoHieuHoaDon1";
                this.SoHieuHoaDon1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SoHieuHoaDon1.SizeF = new System.Drawing.SizeF(158.3333F, 25F);
                this.SoHieuHoaDon1.Tag = "CrFit:0.85";
                this.SoHieuHoaDon1.CanGrow = false;
                this.SoHieuHoaDon1.WordWrap = false;
                this.SoHieuHoaDon1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // Ngay1
                // 
                this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietPhieuKiemKe.Ngay], \'\'\'Ngày \'\'d\'\' tháng \'\'M\'\' năm \'\'yyyy\'\'  " +
                        "\'\'h\'\':\'\'mm\'\':\'\'sstt\', \'AM\', \'PM\')")});
                this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 11F);
                this.Ngay1.ForeColor = System.Drawing.Color.Black;
                this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(249.9999F, 116.6666F);
                this.Ngay1.Name = "Ngay1";
                this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Ngay1.SizeF = new System.Drawing.SizeF(308.3334F, 18.06F);
                this.Ngay1.CanGrow = false;
                this.Ngay1.WordWrap = false;
                this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                // 
                // MaKho1
                // 
                this.MaKho1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuKiemKe.MaKho]")});
                this.MaKho1.Font = new System.Drawing.Font("Times New Roman", 11F);
                this.MaKho1.ForeColor = System.Drawing.Color.Black;
                this.MaKho1.LocationFloat = new DevExpress.Utils.PointFloat(133.3334F, 141.6667F);
                this.MaKho1.Name = "MaKho1";
                this.MaKho1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.MaKho1.SizeF = new System.Drawing.SizeF(400F, 25F);
                this.MaKho1.Tag = "CrFit:0.85";
                this.MaKho1.CanGrow = false;
                this.MaKho1.WordWrap = false;
                this.MaKho1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // DienGiai1
                // 
                this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuKiemKe.DienGiai]")});
                this.DienGiai1.Font = new System.Drawing.Font("Times New Roman", 11F);
                this.DienGiai1.ForeColor = System.Drawing.Color.Black;
                this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(133.3334F, 166.6667F);
                this.DienGiai1.Name = "DienGiai1";
                this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.DienGiai1.SizeF = new System.Drawing.SizeF(400F, 25F);
                this.DienGiai1.WordWrap = true;
                this.DienGiai1.CanGrow = true;
                this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // Box3_Trai
                // 
                this.Box3_Trai.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Box3_Trai.LineWidth = 2;
                this.Box3_Trai.LocationFloat = new DevExpress.Utils.PointFloat(0F, 200F);
                this.Box3_Trai.Name = "Box3_Trai";
                this.Box3_Trai.SizeF = new System.Drawing.SizeF(3F, 40.625F);
                // 
                // Box3_Trai_Dong
                // 
                this.Box3_Trai_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Box3_Trai_Dong.LineWidth = 2;
                this.Box3_Trai_Dong.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
                this.Box3_Trai_Dong.Name = "Box3_Trai_Dong";
                this.Box3_Trai_Dong.SizeF = new System.Drawing.SizeF(3F, 25F);
                this.Box3_Trai_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
                // 
                // Box3_Phai_Dong
                // 
                this.Box3_Phai_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Box3_Phai_Dong.LineWidth = 2;
                this.Box3_Phai_Dong.LocationFloat = new DevExpress.Utils.PointFloat(773.3201F, 0F);
                this.Box3_Phai_Dong.Name = "Box3_Phai_Dong";
                this.Box3_Phai_Dong.SizeF = new System.Drawing.SizeF(3F, 25F);
                this.Box3_Phai_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
                // 
                // Box3_Phai
                // 
                this.Box3_Phai.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Box3_Phai.LineWidth = 2;
                this.Box3_Phai.LocationFloat = new DevExpress.Utils.PointFloat(773.3201F, 200F);
                this.Box3_Phai.Name = "Box3_Phai";
                this.Box3_Phai.SizeF = new System.Drawing.SizeF(3F, 40.625F);
                // 
                // Box3_Tren
                // 
                this.Box3_Tren.LineWidth = 2;
                this.Box3_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 198.5F);
                this.Box3_Tren.Name = "Box3_Tren";
                this.Box3_Tren.SizeF = new System.Drawing.SizeF(776.04F, 3F);
                // 
                // Box3_Duoi
                // 
                this.Box3_Duoi.LineWidth = 2;
                this.Box3_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
                this.Box3_Duoi.Name = "Box3_Duoi";
                this.Box3_Duoi.SizeF = new System.Drawing.SizeF(776.04F, 3F);
                // 
                // Text33
                // 
                this.Text33.LocationFloat = new DevExpress.Utils.PointFloat(683.3333F, 206.9444F);
                this.Text33.Multiline = true;
                this.Text33.Name = "Text33";
                this.Text33.SizeF = new System.Drawing.SizeF(83.33301F, 33.33328F);
                this.Text33.Font = new System.Drawing.Font("Arial", 10F);
                this.Text33.ForeColor = System.Drawing.Color.Black;
                this.Text33.Text = "Thành tiền vốn";
                this.Text33.CanGrow = false;
                this.Text33.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                // 
                // Text1
                // 
                this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(625F, 206.9444F);
                this.Text1.Multiline = true;
                this.Text1.Name = "Text1";
                this.Text1.SizeF = new System.Drawing.SizeF(50F, 24.99998F);
                this.Text1.Font = new System.Drawing.Font("Arial", 10F);
                this.Text1.ForeColor = System.Drawing.Color.Black;
                this.Text1.Text = "Giá vốn";
                this.Text1.CanGrow = false;
                this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text1.WordWrap = false;
                // 
                // Text6
                // 
                this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(583.3333F, 206.9443F);
                this.Text6.Multiline = true;
                this.Text6.Name = "Text6";
                this.Text6.SizeF = new System.Drawing.SizeF(33.33301F, 25.00005F);
                this.Text6.Font = new System.Drawing.Font("Arial", 10F);
                this.Text6.ForeColor = System.Drawing.Color.Black;
                this.Text6.Text = "CK";
                this.Text6.CanGrow = false;
                this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text6.WordWrap = false;
                // 
                // Text11
                // 
                this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(516.6666F, 206.9444F);
                this.Text11.Multiline = true;
                this.Text11.Name = "Text11";
                this.Text11.SizeF = new System.Drawing.SizeF(58.33344F, 33.33321F);
                this.Text11.Font = new System.Drawing.Font("Arial", 10F);
                this.Text11.ForeColor = System.Drawing.Color.Black;
                this.Text11.Text = "Giá " +
                    "\r\nbán lẻ";
                this.Text11.CanGrow = false;
                this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                // 
                // Text34
                // 
                this.Text34.LocationFloat = new DevExpress.Utils.PointFloat(474.9999F, 206.9444F);
                this.Text34.Multiline = true;
                this.Text34.Name = "Text34";
                this.Text34.SizeF = new System.Drawing.SizeF(33.33337F, 25.00005F);
                this.Text34.Font = new System.Drawing.Font("Arial", 10F);
                this.Text34.ForeColor = System.Drawing.Color.Black;
                this.Text34.Text = "SL";
                this.Text34.CanGrow = false;
                this.Text34.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text34.WordWrap = false;
                // 
                // Text2
                // 
                this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(191.6666F, 206.9444F);
                this.Text2.Multiline = true;
                this.Text2.Name = "Text2";
                this.Text2.SizeF = new System.Drawing.SizeF(191.6667F, 24.99998F);
                this.Text2.Font = new System.Drawing.Font("Arial", 10F);
                this.Text2.ForeColor = System.Drawing.Color.Black;
                this.Text2.Text = "Tên hàng hóa";
                this.Text2.CanGrow = false;
                this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text2.WordWrap = false;
                // 
                // Text17
                // 
                this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(1.388889F, 206.9444F);
                this.Text17.Multiline = true;
                this.Text17.Name = "Text17";
                this.Text17.SizeF = new System.Drawing.SizeF(33.33337F, 25F);
                this.Text17.Font = new System.Drawing.Font("Arial", 10F);
                this.Text17.ForeColor = System.Drawing.Color.Black;
                this.Text17.Text = "STT";
                this.Text17.CanGrow = false;
                this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text17.WordWrap = false;
                // 
                // Text3
                // 
                this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(49.99998F, 206.9444F);
                this.Text3.Multiline = true;
                this.Text3.Name = "Text3";
                this.Text3.SizeF = new System.Drawing.SizeF(66.66667F, 25.00005F);
                this.Text3.Font = new System.Drawing.Font("Arial", 10F);
                this.Text3.ForeColor = System.Drawing.Color.Black;
                this.Text3.Text = "Mã số";
                this.Text3.CanGrow = false;
                this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text3.WordWrap = false;
                // 
                // Line3
                // 
                this.Line3.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Line3.LineWidth = 1;
                this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(464.6246F, 201.7362F);
                this.Line3.Name = "Line3";
                this.Line3.SizeF = new System.Drawing.SizeF(2F, 38.88944F);
                // 
                // Line3_Dong
                // 
                this.Line3_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Line3_Dong.LineWidth = 1;
                this.Line3_Dong.LocationFloat = new DevExpress.Utils.PointFloat(464.6246F, 0F);
                this.Line3_Dong.Name = "Line3_Dong";
                this.Line3_Dong.SizeF = new System.Drawing.SizeF(2F, 25F);
                this.Line3_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
                // 
                // Line10
                // 
                this.Line10.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Line10.LineWidth = 1;
                this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(32.33333F, 201.7362F);
                this.Line10.Name = "Line10";
                this.Line10.SizeF = new System.Drawing.SizeF(2F, 38.88944F);
                // 
                // Line10_Dong
                // 
                this.Line10_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Line10_Dong.LineWidth = 1;
                this.Line10_Dong.LocationFloat = new DevExpress.Utils.PointFloat(32.33333F, 0F);
                this.Line10_Dong.Name = "Line10_Dong";
                this.Line10_Dong.SizeF = new System.Drawing.SizeF(2F, 25F);
                this.Line10_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
                // 
                // Line4
                // 
                this.Line4.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Line4.LineWidth = 1;
                this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(132.3333F, 201.7362F);
                this.Line4.Name = "Line4";
                this.Line4.SizeF = new System.Drawing.SizeF(2F, 38.88941F);
                // 
                // Line4_Dong
                // 
                this.Line4_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Line4_Dong.LineWidth = 1;
                this.Line4_Dong.LocationFloat = new DevExpress.Utils.PointFloat(132.3333F, 0F);
                this.Line4_Dong.Name = "Line4_Dong";
                this.Line4_Dong.SizeF = new System.Drawing.SizeF(2F, 25F);
                this.Line4_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
                // 
                // Line6
                // 
                this.Line6.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Line6.LineWidth = 1;
                this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(515.6665F, 201.7363F);
                this.Line6.Name = "Line6";
                this.Line6.SizeF = new System.Drawing.SizeF(2F, 38.88944F);
                // 
                // Line6_Dong
                // 
                this.Line6_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Line6_Dong.LineWidth = 1;
                this.Line6_Dong.LocationFloat = new DevExpress.Utils.PointFloat(515.6665F, 0F);
                this.Line6_Dong.Name = "Line6_Dong";
                this.Line6_Dong.SizeF = new System.Drawing.SizeF(2F, 25F);
                this.Line6_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
                // 
                // Line7
                // 
                this.Line7.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Line7.LineWidth = 1;
                this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(582.3333F, 201.7361F);
                this.Line7.Name = "Line7";
                this.Line7.SizeF = new System.Drawing.SizeF(2F, 38.88944F);
                // 
                // Line7_Dong
                // 
                this.Line7_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Line7_Dong.LineWidth = 1;
                this.Line7_Dong.LocationFloat = new DevExpress.Utils.PointFloat(582.3335F, 0F);
                this.Line7_Dong.Name = "Line7_Dong";
                this.Line7_Dong.SizeF = new System.Drawing.SizeF(2F, 25F);
                this.Line7_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
                // 
                // Line9
                // 
                this.Line9.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Line9.LineWidth = 1;
                this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(615.6665F, 201.7361F);
                this.Line9.Name = "Line9";
                this.Line9.SizeF = new System.Drawing.SizeF(2F, 38.88944F);
                // 
                // Line9_Dong
                // 
                this.Line9_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Line9_Dong.LineWidth = 1;
                this.Line9_Dong.LocationFloat = new DevExpress.Utils.PointFloat(615.6665F, 0F);
                this.Line9_Dong.Name = "Line9_Dong";
                this.Line9_Dong.SizeF = new System.Drawing.SizeF(2F, 25F);
                this.Line9_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
                // 
                // Line8
                // 
                this.Line8.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Line8.LineWidth = 1;
                this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(682.3333F, 201.7363F);
                this.Line8.Name = "Line8";
                this.Line8.SizeF = new System.Drawing.SizeF(2F, 38.88944F);
                // 
                // Line8_Dong
                // 
                this.Line8_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
                this.Line8_Dong.LineWidth = 1;
                this.Line8_Dong.LocationFloat = new DevExpress.Utils.PointFloat(682.3333F, 0F);
                this.Line8_Dong.Name = "Line8_Dong";
                this.Line8_Dong.SizeF = new System.Drawing.SizeF(2F, 25F);
                this.Line8_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
                // 
                // Line1
                // 
                this.Line1.LineWidth = 2;
                this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(1.040278F, 237.0417F);
                this.Line1.Name = "Line1";
                this.Line1.SizeF = new System.Drawing.SizeF(773.6111F, 3F);
                // 
                // RecordNumber1
                // 
                xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
                this.RecordNumber1.Summary = xrSummary1;
                this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
                this.RecordNumber1.Font = new System.Drawing.Font("Arial", 9F);
                this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
                this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8.333333F);
                this.RecordNumber1.Name = "RecordNumber1";
                this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.RecordNumber1.SizeF = new System.Drawing.SizeF(24.99999F, 14.16667F);
                this.RecordNumber1.Tag = "CrFit";
                this.RecordNumber1.CanGrow = false;
                this.RecordNumber1.WordWrap = false;
                this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                // 
                // Line2
                // 
                this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line2.LineWidth = 1;
                this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
                this.Line2.Name = "Line2";
                this.Line2.SizeF = new System.Drawing.SizeF(774.9999F, 2F);
                // 
                // Line2_Cuoi
                // 
                this.Line2_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line2_Cuoi.LineWidth = 1;
                this.Line2_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
                this.Line2_Cuoi.Name = "Line2_Cuoi";
                this.Line2_Cuoi.SizeF = new System.Drawing.SizeF(774.9999F, 2F);
                // 
                // MaVatTuHangHoa1
                // 
                this.MaVatTuHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaVatTuHangHoa]")});
                this.MaVatTuHangHoa1.Font = new System.Drawing.Font("Arial", 9F);
                this.MaVatTuHangHoa1.ForeColor = System.Drawing.Color.Black;
                this.MaVatTuHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(41.66666F, 8.333333F);
                this.MaVatTuHangHoa1.Name = "MaVatTuHangHoa1";
                this.MaVatTuHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.MaVatTuHangHoa1.SizeF = new System.Drawing.SizeF(91.66665F, 15.34689F);
                this.MaVatTuHangHoa1.Tag = "CrFit:0.85";
                this.MaVatTuHangHoa1.CanGrow = false;
                this.MaVatTuHangHoa1.WordWrap = false;
                this.MaVatTuHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // TenVatTuHangHoa1
                // 
                this.TenVatTuHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenVatTuHangHoa]")});
                this.TenVatTuHangHoa1.Font = new System.Drawing.Font("Arial", 9F);
                this.TenVatTuHangHoa1.ForeColor = System.Drawing.Color.Black;
                this.TenVatTuHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(138.8889F, 8.333333F);
                this.TenVatTuHangHoa1.Name = "TenVatTuHangHoa1";
                this.TenVatTuHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.TenVatTuHangHoa1.SizeF = new System.Drawing.SizeF(323.6112F, 15.34691F);
                this.TenVatTuHangHoa1.CanGrow = true;
                this.TenVatTuHangHoa1.WordWrap = true;
                this.TenVatTuHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // SoLuong1
                // 
                this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \'.\', \'.\', False)")});
                this.SoLuong1.Font = new System.Drawing.Font("Arial", 9F);
                this.SoLuong1.ForeColor = System.Drawing.Color.Black;
                this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(470.8334F, 8.333333F);
                this.SoLuong1.Name = "SoLuong1";
                this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SoLuong1.SizeF = new System.Drawing.SizeF(41.66663F, 14.16667F);
                this.SoLuong1.Tag = "CrFit";
                this.SoLuong1.CanGrow = false;
                this.SoLuong1.WordWrap = false;
                this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                // 
                // DonGiaBia1
                // 
                this.DonGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGiaBia], 0, \'.\', \'.\', False)")});
                this.DonGiaBia1.Font = new System.Drawing.Font("Arial", 9F);
                this.DonGiaBia1.ForeColor = System.Drawing.Color.Black;
                this.DonGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(519.4445F, 8.333333F);
                this.DonGiaBia1.Name = "DonGiaBia1";
                this.DonGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.DonGiaBia1.SizeF = new System.Drawing.SizeF(58.33334F, 14.16667F);
                this.DonGiaBia1.Tag = "CrFit";
                this.DonGiaBia1.CanGrow = false;
                this.DonGiaBia1.WordWrap = false;
                this.DonGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                // 
                // ChietKhau1
                // 
                this.ChietKhau1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChietKhau], 0, \'.\', \'.\', False)")});
                this.ChietKhau1.Font = new System.Drawing.Font("Arial", 9F);
                this.ChietKhau1.ForeColor = System.Drawing.Color.Black;
                this.ChietKhau1.LocationFloat = new DevExpress.Utils.PointFloat(583.3333F, 8.333333F);
                this.ChietKhau1.Name = "ChietKhau1";
                this.ChietKhau1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.ChietKhau1.SizeF = new System.Drawing.SizeF(33.33337F, 14.16667F);
                this.ChietKhau1.Tag = "CrFit";
                this.ChietKhau1.CanGrow = false;
                this.ChietKhau1.WordWrap = false;
                this.ChietKhau1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                // 
                // GiaVon1
                // 
                this.GiaVon1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaVon], 0, \'.\', \'.\', False)")});
                this.GiaVon1.Font = new System.Drawing.Font("Arial", 9F);
                this.GiaVon1.ForeColor = System.Drawing.Color.Black;
                this.GiaVon1.LocationFloat = new DevExpress.Utils.PointFloat(620.8334F, 8.333333F);
                this.GiaVon1.Name = "GiaVon1";
                this.GiaVon1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.GiaVon1.SizeF = new System.Drawing.SizeF(58.33337F, 14.16667F);
                this.GiaVon1.Tag = "CrFit";
                this.GiaVon1.CanGrow = false;
                this.GiaVon1.WordWrap = false;
                this.GiaVon1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                // 
                // ThanhTienVon1
                // 
                this.ThanhTienVon1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienVon], 0, \'.\', \'.\', False)")});
                this.ThanhTienVon1.Font = new System.Drawing.Font("Arial", 9F);
                this.ThanhTienVon1.ForeColor = System.Drawing.Color.Black;
                this.ThanhTienVon1.LocationFloat = new DevExpress.Utils.PointFloat(686.1112F, 8.333333F);
                this.ThanhTienVon1.Name = "ThanhTienVon1";
                this.ThanhTienVon1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.ThanhTienVon1.SizeF = new System.Drawing.SizeF(83.33337F, 14.16667F);
                this.ThanhTienVon1.Tag = "CrFit";
                this.ThanhTienVon1.CanGrow = false;
                this.ThanhTienVon1.WordWrap = false;
                this.ThanhTienVon1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                // 
                // Text23
                // 
                this.Text23.LocationFloat = new DevExpress.Utils.PointFloat(83.33336F, 108.3333F);
                this.Text23.Name = "Text23";
                this.Text23.SizeF = new System.Drawing.SizeF(141.6667F, 25F);
                this.Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text23.ForeColor = System.Drawing.Color.Black;
                this.Text23.Text = "Người lập phiếu";
                this.Text23.Multiline = true;
                this.Text23.CanGrow = false;
                this.Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text23.WordWrap = false;
                // 
                // Text19
                // 
                this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(491.6666F, 108.3333F);
                this.Text19.Name = "Text19";
                this.Text19.SizeF = new System.Drawing.SizeF(250F, 25F);
                this.Text19.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text19.ForeColor = System.Drawing.Color.Black;
                this.Text19.Text = "Thủ kho (cán bộ quầy)";
                this.Text19.Multiline = true;
                this.Text19.CanGrow = false;
                this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text19.WordWrap = false;
                // 
                // Text24
                // 
                this.Text24.AutoWidth = true;
                this.Text24.LocationFloat = new DevExpress.Utils.PointFloat(16.66668F, 75F);
                this.Text24.Name = "Text24";
                this.Text24.SizeF = new System.Drawing.SizeF(191.6667F, 25F);
                this.Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                this.Text24.ForeColor = System.Drawing.Color.Black;
                this.Text24.Text = "Số tiền vốn viết bằng chữ:";
                this.Text24.Multiline = true;
                this.Text24.CanGrow = false;
                this.Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                this.Text24.WordWrap = false;
                // 
                // Line5
                // 
                this.Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.Line5.LineWidth = 1;
                this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(200F, 90.66443F);
                this.Line5.Name = "Line5";
                this.Line5.SizeF = new System.Drawing.SizeF(558.3334F, 2F);
                // 
                // Text15
                // 
                this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(466.6667F, 16.66667F);
                this.Text15.Name = "Text15";
                this.Text15.SizeF = new System.Drawing.SizeF(183.3333F, 25F);
                this.Text15.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
                this.Text15.ForeColor = System.Drawing.Color.Black;
                this.Text15.Text = "Tổng tiền hàng giá bán lẻ:";
                this.Text15.Multiline = true;
                this.Text15.CanGrow = false;
                this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                this.Text15.WordWrap = false;
                // 
                // Text22
                // 
                this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(83.33336F, 141.6667F);
                this.Text22.Name = "Text22";
                this.Text22.SizeF = new System.Drawing.SizeF(150F, 25F);
                this.Text22.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text22.ForeColor = System.Drawing.Color.Black;
                this.Text22.Text = "(Ký, họ tên)";
                this.Text22.Multiline = true;
                this.Text22.CanGrow = false;
                this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text22.WordWrap = false;
                // 
                // Text18
                // 
                this.Text18.LocationFloat = new DevExpress.Utils.PointFloat(558.3334F, 141.6667F);
                this.Text18.Name = "Text18";
                this.Text18.SizeF = new System.Drawing.SizeF(150F, 25F);
                this.Text18.Font = new System.Drawing.Font("Times New Roman", 12F);
                this.Text18.ForeColor = System.Drawing.Color.Black;
                this.Text18.Text = "(Ký, họ tên)";
                this.Text18.Multiline = true;
                this.Text18.CanGrow = false;
                this.Text18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                this.Text18.WordWrap = false;
                // 
                // Text7
                // 
                this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(466.6667F, 41.66667F);
                this.Text7.Name = "Text7";
                this.Text7.SizeF = new System.Drawing.SizeF(183.3333F, 25F);
                this.Text7.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
                this.Text7.ForeColor = System.Drawing.Color.Black;
                this.Text7.Text = "Tổng tiền hàng giá vốn:";
                this.Text7.Multiline = true;
                this.Text7.CanGrow = false;
                this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                this.Text7.WordWrap = false;
                // 
                // NguoiLapPhieu1
                // 
                this.NguoiLapPhieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[User.NguoiLapPhieu]")});
                this.NguoiLapPhieu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
                this.NguoiLapPhieu1.ForeColor = System.Drawing.Color.Black;
                this.NguoiLapPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(50F, 225F);
                this.NguoiLapPhieu1.Name = "NguoiLapPhieu1";
                this.NguoiLapPhieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.NguoiLapPhieu1.SizeF = new System.Drawing.SizeF(200F, 25F);
                this.NguoiLapPhieu1.Tag = "CrFit:0.85";
                this.NguoiLapPhieu1.CanGrow = false;
                this.NguoiLapPhieu1.WordWrap = false;
                this.NguoiLapPhieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                // 
                // SumofThanhTienVon1
                // 
                xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
                this.SumofThanhTienVon1.Summary = xrSummary2;
                this.SumofThanhTienVon1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([ThanhTienVon]), 0, \'.\', \'.\', False)")});
                this.SumofThanhTienVon1.Font = new System.Drawing.Font("Arial", 10F);
                this.SumofThanhTienVon1.ForeColor = System.Drawing.Color.Black;
                this.SumofThanhTienVon1.LocationFloat = new DevExpress.Utils.PointFloat(658.3334F, 41.66667F);
                this.SumofThanhTienVon1.Name = "SumofThanhTienVon1";
                this.SumofThanhTienVon1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SumofThanhTienVon1.SizeF = new System.Drawing.SizeF(108.0623F, 25F);
                this.SumofThanhTienVon1.Tag = "CrFit";
                this.SumofThanhTienVon1.CanGrow = false;
                this.SumofThanhTienVon1.WordWrap = false;
                this.SumofThanhTienVon1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                // 
                // SumofThanhTienGiaBia1
                // 
                xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
                this.SumofThanhTienGiaBia1.Summary = xrSummary3;
                this.SumofThanhTienGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([ThanhTienGiaBia]), 0, \'.\', \'.\', False)")});
                this.SumofThanhTienGiaBia1.Font = new System.Drawing.Font("Arial", 10F);
                this.SumofThanhTienGiaBia1.ForeColor = System.Drawing.Color.Black;
                this.SumofThanhTienGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(658.3334F, 16.66667F);
                this.SumofThanhTienGiaBia1.Name = "SumofThanhTienGiaBia1";
                this.SumofThanhTienGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.SumofThanhTienGiaBia1.SizeF = new System.Drawing.SizeF(108.0623F, 15.83F);
                this.SumofThanhTienGiaBia1.Tag = "CrFit";
                this.SumofThanhTienGiaBia1.CanGrow = false;
                this.SumofThanhTienGiaBia1.WordWrap = false;
                this.SumofThanhTienGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                // 
                // TongSoTienBangChu1
                // 
                this.TongSoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuKiemKe.TongSoTienBangChu]")});
                this.TongSoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
                this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
                this.TongSoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(208.3333F, 75F);
                this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
                this.TongSoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                this.TongSoTienBangChu1.SizeF = new System.Drawing.SizeF(549.9999F, 25F);
                this.TongSoTienBangChu1.Tag = "CrFit:0.85";
                this.TongSoTienBangChu1.CanGrow = false;
                this.TongSoTienBangChu1.WordWrap = false;
                this.TongSoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                // 
                // PageNumber1
                // 
                this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
                this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(714.5832F, 4.166667F);
                this.PageNumber1.Name = "PageNumber1";
                this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
                this.PageNumber1.SizeF = new System.Drawing.SizeF(61.45752F, 15.34691F);
                this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                // 
                // dsPhieuKiemKe1
                // 
                this.dsPhieuKiemKe1.DataSetName = "DsPhieuKiemKe";
                this.dsPhieuKiemKe1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
                // 
                // XtraReportPrintPhieuKiemKe
                // 
                this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.ReportFooter,
            this.PageFooter});
                this.DataMember = "KhoanMucPhieuKiemKe";
                this.DataSource = this.dsPhieuKiemKe1;
                this.Font = new System.Drawing.Font("Times New Roman", 10F);
                this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 0);
                this.PageHeight = 1169;
                this.PageWidth = 827;
                this.PaperKind = System.Drawing.Printing.PaperKind.A4;
                this.ShowPrintMarginsWarning = false;
                this.Version = "21.2";
                ((System.ComponentModel.ISupportInitialize)(this.dsPhieuKiemKe1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

            }
        }
    }
}
