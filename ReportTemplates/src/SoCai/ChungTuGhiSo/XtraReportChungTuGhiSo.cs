/*
 * Builds an A4 DevExpress report for the "Chứng từ ghi sổ" form. It has a report header with the
 * unit name, tax code and date, and a page header with column titles. Each data row prints as one
 * detail table row, bound to the TrichYeu, No, Co, SoTien and GhiChu columns, followed by a
 * signature footer. Callers supply a DataTable and header text through the parameterized
 * constructor or SetData. Before each detail row prints, an IsTong column decides whether that row
 * is bold.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace ReportTemplates.SoCai.ChungTuGhiSo
{
    /// <summary>
    /// Báo cáo Chứng Từ Ghi Sổ - Mẫu số S02a-DNN (Thông tư 200/2014/TT-BTC)
    /// </summary>
    public class XtraReportChungTuGhiSo : DevExpress.XtraReports.UI.XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        private ReportHeaderBand ReportHeader;
        private PageHeaderBand PageHeader;
        private ReportFooterBand ReportFooter;

        #region Controls
        private XRTable xrTableData;
        private XRTableRow xrRowData;
        /// <summary>
        /// The cell weights 355, 55, 55, 130 and 125 sum to 720, the table width, so each cell
        /// lines up under the page-header label at x 0, 355, 410, 465 and 595.
        /// </summary>
        private XRTableCell cellTrichYeu, cellNo, cellCo, cellSoTien, cellGhiChu;
        private XRLabel lblDonVi, lblMST, lblMauSo, lblThongTu;
        private XRLabel lblTieuDe, lblSo, lblNgay;
        private XRLabel hdrTrichYeu, hdrSoHieuTK, hdrNo, hdrCo, hdrSoTien, hdrGhiChu;
        private XRLabel hdrA, hdrB, hdrC, hdr1, hdrD;
        private XRLabel lblKemTheo;
        private XRLabel lblNgayKy, lblKyNguoiGhiSo, lblKyKeToan, lblKyGiamDoc;
        private XRLabel lblKyNguoiGhiSo2, lblKyKeToan2, lblKyGiamDoc2;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            Detail = new DetailBand();
            xrTableData = new XRTable();
            xrRowData = new XRTableRow();
            cellTrichYeu = new XRTableCell();
            cellNo = new XRTableCell();
            cellCo = new XRTableCell();
            cellSoTien = new XRTableCell();
            cellGhiChu = new XRTableCell();
            ReportHeader = new ReportHeaderBand();
            lblDonVi = new XRLabel();
            lblMST = new XRLabel();
            lblMauSo = new XRLabel();
            lblThongTu = new XRLabel();
            lblTieuDe = new XRLabel();
            lblSo = new XRLabel();
            lblNgay = new XRLabel();
            PageHeader = new PageHeaderBand();
            hdrTrichYeu = new XRLabel();
            hdrSoHieuTK = new XRLabel();
            hdrNo = new XRLabel();
            hdrCo = new XRLabel();
            hdrSoTien = new XRLabel();
            hdrGhiChu = new XRLabel();
            hdrA = new XRLabel();
            hdrB = new XRLabel();
            hdrC = new XRLabel();
            hdr1 = new XRLabel();
            hdrD = new XRLabel();
            ReportFooter = new ReportFooterBand();
            lblKemTheo = new XRLabel();
            lblNgayKy = new XRLabel();
            lblKyNguoiGhiSo = new XRLabel();
            lblKyKeToan = new XRLabel();
            lblKyGiamDoc = new XRLabel();
            lblKyNguoiGhiSo2 = new XRLabel();
            lblKyKeToan2 = new XRLabel();
            lblKyGiamDoc2 = new XRLabel();
            ((System.ComponentModel.ISupportInitialize)(xrTableData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 40F;
            TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 40F;
            BottomMargin.Name = "BottomMargin";
            // 
            // Detail - Bảng dữ liệu
            // 
            Detail.Controls.AddRange(new XRControl[] { xrTableData });
            Detail.HeightF = 34F;
            Detail.Name = "Detail";
            xrTableData.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableData.Font = new Font("Times New Roman", 9F);
            xrTableData.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTableData.Name = "xrTableData";
            xrTableData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableData.Rows.AddRange(new XRTableRow[] { xrRowData });
            xrTableData.SizeF = new SizeF(720F, 34F);
            xrTableData.StylePriority.UseBorders = false;
            xrTableData.StylePriority.UsePadding = false;
            xrRowData.Cells.AddRange(new XRTableCell[] { cellTrichYeu, cellNo, cellCo, cellSoTien, cellGhiChu });
            xrRowData.Name = "xrRowData";
            xrRowData.Weight = 1D;
            cellTrichYeu.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            cellTrichYeu.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "TrichYeu") });
            cellTrichYeu.Multiline = true;
            cellTrichYeu.Name = "cellTrichYeu";
            cellTrichYeu.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 100F);
            cellTrichYeu.StylePriority.UseBorders = false;
            cellTrichYeu.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            cellTrichYeu.Weight = 355D;
            cellNo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            cellNo.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "No") });
            cellNo.Name = "cellNo";
            cellNo.StylePriority.UseBorders = false;
            cellNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            cellNo.Weight = 55D;
            cellCo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            cellCo.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Co") });
            cellCo.Name = "cellCo";
            cellCo.StylePriority.UseBorders = false;
            cellCo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            cellCo.Weight = 55D;
            cellSoTien.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            cellSoTien.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "SoTien", "{0:#,##0}") });
            cellSoTien.Name = "cellSoTien";
            cellSoTien.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 4, 0, 0, 100F);
            cellSoTien.StylePriority.UseBorders = false;
            cellSoTien.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            cellSoTien.Weight = 130D;
            cellGhiChu.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            cellGhiChu.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "GhiChu") });
            cellGhiChu.Name = "cellGhiChu";
            cellGhiChu.StylePriority.UseBorders = false;
            cellGhiChu.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            cellGhiChu.Weight = 125D;
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new XRControl[] { lblDonVi, lblMST, lblMauSo, lblThongTu, lblTieuDe, lblSo, lblNgay });
            ReportHeader.HeightF = 122F;
            ReportHeader.Name = "ReportHeader";
            lblDonVi.Font = new Font("Times New Roman", 11F, FontStyle.Bold);
            lblDonVi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            lblDonVi.Name = "lblDonVi";
            lblDonVi.SizeF = new SizeF(420F, 16F);
            lblDonVi.Text = "TÊN DOANH NGHIỆP";
            lblDonVi.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            lblMST.Font = new Font("Times New Roman", 9F);
            lblMST.LocationFloat = new DevExpress.Utils.PointFloat(0F, 17F);
            lblMST.Name = "lblMST";
            lblMST.SizeF = new SizeF(420F, 15F);
            lblMST.Text = "Mã số thuế:";
            lblMST.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            lblMauSo.Font = new Font("Times New Roman", 10F, FontStyle.Bold);
            lblMauSo.LocationFloat = new DevExpress.Utils.PointFloat(440F, 0F);
            lblMauSo.Name = "lblMauSo";
            lblMauSo.SizeF = new SizeF(280F, 16F);
            lblMauSo.Text = "Mẫu số S02a-DNN";
            lblMauSo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            lblThongTu.Font = new Font("Times New Roman", 8F, FontStyle.Italic);
            lblThongTu.LocationFloat = new DevExpress.Utils.PointFloat(440F, 17F);
            lblThongTu.Multiline = true;
            lblThongTu.Name = "lblThongTu";
            lblThongTu.SizeF = new SizeF(280F, 32F);
            lblThongTu.Text = "(Ban hành theo Thông tư số 200/2014/TT-BTC ngày 22/12/2014 của Bộ Tài Chính)";
            lblThongTu.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            lblTieuDe.Font = new Font("Times New Roman", 16F, FontStyle.Bold);
            lblTieuDe.LocationFloat = new DevExpress.Utils.PointFloat(0F, 55F);
            lblTieuDe.Name = "lblTieuDe";
            lblTieuDe.SizeF = new SizeF(720F, 26F);
            lblTieuDe.Text = "CHỨNG TỪ GHI SỔ";
            lblTieuDe.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            lblSo.Font = new Font("Times New Roman", 10F);
            lblSo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 83F);
            lblSo.Name = "lblSo";
            lblSo.SizeF = new SizeF(720F, 15F);
            lblSo.Text = "Số:";
            lblSo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            lblNgay.Font = new Font("Times New Roman", 11F, FontStyle.Italic);
            lblNgay.LocationFloat = new DevExpress.Utils.PointFloat(0F, 100F);
            lblNgay.Name = "lblNgay";
            lblNgay.SizeF = new SizeF(720F, 18F);
            lblNgay.Text = "Ngày ... tháng ... năm ...";
            lblNgay.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new XRControl[] { hdrTrichYeu, hdrSoHieuTK, hdrNo, hdrCo, hdrSoTien, hdrGhiChu, hdrA, hdrB, hdrC, hdr1, hdrD });
            PageHeader.HeightF = 55F;
            PageHeader.Name = "PageHeader";
            hdrTrichYeu.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            hdrTrichYeu.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            hdrTrichYeu.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            hdrTrichYeu.Name = "hdrTrichYeu";
            hdrTrichYeu.SizeF = new SizeF(355F, 40F);
            hdrTrichYeu.StylePriority.UseBorders = false;
            hdrTrichYeu.Text = "Trích yếu";
            hdrTrichYeu.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            hdrSoHieuTK.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            hdrSoHieuTK.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            hdrSoHieuTK.LocationFloat = new DevExpress.Utils.PointFloat(355F, 0F);
            hdrSoHieuTK.Name = "hdrSoHieuTK";
            hdrSoHieuTK.SizeF = new SizeF(110F, 22F);
            hdrSoHieuTK.StylePriority.UseBorders = false;
            hdrSoHieuTK.Text = "Số hiệu tài khoản";
            hdrSoHieuTK.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            hdrNo.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            hdrNo.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            hdrNo.LocationFloat = new DevExpress.Utils.PointFloat(355F, 22F);
            hdrNo.Name = "hdrNo";
            hdrNo.SizeF = new SizeF(55F, 18F);
            hdrNo.StylePriority.UseBorders = false;
            hdrNo.Text = "Nợ";
            hdrNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            hdrCo.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            hdrCo.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            hdrCo.LocationFloat = new DevExpress.Utils.PointFloat(410F, 22F);
            hdrCo.Name = "hdrCo";
            hdrCo.SizeF = new SizeF(55F, 18F);
            hdrCo.StylePriority.UseBorders = false;
            hdrCo.Text = "Có";
            hdrCo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            hdrSoTien.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            hdrSoTien.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            hdrSoTien.LocationFloat = new DevExpress.Utils.PointFloat(465F, 0F);
            hdrSoTien.Name = "hdrSoTien";
            hdrSoTien.SizeF = new SizeF(130F, 40F);
            hdrSoTien.StylePriority.UseBorders = false;
            hdrSoTien.Text = "Số tiền";
            hdrSoTien.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            hdrGhiChu.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            hdrGhiChu.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            hdrGhiChu.LocationFloat = new DevExpress.Utils.PointFloat(595F, 0F);
            hdrGhiChu.Name = "hdrGhiChu";
            hdrGhiChu.SizeF = new SizeF(125F, 40F);
            hdrGhiChu.StylePriority.UseBorders = false;
            hdrGhiChu.Text = "Ghi chú";
            hdrGhiChu.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            hdrA.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            hdrA.Font = new Font("Times New Roman", 8F, FontStyle.Bold);
            hdrA.LocationFloat = new DevExpress.Utils.PointFloat(0F, 40F);
            hdrA.Name = "hdrA";
            hdrA.SizeF = new SizeF(355F, 15F);
            hdrA.StylePriority.UseBorders = false;
            hdrA.Text = "A";
            hdrA.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            hdrB.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            hdrB.Font = new Font("Times New Roman", 8F, FontStyle.Bold);
            hdrB.LocationFloat = new DevExpress.Utils.PointFloat(355F, 40F);
            hdrB.Name = "hdrB";
            hdrB.SizeF = new SizeF(55F, 15F);
            hdrB.StylePriority.UseBorders = false;
            hdrB.Text = "B";
            hdrB.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            hdrC.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            hdrC.Font = new Font("Times New Roman", 8F, FontStyle.Bold);
            hdrC.LocationFloat = new DevExpress.Utils.PointFloat(410F, 40F);
            hdrC.Name = "hdrC";
            hdrC.SizeF = new SizeF(55F, 15F);
            hdrC.StylePriority.UseBorders = false;
            hdrC.Text = "C";
            hdrC.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            hdr1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            hdr1.Font = new Font("Times New Roman", 8F, FontStyle.Bold);
            hdr1.LocationFloat = new DevExpress.Utils.PointFloat(465F, 40F);
            hdr1.Name = "hdr1";
            hdr1.SizeF = new SizeF(130F, 15F);
            hdr1.StylePriority.UseBorders = false;
            hdr1.Text = "1";
            hdr1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            hdrD.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Top;
            hdrD.Font = new Font("Times New Roman", 8F, FontStyle.Bold);
            hdrD.LocationFloat = new DevExpress.Utils.PointFloat(595F, 40F);
            hdrD.Name = "hdrD";
            hdrD.SizeF = new SizeF(125F, 15F);
            hdrD.StylePriority.UseBorders = false;
            hdrD.Text = "D";
            hdrD.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // ReportFooter - Chữ ký
            // 
            ReportFooter.Controls.AddRange(new XRControl[] { lblKemTheo, lblNgayKy, lblKyNguoiGhiSo, lblKyKeToan, lblKyGiamDoc, lblKyNguoiGhiSo2, lblKyKeToan2, lblKyGiamDoc2 });
            ReportFooter.HeightF = 125F;
            ReportFooter.Name = "ReportFooter";
            lblKemTheo.Font = new Font("Times New Roman", 10F, FontStyle.Italic);
            lblKemTheo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8F);
            lblKemTheo.Name = "lblKemTheo";
            lblKemTheo.SizeF = new SizeF(340F, 16F);
            lblKemTheo.Text = "Kèm theo ......... chứng từ gốc";
            lblKemTheo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            lblNgayKy.Font = new Font("Times New Roman", 10F, FontStyle.Italic);
            lblNgayKy.LocationFloat = new DevExpress.Utils.PointFloat(440F, 30F);
            lblNgayKy.Name = "lblNgayKy";
            lblNgayKy.SizeF = new SizeF(280F, 16F);
            lblNgayKy.Text = "Ngày ...... tháng ...... năm ......";
            lblNgayKy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            lblKyNguoiGhiSo.Font = new Font("Times New Roman", 11F, FontStyle.Bold);
            lblKyNguoiGhiSo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 52F);
            lblKyNguoiGhiSo.Name = "lblKyNguoiGhiSo";
            lblKyNguoiGhiSo.SizeF = new SizeF(240F, 18F);
            lblKyNguoiGhiSo.Text = "Người ghi sổ";
            lblKyNguoiGhiSo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            lblKyKeToan.Font = new Font("Times New Roman", 11F, FontStyle.Bold);
            lblKyKeToan.LocationFloat = new DevExpress.Utils.PointFloat(240F, 52F);
            lblKyKeToan.Name = "lblKyKeToan";
            lblKyKeToan.SizeF = new SizeF(240F, 18F);
            lblKyKeToan.Text = "Kế toán trưởng";
            lblKyKeToan.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            lblKyGiamDoc.Font = new Font("Times New Roman", 11F, FontStyle.Bold);
            lblKyGiamDoc.LocationFloat = new DevExpress.Utils.PointFloat(480F, 52F);
            lblKyGiamDoc.Name = "lblKyGiamDoc";
            lblKyGiamDoc.SizeF = new SizeF(240F, 18F);
            lblKyGiamDoc.Text = "Giám đốc";
            lblKyGiamDoc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            lblKyNguoiGhiSo2.Font = new Font("Times New Roman", 9F, FontStyle.Italic);
            lblKyNguoiGhiSo2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 70F);
            lblKyNguoiGhiSo2.Name = "lblKyNguoiGhiSo2";
            lblKyNguoiGhiSo2.SizeF = new SizeF(240F, 14F);
            lblKyNguoiGhiSo2.Text = "(Ký, họ tên)";
            lblKyNguoiGhiSo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            lblKyKeToan2.Font = new Font("Times New Roman", 9F, FontStyle.Italic);
            lblKyKeToan2.LocationFloat = new DevExpress.Utils.PointFloat(240F, 70F);
            lblKyKeToan2.Name = "lblKyKeToan2";
            lblKyKeToan2.SizeF = new SizeF(240F, 14F);
            lblKyKeToan2.Text = "(Ký, họ tên)";
            lblKyKeToan2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            lblKyGiamDoc2.Font = new Font("Times New Roman", 9F, FontStyle.Italic);
            lblKyGiamDoc2.LocationFloat = new DevExpress.Utils.PointFloat(480F, 70F);
            lblKyGiamDoc2.Name = "lblKyGiamDoc2";
            lblKyGiamDoc2.SizeF = new SizeF(240F, 14F);
            lblKyGiamDoc2.Text = "(Ký, họ tên, đóng dấu)";
            lblKyGiamDoc2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // XtraReportChungTuGhiSo
            // 
            Bands.AddRange(new Band[] { TopMargin, ReportHeader, PageHeader, Detail, ReportFooter, BottomMargin });
            Font = new Font("Times New Roman", 10F);
            Margins = new Margins(40, 30, 40, 40);
            PageHeight = 1169; PageWidth = 827;
            PaperKind = PaperKind.A4;
            Version = "12.1";
            ((System.ComponentModel.ISupportInitialize)(xrTableData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private IContainer components = null;

        public XtraReportChungTuGhiSo()
        {
            InitializeComponent();
            // The handler is attached after InitializeComponent because Detail is null until then.
            Detail.BeforePrint += Detail_BeforePrint;
        }

        public XtraReportChungTuGhiSo(DataTable data, string tenDonVi, string maSoThue,
            string ngayThangNam, int soChungTuGoc)
            : this()
        {
            SetData(data, tenDonVi, maSoThue, ngayThangNam, soChungTuGoc);
        }

        public void SetData(DataTable data, string tenDonVi, string maSoThue,
            string ngayThangNam, int soChungTuGoc)
        {
            // A null table keeps any DataSource set earlier instead of clearing it.
            if (data != null) this.DataSource = data;

            lblDonVi.Text = tenDonVi ?? "";
            lblMST.Text = "Mã số thuế: " + (maSoThue ?? "");
            lblNgay.Text = ngayThangNam ?? "";
            // For example, 3 prints "Kèm theo 3 chứng từ gốc" and replaces the dotted placeholder.
            lblKemTheo.Text = "Kèm theo " + soChungTuGoc + " chứng từ gốc";
        }

        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            bool isTong = false;
            try
            {
                object val = GetCurrentColumnValue("IsTong");
                // A missing column or unconvertible value throws, and the empty catch leaves the
                // row regular.
                if (val != null && val != DBNull.Value) isTong = Convert.ToBoolean(val);
            }
            catch { }

            FontStyle fs = isTong ? FontStyle.Bold : FontStyle.Regular;
            // The font is reassigned on every row because cell fonts persist, so a bold total row
            // would otherwise keep later rows bold.
            Font f = new Font("Times New Roman", 9F, fs);
            cellTrichYeu.Font = f;
            cellNo.Font = f;
            cellCo.Font = f;
            cellSoTien.Font = f;
            cellGhiChu.Font = f;
        }
    }
}
