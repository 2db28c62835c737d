/*
 * Lays out a printable dispatch slip on an A4 portrait page. The report header prints the company
 * block, customer, number, date and the captions of an eight-column item table. Detail prints one
 * item row. The report footer prints the total, the amount in words and two signature captions.
 * The table's borders and column dividers are cross-band lines running from the header to the
 * footer, and short page-header and page-footer lines close the frame at page breaks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;

namespace ReportTemplates.BanLe.HoaDonBanLe
{
    /// <summary>
    /// Dispatch-note layout over DsHoaDonBanLe: header fields bind to Master_HoaDonBanLe,
    /// ThongTinDoanhNghiep and Logo, and one Detail row prints per Detail_HoaDonBanLe row.
    /// </summary>
    public class XtraReportPrintHoaDonA5_DonGian : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        /// <summary>
        /// PageHeader never prints on the page that has the report header. Its Box1_MoTrang line
        /// therefore tops the frame only on continuation pages, while Box1_Tren does this on the
        /// first page.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        /// <summary>
        /// ReportFooter is kept together, so the total, the amount in words and the signature
        /// captions move to the next page as one block instead of splitting.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;

        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text34;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        /// <summary>
        /// The table frame is drawn as separate pieces: the side lines run from the header to the
        /// footer, the top edge sits in the header, the bottom edge in the footer, and the
        /// PageHeader and PageFooter lines close the frame on each page break.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        /// <summary>
        /// Box1_Phai sits at x 776.12 with width 2 and ends at 778.12, as do the horizontal edges
        /// (1.08 + 777.04). Margins 25 and 23 leave 827 − 25 − 23 = 779 of printable width, so the
        /// frame fits with under one unit to spare.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
        private DevExpress.XtraReports.UI.XRLine Box1_MoTrang;
        /// <summary>
        /// The column dividers start at y 182 to 184 in the header; moving the table header row
        /// means moving these start points and the header captions together.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line20;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line22;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line23;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line24;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line25;
        /// <summary>
        /// The customer name and the address-phone label can grow downward. The company name,
        /// address and phone labels have a fixed height and cut off text that does not fit.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel TenKhachHang1;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel DienThoai1;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLine Line2;
        private DevExpress.XtraReports.UI.XRLabel DiaChiSDTBN1;
        /// <summary>
        /// Line9 and Line4 are also column dividers, between Thành tiền and Ghi chú and between ĐVT
        /// and SL. A divider is drawn only if it is listed in CrossBandControls.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line9;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLine Line1;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line4;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRPictureBox AnhLogo1;
        private DevExpress.XtraReports.UI.XRLabel So1;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLine Line6;
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        /// <summary>
        /// Row number is the zero-based CurrentRowIndex plus 1, so the first item shows 1.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLine Line7;
        /// <summary>
        /// MaHangHoa1, TenHang1 and CachDung1 suppress duplicates: a row that repeats the previous
        /// row's value prints that cell blank, so two consecutive rows with the same code show it
        /// once. These three labels can grow, which makes the row taller than 24.31.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel MaHangHoa1;
        private DevExpress.XtraReports.UI.XRLabel TenHang1;
        private DevExpress.XtraReports.UI.XRLabel SoLuong1;
        private DevExpress.XtraReports.UI.XRLabel ThanhTien1;
        private DevExpress.XtraReports.UI.XRLabel CachDung1;
        private DevExpress.XtraReports.UI.XRLabel DonViTinh1;
        private DevExpress.XtraReports.UI.XRLabel DonGia1;
        private DevExpress.XtraReports.UI.XRLabel Text23;
        private DevExpress.XtraReports.UI.XRLabel Text24;
        private DevExpress.XtraReports.UI.XRLine Line5;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel SoTienBangChu1;
        private DevExpress.XtraReports.UI.XRLabel TongSoTien1;
        /// <summary>
        /// Detail labels bind bare columns such as [MaHangHoa], which resolve against the
        /// DataMember Detail_HoaDonBanLe. Header and footer labels use table-qualified names to
        /// read the other tables of this dataset.
        /// </summary>
        private DsHoaDonBanLe dsHoaDonBanLe1;

        private System.ComponentModel.IContainer components = null;

        public XtraReportPrintHoaDonA5_DonGian()
        {
            // Register runs before InitializeComponent because the bindings call CrDate and CrNum,
            // which must be known when the expressions are set up.
            XtraCrystalFunctions.Register();
            InitializeComponent();
            // This runs after InitializeComponent so it sees the finished bands and cross-band
            // lines.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
        }

        /// <summary>
        /// components is disposed only on an explicit dispose, not from a finalizer.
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
        /// Bands are created before the cross-band lines are set up, because each line names
        /// ReportHeader and ReportFooter as its start and end bands.
        /// </summary>
        private void InitializeComponent()
        {
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            Text14 = new DevExpress.XtraReports.UI.XRLabel();
            Line3 = new DevExpress.XtraReports.UI.XRLine();
            Text17 = new DevExpress.XtraReports.UI.XRLabel();
            Text3 = new DevExpress.XtraReports.UI.XRLabel();
            Text2 = new DevExpress.XtraReports.UI.XRLabel();
            Text34 = new DevExpress.XtraReports.UI.XRLabel();
            Text11 = new DevExpress.XtraReports.UI.XRLabel();
            Text16 = new DevExpress.XtraReports.UI.XRLabel();
            Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            Box1_MoTrang = new DevExpress.XtraReports.UI.XRLine();
            Line20 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line22 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line23 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line24 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line25 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            TenKhachHang1 = new DevExpress.XtraReports.UI.XRLabel();
            TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
            Text1 = new DevExpress.XtraReports.UI.XRLabel();
            Text5 = new DevExpress.XtraReports.UI.XRLabel();
            Line2 = new DevExpress.XtraReports.UI.XRLine();
            DiaChiSDTBN1 = new DevExpress.XtraReports.UI.XRLabel();
            Line9 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Text10 = new DevExpress.XtraReports.UI.XRLabel();
            Text6 = new DevExpress.XtraReports.UI.XRLabel();
            Line1 = new DevExpress.XtraReports.UI.XRLine();
            Line4 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Text4 = new DevExpress.XtraReports.UI.XRLabel();
            AnhLogo1 = new DevExpress.XtraReports.UI.XRPictureBox();
            So1 = new DevExpress.XtraReports.UI.XRLabel();
            Text7 = new DevExpress.XtraReports.UI.XRLabel();
            Line6 = new DevExpress.XtraReports.UI.XRLine();
            Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            Line7 = new DevExpress.XtraReports.UI.XRLine();
            MaHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
            TenHang1 = new DevExpress.XtraReports.UI.XRLabel();
            SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            ThanhTien1 = new DevExpress.XtraReports.UI.XRLabel();
            CachDung1 = new DevExpress.XtraReports.UI.XRLabel();
            DonViTinh1 = new DevExpress.XtraReports.UI.XRLabel();
            DonGia1 = new DevExpress.XtraReports.UI.XRLabel();
            Text23 = new DevExpress.XtraReports.UI.XRLabel();
            Text24 = new DevExpress.XtraReports.UI.XRLabel();
            Line5 = new DevExpress.XtraReports.UI.XRLine();
            Text26 = new DevExpress.XtraReports.UI.XRLabel();
            Text21 = new DevExpress.XtraReports.UI.XRLabel();
            SoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
            TongSoTien1 = new DevExpress.XtraReports.UI.XRLabel();
            dsHoaDonBanLe1 = new ReportTemplates.BanLe.HoaDonBanLe.DsHoaDonBanLe();
            ((System.ComponentModel.ISupportInitialize)(dsHoaDonBanLe1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 25F;
            TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 25F;
            BottomMargin.Name = "BottomMargin";
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { Text14, Line3, Text17, Text3, Text2, Text34, Text11, Text16, Box1_Tren, TenKhachHang1, TenDoanhNghiep1, DiaChi1, DienThoai1, Text1, Text5, Line2, DiaChiSDTBN1, Text10, Text6, Line1, Text4, AnhLogo1, So1, Text7, Line6, Ngay1 });
            ReportHeader.HeightF = 207.64F;
            ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { Box1_MoTrang });
            PageHeader.HeightF = 3F;
            PageHeader.PrintOn = DevExpress.XtraReports.UI.PrintOnPages.NotWithReportHeader;
            PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { RecordNumber1, Line7, MaHangHoa1, TenHang1, SoLuong1, ThanhTien1, CachDung1, DonViTinh1, DonGia1 });
            Detail.HeightF = 24.31F;
            Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { Box1_Duoi, Text23, Text24, Line5, Text26, Text21, SoTienBangChu1, TongSoTien1 });
            ReportFooter.HeightF = 146.6F;
            ReportFooter.KeepTogether = true;
            ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { Box1_DongTrang });
            PageFooter.HeightF = 20.9F;
            PageFooter.Name = "PageFooter";
            // 
            // Text14
            // 
            Text14.LocationFloat = new DevExpress.Utils.PointFloat(298.96F, 71.53F);
            Text14.Name = "Text14";
            Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            Text14.ForeColor = System.Drawing.Color.Black;
            Text14.Multiline = true;
            Text14.CanGrow = false;
            Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text14.SizeF = new System.Drawing.SizeF(261.11F, 26.39F);
            Text14.Text = "PHIẾU XUẤT KHO";
            Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text14.WordWrap = false;
            // 
            // Line3
            // 
            Line3.LocationFloat = new DevExpress.Utils.PointFloat(113.89F, 139.28F);
            Line3.Name = "Line3";
            Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Line3.LineWidth = 1F;
            Line3.SizeF = new System.Drawing.SizeF(428.82F, 2F);
            // 
            // Text17
            // 
            Text17.LocationFloat = new DevExpress.Utils.PointFloat(0F, 186.81F);
            Text17.Name = "Text17";
            Text17.Font = new System.Drawing.Font("Arial", 10F);
            Text17.ForeColor = System.Drawing.Color.Black;
            Text17.Multiline = true;
            Text17.CanGrow = false;
            Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text17.SizeF = new System.Drawing.SizeF(41.67F, 18.06F);
            Text17.Text = "STT";
            Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text17.WordWrap = false;
            // 
            // Text3
            // 
            Text3.LocationFloat = new DevExpress.Utils.PointFloat(38.89F, 186.81F);
            Text3.Name = "Text3";
            Text3.Font = new System.Drawing.Font("Arial", 10F);
            Text3.ForeColor = System.Drawing.Color.Black;
            Text3.Multiline = true;
            Text3.CanGrow = false;
            Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text3.SizeF = new System.Drawing.SizeF(91.67F, 18.06F);
            Text3.Text = "Mã hàng";
            Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text3.WordWrap = false;
            // 
            // Text2
            // 
            Text2.LocationFloat = new DevExpress.Utils.PointFloat(143.4F, 186.81F);
            Text2.Name = "Text2";
            Text2.Font = new System.Drawing.Font("Arial", 10F);
            Text2.ForeColor = System.Drawing.Color.Black;
            Text2.Multiline = true;
            Text2.CanGrow = false;
            Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text2.SizeF = new System.Drawing.SizeF(144.44F, 18.06F);
            Text2.Text = "Tên hàng hóa";
            Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text2.WordWrap = false;
            // 
            // Text34
            // 
            Text34.LocationFloat = new DevExpress.Utils.PointFloat(338.89F, 186.81F);
            Text34.Name = "Text34";
            Text34.Font = new System.Drawing.Font("Arial", 10F);
            Text34.ForeColor = System.Drawing.Color.Black;
            Text34.Multiline = true;
            Text34.CanGrow = false;
            Text34.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text34.SizeF = new System.Drawing.SizeF(34.72F, 18.06F);
            Text34.Text = "SL";
            Text34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text34.WordWrap = false;
            // 
            // Text11
            // 
            Text11.LocationFloat = new DevExpress.Utils.PointFloat(386.11F, 186.81F);
            Text11.Name = "Text11";
            Text11.Font = new System.Drawing.Font("Arial", 10F);
            Text11.ForeColor = System.Drawing.Color.Black;
            Text11.Multiline = true;
            Text11.CanGrow = false;
            Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text11.SizeF = new System.Drawing.SizeF(58.33F, 18.06F);
            Text11.Text = "Đơn giá";
            Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text11.WordWrap = false;
            // 
            // Text16
            // 
            Text16.LocationFloat = new DevExpress.Utils.PointFloat(455.56F, 186.81F);
            Text16.Name = "Text16";
            Text16.Font = new System.Drawing.Font("Arial", 10F);
            Text16.ForeColor = System.Drawing.Color.Black;
            Text16.Multiline = true;
            Text16.CanGrow = false;
            Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text16.SizeF = new System.Drawing.SizeF(66.67F, 18.06F);
            Text16.Text = "Thành tiền";
            Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text16.WordWrap = false;
            // 
            // Box1_Trai
            // 
            Box1_Trai.StartBand = ReportHeader;
            Box1_Trai.EndBand = ReportFooter;
            Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(1.08F, 182.29F);
            Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(1.08F, 0F);
            Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Box1_Trai.Name = "Box1_Trai";
            Box1_Trai.WidthF = 2F;
            // 
            // Box1_Phai
            // 
            Box1_Phai.StartBand = ReportHeader;
            Box1_Phai.EndBand = ReportFooter;
            Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(776.12F, 182.29F);
            Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(776.12F, 0F);
            Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Box1_Phai.Name = "Box1_Phai";
            Box1_Phai.WidthF = 2F;
            // 
            // Box1_Tren
            // 
            Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(1.08F, 180.79F);
            Box1_Tren.Name = "Box1_Tren";
            Box1_Tren.LineWidth = 2F;
            Box1_Tren.SizeF = new System.Drawing.SizeF(777.04F, 3F);
            // 
            // Box1_Duoi
            // 
            Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(1.08F, 0F);
            Box1_Duoi.Name = "Box1_Duoi";
            Box1_Duoi.LineWidth = 2F;
            Box1_Duoi.SizeF = new System.Drawing.SizeF(777.04F, 3F);
            // 
            // Box1_DongTrang
            // 
            Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(1.08F, 0F);
            Box1_DongTrang.Name = "Box1_DongTrang";
            Box1_DongTrang.LineWidth = 2F;
            Box1_DongTrang.SizeF = new System.Drawing.SizeF(777.04F, 3F);
            // 
            // Box1_MoTrang
            // 
            Box1_MoTrang.LocationFloat = new DevExpress.Utils.PointFloat(1.08F, 0F);
            Box1_MoTrang.Name = "Box1_MoTrang";
            Box1_MoTrang.LineWidth = 2F;
            Box1_MoTrang.SizeF = new System.Drawing.SizeF(777.04F, 3F);
            // 
            // Line20
            // 
            Line20.StartBand = ReportHeader;
            Line20.EndBand = ReportFooter;
            Line20.StartPointFloat = new DevExpress.Utils.PointFloat(443.94F, 183.68F);
            Line20.EndPointFloat = new DevExpress.Utils.PointFloat(443.94F, 0F);
            Line20.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line20.Name = "Line20";
            Line20.WidthF = 1F;
            // 
            // Line22
            // 
            Line22.StartBand = ReportHeader;
            Line22.EndBand = ReportFooter;
            Line22.StartPointFloat = new DevExpress.Utils.PointFloat(377.28F, 182.29F);
            Line22.EndPointFloat = new DevExpress.Utils.PointFloat(377.28F, 0F);
            Line22.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line22.Name = "Line22";
            Line22.WidthF = 1F;
            // 
            // Line23
            // 
            Line23.StartBand = ReportHeader;
            Line23.EndBand = ReportFooter;
            Line23.StartPointFloat = new DevExpress.Utils.PointFloat(290.82F, 182.64F);
            Line23.EndPointFloat = new DevExpress.Utils.PointFloat(290.82F, 0F);
            Line23.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line23.Name = "Line23";
            Line23.WidthF = 1F;
            // 
            // Line24
            // 
            Line24.StartBand = ReportHeader;
            Line24.EndBand = ReportFooter;
            Line24.StartPointFloat = new DevExpress.Utils.PointFloat(140.82F, 182.64F);
            Line24.EndPointFloat = new DevExpress.Utils.PointFloat(140.82F, 0F);
            Line24.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line24.Name = "Line24";
            Line24.WidthF = 1F;
            // 
            // Line25
            // 
            Line25.StartBand = ReportHeader;
            Line25.EndBand = ReportFooter;
            Line25.StartPointFloat = new DevExpress.Utils.PointFloat(33.88F, 182.64F);
            Line25.EndPointFloat = new DevExpress.Utils.PointFloat(33.88F, 0F);
            Line25.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line25.Name = "Line25";
            Line25.WidthF = 1F;
            // 
            // TenKhachHang1
            // 
            TenKhachHang1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.TenKhachHang]") });
            TenKhachHang1.LocationFloat = new DevExpress.Utils.PointFloat(120.83F, 123.26F);
            TenKhachHang1.Name = "TenKhachHang1";
            TenKhachHang1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            TenKhachHang1.ForeColor = System.Drawing.Color.Black;
            TenKhachHang1.CanGrow = true;
            TenKhachHang1.WordWrap = true;
            TenKhachHang1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TenKhachHang1.SizeF = new System.Drawing.SizeF(390.62F, 17.85F);
            TenKhachHang1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenDoanhNghiep1
            // 
            TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]") });
            TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 6.6F);
            TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            TenDoanhNghiep1.CanGrow = false;
            TenDoanhNghiep1.WordWrap = true;
            TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(665.97F, 20.14F);
            TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DiaChi1
            // 
            DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]") });
            DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 28.82F);
            DiaChi1.Name = "DiaChi1";
            DiaChi1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            DiaChi1.ForeColor = System.Drawing.Color.Black;
            DiaChi1.CanGrow = false;
            DiaChi1.WordWrap = true;
            DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DiaChi1.SizeF = new System.Drawing.SizeF(667.36F, 16.74F);
            DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DienThoai1
            // 
            DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]") });
            DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(145.14F, 47.92F);
            DienThoai1.Name = "DienThoai1";
            DienThoai1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            DienThoai1.ForeColor = System.Drawing.Color.Black;
            DienThoai1.CanGrow = false;
            DienThoai1.WordWrap = true;
            DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DienThoai1.SizeF = new System.Drawing.SizeF(234.03F, 16.74F);
            DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text1
            // 
            Text1.LocationFloat = new DevExpress.Utils.PointFloat(14.93F, 126.39F);
            Text1.Name = "Text1";
            Text1.Font = new System.Drawing.Font("Times New Roman", 11F);
            Text1.ForeColor = System.Drawing.Color.Black;
            Text1.Multiline = true;
            Text1.CanGrow = false;
            Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text1.SizeF = new System.Drawing.SizeF(96.18F, 19.44F);
            Text1.Text = "Khách hàng:";
            Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text1.WordWrap = false;
            Text1.AutoWidth = true;
            // 
            // Text5
            // 
            Text5.LocationFloat = new DevExpress.Utils.PointFloat(14.93F, 153.82F);
            Text5.Name = "Text5";
            Text5.Font = new System.Drawing.Font("Times New Roman", 11F);
            Text5.ForeColor = System.Drawing.Color.Black;
            Text5.Multiline = true;
            Text5.CanGrow = false;
            Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text5.SizeF = new System.Drawing.SizeF(96.18F, 19.44F);
            Text5.Text = "Địa chỉ - SĐT:";
            Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text5.WordWrap = false;
            Text5.AutoWidth = true;
            // 
            // Line2
            // 
            Line2.LocationFloat = new DevExpress.Utils.PointFloat(111.46F, 166.71F);
            Line2.Name = "Line2";
            Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Line2.LineWidth = 1F;
            Line2.SizeF = new System.Drawing.SizeF(645.83F, 2F);
            // 
            // DiaChiSDTBN1
            // 
            DiaChiSDTBN1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.DiaChiSDTBN]") });
            DiaChiSDTBN1.LocationFloat = new DevExpress.Utils.PointFloat(119.79F, 152.78F);
            DiaChiSDTBN1.Name = "DiaChiSDTBN1";
            DiaChiSDTBN1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            DiaChiSDTBN1.ForeColor = System.Drawing.Color.Black;
            DiaChiSDTBN1.CanGrow = true;
            DiaChiSDTBN1.WordWrap = true;
            DiaChiSDTBN1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DiaChiSDTBN1.SizeF = new System.Drawing.SizeF(639.24F, 18.06F);
            DiaChiSDTBN1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line9
            // 
            Line9.StartBand = ReportHeader;
            Line9.EndBand = ReportFooter;
            Line9.StartPointFloat = new DevExpress.Utils.PointFloat(531.1F, 184.03F);
            Line9.EndPointFloat = new DevExpress.Utils.PointFloat(531.1F, 0F);
            Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line9.Name = "Line9";
            Line9.WidthF = 1F;
            // 
            // Text10
            // 
            Text10.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 186.81F);
            Text10.Name = "Text10";
            Text10.Font = new System.Drawing.Font("Arial", 10F);
            Text10.ForeColor = System.Drawing.Color.Black;
            Text10.Multiline = true;
            Text10.CanGrow = false;
            Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text10.SizeF = new System.Drawing.SizeF(232.99F, 18.06F);
            Text10.Text = "Ghi chú";
            Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text10.WordWrap = false;
            // 
            // Text6
            // 
            Text6.LocationFloat = new DevExpress.Utils.PointFloat(92.71F, 48.61F);
            Text6.Name = "Text6";
            Text6.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            Text6.ForeColor = System.Drawing.Color.Black;
            Text6.Multiline = true;
            Text6.CanGrow = false;
            Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text6.SizeF = new System.Drawing.SizeF(48.96F, 15.35F);
            Text6.Text = "Hotline:";
            Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Line1
            // 
            Line1.LocationFloat = new DevExpress.Utils.PointFloat(4.17F, 206.14F);
            Line1.Name = "Line1";
            Line1.LineWidth = 2F;
            Line1.SizeF = new System.Drawing.SizeF(772.57F, 3F);
            // 
            // Line4
            // 
            Line4.StartBand = ReportHeader;
            Line4.EndBand = ReportFooter;
            Line4.StartPointFloat = new DevExpress.Utils.PointFloat(334.92F, 182.99F);
            Line4.EndPointFloat = new DevExpress.Utils.PointFloat(334.92F, 0F);
            Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line4.Name = "Line4";
            Line4.WidthF = 1F;
            // 
            // Text4
            // 
            Text4.LocationFloat = new DevExpress.Utils.PointFloat(293.75F, 186.81F);
            Text4.Name = "Text4";
            Text4.Font = new System.Drawing.Font("Arial", 10F);
            Text4.ForeColor = System.Drawing.Color.Black;
            Text4.Multiline = true;
            Text4.CanGrow = false;
            Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text4.SizeF = new System.Drawing.SizeF(34.72F, 18.06F);
            Text4.Text = "ĐVT";
            Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text4.WordWrap = false;
            // 
            // AnhLogo1
            // 
            AnhLogo1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Logo.AnhLogo]") });
            AnhLogo1.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 0.69F);
            AnhLogo1.Name = "AnhLogo1";
            AnhLogo1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            AnhLogo1.SizeF = new System.Drawing.SizeF(69.1F, 83.33F);
            // 
            // So1
            // 
            So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.So]") });
            So1.LocationFloat = new DevExpress.Utils.PointFloat(584.38F, 123.26F);
            So1.Name = "So1";
            So1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            So1.ForeColor = System.Drawing.Color.Black;
            So1.CanGrow = true;
            So1.WordWrap = true;
            So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            So1.SizeF = new System.Drawing.SizeF(153.82F, 18.12F);
            So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text7
            // 
            Text7.LocationFloat = new DevExpress.Utils.PointFloat(548.96F, 126.39F);
            Text7.Name = "Text7";
            Text7.Font = new System.Drawing.Font("Times New Roman", 11F);
            Text7.ForeColor = System.Drawing.Color.Black;
            Text7.Multiline = true;
            Text7.CanGrow = false;
            Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text7.SizeF = new System.Drawing.SizeF(28.12F, 19.44F);
            Text7.Text = "Số:";
            Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text7.WordWrap = false;
            Text7.AutoWidth = true;
            // 
            // Line6
            // 
            Line6.LocationFloat = new DevExpress.Utils.PointFloat(579.51F, 138.93F);
            Line6.Name = "Line6";
            Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Line6.LineWidth = 1F;
            Line6.SizeF = new System.Drawing.SizeF(179.51F, 2F);
            // 
            // Ngay1
            // 
            Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Master_HoaDonBanLe.Ngay], '\'\'Ngày \'\'dd\'\' tháng \'\'MM\'\' năm \'\'yyyy\'\'  \'\'\'', 'AM', 'PM')") });
            Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(264.93F, 96.18F);
            Ngay1.Name = "Ngay1";
            Ngay1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            Ngay1.ForeColor = System.Drawing.Color.Black;
            Ngay1.CanGrow = false;
            Ngay1.WordWrap = true;
            Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Ngay1.SizeF = new System.Drawing.SizeF(336.74F, 18.06F);
            Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // RecordNumber1
            // 
            RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DataSource.CurrentRowIndex] + 1") });
            RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(4.17F, 5.9F);
            RecordNumber1.Name = "RecordNumber1";
            RecordNumber1.Font = new System.Drawing.Font("Arial", 8F);
            RecordNumber1.ForeColor = System.Drawing.Color.Black;
            RecordNumber1.CanGrow = true;
            RecordNumber1.WordWrap = true;
            RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            RecordNumber1.SizeF = new System.Drawing.SizeF(27.78F, 13.89F);
            RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Line7
            // 
            Line7.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 0F);
            Line7.Name = "Line7";
            Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Line7.LineWidth = 1F;
            Line7.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // MaHangHoa1
            // 
            MaHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaHangHoa]") });
            MaHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(39.24F, 4.17F);
            MaHangHoa1.Name = "MaHangHoa1";
            MaHangHoa1.Font = new System.Drawing.Font("Times New Roman", 10F);
            MaHangHoa1.ForeColor = System.Drawing.Color.Black;
            MaHangHoa1.CanGrow = true;
            MaHangHoa1.WordWrap = true;
            MaHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            MaHangHoa1.SizeF = new System.Drawing.SizeF(98.96F, 16.39F);
            MaHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            MaHangHoa1.ProcessDuplicatesMode = DevExpress.XtraReports.UI.ProcessDuplicatesMode.Suppress;
            // 
            // TenHang1
            // 
            TenHang1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenHang]") });
            TenHang1.LocationFloat = new DevExpress.Utils.PointFloat(146.53F, 4.17F);
            TenHang1.Name = "TenHang1";
            TenHang1.Font = new System.Drawing.Font("Times New Roman", 10F);
            TenHang1.ForeColor = System.Drawing.Color.Black;
            TenHang1.CanGrow = true;
            TenHang1.WordWrap = true;
            TenHang1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TenHang1.SizeF = new System.Drawing.SizeF(141.53F, 16.39F);
            TenHang1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            TenHang1.ProcessDuplicatesMode = DevExpress.XtraReports.UI.ProcessDuplicatesMode.Suppress;
            // 
            // SoLuong1
            // 
            SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, ' ', ' ', False)") });
            SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(337.85F, 4.17F);
            SoLuong1.Name = "SoLuong1";
            SoLuong1.Font = new System.Drawing.Font("Times New Roman", 10F);
            SoLuong1.ForeColor = System.Drawing.Color.Black;
            SoLuong1.CanGrow = false;
            SoLuong1.WordWrap = true;
            SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            SoLuong1.SizeF = new System.Drawing.SizeF(36.53F, 16.39F);
            SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ThanhTien1
            // 
            ThanhTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTien], 0, ' ', ' ', False)") });
            ThanhTien1.LocationFloat = new DevExpress.Utils.PointFloat(447.57F, 4.17F);
            ThanhTien1.Name = "ThanhTien1";
            ThanhTien1.Font = new System.Drawing.Font("Times New Roman", 10F);
            ThanhTien1.ForeColor = System.Drawing.Color.Black;
            ThanhTien1.CanGrow = false;
            ThanhTien1.WordWrap = true;
            ThanhTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            ThanhTien1.SizeF = new System.Drawing.SizeF(80.21F, 16.39F);
            ThanhTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // CachDung1
            // 
            CachDung1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CachDung]") });
            CachDung1.LocationFloat = new DevExpress.Utils.PointFloat(538.89F, 4.17F);
            CachDung1.Name = "CachDung1";
            CachDung1.Font = new System.Drawing.Font("Times New Roman", 10F);
            CachDung1.ForeColor = System.Drawing.Color.Black;
            CachDung1.CanGrow = true;
            CachDung1.WordWrap = true;
            CachDung1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            CachDung1.SizeF = new System.Drawing.SizeF(232.57F, 16.39F);
            CachDung1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            CachDung1.ProcessDuplicatesMode = DevExpress.XtraReports.UI.ProcessDuplicatesMode.Suppress;
            // 
            // DonViTinh1
            // 
            DonViTinh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DonViTinh]") });
            DonViTinh1.LocationFloat = new DevExpress.Utils.PointFloat(295.14F, 4.17F);
            DonViTinh1.Name = "DonViTinh1";
            DonViTinh1.Font = new System.Drawing.Font("Times New Roman", 10F);
            DonViTinh1.ForeColor = System.Drawing.Color.Black;
            DonViTinh1.CanGrow = false;
            DonViTinh1.WordWrap = true;
            DonViTinh1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DonViTinh1.SizeF = new System.Drawing.SizeF(37.92F, 16.39F);
            DonViTinh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DonGia1
            // 
            DonGia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGia], 0, ' ', ' ', False)") });
            DonGia1.LocationFloat = new DevExpress.Utils.PointFloat(380.56F, 4.17F);
            DonGia1.Name = "DonGia1";
            DonGia1.Font = new System.Drawing.Font("Times New Roman", 10F);
            DonGia1.ForeColor = System.Drawing.Color.Black;
            DonGia1.CanGrow = false;
            DonGia1.WordWrap = true;
            DonGia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DonGia1.SizeF = new System.Drawing.SizeF(60.76F, 16.39F);
            DonGia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // Text23
            // 
            Text23.LocationFloat = new DevExpress.Utils.PointFloat(558.33F, 70.49F);
            Text23.Name = "Text23";
            Text23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            Text23.ForeColor = System.Drawing.Color.Black;
            Text23.Multiline = true;
            Text23.CanGrow = false;
            Text23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text23.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            Text23.Text = "Người mua hàng";
            Text23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text23.WordWrap = false;
            // 
            // Text24
            // 
            Text24.LocationFloat = new DevExpress.Utils.PointFloat(33.33F, 37.5F);
            Text24.Name = "Text24";
            Text24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            Text24.ForeColor = System.Drawing.Color.Black;
            Text24.Multiline = true;
            Text24.CanGrow = false;
            Text24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text24.SizeF = new System.Drawing.SizeF(166.67F, 25F);
            Text24.Text = "Số tiền viết bằng chữ:";
            Text24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text24.WordWrap = false;
            Text24.AutoWidth = true;
            // 
            // Line5
            // 
            Line5.LocationFloat = new DevExpress.Utils.PointFloat(200F, 53.17F);
            Line5.Name = "Line5";
            Line5.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Line5.LineWidth = 1F;
            Line5.SizeF = new System.Drawing.SizeF(558.33F, 2F);
            // 
            // Text26
            // 
            Text26.LocationFloat = new DevExpress.Utils.PointFloat(463.54F, 12.85F);
            Text26.Name = "Text26";
            Text26.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            Text26.ForeColor = System.Drawing.Color.Black;
            Text26.Multiline = true;
            Text26.CanGrow = false;
            Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text26.SizeF = new System.Drawing.SizeF(189.58F, 18.06F);
            Text26.Text = "Tổng tiền thanh toán (VNĐ):";
            Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            Text26.WordWrap = false;
            // 
            // Text21
            // 
            Text21.LocationFloat = new DevExpress.Utils.PointFloat(118.75F, 70.49F);
            Text21.Name = "Text21";
            Text21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            Text21.ForeColor = System.Drawing.Color.Black;
            Text21.Multiline = true;
            Text21.CanGrow = false;
            Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text21.SizeF = new System.Drawing.SizeF(169.79F, 25F);
            Text21.Text = "Nhân viên bán hàng";
            Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text21.WordWrap = false;
            // 
            // SoTienBangChu1
            // 
            SoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.SoTienBangChu]") });
            SoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(202.78F, 37.85F);
            SoTienBangChu1.Name = "SoTienBangChu1";
            SoTienBangChu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            SoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            SoTienBangChu1.CanGrow = true;
            SoTienBangChu1.WordWrap = true;
            SoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            SoTienBangChu1.SizeF = new System.Drawing.SizeF(563.54F, 22.29F);
            SoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TongSoTien1
            // 
            TongSoTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Master_HoaDonBanLe.TongSoTien], 0, ' ', ' ', False)") });
            TongSoTien1.LocationFloat = new DevExpress.Utils.PointFloat(655.9F, 13.19F);
            TongSoTien1.Name = "TongSoTien1";
            TongSoTien1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            TongSoTien1.ForeColor = System.Drawing.Color.Black;
            TongSoTien1.CanGrow = false;
            TongSoTien1.WordWrap = true;
            TongSoTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TongSoTien1.SizeF = new System.Drawing.SizeF(115.69F, 16.53F);
            TongSoTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsHoaDonBanLe1
            // 
            dsHoaDonBanLe1.DataSetName = "DsHoaDonBanLe";
            dsHoaDonBanLe1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPrintHoaDonA5_DonGian
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { TopMargin, BottomMargin, ReportHeader, PageHeader, Detail, ReportFooter, PageFooter });
            CrossBandControls.AddRange(new DevExpress.XtraReports.UI.XRCrossBandControl[] { Box1_Trai, Box1_Phai, Line20, Line22, Line23, Line24, Line25, Line9, Line4 });
            DataMember = "Detail_HoaDonBanLe";
            DataSource = dsHoaDonBanLe1;
            Font = new System.Drawing.Font("Times New Roman", 10F);
            Margins = new System.Drawing.Printing.Margins(25, 23, 25, 25);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            ShowPrintMarginsWarning = false;
            Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(dsHoaDonBanLe1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
