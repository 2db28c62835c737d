namespace ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap
{
    partial class XtraReportPrintThongKeHangMoiTheoNhaCungCap
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text14 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text9 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text36 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Text6 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Trai_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Phai_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Line26 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line20 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line23 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line24 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line25 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line19 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenKhachHang1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DiaChiKhachHang1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text5 = new DevExpress.XtraReports.UI.XRLabel();
            this.TuNgay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.DenNgay1 = new DevExpress.XtraReports.UI.XRLabel();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Line7_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.MaHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ChietKhauBan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TacGia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.NhaXuatBan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenNhomHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text28 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text21 = new DevExpress.XtraReports.UI.XRLabel();
            this.UserCreate1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageNofM1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsThongKeHangMoiTheoNhaCungCap1 = new ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap.DsThongKeHangMoiTheoNhaCungCap();
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeHangMoiTheoNhaCungCap1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 25F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 0.21F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line3,
            this.Line4,
            this.Box1_Trai,
            this.Box1_Phai,
            this.Box1_Tren,
            this.Text14,
            this.Text9,
            this.Text8,
            this.Text36,
            this.Text6,
            this.Text17,
            this.Text3,
            this.Text2,
            this.Text11,
            this.Text7,
            this.Text16,
            this.Text1,
            this.TenDoanhNghiep1,
            this.DiaChi1,
            this.DienThoai1,
            this.TenKhachHang1,
            this.DiaChiKhachHang1,
            this.Text4,
            this.Text5,
            this.TuNgay1,
            this.DenNgay1});
            this.ReportHeader.HeightF = 308.33F;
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
            this.Box1_Trai_Dong,
            this.Box1_Phai_Dong,
            this.Line7,
            this.RecordNumber1,
            this.MaHangHoa1,
            this.TenHangHoa1,
            this.GiaBia1,
            this.ChietKhauBan1,
            this.TacGia1,
            this.NhaXuatBan1,
            this.TenNhomHangHoa1});
            this.Detail.HeightF = 29.1F;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line7_Cuoi,
            this.Text28,
            this.Text21,
            this.UserCreate1});
            this.ReportFooter.HeightF = 129.17F;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang,
            this.PageNofM1});
            this.PageFooter.HeightF = 23.68F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text14
            // 
            this.Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Text14.ForeColor = System.Drawing.Color.Black;
            this.Text14.LocationFloat = new DevExpress.Utils.PointFloat(241.67F, 100F);
            this.Text14.Multiline = true;
            this.Text14.Name = "Text14";
            this.Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text14.SizeF = new System.Drawing.SizeF(308.33F, 33.33F);
            this.Text14.Text = "BÁO GIÁ HÀNG MỚI";
            this.Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text14.CanGrow = false;
            this.Text14.WordWrap = false;
            // 
            // Text9
            // 
            this.Text9.AutoWidth = true;
            this.Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text9.ForeColor = System.Drawing.Color.Black;
            this.Text9.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 208.33F);
            this.Text9.Multiline = true;
            this.Text9.Name = "Text9";
            this.Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text9.SizeF = new System.Drawing.SizeF(58.33F, 25F);
            this.Text9.Text = "Địa chỉ:";
            this.Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text9.CanGrow = false;
            this.Text9.WordWrap = false;
            // 
            // Text8
            // 
            this.Text8.AutoWidth = true;
            this.Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 175F);
            this.Text8.Multiline = true;
            this.Text8.Name = "Text8";
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.SizeF = new System.Drawing.SizeF(91.67F, 25F);
            this.Text8.Text = "Khách hàng:";
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text8.CanGrow = false;
            this.Text8.WordWrap = false;
            // 
            // Text36
            // 
            this.Text36.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Italic);
            this.Text36.ForeColor = System.Drawing.Color.Black;
            this.Text36.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 58.33F);
            this.Text36.Multiline = true;
            this.Text36.Name = "Text36";
            this.Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text36.SizeF = new System.Drawing.SizeF(83.33F, 25F);
            this.Text36.Text = "Điện thoại: ........................";
            this.Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text36.CanGrow = false;
            // 
            // Line3
            // 
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line3.LineWidth = 1F;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(100F, 190.67F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(541.67F, 2F);
            // 
            // Line4
            // 
            this.Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line4.LineWidth = 1F;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(75F, 224F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(566.67F, 2F);
            // 
            // Text6
            // 
            this.Text6.Font = new System.Drawing.Font("Arial", 10F);
            this.Text6.ForeColor = System.Drawing.Color.Black;
            this.Text6.LocationFloat = new DevExpress.Utils.PointFloat(483.33F, 275F);
            this.Text6.Multiline = true;
            this.Text6.Name = "Text6";
            this.Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text6.SizeF = new System.Drawing.SizeF(33.33F, 33.33F);
            this.Text6.Text = "% \r\nCK";
            this.Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text6.CanGrow = false;
            // 
            // Text17
            // 
            this.Text17.Font = new System.Drawing.Font("Arial", 10F);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(0F, 275F);
            this.Text17.Multiline = true;
            this.Text17.Name = "Text17";
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.SizeF = new System.Drawing.SizeF(41.67F, 25F);
            this.Text17.Text = "STT";
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.CanGrow = false;
            this.Text17.WordWrap = false;
            // 
            // Text3
            // 
            this.Text3.Font = new System.Drawing.Font("Arial", 10F);
            this.Text3.ForeColor = System.Drawing.Color.Black;
            this.Text3.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 275F);
            this.Text3.Multiline = true;
            this.Text3.Name = "Text3";
            this.Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text3.SizeF = new System.Drawing.SizeF(91.67F, 25F);
            this.Text3.Text = "Mã hàng";
            this.Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text3.CanGrow = false;
            this.Text3.WordWrap = false;
            // 
            // Text2
            // 
            this.Text2.Font = new System.Drawing.Font("Arial", 10F);
            this.Text2.ForeColor = System.Drawing.Color.Black;
            this.Text2.LocationFloat = new DevExpress.Utils.PointFloat(166.67F, 275F);
            this.Text2.Multiline = true;
            this.Text2.Name = "Text2";
            this.Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text2.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.Text2.Text = "Tên hàng hóa";
            this.Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text2.CanGrow = false;
            this.Text2.WordWrap = false;
            // 
            // Text11
            // 
            this.Text11.Font = new System.Drawing.Font("Arial", 10F);
            this.Text11.ForeColor = System.Drawing.Color.Black;
            this.Text11.LocationFloat = new DevExpress.Utils.PointFloat(408.33F, 275F);
            this.Text11.Multiline = true;
            this.Text11.Name = "Text11";
            this.Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text11.SizeF = new System.Drawing.SizeF(75F, 33.33F);
            this.Text11.Text = "Đơn giá \r\nbán lẻ";
            this.Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text11.CanGrow = false;
            // 
            // Text7
            // 
            this.Text7.Font = new System.Drawing.Font("Arial", 10F);
            this.Text7.ForeColor = System.Drawing.Color.Black;
            this.Text7.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 275F);
            this.Text7.Multiline = true;
            this.Text7.Name = "Text7";
            this.Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text7.SizeF = new System.Drawing.SizeF(83.33F, 25F);
            this.Text7.Text = "Tác giả";
            this.Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text7.CanGrow = false;
            this.Text7.WordWrap = false;
            // 
            // Text16
            // 
            this.Text16.Font = new System.Drawing.Font("Arial", 10F);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(700F, 275F);
            this.Text16.Multiline = true;
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text16.Text = "NXB\r\n";
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text16.CanGrow = false;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Box1_Trai.LineWidth = 1F;
            this.Box1_Trai.LocationFloat = new DevExpress.Utils.PointFloat(0F, 266.67F);
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.SizeF = new System.Drawing.SizeF(2F, 41.67F);
            // 
            // Box1_Trai_Dong
            // 
            this.Box1_Trai_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.Box1_Trai_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Box1_Trai_Dong.LineWidth = 1F;
            this.Box1_Trai_Dong.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_Trai_Dong.Name = "Box1_Trai_Dong";
            this.Box1_Trai_Dong.SizeF = new System.Drawing.SizeF(2F, 29.1F);
            // 
            // Box1_Phai_Dong
            // 
            this.Box1_Phai_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.Box1_Phai_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Box1_Phai_Dong.LineWidth = 1F;
            this.Box1_Phai_Dong.LocationFloat = new DevExpress.Utils.PointFloat(774.32F, 0F);
            this.Box1_Phai_Dong.Name = "Box1_Phai_Dong";
            this.Box1_Phai_Dong.SizeF = new System.Drawing.SizeF(2F, 29.1F);
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Box1_Phai.LineWidth = 1F;
            this.Box1_Phai.LocationFloat = new DevExpress.Utils.PointFloat(774.32F, 266.67F);
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.SizeF = new System.Drawing.SizeF(2F, 41.67F);
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LineWidth = 1F;
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 265.67F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(776.04F, 2F);
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LineWidth = 1F;
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(776.04F, 2F);
            // 
            // Box1_DongTrang
            // 
            this.Box1_DongTrang.LineWidth = 1F;
            this.Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Box1_DongTrang.Name = "Box1_DongTrang";
            this.Box1_DongTrang.SizeF = new System.Drawing.SizeF(776.04F, 2F);
            // 
            // Line26
            // 
            this.Line26.EndBand = this.ReportFooter;
            this.Line26.EndPointFloat = new DevExpress.Utils.PointFloat(616.17F, 0F);
            this.Line26.StartBand = this.ReportHeader;
            this.Line26.StartPointFloat = new DevExpress.Utils.PointFloat(616.17F, 266.67F);
            this.Line26.WidthF = 1F;
            this.Line26.Name = "Line26";
            this.Line26.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // 
            // Line20
            // 
            this.Line20.EndBand = this.ReportFooter;
            this.Line20.EndPointFloat = new DevExpress.Utils.PointFloat(516.17F, 0F);
            this.Line20.StartBand = this.ReportHeader;
            this.Line20.StartPointFloat = new DevExpress.Utils.PointFloat(516.17F, 266.67F);
            this.Line20.WidthF = 1F;
            this.Line20.Name = "Line20";
            this.Line20.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // 
            // Line23
            // 
            this.Line23.EndBand = this.ReportFooter;
            this.Line23.EndPointFloat = new DevExpress.Utils.PointFloat(407.83F, 0F);
            this.Line23.StartBand = this.ReportHeader;
            this.Line23.StartPointFloat = new DevExpress.Utils.PointFloat(407.83F, 266.67F);
            this.Line23.WidthF = 1F;
            this.Line23.Name = "Line23";
            this.Line23.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // 
            // Line24
            // 
            this.Line24.EndBand = this.ReportFooter;
            this.Line24.EndPointFloat = new DevExpress.Utils.PointFloat(141.17F, 0F);
            this.Line24.StartBand = this.ReportHeader;
            this.Line24.StartPointFloat = new DevExpress.Utils.PointFloat(141.17F, 266.67F);
            this.Line24.WidthF = 1F;
            this.Line24.Name = "Line24";
            this.Line24.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // 
            // Line25
            // 
            this.Line25.EndBand = this.ReportFooter;
            this.Line25.EndPointFloat = new DevExpress.Utils.PointFloat(32.83F, 0F);
            this.Line25.StartBand = this.ReportHeader;
            this.Line25.StartPointFloat = new DevExpress.Utils.PointFloat(32.83F, 266.67F);
            this.Line25.WidthF = 1F;
            this.Line25.Name = "Line25";
            this.Line25.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // 
            // Line19
            // 
            this.Line19.EndBand = this.ReportFooter;
            this.Line19.EndPointFloat = new DevExpress.Utils.PointFloat(699.5F, 0F);
            this.Line19.StartBand = this.ReportHeader;
            this.Line19.StartPointFloat = new DevExpress.Utils.PointFloat(699.5F, 266.67F);
            this.Line19.WidthF = 1F;
            this.Line19.Name = "Line19";
            this.Line19.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // 
            // Line1
            // 
            this.Line1.EndBand = this.ReportFooter;
            this.Line1.EndPointFloat = new DevExpress.Utils.PointFloat(482.83F, 0F);
            this.Line1.StartBand = this.ReportHeader;
            this.Line1.StartPointFloat = new DevExpress.Utils.PointFloat(482.83F, 266.67F);
            this.Line1.WidthF = 1F;
            this.Line1.Name = "Line1";
            this.Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // 
            // Text1
            // 
            this.Text1.Font = new System.Drawing.Font("Arial", 10F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(525F, 275F);
            this.Text1.Multiline = true;
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(83.33F, 25F);
            this.Text1.Text = "Tên nhóm";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text1.CanGrow = false;
            this.Text1.WordWrap = false;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Italic);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(658.33F, 25F);
            this.TenDoanhNghiep1.Tag = "CrFit:0.85";
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoanhNghiep1.CanGrow = false;
            this.TenDoanhNghiep1.WordWrap = false;
            // 
            // DiaChi1
            // 
            this.DiaChi1.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Italic);
            this.DiaChi1.ForeColor = System.Drawing.Color.Black;
            this.DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 33.33F);
            this.DiaChi1.Name = "DiaChi1";
            this.DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]")});
            this.DiaChi1.SizeF = new System.Drawing.SizeF(658.33F, 25F);
            this.DiaChi1.Tag = "CrFit:0.85";
            this.DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChi1.CanGrow = false;
            this.DiaChi1.WordWrap = false;
            // 
            // DienThoai1
            // 
            this.DienThoai1.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Italic);
            this.DienThoai1.ForeColor = System.Drawing.Color.Black;
            this.DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(83.33F, 58.33F);
            this.DienThoai1.Name = "DienThoai1";
            this.DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]")});
            this.DienThoai1.SizeF = new System.Drawing.SizeF(500F, 25F);
            this.DienThoai1.Tag = "CrFit:0.85";
            this.DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DienThoai1.CanGrow = false;
            this.DienThoai1.WordWrap = false;
            // 
            // TenKhachHang1
            // 
            this.TenKhachHang1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TenKhachHang1.ForeColor = System.Drawing.Color.Black;
            this.TenKhachHang1.LocationFloat = new DevExpress.Utils.PointFloat(116.67F, 175F);
            this.TenKhachHang1.Name = "TenKhachHang1";
            this.TenKhachHang1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenKhachHang1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[KhachHang.TenKhachHang]")});
            this.TenKhachHang1.SizeF = new System.Drawing.SizeF(525F, 25F);
            this.TenKhachHang1.Tag = "CrFit:0.85";
            this.TenKhachHang1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenKhachHang1.CanGrow = false;
            this.TenKhachHang1.WordWrap = false;
            // 
            // DiaChiKhachHang1
            // 
            this.DiaChiKhachHang1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DiaChiKhachHang1.ForeColor = System.Drawing.Color.Black;
            this.DiaChiKhachHang1.LocationFloat = new DevExpress.Utils.PointFloat(83.33F, 208.33F);
            this.DiaChiKhachHang1.Name = "DiaChiKhachHang1";
            this.DiaChiKhachHang1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DiaChiKhachHang1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[KhachHang.DiaChiKhachHang]")});
            this.DiaChiKhachHang1.SizeF = new System.Drawing.SizeF(558.33F, 25F);
            this.DiaChiKhachHang1.Tag = "CrFit:0.85";
            this.DiaChiKhachHang1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DiaChiKhachHang1.CanGrow = false;
            this.DiaChiKhachHang1.WordWrap = false;
            // 
            // Text4
            // 
            this.Text4.AutoWidth = true;
            this.Text4.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(175F, 133.33F);
            this.Text4.Multiline = true;
            this.Text4.Name = "Text4";
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            this.Text4.Text = "Từ ngày:";
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text4.CanGrow = false;
            this.Text4.WordWrap = false;
            // 
            // Text5
            // 
            this.Text5.AutoWidth = true;
            this.Text5.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Text5.ForeColor = System.Drawing.Color.Black;
            this.Text5.LocationFloat = new DevExpress.Utils.PointFloat(416.67F, 133.33F);
            this.Text5.Multiline = true;
            this.Text5.Name = "Text5";
            this.Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text5.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.Text5.Text = "Đến ngày:";
            this.Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text5.CanGrow = false;
            this.Text5.WordWrap = false;
            // 
            // TuNgay1
            // 
            this.TuNgay1.CanGrow = false;
            this.TuNgay1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.TuNgay1.ForeColor = System.Drawing.Color.Black;
            this.TuNgay1.LocationFloat = new DevExpress.Utils.PointFloat(241.67F, 133.33F);
            this.TuNgay1.Name = "TuNgay1";
            this.TuNgay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TuNgay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongSoKhac.TuNgay]")});
            this.TuNgay1.SizeF = new System.Drawing.SizeF(175F, 25F);
            this.TuNgay1.Tag = "CrFit:0.85";
            this.TuNgay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TuNgay1.WordWrap = false;
            // 
            // DenNgay1
            // 
            this.DenNgay1.CanGrow = false;
            this.DenNgay1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Italic);
            this.DenNgay1.ForeColor = System.Drawing.Color.Black;
            this.DenNgay1.LocationFloat = new DevExpress.Utils.PointFloat(491.67F, 133.33F);
            this.DenNgay1.Name = "DenNgay1";
            this.DenNgay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DenNgay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongSoKhac.DenNgay]")});
            this.DenNgay1.SizeF = new System.Drawing.SizeF(191.67F, 25F);
            this.DenNgay1.Tag = "CrFit:0.85";
            this.DenNgay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DenNgay1.WordWrap = false;
            // 
            // RecordNumber1
            // 
            this.RecordNumber1.CanGrow = true;
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 9F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8.33F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(33.33F, 14.17F);
            this.RecordNumber1.Tag = "CrFit";
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.Summary = xrSummary1;
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.RecordNumber1.WordWrap = false;
            // 
            // Line7
            // 
            this.Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line7.LineWidth = 1F;
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // Line7_Cuoi
            // 
            this.Line7_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line7_Cuoi.LineWidth = 1F;
            this.Line7_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Line7_Cuoi.Name = "Line7_Cuoi";
            this.Line7_Cuoi.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // MaHangHoa1
            // 
            this.MaHangHoa1.Font = new System.Drawing.Font("Arial", 9F);
            this.MaHangHoa1.ForeColor = System.Drawing.Color.Black;
            this.MaHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 8.33F);
            this.MaHangHoa1.Name = "MaHangHoa1";
            this.MaHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.MaHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaHangHoa]")});
            this.MaHangHoa1.SizeF = new System.Drawing.SizeF(91.67F, 15.35F);
            this.MaHangHoa1.Tag = "CrFit:0.85";
            this.MaHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.MaHangHoa1.CanGrow = false;
            this.MaHangHoa1.WordWrap = false;
            // 
            // TenHangHoa1
            // 
            this.TenHangHoa1.Font = new System.Drawing.Font("Arial", 9F);
            this.TenHangHoa1.ForeColor = System.Drawing.Color.Black;
            this.TenHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(150F, 8.33F);
            this.TenHangHoa1.Name = "TenHangHoa1";
            this.TenHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenHangHoa]")});
            this.TenHangHoa1.SizeF = new System.Drawing.SizeF(250F, 15.35F);
            this.TenHangHoa1.Tag = "CrFit:0.85";
            this.TenHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenHangHoa1.CanGrow = false;
            this.TenHangHoa1.WordWrap = false;
            // 
            // GiaBia1
            // 
            this.GiaBia1.Font = new System.Drawing.Font("Arial", 9F);
            this.GiaBia1.ForeColor = System.Drawing.Color.Black;
            this.GiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(408.33F, 8.33F);
            this.GiaBia1.Name = "GiaBia1";
            this.GiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaBia], 0, \' \', \'.\', False)")});
            this.GiaBia1.SizeF = new System.Drawing.SizeF(66.67F, 14.17F);
            this.GiaBia1.Tag = "CrFit";
            this.GiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.GiaBia1.CanGrow = false;
            this.GiaBia1.WordWrap = false;
            // 
            // ChietKhauBan1
            // 
            this.ChietKhauBan1.Font = new System.Drawing.Font("Arial", 9F);
            this.ChietKhauBan1.ForeColor = System.Drawing.Color.Black;
            this.ChietKhauBan1.LocationFloat = new DevExpress.Utils.PointFloat(483.33F, 8.33F);
            this.ChietKhauBan1.Name = "ChietKhauBan1";
            this.ChietKhauBan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ChietKhauBan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChietKhauBan]")});
            this.ChietKhauBan1.SizeF = new System.Drawing.SizeF(33.33F, 14.17F);
            this.ChietKhauBan1.Tag = "CrFit";
            this.ChietKhauBan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.ChietKhauBan1.CanGrow = false;
            this.ChietKhauBan1.TextFormatString = "{0:#,##0}";
            this.ChietKhauBan1.WordWrap = false;
            // 
            // TacGia1
            // 
            this.TacGia1.Font = new System.Drawing.Font("Arial", 9F);
            this.TacGia1.ForeColor = System.Drawing.Color.Black;
            this.TacGia1.LocationFloat = new DevExpress.Utils.PointFloat(625F, 8.33F);
            this.TacGia1.Name = "TacGia1";
            this.TacGia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TacGia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TacGia]")});
            this.TacGia1.SizeF = new System.Drawing.SizeF(75F, 15.35F);
            this.TacGia1.Tag = "CrFit:0.85";
            this.TacGia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TacGia1.CanGrow = false;
            this.TacGia1.WordWrap = false;
            // 
            // NhaXuatBan1
            // 
            this.NhaXuatBan1.Font = new System.Drawing.Font("Arial", 9F);
            this.NhaXuatBan1.ForeColor = System.Drawing.Color.Black;
            this.NhaXuatBan1.LocationFloat = new DevExpress.Utils.PointFloat(708.33F, 8.33F);
            this.NhaXuatBan1.Name = "NhaXuatBan1";
            this.NhaXuatBan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.NhaXuatBan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NhaXuatBan]")});
            this.NhaXuatBan1.SizeF = new System.Drawing.SizeF(66.67F, 15.35F);
            this.NhaXuatBan1.Tag = "CrFit:0.85";
            this.NhaXuatBan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.NhaXuatBan1.CanGrow = false;
            this.NhaXuatBan1.WordWrap = false;
            // 
            // TenNhomHangHoa1
            // 
            this.TenNhomHangHoa1.Font = new System.Drawing.Font("Arial", 9F);
            this.TenNhomHangHoa1.ForeColor = System.Drawing.Color.Black;
            this.TenNhomHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(525F, 8.33F);
            this.TenNhomHangHoa1.Name = "TenNhomHangHoa1";
            this.TenNhomHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenNhomHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNhomHangHoa]")});
            this.TenNhomHangHoa1.SizeF = new System.Drawing.SizeF(91.67F, 15.35F);
            this.TenNhomHangHoa1.Tag = "CrFit:0.85";
            this.TenNhomHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenNhomHangHoa1.CanGrow = false;
            this.TenNhomHangHoa1.WordWrap = false;
            // 
            // Text28
            // 
            this.Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text28.ForeColor = System.Drawing.Color.Black;
            this.Text28.LocationFloat = new DevExpress.Utils.PointFloat(525F, 16.67F);
            this.Text28.Multiline = true;
            this.Text28.Name = "Text28";
            this.Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text28.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text28.Text = "Thủ trưởng đơn vị";
            this.Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text28.CanGrow = false;
            this.Text28.WordWrap = false;
            // 
            // Text21
            // 
            this.Text21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.Text21.ForeColor = System.Drawing.Color.Black;
            this.Text21.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 16.67F);
            this.Text21.Multiline = true;
            this.Text21.Name = "Text21";
            this.Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text21.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            this.Text21.Text = "Người lập báo giá";
            this.Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text21.CanGrow = false;
            this.Text21.WordWrap = false;
            // 
            // UserCreate1
            // 
            this.UserCreate1.CanGrow = false;
            this.UserCreate1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Italic);
            this.UserCreate1.ForeColor = System.Drawing.Color.Black;
            this.UserCreate1.LocationFloat = new DevExpress.Utils.PointFloat(91.67F, 100F);
            this.UserCreate1.Name = "UserCreate1";
            this.UserCreate1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.UserCreate1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongSoKhac.UserCreate]")});
            this.UserCreate1.SizeF = new System.Drawing.SizeF(166.67F, 25F);
            this.UserCreate1.Tag = "CrFit:0.85";
            this.UserCreate1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.UserCreate1.WordWrap = false;
            // 
            // PageNofM1
            // 
            this.PageNofM1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNofM1.LocationFloat = new DevExpress.Utils.PointFloat(333.33F, 8.33F);
            this.PageNofM1.Name = "PageNofM1";
            this.PageNofM1.PageInfo = DevExpress.XtraPrinting.PageInfo.NumberOfTotal;
            this.PageNofM1.SizeF = new System.Drawing.SizeF(138.54F, 15.35F);
            this.PageNofM1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // dsThongKeHangMoiTheoNhaCungCap1
            // 
            this.dsThongKeHangMoiTheoNhaCungCap1.DataSetName = "ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap.DsThongKeHangMoiTheoNhaCungCa" +
    "p";
            this.dsThongKeHangMoiTheoNhaCungCap1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPrintThongKeHangMoiTheoNhaCungCap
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
            this.Line26,
            this.Line20,
            this.Line23,
            this.Line24,
            this.Line25,
            this.Line19,
            this.Line1});
            this.DataMember = "Detail_ThongKeHangMoiTheoNhaCungCap";
            this.DataSource = this.dsThongKeHangMoiTheoNhaCungCap1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 0);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeHangMoiTheoNhaCungCap1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text36;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRLine Box1_Trai_Dong;
        private DevExpress.XtraReports.UI.XRLine Box1_Phai_Dong;
        private DevExpress.XtraReports.UI.XRLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line26;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line20;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line23;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line24;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line25;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line19;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line1;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel DienThoai1;
        private DevExpress.XtraReports.UI.XRLabel TenKhachHang1;
        private DevExpress.XtraReports.UI.XRLabel DiaChiKhachHang1;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        private DevExpress.XtraReports.UI.XRLabel TuNgay1;
        private DevExpress.XtraReports.UI.XRLabel DenNgay1;
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLine Line7_Cuoi;
        private DevExpress.XtraReports.UI.XRLabel MaHangHoa1;
        private DevExpress.XtraReports.UI.XRLabel TenHangHoa1;
        private DevExpress.XtraReports.UI.XRLabel GiaBia1;
        private DevExpress.XtraReports.UI.XRLabel ChietKhauBan1;
        private DevExpress.XtraReports.UI.XRLabel TacGia1;
        private DevExpress.XtraReports.UI.XRLabel NhaXuatBan1;
        private DevExpress.XtraReports.UI.XRLabel TenNhomHangHoa1;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel UserCreate1;
        private DevExpress.XtraReports.UI.XRPageInfo PageNofM1;
        private DsThongKeHangMoiTheoNhaCungCap dsThongKeHangMoiTheoNhaCungCap1;
    }
}
