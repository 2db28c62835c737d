/*
 * Defines a narrow receipt report, 315 units wide with custom paper, bound to a typed dataset.
 * Each detail row prints one Detail_HoaDonBanLe record. The header and footer labels read fields
 * from other tables by qualified path, such as Master_HoaDonBanLe and ThongTinDoanhNghiep. The
 * constructor registers shared functions, builds the layout, and then attaches a page-break
 * handler to the built report.
 */
namespace ReportTemplates.BanLe.HoaDonBanLe {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using DevExpress.XtraReports.UI;

    public class XtraReportHoaDonBanLeStandard : XtraReport {

        public XtraReportHoaDonBanLeStandard() {
            // This runs before InitializeComponent, whose bindings call CrNum and CrDate.
            XtraCrystalFunctions.Register();

            InitializeComponent();

            // This is called only after InitializeComponent, so it receives the report with all
            // seven bands already added.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
        }

        /// <summary>
        /// The components container is released only when disposing is true; the base class is
        /// disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private XRLabel TenDoanhNghiep1;
        private XRLabel DiaChi1;
        private XRLabel TenKhachHang1;
        private XRLabel So1;
        private XRLabel Ngay1;
        private XRLabel Text6;
        private XRLabel Text7;
        private XRLabel Text15;
        private XRLabel DienThoai1;
        private XRLabel Text3;
        private XRLabel NguoiLapPhieu1;
        private XRLabel Text14;
        private XRLabel Text12;
        private XRLabel TenBacSy1;
        private XRLabel Text1;
        private XRLabel Text4;
        private XRLabel Text8;
        private XRLabel Text10;
        private XRLabel Text13;
        private XRLabel TenHang1;
        private XRLabel SoLuong1;
        private XRLabel RecordNumber1;
        private XRLabel GiaBia1;
        private XRLabel ThanhTien1;
        private XRLabel ChietKhau1;
        private XRLabel TongSoTien1;
        private XRLabel Text9;
        private XRLabel Text16;
        private XRLabel Text17;
        private XRLabel SoTienKhachDua1;
        private XRLabel SoTienConLai1;
        private XRLabel Text19;
        private XRLabel Text2;
        private XRLabel TienChietKhau1;
        private XRLabel TongGiaBia1;
        private XRLabel Text11;
        private XRLabel SumofSoLuong1;
        private XRLabel Text5;
        /// <summary>
        /// This dataset is the report's DataSource; its Detail_HoaDonBanLe member decides how many
        /// detail rows print.
        /// </summary>
        private DsHoaDonBanLe dsHoaDonBanLe1;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// SumofSoLuong1 uses a Report-running summary, so sumSum([SoLuong]) adds across all rows.
        /// For example, quantities 2 and 3 print 5 in the footer.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TenHang1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ThanhTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ChietKhau1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKhachHang1 = new DevExpress.XtraReports.UI.XRLabel();
            this.So1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ngay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text15 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.NguoiLapPhieu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text12 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenBacSy1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text10 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text13 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongSoTien1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTienKhachDua1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SoTienConLai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text19 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.TienChietKhau1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TongGiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoLuong1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.dsHoaDonBanLe1 = new ReportTemplates.BanLe.HoaDonBanLe.DsHoaDonBanLe();
            ((System.ComponentModel.ISupportInitialize)(this.dsHoaDonBanLe1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 0F;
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
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.TenKhachHang1,
            this.So1,
            this.Ngay1,
            this.Text6,
            this.Text7,
            this.Text15,
            this.DienThoai1,
            this.Text3,
            this.NguoiLapPhieu1,
            this.Text14,
            this.Text12,
            this.TenBacSy1});
            this.ReportHeader.HeightF = 163.679993F;
            this.ReportHeader.KeepTogether = true;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Text1,
            this.Text4,
            this.Text8,
            this.Text10,
            this.Text13});
            this.PageHeader.HeightF = 25.8987217F;
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.TenHang1,
            this.SoLuong1,
            this.RecordNumber1,
            this.GiaBia1,
            this.ThanhTien1,
            this.ChietKhau1});
            this.Detail.HeightF = 15.96986F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // TenHang1
            // 
            this.TenHang1.CanGrow = true;
            this.TenHang1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.TenHang1.ForeColor = System.Drawing.Color.Black;
            this.TenHang1.LocationFloat = new DevExpress.Utils.PointFloat(13.89F, 0F);
            this.TenHang1.Name = "TenHang1";
            this.TenHang1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenHang1.SizeF = new System.Drawing.SizeF(98.06F, 13.5398941F);
            this.TenHang1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenHang1.WordWrap = true;
            this.TenHang1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenHang]")});
            // 
            // SoLuong1
            // 
            this.SoLuong1.CanGrow = false;
            this.SoLuong1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.SoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(113.89F, 0F);
            this.SoLuong1.Name = "SoLuong1";
            this.SoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoLuong1.SizeF = new System.Drawing.SizeF(22.22F, 13.5397625F);
            this.SoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoLuong1.WordWrap = true;
            this.SoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoLuong], 0, \'.\', \',\', False)")});
            // 
            // RecordNumber1
            // 
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 8F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1.38553333F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(12.64F, 11.8140669F);
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.RecordNumber1.WordWrap = true;
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DataSource.CurrentRowIndex] + 1")});
            // 
            // GiaBia1
            // 
            this.GiaBia1.CanGrow = false;
            this.GiaBia1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.GiaBia1.ForeColor = System.Drawing.Color.Black;
            this.GiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(140.28F, 0F);
            this.GiaBia1.Name = "GiaBia1";
            this.GiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaBia1.SizeF = new System.Drawing.SizeF(50F, 13.5397625F);
            this.GiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.GiaBia1.WordWrap = true;
            this.GiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaBia], 0, \' \', \',\', False)")});
            // 
            // ThanhTien1
            // 
            this.ThanhTien1.CanGrow = false;
            this.ThanhTien1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.ThanhTien1.ForeColor = System.Drawing.Color.Black;
            this.ThanhTien1.LocationFloat = new DevExpress.Utils.PointFloat(220.83F, 0F);
            this.ThanhTien1.Name = "ThanhTien1";
            this.ThanhTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ThanhTien1.SizeF = new System.Drawing.SizeF(59.72F, 13.5397625F);
            this.ThanhTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.ThanhTien1.WordWrap = true;
            this.ThanhTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ThanhTien], 0, \' \', \',\', False)")});
            // 
            // ChietKhau1
            // 
            this.ChietKhau1.CanGrow = false;
            this.ChietKhau1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.ChietKhau1.ForeColor = System.Drawing.Color.Black;
            this.ChietKhau1.LocationFloat = new DevExpress.Utils.PointFloat(193.75F, 0F);
            this.ChietKhau1.Name = "ChietKhau1";
            this.ChietKhau1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ChietKhau1.SizeF = new System.Drawing.SizeF(24.31F, 13.5397625F);
            this.ChietKhau1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.ChietKhau1.WordWrap = true;
            this.ChietKhau1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([ChietKhau], 0, \',\', \'.\', False)")});
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.TongSoTien1,
            this.Text9,
            this.Text16,
            this.Text17,
            this.SoTienKhachDua1,
            this.SoTienConLai1,
            this.Text19,
            this.Text2,
            this.TienChietKhau1,
            this.TongGiaBia1,
            this.Text11,
            this.SumofSoLuong1,
            this.Text5});
            this.ReportFooter.HeightF = 147.22F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.HeightF = 0F;
            this.PageFooter.Name = "PageFooter";
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 13.8911314F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(276.39F, 36.10888F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.TenDoanhNghiep1.WordWrap = true;
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            // 
            // DiaChi1
            // 
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.Font = new System.Drawing.Font("Arial", 8F);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(9.027933F, 52.7778854F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.SizeF = new System.Drawing.SizeF(277.7821F, 15.55642F);
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi1.WordWrap = true;
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            // 
            // TenKhachHang1
            // 
            this.TenKhachHang1.CanGrow = true;
            this.TenKhachHang1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TenKhachHang1.ForeColor = System.Drawing.Color.Black;
            this.TenKhachHang1.LocationFloat = new DevExpress.Utils.PointFloat(29.17F, 115.97F);
            this.TenKhachHang1.Name = "TenKhachHang1";
            this.TenKhachHang1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKhachHang1.SizeF = new System.Drawing.SizeF(122.22F, 14.58F);
            this.TenKhachHang1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenKhachHang1.WordWrap = true;
            this.TenKhachHang1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.TenKhachHang]")});
            // 
            // So1
            // 
            this.So1.CanGrow = true;
            this.So1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.So1.ForeColor = System.Drawing.Color.Black;
            this.So1.LocationFloat = new DevExpress.Utils.PointFloat(179.17F, 115.28F);
            this.So1.Name = "So1";
            this.So1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.So1.SizeF = new System.Drawing.SizeF(102.78F, 30.8300285F);
            this.So1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.So1.WordWrap = true;
            this.So1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.So]")});
            // 
            // Ngay1
            // 
            this.Ngay1.CanGrow = false;
            this.Ngay1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Ngay1.ForeColor = System.Drawing.Color.Black;
            this.Ngay1.LocationFloat = new DevExpress.Utils.PointFloat(183.3333F, 147.22F);
            this.Ngay1.Name = "Ngay1";
            this.Ngay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ngay1.SizeF = new System.Drawing.SizeF(98.61F, 14.58F);
            this.Ngay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Ngay1.WordWrap = true;
            this.Ngay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate([Master_HoaDonBanLe.Ngay], \'d\'\'/\'\'M\'\'/\'\'yyyy\'\'  \'\'H\'\':\'\'mm\', \'AM\', \'PM" +
                        "\')")});
            // 
            // Text6
            // 
            this.Text6.AutoWidth = true;
            this.Text6.CanGrow = false;
            this.Text6.Font = new System.Drawing.Font("Arial", 8F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(152.78F, 115.28F);
            this.Text6.Multiline = true;
            this.Text6.Name = "Text6";
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.SizeF = new System.Drawing.SizeF(25F, 15.5564213F);
            this.Text6.Text = "Số:";
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text6.WordWrap = false;
            // 
            // Text7
            // 
            this.Text7.AutoWidth = true;
            this.Text7.CanGrow = false;
            this.Text7.Font = new System.Drawing.Font("Arial", 8F);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(152.78F, 147.22F);
            this.Text7.Multiline = true;
            this.Text7.Name = "Text7";
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.SizeF = new System.Drawing.SizeF(33.33F, 15.5564346F);
            this.Text7.Text = "Ngày:";
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text7.WordWrap = false;
            // 
            // Text15
            // 
            this.Text15.CanGrow = false;
            this.Text15.Font = new System.Drawing.Font("Arial", 8F);
            this.Text15.ForeColor = System.Drawing.Color.Black;
            this.Text15.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 115.28F);
            this.Text15.Multiline = true;
            this.Text15.Name = "Text15";
            this.Text15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text15.SizeF = new System.Drawing.SizeF(18.06F, 15.5564213F);
            this.Text15.Text = "BN:";
            this.Text15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DienThoai1
            // 
            this.DienThoai1.CanGrow = false;
            this.DienThoai1.Font = new System.Drawing.Font("Arial", 8F);
            this.DienThoai1.ForeColor = System.Drawing.Color.Black;
            this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(9.027933F, 69.4446F);
            this.DienThoai1.Name = "DienThoai1";
            this.DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienThoai1.SizeF = new System.Drawing.SizeF(277.7821F, 15.3467941F);
            this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienThoai1.WordWrap = true;
            this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
            // 
            // Text3
            // 
            this.Text3.CanGrow = false;
            this.Text3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(17.36111F, 90.27779F);
            this.Text3.Multiline = true;
            this.Text3.Name = "Text3";
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.SizeF = new System.Drawing.SizeF(254.1667F, 18.33333F);
            this.Text3.Text = "HÓA ĐƠN THANH TOÁN";
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.WordWrap = false;
            // 
            // NguoiLapPhieu1
            // 
            this.NguoiLapPhieu1.CanGrow = false;
            this.NguoiLapPhieu1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.NguoiLapPhieu1.ForeColor = System.Drawing.Color.Black;
            this.NguoiLapPhieu1.LocationFloat = new DevExpress.Utils.PointFloat(29.17F, 147.92F);
            this.NguoiLapPhieu1.Name = "NguoiLapPhieu1";
            this.NguoiLapPhieu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NguoiLapPhieu1.SizeF = new System.Drawing.SizeF(122.22F, 15.75642F);
            this.NguoiLapPhieu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.NguoiLapPhieu1.WordWrap = true;
            this.NguoiLapPhieu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[User.NguoiLapPhieu]")});
            // 
            // Text14
            // 
            this.Text14.CanGrow = false;
            this.Text14.Font = new System.Drawing.Font("Arial", 8F);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 147.22F);
            this.Text14.Multiline = true;
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(19.44F, 15.5564346F);
            this.Text14.Text = "NV:";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Text12
            // 
            this.Text12.CanGrow = false;
            this.Text12.Font = new System.Drawing.Font("Arial", 8F);
            this.Text12.ForeColor = System.Drawing.Color.Black;
            this.Text12.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 131.94F);
            this.Text12.Multiline = true;
            this.Text12.Name = "Text12";
            this.Text12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text12.SizeF = new System.Drawing.SizeF(18.06F, 15.5564213F);
            this.Text12.Text = "BS:";
            this.Text12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TenBacSy1
            // 
            this.TenBacSy1.CanGrow = false;
            this.TenBacSy1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TenBacSy1.ForeColor = System.Drawing.Color.Black;
            this.TenBacSy1.LocationFloat = new DevExpress.Utils.PointFloat(29.17F, 132.638535F);
            this.TenBacSy1.Name = "TenBacSy1";
            this.TenBacSy1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenBacSy1.SizeF = new System.Drawing.SizeF(144.1F, 15.2778625F);
            this.TenBacSy1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenBacSy1.WordWrap = true;
            this.TenBacSy1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master_HoaDonBanLe.TenBacSy]")});
            // 
            // Text1
            // 
            this.Text1.CanGrow = false;
            this.Text1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(26.38889F, 9.243673F);
            this.Text1.Multiline = true;
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(68.05557F, 15.5564213F);
            this.Text1.Text = "Hàng hóa";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text1.WordWrap = false;
            // 
            // Text4
            // 
            this.Text4.CanGrow = false;
            this.Text4.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(113.8889F, 9.243673F);
            this.Text4.Multiline = true;
            this.Text4.Name = "Text4";
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.SizeF = new System.Drawing.SizeF(22.22224F, 15.5564213F);
            this.Text4.Text = "SL";
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text4.WordWrap = false;
            // 
            // Text8
            // 
            this.Text8.CanGrow = false;
            this.Text8.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(228.4722F, 9.243673F);
            this.Text8.Multiline = true;
            this.Text8.Name = "Text8";
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.SizeF = new System.Drawing.SizeF(52.7778F, 15.5564213F);
            this.Text8.Text = "T. Tiền";
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text8.WordWrap = false;
            // 
            // Text10
            // 
            this.Text10.CanGrow = false;
            this.Text10.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text10.ForeColor = System.Drawing.Color.Black;
            this.Text10.LocationFloat = new DevExpress.Utils.PointFloat(143.0552F, 9.243673F);
            this.Text10.Multiline = true;
            this.Text10.Name = "Text10";
            this.Text10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text10.SizeF = new System.Drawing.SizeF(47.22222F, 15.5564213F);
            this.Text10.Text = "Đ.giá";
            this.Text10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Text10.WordWrap = false;
            // 
            // Text13
            // 
            this.Text13.CanGrow = false;
            this.Text13.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
            this.Text13.ForeColor = System.Drawing.Color.Black;
            this.Text13.LocationFloat = new DevExpress.Utils.PointFloat(194.4444F, 10.6210947F);
            this.Text13.Multiline = true;
            this.Text13.Name = "Text13";
            this.Text13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text13.SizeF = new System.Drawing.SizeF(25F, 12.50002F);
            this.Text13.Text = "%CK";
            this.Text13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text13.WordWrap = false;
            // 
            // TongSoTien1
            // 
            this.TongSoTien1.CanGrow = false;
            this.TongSoTien1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.TongSoTien1.ForeColor = System.Drawing.Color.Black;
            this.TongSoTien1.LocationFloat = new DevExpress.Utils.PointFloat(130.5555F, 63.89F);
            this.TongSoTien1.Name = "TongSoTien1";
            this.TongSoTien1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongSoTien1.SizeF = new System.Drawing.SizeF(150F, 15.6158752F);
            this.TongSoTien1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.TongSoTien1.WordWrap = true;
            this.TongSoTien1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Master_HoaDonBanLe.TongSoTien], 0, \' \', \',\', False)")});
            // 
            // Text9
            // 
            this.Text9.AutoWidth = true;
            this.Text9.CanGrow = false;
            this.Text9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(8.330078F, 63.89F);
            this.Text9.Multiline = true;
            this.Text9.Name = "Text9";
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.SizeF = new System.Drawing.SizeF(166.6667F, 15.5556641F);
            this.Text9.Text = "Tiền thanh toán (VND):";
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text9.WordWrap = false;
            // 
            // Text16
            // 
            this.Text16.AutoWidth = true;
            this.Text16.CanGrow = false;
            this.Text16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 80.56F);
            this.Text16.Multiline = true;
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(133.33F, 15.5557337F);
            this.Text16.Text = "Tiền khách đưa (VND):";
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text16.WordWrap = false;
            // 
            // Text17
            // 
            this.Text17.AutoWidth = true;
            this.Text17.CanGrow = false;
            this.Text17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 97.22F);
            this.Text17.Multiline = true;
            this.Text17.Name = "Text17";
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.SizeF = new System.Drawing.SizeF(100F, 15.5557178F);
            this.Text17.Text = "Còn lại (VND):";
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text17.WordWrap = false;
            // 
            // SoTienKhachDua1
            // 
            this.SoTienKhachDua1.CanGrow = false;
            this.SoTienKhachDua1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SoTienKhachDua1.ForeColor = System.Drawing.Color.Black;
            this.SoTienKhachDua1.LocationFloat = new DevExpress.Utils.PointFloat(180.56F, 80.56F);
            this.SoTienKhachDua1.Name = "SoTienKhachDua1";
            this.SoTienKhachDua1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTienKhachDua1.SizeF = new System.Drawing.SizeF(100F, 15.62F);
            this.SoTienKhachDua1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoTienKhachDua1.WordWrap = true;
            this.SoTienKhachDua1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Master_HoaDonBanLe.SoTienKhachDua], 0, \' \', \',\', False)")});
            // 
            // SoTienConLai1
            // 
            this.SoTienConLai1.CanGrow = false;
            this.SoTienConLai1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SoTienConLai1.ForeColor = System.Drawing.Color.Black;
            this.SoTienConLai1.LocationFloat = new DevExpress.Utils.PointFloat(180.56F, 97.22F);
            this.SoTienConLai1.Name = "SoTienConLai1";
            this.SoTienConLai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoTienConLai1.SizeF = new System.Drawing.SizeF(100F, 15.62F);
            this.SoTienConLai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoTienConLai1.WordWrap = true;
            this.SoTienConLai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Master_HoaDonBanLe.SoTienConLai], 0, \' \', \',\', False)")});
            // 
            // Text19
            // 
            this.Text19.AutoWidth = true;
            this.Text19.CanGrow = false;
            this.Text19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text19.ForeColor = System.Drawing.Color.Black;
            this.Text19.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 30.56F);
            this.Text19.Multiline = true;
            this.Text19.Name = "Text19";
            this.Text19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text19.SizeF = new System.Drawing.SizeF(133.33F, 15.5557337F);
            this.Text19.Text = "Tiền giá bán lẻ (VND):";
            this.Text19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text19.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.AutoWidth = true;
            this.Text2.CanGrow = false;
            this.Text2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(7.63912F, 47.43196F);
            this.Text2.Multiline = true;
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(108.3333F, 15.5557337F);
            this.Text2.Text = "Chiết khấu (VND):";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text2.WordWrap = false;
            // 
            // TienChietKhau1
            // 
            this.TienChietKhau1.CanGrow = false;
            this.TienChietKhau1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.TienChietKhau1.ForeColor = System.Drawing.Color.Black;
            this.TienChietKhau1.LocationFloat = new DevExpress.Utils.PointFloat(163.89F, 47.22F);
            this.TienChietKhau1.Name = "TienChietKhau1";
            this.TienChietKhau1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TienChietKhau1.SizeF = new System.Drawing.SizeF(116.67F, 15.6158328F);
            this.TienChietKhau1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.TienChietKhau1.WordWrap = true;
            this.TienChietKhau1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Master_HoaDonBanLe.TienChietKhau], 0, \' \', \',\', False)")});
            // 
            // TongGiaBia1
            // 
            this.TongGiaBia1.CanGrow = false;
            this.TongGiaBia1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.TongGiaBia1.ForeColor = System.Drawing.Color.Black;
            this.TongGiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(180.56F, 30.56F);
            this.TongGiaBia1.Name = "TongGiaBia1";
            this.TongGiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TongGiaBia1.SizeF = new System.Drawing.SizeF(100F, 15.6158752F);
            this.TongGiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.TongGiaBia1.WordWrap = true;
            this.TongGiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([Master_HoaDonBanLe.TongGiaBia], 0, \' \', \',\', False)")});
            // 
            // Text11
            // 
            this.Text11.AutoWidth = true;
            this.Text11.CanGrow = false;
            this.Text11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(9.723958F, 14.79164F);
            this.Text11.Multiline = true;
            this.Text11.Name = "Text11";
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.SizeF = new System.Drawing.SizeF(91.67F, 15.55577F);
            this.Text11.Text = "Tổng số lượng:";
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text11.WordWrap = false;
            // 
            // SumofSoLuong1
            // 
            this.SumofSoLuong1.CanGrow = false;
            this.SumofSoLuong1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.SumofSoLuong1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoLuong1.LocationFloat = new DevExpress.Utils.PointFloat(244.44F, 13.19322F);
            this.SumofSoLuong1.Name = "SumofSoLuong1";
            this.SumofSoLuong1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoLuong1.SizeF = new System.Drawing.SizeF(36.11F, 15.6158752F);
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.SumofSoLuong1.Summary = xrSummary1;
            this.SumofSoLuong1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofSoLuong1.WordWrap = true;
            this.SumofSoLuong1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoLuong]), 0, \' \', \'.\', False)")});
            // 
            // Text5
            // 
            this.Text5.CanGrow = false;
            this.Text5.Font = new System.Drawing.Font("Times New Roman", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(1.39F, 127.29F);
            this.Text5.Multiline = true;
            this.Text5.Name = "Text5";
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.SizeF = new System.Drawing.SizeF(284.7208F, 16.66672F);
            this.Text5.Text = "Sức khỏe là vàng!";
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text5.WordWrap = false;
            // 
            // dsHoaDonBanLe1
            // 
            this.dsHoaDonBanLe1.DataSetName = "DsHoaDonBanLe";
            this.dsHoaDonBanLe1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportHoaDonBanLeStandard
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.ReportFooter,
            this.PageFooter});
            this.DataMember = "Detail_HoaDonBanLe";
            this.DataSource = this.dsHoaDonBanLe1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 0, 0, 25);
            this.PageHeight = 1169;
            this.PageWidth = 315;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsHoaDonBanLe1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
