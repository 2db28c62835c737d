/*
 * Builds a printable A4 order form as a banded DevExpress report over a DsPhieuDatHang dataset.
 * The report header prints company fields from ThongTinDoanhNghiep and order fields from
 * ChiTietPhieuDatHang above the column titles. Detail rows come from KhoanMucPhieuDatHang, grouped
 * by TenNhom in ascending order, and each group footer holds quantity and amount subtotals. The
 * report footer adds the grand quantity, the SoTienQD amount, the amount in words and the
 * signature blocks. Cross-band lines draw the table frame and the column separators from the
 * header row down into the report footer.
 */
namespace ReportTemplates.MuaHang.PhieuDatHang
{
    public class XtraReportPrintDsPhieuDatHang : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here: Register runs before InitializeComponent creates the bindings that
        /// call CrNum and CrDate, and both Attach calls run after it, when every band and control
        /// already exists.
        /// </summary>
        public XtraReportPrintDsPhieuDatHang()
        {
            XtraCrystalFunctions.Register();
            InitializeComponent();
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal; other calls go
            // straight to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line10 = new DevExpress.XtraReports.UI.XRLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.Text20 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text34 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Line18 = new DevExpress.XtraReports.UI.XRLine();
            this.Text26 = new DevExpress.XtraReports.UI.XRLabel();
            this.So1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.MaDoiTuongNghiepVu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoiTuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChiDoiTuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienGiai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line6 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line16 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line17 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line14 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line15 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line13 = new DevExpress.XtraReports.UI.XRLine();
            this.GroupNameTenNhom1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.Line2 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Box2_Trai = new DevExpress.XtraReports.UI.XRLine();
            this.Box2_Phai = new DevExpress.XtraReports.UI.XRLine();
            this.Box2_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box2_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ma1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ten1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonViTinh1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DonGia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ChietKhau1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTienThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line8 = new DevExpress.XtraReports.UI.XRLine();
            this.Line8_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.SumofThanhTienThanhToan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuong2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line11 = new DevExpress.XtraReports.UI.XRLine();
            this.Line20 = new DevExpress.XtraReports.UI.XRLine();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text29 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line9 = new DevExpress.XtraReports.UI.XRLine();
            this.Text36 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTienQD1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoTienBangChu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NguoiLapPhieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line19 = new DevExpress.XtraReports.UI.XRLine();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsPhieuDatHang1 = new ReportTemplates.MuaHang.PhieuDatHang.DsPhieuDatHang();
            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuDatHang1)).BeginInit();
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
            this.Line10,
            this.Line4,
            this.Line3,
            this.Box1_Tren,
            this.Line18,
            this.Line7,
            this.Line13,
            this.Text8,
            this.Text13,
            this.Text11,
            this.Text20,
            this.Text19,
            this.Text7,
            this.Text1,
            this.Text16,
            this.Text15,
            this.Text34,
            this.Text5,
            this.Text3,
            this.Text2,
            this.Text26,
            this.So1,
            this.Ngay1,
            this.MaDoiTuongNghiepVu1,
            this.TenDoiTuong1,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.DiaChiDoiTuong1,
            this.Text10,
            this.Text4,
            this.DienGiai1,
            this.DienThoai1,
            this.Text6});
            this.ReportHeader.HeightF = 308.33F;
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
            this.Line5,
            this.Box2_Trai,
            this.Box2_Phai,
            this.Box2_Tren,
            this.Box2_Duoi,
            this.GroupNameTenNhom1});
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("TenNhom", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.HeightF = 25F;
            this.GroupHeader1.KeepTogether = true;
            this.GroupHeader1.Level = 0;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line8,
            this.RecordNumber1,
            this.Ma1,
            this.Ten1,
            this.DonViTinh1,
            this.SoLuong1,
            this.DonGia1,
            this.ChietKhau1,
            this.ThanhTienThanhToan1});
            this.Detail.HeightF = 29.17F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line11,
            this.Line20,
            this.SumofThanhTienThanhToan1,
            this.SumofSoLuong2});
            this.GroupFooter1.HeightF = 25F;
            this.GroupFooter1.KeepTogether = true;
            this.GroupFooter1.Level = 0;
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line8_Cuoi,
            this.Line9,
            this.Line19,
            this.Text21,
            this.Text22,
            this.Text28,
            this.Text29,
            this.Text14,
            this.Text17,
            this.Text9,
            this.Text36,
            this.SoTienQD1,
            this.TongSoTienBangChu1,
            this.NguoiLapPhieu1,
            this.SumofSoLuong1});
            this.ReportFooter.HeightF = 212.5F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PageNumber1});
            this.PageFooter.HeightF = 18.75F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text8
            // 
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(58.33F, 175F);
            this.Text8.Name = "Text8";
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.Text8.Text = "Nhà cung cấp:";
            this.Text8.Multiline = true;
            this.Text8.CanGrow = false;
            this.Text8.AutoWidth = true;
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.WordWrap = false;
            // 
            // Text13
            // 
            this.Text13.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(316.67F, 150F);
            this.Text13.Name = "Text13";
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.SizeF = new System.Drawing.SizeF(25F, 15.69F);
            this.Text13.Text = "Số:";
            this.Text13.Multiline = true;
            this.Text13.CanGrow = false;
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text11
            // 
            this.Text11.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(266.67F, 100F);
            this.Text11.Name = "Text11";
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.SizeF = new System.Drawing.SizeF(258.33F, 25F);
            this.Text11.Text = "PHIẾU ĐẶT HÀNG";
            this.Text11.Multiline = true;
            this.Text11.CanGrow = false;
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text11.WordWrap = false;
            // 
            // Line10
            // 
            this.Line10.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line10.LineWidth = 1F;
            this.Line10.LocationFloat = new DevExpress.Utils.PointFloat(350F, 165.67F);
            this.Line10.Name = "Line10";
            this.Line10.SizeF = new System.Drawing.SizeF(75F, 2F);
            // 
            // Line4
            // 
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line4.LineWidth = 1F;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(166.67F, 190.67F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(600F, 2F);
            // 
            // Line3
            // 
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line3.LineWidth = 1F;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(166.67F, 224F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(600F, 2F);
            // 
            // Text20
            // 
            this.Text20.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text20.ForeColor = System.Drawing.Color.Black;
            this.Text20.LocationFloat = new DevExpress.Utils.PointFloat(58.33F, 208.33F);
            this.Text20.Name = "Text20";
            this.Text20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text20.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.Text20.Text = "Địa chỉ:";
            this.Text20.Multiline = true;
            this.Text20.CanGrow = false;
            this.Text20.AutoWidth = true;
            this.Text20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text20.WordWrap = false;
            // 
            // Text19
            // 
            this.Text19.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.Text19.Name = "Text19";
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            this.Text19.Text = "Đơn vị:........................";
            this.Text19.Multiline = true;
            this.Text19.CanGrow = false;
            this.Text19.AutoWidth = true;
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text19.WordWrap = false;
            // 
            // Text7
            // 
            this.Text7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 33.33F);
            this.Text7.Name = "Text7";
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.SizeF = new System.Drawing.SizeF(158.33F, 25F);
            this.Text7.Text = "Địa chỉ:......................";
            this.Text7.Multiline = true;
            this.Text7.CanGrow = false;
            this.Text7.AutoWidth = true;
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text7.WordWrap = false;
            // 
            // Text1
            // 
            this.Text1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(1.04F, 281.94F);
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(33.33F, 25F);
            this.Text1.Text = "STT";
            this.Text1.Multiline = true;
            this.Text1.CanGrow = false;
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text1.WordWrap = false;
            // 
            // Text16
            // 
            this.Text16.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(675F, 281.94F);
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.Text16.Text = "Thành tiền";
            this.Text16.Multiline = true;
            this.Text16.CanGrow = false;
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text16.WordWrap = false;
            // 
            // Text15
            // 
            this.Text15.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(584.38F, 281.94F);
            this.Text15.Name = "Text15";
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            this.Text15.Text = "Đơn giá";
            this.Text15.Multiline = true;
            this.Text15.CanGrow = false;
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text15.WordWrap = false;
            // 
            // Text34
            // 
            this.Text34.Font = new System.Drawing.Font("Arial", 10F);
            this.Text34.ForeColor = System.Drawing.Color.Black;
            this.Text34.LocationFloat = new DevExpress.Utils.PointFloat(526.04F, 281.94F);
            this.Text34.Name = "Text34";
            this.Text34.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text34.SizeF = new System.Drawing.SizeF(58.33F, 25F);
            this.Text34.Text = "Số lượng";
            this.Text34.Multiline = true;
            this.Text34.CanGrow = false;
            this.Text34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text34.WordWrap = false;
            // 
            // Text5
            // 
            this.Text5.Font = new System.Drawing.Font("Arial", 10F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(476.04F, 281.94F);
            this.Text5.Name = "Text5";
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.Text5.Text = "Đơn vị";
            this.Text5.Multiline = true;
            this.Text5.CanGrow = false;
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text5.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(401.04F, 281.94F);
            this.Text3.Name = "Text3";
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.Text3.Text = "Mã";
            this.Text3.Multiline = true;
            this.Text3.CanGrow = false;
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(51.04F, 281.94F);
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(308.33F, 25F);
            this.Text2.Text = "Tên hàng hóa";
            this.Text2.Multiline = true;
            this.Text2.CanGrow = false;
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.WordWrap = false;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.EndBand = this.ReportFooter;
            this.Box1_Trai.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 39.58F);
            this.Box1_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.StartBand = this.ReportHeader;
            this.Box1_Trai.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 275F);
            this.Box1_Trai.WidthF = 2F;
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.EndBand = this.ReportFooter;
            this.Box1_Phai.EndPointFloat = new DevExpress.Utils.PointFloat(774.04F, 39.58F);
            this.Box1_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.StartBand = this.ReportHeader;
            this.Box1_Phai.StartPointFloat = new DevExpress.Utils.PointFloat(774.04F, 275F);
            this.Box1_Phai.WidthF = 2F;
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LineWidth = 2F;
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 273.5F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LineWidth = 2F;
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 38.08F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(776.04F, 3F);
            // 
            // Line18
            // 
            this.Line18.LineWidth = 1F;
            this.Line18.LocationFloat = new DevExpress.Utils.PointFloat(0F, 307.33F);
            this.Line18.Name = "Line18";
            this.Line18.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // Text26
            // 
            this.Text26.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text26.ForeColor = System.Drawing.Color.Black;
            this.Text26.LocationFloat = new DevExpress.Utils.PointFloat(641.67F, 175F);
            this.Text26.Name = "Text26";
            this.Text26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text26.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            this.Text26.Text = "Mã NCC:";
            this.Text26.Multiline = true;
            this.Text26.CanGrow = false;
            this.Text26.AutoWidth = true;
            this.Text26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text26.WordWrap = false;
            // 
            // So1
            // 
            this.So1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(350F, 150F);
            this.So1.Name = "So1";
            this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.SizeF = new System.Drawing.SizeF(138.54F, 16.67F);
            this.So1.Tag = "CrFit:0.85";
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuDatHang.So]")});
            this.So1.CanGrow = false;
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.So1.WordWrap = false;
            // 
            // Ngay1
            // 
            this.Ngay1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(266.67F, 125F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.SizeF = new System.Drawing.SizeF(258.33F, 18.75F);
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([ChiTietPhieuDatHang.Ngay], \'dd/MM/yyyy\'\'  \'\'HH\'\':\'\'mm\'\':\'\'ss\', \'AM\', \'PM\')")});
            this.Ngay1.CanGrow = false;
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Ngay1.WordWrap = false;
            // 
            // MaDoiTuongNghiepVu1
            // 
            this.MaDoiTuongNghiepVu1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.MaDoiTuongNghiepVu1.ForeColor = System.Drawing.Color.Black;
            this.MaDoiTuongNghiepVu1.LocationFloat = new DevExpress.Utils.PointFloat(716.67F, 175F);
            this.MaDoiTuongNghiepVu1.Name = "MaDoiTuongNghiepVu1";
            this.MaDoiTuongNghiepVu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaDoiTuongNghiepVu1.SizeF = new System.Drawing.SizeF(41.67F, 25F);
            this.MaDoiTuongNghiepVu1.Tag = "CrFit:0.85";
            this.MaDoiTuongNghiepVu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuDatHang.MaDoiTuongNghiepVu]")});
            this.MaDoiTuongNghiepVu1.CanGrow = false;
            this.MaDoiTuongNghiepVu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.MaDoiTuongNghiepVu1.WordWrap = false;
            // 
            // TenDoiTuong1
            // 
            this.TenDoiTuong1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TenDoiTuong1.ForeColor = System.Drawing.Color.Black;
            this.TenDoiTuong1.LocationFloat = new DevExpress.Utils.PointFloat(166.67F, 175F);
            this.TenDoiTuong1.Name = "TenDoiTuong1";
            this.TenDoiTuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoiTuong1.SizeF = new System.Drawing.SizeF(466.67F, 25F);
            this.TenDoiTuong1.Tag = "CrFit:0.85";
            this.TenDoiTuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuDatHang.TenDoiTuong]")});
            this.TenDoiTuong1.CanGrow = false;
            this.TenDoiTuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoiTuong1.WordWrap = false;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(62.5F, 10.42F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(654.17F, 16.67F);
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoanhNghiep1.WordWrap = false;
            // 
            // DiaChi1
            // 
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 33.33F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.SizeF = new System.Drawing.SizeF(650F, 16.67F);
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi1.WordWrap = false;
            // 
            // DiaChiDoiTuong1
            // 
            this.DiaChiDoiTuong1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChiDoiTuong1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiDoiTuong1.LocationFloat = new DevExpress.Utils.PointFloat(166.67F, 208.33F);
            this.DiaChiDoiTuong1.Name = "DiaChiDoiTuong1";
            this.DiaChiDoiTuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiDoiTuong1.SizeF = new System.Drawing.SizeF(591.67F, 25F);
            this.DiaChiDoiTuong1.Tag = "CrFit:0.85";
            this.DiaChiDoiTuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuDatHang.DiaChiDoiTuong]")});
            this.DiaChiDoiTuong1.CanGrow = false;
            this.DiaChiDoiTuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChiDoiTuong1.WordWrap = false;
            // 
            // Text10
            // 
            this.Text10.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(651.04F, 281.94F);
            this.Text10.Name = "Text10";
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.SizeF = new System.Drawing.SizeF(33.33F, 25F);
            this.Text10.Text = "CK";
            this.Text10.Multiline = true;
            this.Text10.CanGrow = false;
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text10.WordWrap = false;
            // 
            // Line7
            // 
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line7.LineWidth = 1F;
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(166.67F, 257.33F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(600F, 2F);
            // 
            // Text4
            // 
            this.Text4.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(58.33F, 241.67F);
            this.Text4.Name = "Text4";
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.Text4.Text = "Diễn giải:";
            this.Text4.Multiline = true;
            this.Text4.CanGrow = false;
            this.Text4.AutoWidth = true;
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text4.WordWrap = false;
            // 
            // DienGiai1
            // 
            this.DienGiai1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Italic);
            this.DienGiai1.ForeColor = System.Drawing.Color.Black;
            this.DienGiai1.LocationFloat = new DevExpress.Utils.PointFloat(166.67F, 241.67F);
            this.DienGiai1.Name = "DienGiai1";
            this.DienGiai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienGiai1.SizeF = new System.Drawing.SizeF(591.67F, 25F);
            this.DienGiai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuDatHang.DienGiai]")});
            this.DienGiai1.CanGrow = true;
            this.DienGiai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienGiai1.WordWrap = true;
            // 
            // DienThoai1
            // 
            this.DienThoai1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DienThoai1.ForeColor = System.Drawing.Color.Black;
            this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 58.33F);
            this.DienThoai1.Name = "DienThoai1";
            this.DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienThoai1.SizeF = new System.Drawing.SizeF(241.67F, 16.67F);
            this.DienThoai1.Tag = "CrFit:0.85";
            this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
            this.DienThoai1.CanGrow = false;
            this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienThoai1.WordWrap = false;
            // 
            // Text6
            // 
            this.Text6.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 58.33F);
            this.Text6.Name = "Text6";
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.SizeF = new System.Drawing.SizeF(175F, 25F);
            this.Text6.Text = "Điện thoại:......................";
            this.Text6.Multiline = true;
            this.Text6.CanGrow = false;
            this.Text6.AutoWidth = true;
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text6.WordWrap = false;
            // 
            // Line6
            // 
            this.Line6.EndBand = this.ReportFooter;
            this.Line6.EndPointFloat = new DevExpress.Utils.PointFloat(682.83F, 39.58F);
            this.Line6.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line6.Name = "Line6";
            this.Line6.StartBand = this.ReportHeader;
            this.Line6.StartPointFloat = new DevExpress.Utils.PointFloat(682.83F, 275F);
            this.Line6.WidthF = 1F;
            // 
            // Line16
            // 
            this.Line16.EndBand = this.ReportFooter;
            this.Line16.EndPointFloat = new DevExpress.Utils.PointFloat(582.83F, 39.58F);
            this.Line16.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line16.Name = "Line16";
            this.Line16.StartBand = this.ReportHeader;
            this.Line16.StartPointFloat = new DevExpress.Utils.PointFloat(582.83F, 275F);
            this.Line16.WidthF = 1F;
            // 
            // Line17
            // 
            this.Line17.EndBand = this.ReportFooter;
            this.Line17.EndPointFloat = new DevExpress.Utils.PointFloat(649.5F, 39.58F);
            this.Line17.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line17.Name = "Line17";
            this.Line17.StartBand = this.ReportHeader;
            this.Line17.StartPointFloat = new DevExpress.Utils.PointFloat(649.5F, 275F);
            this.Line17.WidthF = 1F;
            // 
            // Line1
            // 
            this.Line1.EndBand = this.ReportFooter;
            this.Line1.EndPointFloat = new DevExpress.Utils.PointFloat(32.83F, 39.58F);
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line1.Name = "Line1";
            this.Line1.StartBand = this.ReportHeader;
            this.Line1.StartPointFloat = new DevExpress.Utils.PointFloat(32.83F, 275F);
            this.Line1.WidthF = 1F;
            // 
            // Line14
            // 
            this.Line14.EndBand = this.ReportFooter;
            this.Line14.EndPointFloat = new DevExpress.Utils.PointFloat(474.5F, 39.58F);
            this.Line14.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line14.Name = "Line14";
            this.Line14.StartBand = this.ReportHeader;
            this.Line14.StartPointFloat = new DevExpress.Utils.PointFloat(474.5F, 275F);
            this.Line14.WidthF = 1F;
            // 
            // Line15
            // 
            this.Line15.EndBand = this.ReportFooter;
            this.Line15.EndPointFloat = new DevExpress.Utils.PointFloat(524.5F, 39.58F);
            this.Line15.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line15.Name = "Line15";
            this.Line15.StartBand = this.ReportHeader;
            this.Line15.StartPointFloat = new DevExpress.Utils.PointFloat(524.5F, 275F);
            this.Line15.WidthF = 1F;
            // 
            // Line13
            // 
            this.Line13.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Line13.LineWidth = 1F;
            this.Line13.LocationFloat = new DevExpress.Utils.PointFloat(374F, 275F);
            this.Line13.Name = "Line13";
            this.Line13.SizeF = new System.Drawing.SizeF(2F, 33.26F);
            // 
            // GroupNameTenNhom1
            // 
            this.GroupNameTenNhom1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.GroupNameTenNhom1.ForeColor = System.Drawing.Color.Black;
            this.GroupNameTenNhom1.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 8.33F);
            this.GroupNameTenNhom1.Name = "GroupNameTenNhom1";
            this.GroupNameTenNhom1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupNameTenNhom1.SizeF = new System.Drawing.SizeF(325F, 16.67F);
            this.GroupNameTenNhom1.Tag = "CrFit:0.85";
            this.GroupNameTenNhom1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNhom]")});
            this.GroupNameTenNhom1.CanGrow = false;
            this.GroupNameTenNhom1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.GroupNameTenNhom1.WordWrap = false;
            // 
            // Line5
            // 
            this.Line5.LineWidth = 1F;
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 24F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // Line2
            // 
            this.Line2.EndBand = this.ReportFooter;
            this.Line2.EndPointFloat = new DevExpress.Utils.PointFloat(374.5F, 35.42F);
            this.Line2.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Line2.Name = "Line2";
            this.Line2.StartBand = this.GroupHeader1;
            this.Line2.StartPointFloat = new DevExpress.Utils.PointFloat(374.5F, 0F);
            this.Line2.WidthF = 1F;
            // 
            // Box2_Trai
            // 
            this.Box2_Trai.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Box2_Trai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box2_Trai.LineWidth = 1F;
            this.Box2_Trai.LocationFloat = new DevExpress.Utils.PointFloat(2.12F, 0F);
            this.Box2_Trai.Name = "Box2_Trai";
            this.Box2_Trai.SizeF = new System.Drawing.SizeF(2F, 24.93F);
            // 
            // Box2_Phai
            // 
            this.Box2_Phai.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Box2_Phai.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box2_Phai.LineWidth = 1F;
            this.Box2_Phai.LocationFloat = new DevExpress.Utils.PointFloat(772.26F, 0F);
            this.Box2_Phai.Name = "Box2_Phai";
            this.Box2_Phai.SizeF = new System.Drawing.SizeF(2F, 24.93F);
            // 
            // Box2_Tren
            // 
            this.Box2_Tren.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box2_Tren.LineWidth = 1F;
            this.Box2_Tren.LocationFloat = new DevExpress.Utils.PointFloat(3.12F, 0F);
            this.Box2_Tren.Name = "Box2_Tren";
            this.Box2_Tren.SizeF = new System.Drawing.SizeF(770.14F, 2F);
            // 
            // Box2_Duoi
            // 
            this.Box2_Duoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Box2_Duoi.LineWidth = 1F;
            this.Box2_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(3.12F, 23.93F);
            this.Box2_Duoi.Name = "Box2_Duoi";
            this.Box2_Duoi.SizeF = new System.Drawing.SizeF(770.14F, 2F);
            // 
            // RecordNumber1
            // 
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 9F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8.33F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(27.57F, 15.62F);
            this.RecordNumber1.Tag = "CrFit";
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.Summary = xrSummary1;
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.RecordNumber1.WordWrap = false;
            // 
            // Ma1
            // 
            this.Ma1.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.Ma1.ForeColor = System.Drawing.Color.Black;
            this.Ma1.LocationFloat = new DevExpress.Utils.PointFloat(383.33F, 8.33F);
            this.Ma1.Name = "Ma1";
            this.Ma1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ma1.SizeF = new System.Drawing.SizeF(83.33F, 19.79F);
            this.Ma1.Tag = "CrFit:0.85";
            this.Ma1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma]")});
            this.Ma1.CanGrow = false;
            this.Ma1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Ma1.WordWrap = false;
            // 
            // Ten1
            // 
            this.Ten1.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.Ten1.ForeColor = System.Drawing.Color.Black;
            this.Ten1.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 8.33F);
            this.Ten1.Name = "Ten1";
            this.Ten1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ten1.SizeF = new System.Drawing.SizeF(325F, 16.67F);
            this.Ten1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten]")});
            this.Ten1.CanGrow = true;
            this.Ten1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Ten1.WordWrap = true;
            // 
            // DonViTinh1
            // 
            this.DonViTinh1.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.DonViTinh1.ForeColor = System.Drawing.Color.Black;
            this.DonViTinh1.LocationFloat = new DevExpress.Utils.PointFloat(475F, 8.33F);
            this.DonViTinh1.Name = "DonViTinh1";
            this.DonViTinh1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonViTinh1.SizeF = new System.Drawing.SizeF(46.88F, 19.79F);
            this.DonViTinh1.Tag = "CrFit:0.85";
            this.DonViTinh1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DonViTinh]")});
            this.DonViTinh1.CanGrow = false;
            this.DonViTinh1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.DonViTinh1.WordWrap = false;
            // 
            // SoLuong1
            // 
            this.SoLuong1.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 8.33F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.SizeF = new System.Drawing.SizeF(41.67F, 16.67F);
            this.SoLuong1.Tag = "CrFit";
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \' \', \'.\', False)")});
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoLuong1.WordWrap = false;
            // 
            // DonGia1
            // 
            this.DonGia1.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.DonGia1.ForeColor = System.Drawing.Color.Black;
            this.DonGia1.LocationFloat = new DevExpress.Utils.PointFloat(583.33F, 8.33F);
            this.DonGia1.Name = "DonGia1";
            this.DonGia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DonGia1.SizeF = new System.Drawing.SizeF(58.33F, 16.67F);
            this.DonGia1.Tag = "CrFit";
            this.DonGia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([DonGia], 0, \' \', \'.\', False)")});
            this.DonGia1.CanGrow = false;
            this.DonGia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.DonGia1.WordWrap = false;
            // 
            // ChietKhau1
            // 
            this.ChietKhau1.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.ChietKhau1.ForeColor = System.Drawing.Color.Black;
            this.ChietKhau1.LocationFloat = new DevExpress.Utils.PointFloat(650F, 8.33F);
            this.ChietKhau1.Name = "ChietKhau1";
            this.ChietKhau1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ChietKhau1.SizeF = new System.Drawing.SizeF(33.33F, 16.67F);
            this.ChietKhau1.Tag = "CrFit";
            this.ChietKhau1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChietKhau], 0, \' \', \'.\', False)")});
            this.ChietKhau1.CanGrow = false;
            this.ChietKhau1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.ChietKhau1.WordWrap = false;
            // 
            // ThanhTienThanhToan1
            // 
            this.ThanhTienThanhToan1.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.ThanhTienThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTienThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(683.33F, 8.33F);
            this.ThanhTienThanhToan1.Name = "ThanhTienThanhToan1";
            this.ThanhTienThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTienThanhToan1.SizeF = new System.Drawing.SizeF(83.33F, 16.67F);
            this.ThanhTienThanhToan1.Tag = "CrFit";
            this.ThanhTienThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTienThanhToan], 0, \' \', \'.\', False)")});
            this.ThanhTienThanhToan1.CanGrow = false;
            this.ThanhTienThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.ThanhTienThanhToan1.WordWrap = false;
            // 
            // Line8
            // 
            this.Line8.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line8.LineWidth = 1F;
            this.Line8.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line8.Name = "Line8";
            this.Line8.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // Line8_Cuoi
            // 
            this.Line8_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line8_Cuoi.LineWidth = 1F;
            this.Line8_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line8_Cuoi.Name = "Line8_Cuoi";
            this.Line8_Cuoi.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // SumofThanhTienThanhToan1
            // 
            this.SumofThanhTienThanhToan1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofThanhTienThanhToan1.ForeColor = System.Drawing.Color.Black;
            this.SumofThanhTienThanhToan1.LocationFloat = new DevExpress.Utils.PointFloat(683.33F, 8.33F);
            this.SumofThanhTienThanhToan1.Name = "SumofThanhTienThanhToan1";
            this.SumofThanhTienThanhToan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofThanhTienThanhToan1.SizeF = new System.Drawing.SizeF(83.33F, 15.62F);
            this.SumofThanhTienThanhToan1.Tag = "CrFit";
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofThanhTienThanhToan1.Summary = xrSummary2;
            this.SumofThanhTienThanhToan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([ThanhTienThanhToan]), 0, \' \', \'.\', False)")});
            this.SumofThanhTienThanhToan1.CanGrow = false;
            this.SumofThanhTienThanhToan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofThanhTienThanhToan1.WordWrap = false;
            // 
            // SumofSoLuong2
            // 
            this.SumofSoLuong2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong2.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong2.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 8.33F);
            this.SumofSoLuong2.Name = "SumofSoLuong2";
            this.SumofSoLuong2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong2.SizeF = new System.Drawing.SizeF(41.67F, 15.62F);
            this.SumofSoLuong2.Tag = "CrFit";
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofSoLuong2.Summary = xrSummary3;
            this.SumofSoLuong2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \' \', \'.\', False)")});
            this.SumofSoLuong2.CanGrow = false;
            this.SumofSoLuong2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofSoLuong2.WordWrap = false;
            // 
            // Line11
            // 
            this.Line11.LineWidth = 1F;
            this.Line11.LocationFloat = new DevExpress.Utils.PointFloat(0F, 24F);
            this.Line11.Name = "Line11";
            this.Line11.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // Line20
            // 
            this.Line20.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line20.LineWidth = 1F;
            this.Line20.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line20.Name = "Line20";
            this.Line20.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // Text21
            // 
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 141.67F);
            this.Text21.Name = "Text21";
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text21.Text = "(Ký, họ tên)";
            this.Text21.Multiline = true;
            this.Text21.CanGrow = false;
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text21.WordWrap = false;
            // 
            // Text22
            // 
            this.Text22.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(66.67F, 116.67F);
            this.Text22.Name = "Text22";
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.Text22.Text = "Người lập phiếu";
            this.Text22.Multiline = true;
            this.Text22.CanGrow = false;
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text22.WordWrap = false;
            // 
            // Text28
            // 
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(308.33F, 116.67F);
            this.Text28.Name = "Text28";
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.Text28.Text = "Kế toán trưởng";
            this.Text28.Multiline = true;
            this.Text28.CanGrow = false;
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.WordWrap = false;
            // 
            // Text29
            // 
            this.Text29.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text29.ForeColor = System.Drawing.Color.Black;
            this.Text29.LocationFloat = new DevExpress.Utils.PointFloat(308.33F, 141.67F);
            this.Text29.Name = "Text29";
            this.Text29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text29.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text29.Text = "(Ký, họ tên)";
            this.Text29.Multiline = true;
            this.Text29.CanGrow = false;
            this.Text29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text29.WordWrap = false;
            // 
            // Text14
            // 
            this.Text14.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 141.67F);
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text14.Text = "(Ký, họ tên)";
            this.Text14.Multiline = true;
            this.Text14.CanGrow = false;
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.WordWrap = false;
            // 
            // Text17
            // 
            this.Text17.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 116.67F);
            this.Text17.Name = "Text17";
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.SizeF = new System.Drawing.SizeF(133.33F, 25F);
            this.Text17.Text = "Giám đốc";
            this.Text17.Multiline = true;
            this.Text17.CanGrow = false;
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Text9
            // 
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 8.33F);
            this.Text9.Name = "Text9";
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.SizeF = new System.Drawing.SizeF(316.67F, 25F);
            this.Text9.Text = "Tổng ";
            this.Text9.Multiline = true;
            this.Text9.CanGrow = false;
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text9.WordWrap = false;
            // 
            // Line9
            // 
            this.Line9.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line9.LineWidth = 1F;
            this.Line9.LocationFloat = new DevExpress.Utils.PointFloat(233.33F, 82.33F);
            this.Line9.Name = "Line9";
            this.Line9.SizeF = new System.Drawing.SizeF(525F, 2F);
            // 
            // Text36
            // 
            this.Text36.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text36.ForeColor = System.Drawing.Color.Black;
            this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(25F, 66.67F);
            this.Text36.Name = "Text36";
            this.Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text36.SizeF = new System.Drawing.SizeF(208.33F, 25F);
            this.Text36.Text = "-Tổng số tiền (Viết bằng chữ):";
            this.Text36.Multiline = true;
            this.Text36.CanGrow = false;
            this.Text36.AutoWidth = true;
            this.Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text36.WordWrap = false;
            // 
            // SoTienQD1
            // 
            this.SoTienQD1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SoTienQD1.ForeColor = System.Drawing.Color.Black;
            this.SoTienQD1.LocationFloat = new DevExpress.Utils.PointFloat(675F, 8.33F);
            this.SoTienQD1.Name = "SoTienQD1";
            this.SoTienQD1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTienQD1.SizeF = new System.Drawing.SizeF(91.67F, 15.62F);
            this.SoTienQD1.Tag = "CrFit";
            this.SoTienQD1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChiTietPhieuDatHang.SoTienQD], 0, \' \', \'.\', False)")});
            this.SoTienQD1.CanGrow = false;
            this.SoTienQD1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoTienQD1.WordWrap = false;
            // 
            // TongSoTienBangChu1
            // 
            this.TongSoTienBangChu1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Italic);
            this.TongSoTienBangChu1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTienBangChu1.LocationFloat = new DevExpress.Utils.PointFloat(233.33F, 66.67F);
            this.TongSoTienBangChu1.Name = "TongSoTienBangChu1";
            this.TongSoTienBangChu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTienBangChu1.SizeF = new System.Drawing.SizeF(525F, 16.67F);
            this.TongSoTienBangChu1.Tag = "CrFit:0.85";
            this.TongSoTienBangChu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChiTietPhieuDatHang.TongSoTienBangChu]")});
            this.TongSoTienBangChu1.CanGrow = false;
            this.TongSoTienBangChu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TongSoTienBangChu1.WordWrap = false;
            // 
            // NguoiLapPhieu1
            // 
            this.NguoiLapPhieu1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            this.NguoiLapPhieu1.ForeColor = System.Drawing.Color.Black;
            this.NguoiLapPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(36.11F, 195.83F);
            this.NguoiLapPhieu1.Name = "NguoiLapPhieu1";
            this.NguoiLapPhieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NguoiLapPhieu1.SizeF = new System.Drawing.SizeF(176.04F, 16.67F);
            this.NguoiLapPhieu1.Tag = "CrFit:0.85";
            this.NguoiLapPhieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[User.NguoiLapPhieu]")});
            this.NguoiLapPhieu1.CanGrow = false;
            this.NguoiLapPhieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.NguoiLapPhieu1.WordWrap = false;
            // 
            // SumofSoLuong1
            // 
            this.SumofSoLuong1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(533.33F, 8.33F);
            this.SumofSoLuong1.Name = "SumofSoLuong1";
            this.SumofSoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong1.SizeF = new System.Drawing.SizeF(41.67F, 15.62F);
            this.SumofSoLuong1.Tag = "CrFit";
            xrSummary4.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuong1.Summary = xrSummary4;
            this.SumofSoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \' \', \'.\', False)")});
            this.SumofSoLuong1.CanGrow = false;
            this.SumofSoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofSoLuong1.WordWrap = false;
            // 
            // Line19
            // 
            this.Line19.LineWidth = 1F;
            this.Line19.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line19.Name = "Line19";
            this.Line19.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // PageNumber1
            // 
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(708.33F, 0F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.SizeF = new System.Drawing.SizeF(63.54F, 16.67F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsPhieuDatHang1
            // 
            this.dsPhieuDatHang1.DataSetName = "DsPhieuDatHang";
            this.dsPhieuDatHang1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPrintDsPhieuDatHang
            // 
            this.Version = "21.2";
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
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
            this.Line6,
            this.Line16,
            this.Line17,
            this.Line1,
            this.Line14,
            this.Line15,
            this.Line2});
            this.DataMember = "KhoanMucPhieuDatHang";
            this.DataSource = this.dsPhieuDatHang1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.PageHeight = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.PageWidth = 827;
            this.ShowPrintMarginsWarning = false;
            ((System.ComponentModel.ISupportInitialize)(this.dsPhieuDatHang1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            }

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text13;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLine Line10;
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLabel Text20;
        private DevExpress.XtraReports.UI.XRLabel Text19;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text15;
        private DevExpress.XtraReports.UI.XRLabel Text34;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        /// <summary>
        /// Left frame edge at x 0, running from y 275 in ReportHeader to y 39.58 in ReportFooter.
        /// Box1_Phai mirrors it at x 774.04, and Box1_Tren (header y 273.5) and Box1_Duoi (footer y
        /// 38.08) close the box.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRCrossBandLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        private DevExpress.XtraReports.UI.XRLine Line18;
        private DevExpress.XtraReports.UI.XRLabel Text26;
        private DevExpress.XtraReports.UI.XRLabel So1;
        private DevExpress.XtraReports.UI.XRLabel Ngay1;
        private DevExpress.XtraReports.UI.XRLabel MaDoiTuongNghiepVu1;
        private DevExpress.XtraReports.UI.XRLabel TenDoiTuong1;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel DiaChiDoiTuong1;
        private DevExpress.XtraReports.UI.XRLabel Text10;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel DienGiai1;
        private DevExpress.XtraReports.UI.XRLabel DienThoai1;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        /// <summary>
        /// Line6 through Line15 are column separators that share the frame's vertical span, so
        /// moving a column means changing the x of both StartPointFloat and EndPointFloat, as with
        /// 682.83 for Line6.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line6;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line16;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line17;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line1;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line14;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line15;
        /// <summary>
        /// Separates columns in the header row only, at x 374 from y 275 to 308.26. Below that row,
        /// Line2 continues the separator at x 374.5, starting from each group header.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line13;
        private DevExpress.XtraReports.UI.XRLabel GroupNameTenNhom1;
        private DevExpress.XtraReports.UI.XRLine Line5;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line2;
        private DevExpress.XtraReports.UI.XRLine Box2_Trai;
        private DevExpress.XtraReports.UI.XRLine Box2_Phai;
        private DevExpress.XtraReports.UI.XRLine Box2_Tren;
        private DevExpress.XtraReports.UI.XRLine Box2_Duoi;
        /// <summary>
        /// The summary runs over the whole report, so row numbers keep counting across TenNhom
        /// groups instead of restarting at 1.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLabel Ma1;
        /// <summary>
        /// Of the detail labels, only this one may grow and wrap, so a long name can make a row
        /// taller than 29.17.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Ten1;
        private DevExpress.XtraReports.UI.XRLabel DonViTinh1;
        private DevExpress.XtraReports.UI.XRLabel SoLuong1;
        private DevExpress.XtraReports.UI.XRLabel DonGia1;
        private DevExpress.XtraReports.UI.XRLabel ChietKhau1;
        private DevExpress.XtraReports.UI.XRLabel ThanhTienThanhToan1;
        private DevExpress.XtraReports.UI.XRLine Line8;
        private DevExpress.XtraReports.UI.XRLine Line8_Cuoi;
        /// <summary>
        /// This summary runs per group, so the subtotal resets for each TenNhom group, unlike
        /// SumofSoLuong1, which runs over the whole report.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SumofThanhTienThanhToan1;
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuong2;
        private DevExpress.XtraReports.UI.XRLine Line11;
        private DevExpress.XtraReports.UI.XRLine Line20;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel Text29;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLine Line9;
        private DevExpress.XtraReports.UI.XRLabel Text36;
        /// <summary>
        /// Prints ChiTietPhieuDatHang.SoTienQD as stored rather than summing the detail rows.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel SoTienQD1;
        private DevExpress.XtraReports.UI.XRLabel TongSoTienBangChu1;
        private DevExpress.XtraReports.UI.XRLabel NguoiLapPhieu1;
        private DevExpress.XtraReports.UI.XRLabel SumofSoLuong1;
        private DevExpress.XtraReports.UI.XRLine Line19;
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        /// <summary>
        /// The report's DataMember is KhoanMucPhieuDatHang, so unqualified bindings such as [Ma] or
        /// [SoLuong] read that table, while qualified bindings name other tables of this dataset.
        /// </summary>
        private DsPhieuDatHang dsPhieuDatHang1;
    }
}
