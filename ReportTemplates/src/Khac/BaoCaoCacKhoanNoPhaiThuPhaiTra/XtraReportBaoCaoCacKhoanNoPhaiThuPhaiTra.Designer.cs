namespace ReportTemplates.Khac.BaoCaoCacKhoanNoPhaiThuPhaiTra
{
    partial class XtraReportBaoCaoCacKhoanNoPhaiThuPhaiTra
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
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.GroupFooter2 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Text22 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text4 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Box1_Trai = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Trai_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Phai_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Phai = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            this.Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            this.Line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Line12 = new DevExpress.XtraReports.UI.XRLine();
            this.Line12_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Text27 = new DevExpress.XtraReports.UI.XRLabel();
            this.KyBaoCao1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line2 = new DevExpress.XtraReports.UI.XRLine();
            this.Line2_Dong = new DevExpress.XtraReports.UI.XRLine();
            this.Text1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupNameSoHieuVaTenTaiKhoan1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line4 = new DevExpress.XtraReports.UI.XRLine();
            this.Line6 = new DevExpress.XtraReports.UI.XRLine();
            this.GroupSelectionFormula1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line5 = new DevExpress.XtraReports.UI.XRLine();
            this.GroupNamePhaiThuHayPhaiTra1 = new DevExpress.XtraReports.UI.XRLabel();
            this.SumofSoDu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Line7 = new DevExpress.XtraReports.UI.XRLine();
            this.Line3 = new DevExpress.XtraReports.UI.XRLine();
            this.Line3_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            this.SoDu1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TenDoiTac1 = new DevExpress.XtraReports.UI.XRLabel();
            this.RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text16 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text17 = new DevExpress.XtraReports.UI.XRLabel();
            this.Text8 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageNumber1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.dsBaoCaoCacKhoanNoPhaiThuPhaiTra1 = new ReportTemplates.Khac.BaoCaoCacKhoanNoPhaiThuPhaiTra.DsBaoCaoCacKhoanNoPhaiThuPhaiTra();
            ((System.ComponentModel.ISupportInitialize)(this.dsBaoCaoCacKhoanNoPhaiThuPhaiTra1)).BeginInit();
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
            this.Box1_Trai,
            this.Box1_Phai,
            this.Box1_Tren,
            this.Line1,
            this.Line12,
            this.Line2,
            this.Text22,
            this.Text4,
            this.TenDoanhNghiep1,
            this.Text27,
            this.KyBaoCao1,
            this.Text1});
            this.ReportHeader.HeightF = 141.6667F;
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
            this.Line4,
            this.Line6,
            this.GroupNameSoHieuVaTenTaiKhoan1,
            this.GroupSelectionFormula1});
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("SoHieuVaTenTaiKhoan", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.HeightF = 33.33333F;
            this.GroupHeader1.Level = 1;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.KeepTogether = true;
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Line5,
            this.Line7,
            this.GroupNamePhaiThuHayPhaiTra1,
            this.SumofSoDu1});
            this.GroupHeader2.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("PhaiThuHayPhaiTra", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader2.HeightF = 25F;
            this.GroupHeader2.Level = 0;
            this.GroupHeader2.Name = "GroupHeader2";
            this.GroupHeader2.KeepTogether = true;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Trai_Dong,
            this.Box1_Phai_Dong,
            this.Line12_Dong,
            this.Line2_Dong,
            this.Line3,
            this.SoDu1,
            this.TenDoiTac1,
            this.RecordNumber1});
            this.Detail.HeightF = 26.04167F;
            this.Detail.Name = "Detail";
            this.Detail.KeepTogether = true;
            // 
            // GroupFooter2
            // 
            this.GroupFooter2.HeightF = 0F;
            this.GroupFooter2.Level = 0;
            this.GroupFooter2.Name = "GroupFooter2";
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.HeightF = 0F;
            this.GroupFooter1.Level = 1;
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_Duoi,
            this.Line3_Cuoi,
            this.Text16,
            this.Text17,
            this.Text8});
            this.ReportFooter.HeightF = 132.2917F;
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.KeepTogether = true;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Box1_DongTrang,
            this.PageNumber1});
            this.PageFooter.HeightF = 25F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Text22
            // 
            this.Text22.CanGrow = false;
            this.Text22.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold);
            this.Text22.ForeColor = System.Drawing.Color.Black;
            this.Text22.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 41.67F);
            this.Text22.Multiline = true;
            this.Text22.Name = "Text22";
            this.Text22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text22.SizeF = new System.Drawing.SizeF(766.6673F, 33.33334F);
            this.Text22.Text = "BÁO CÁO CÁC KHOẢN NỢ PHẢI THU, PHẢI TRẢ\r\n";
            this.Text22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Text4
            // 
            this.Text4.CanGrow = false;
            this.Text4.Font = new System.Drawing.Font("Arial", 10F);
            this.Text4.ForeColor = System.Drawing.Color.Black;
            this.Text4.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 116.67F);
            this.Text4.Multiline = true;
            this.Text4.Name = "Text4";
            this.Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text4.SizeF = new System.Drawing.SizeF(58.33333F, 16.66667F);
            this.Text4.Text = "Số TT";
            this.Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text4.WordWrap = false;
            // 
            // TenDoanhNghiep1
            // 
            this.TenDoanhNghiep1.CanGrow = true;
            this.TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]")});
            this.TenDoanhNghiep1.Font = new System.Drawing.Font("Arial", 10F);
            this.TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            this.TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            this.TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(425F, 33.33334F);
            this.TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoanhNghiep1.WordWrap = true;
            // 
            // Box1_Trai
            // 
            this.Box1_Trai.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Box1_Trai.LineWidth = 2;
            this.Box1_Trai.LocationFloat = new DevExpress.Utils.PointFloat(6.83F, 108.33F);
            this.Box1_Trai.Name = "Box1_Trai";
            this.Box1_Trai.SizeF = new System.Drawing.SizeF(3F, 33.33333F);
            // 
            // Box1_Trai_Dong
            // 
            this.Box1_Trai_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.Box1_Trai_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Box1_Trai_Dong.LineWidth = 2;
            this.Box1_Trai_Dong.LocationFloat = new DevExpress.Utils.PointFloat(6.83F, 0F);
            this.Box1_Trai_Dong.Name = "Box1_Trai_Dong";
            this.Box1_Trai_Dong.SizeF = new System.Drawing.SizeF(3F, 26.04167F);
            // 
            // Box1_Phai_Dong
            // 
            this.Box1_Phai_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.Box1_Phai_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Box1_Phai_Dong.LineWidth = 2;
            this.Box1_Phai_Dong.LocationFloat = new DevExpress.Utils.PointFloat(773.88F, 0F);
            this.Box1_Phai_Dong.Name = "Box1_Phai_Dong";
            this.Box1_Phai_Dong.SizeF = new System.Drawing.SizeF(3F, 26.04167F);
            // 
            // Box1_Phai
            // 
            this.Box1_Phai.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Box1_Phai.LineWidth = 2;
            this.Box1_Phai.LocationFloat = new DevExpress.Utils.PointFloat(773.88F, 108.33F);
            this.Box1_Phai.Name = "Box1_Phai";
            this.Box1_Phai.SizeF = new System.Drawing.SizeF(3F, 33.33333F);
            // 
            // Box1_Tren
            // 
            this.Box1_Tren.LineWidth = 2;
            this.Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 106.83F);
            this.Box1_Tren.Name = "Box1_Tren";
            this.Box1_Tren.SizeF = new System.Drawing.SizeF(767.7084F, 3F);
            // 
            // Box1_Duoi
            // 
            this.Box1_Duoi.LineWidth = 2;
            this.Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0F);
            this.Box1_Duoi.Name = "Box1_Duoi";
            this.Box1_Duoi.SizeF = new System.Drawing.SizeF(767.7084F, 3F);
            // 
            // Box1_DongTrang
            // 
            this.Box1_DongTrang.LineWidth = 2;
            this.Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0F);
            this.Box1_DongTrang.Name = "Box1_DongTrang";
            this.Box1_DongTrang.SizeF = new System.Drawing.SizeF(767.7083F, 3F);
            // 
            // Line1
            // 
            this.Line1.LineWidth = 1;
            this.Line1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 140.67F);
            this.Line1.Name = "Line1";
            this.Line1.SizeF = new System.Drawing.SizeF(766.6673F, 2F);
            // 
            // Line12
            // 
            this.Line12.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Line12.LineWidth = 1;
            this.Line12.LocationFloat = new DevExpress.Utils.PointFloat(74F, 108.33F);
            this.Line12.Name = "Line12";
            this.Line12.SizeF = new System.Drawing.SizeF(2F, 33.33333F);
            // 
            // Line12_Dong
            // 
            this.Line12_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.Line12_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Line12_Dong.LineWidth = 1;
            this.Line12_Dong.LocationFloat = new DevExpress.Utils.PointFloat(74F, 0F);
            this.Line12_Dong.Name = "Line12_Dong";
            this.Line12_Dong.SizeF = new System.Drawing.SizeF(2F, 26.04167F);
            // 
            // Text27
            // 
            this.Text27.CanGrow = false;
            this.Text27.Font = new System.Drawing.Font("Arial", 10F);
            this.Text27.ForeColor = System.Drawing.Color.Black;
            this.Text27.LocationFloat = new DevExpress.Utils.PointFloat(125F, 116.67F);
            this.Text27.Multiline = true;
            this.Text27.Name = "Text27";
            this.Text27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text27.SizeF = new System.Drawing.SizeF(266.6667F, 16.66667F);
            this.Text27.Text = "Nội dung";
            this.Text27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text27.WordWrap = false;
            // 
            // KyBaoCao1
            // 
            this.KyBaoCao1.CanGrow = false;
            this.KyBaoCao1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Master.KyBaoCao]")});
            this.KyBaoCao1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold);
            this.KyBaoCao1.ForeColor = System.Drawing.Color.Black;
            this.KyBaoCao1.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 75F);
            this.KyBaoCao1.Name = "KyBaoCao1";
            this.KyBaoCao1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.KyBaoCao1.SizeF = new System.Drawing.SizeF(525F, 16.66667F);
            this.KyBaoCao1.Tag = "CrFit:0.85";
            this.KyBaoCao1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.KyBaoCao1.WordWrap = false;
            // 
            // Line2
            // 
            this.Line2.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Line2.LineWidth = 1;
            this.Line2.LocationFloat = new DevExpress.Utils.PointFloat(649F, 108.33F);
            this.Line2.Name = "Line2";
            this.Line2.SizeF = new System.Drawing.SizeF(2F, 33.33333F);
            // 
            // Line2_Dong
            // 
            this.Line2_Dong.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.Line2_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.Line2_Dong.LineWidth = 1;
            this.Line2_Dong.LocationFloat = new DevExpress.Utils.PointFloat(649F, 0F);
            this.Line2_Dong.Name = "Line2_Dong";
            this.Line2_Dong.SizeF = new System.Drawing.SizeF(2F, 26.04167F);
            // 
            // Text1
            // 
            this.Text1.CanGrow = false;
            this.Text1.Font = new System.Drawing.Font("Arial", 10F);
            this.Text1.ForeColor = System.Drawing.Color.Black;
            this.Text1.LocationFloat = new DevExpress.Utils.PointFloat(650F, 116.67F);
            this.Text1.Multiline = true;
            this.Text1.Name = "Text1";
            this.Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text1.SizeF = new System.Drawing.SizeF(116.6666F, 16.66667F);
            this.Text1.Text = "Số dư";
            this.Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text1.WordWrap = false;
            // 
            // GroupNameSoHieuVaTenTaiKhoan1
            // 
            this.GroupNameSoHieuVaTenTaiKhoan1.CanGrow = false;
            this.GroupNameSoHieuVaTenTaiKhoan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SoHieuVaTenTaiKhoan]")});
            this.GroupNameSoHieuVaTenTaiKhoan1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.GroupNameSoHieuVaTenTaiKhoan1.ForeColor = System.Drawing.Color.Black;
            this.GroupNameSoHieuVaTenTaiKhoan1.LocationFloat = new DevExpress.Utils.PointFloat(83.33F, 8.33F);
            this.GroupNameSoHieuVaTenTaiKhoan1.Name = "GroupNameSoHieuVaTenTaiKhoan1";
            this.GroupNameSoHieuVaTenTaiKhoan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupNameSoHieuVaTenTaiKhoan1.SizeF = new System.Drawing.SizeF(558.3333F, 25F);
            this.GroupNameSoHieuVaTenTaiKhoan1.Tag = "CrFit:0.85";
            this.GroupNameSoHieuVaTenTaiKhoan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.GroupNameSoHieuVaTenTaiKhoan1.WordWrap = false;
            // 
            // Line4
            // 
            this.Line4.LineWidth = 1;
            this.Line4.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 32.26F);
            this.Line4.Name = "Line4";
            this.Line4.SizeF = new System.Drawing.SizeF(766.6673F, 2F);
            // 
            // Line6
            // 
            this.Line6.LineWidth = 1;
            this.Line6.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0F);
            this.Line6.Name = "Line6";
            this.Line6.SizeF = new System.Drawing.SizeF(766.6673F, 2F);
            // 
            // GroupSelectionFormula1
            // 
            this.GroupSelectionFormula1.CanGrow = false;
            this.GroupSelectionFormula1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'\'")});
            this.GroupSelectionFormula1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.GroupSelectionFormula1.ForeColor = System.Drawing.Color.Black;
            this.GroupSelectionFormula1.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 8.33F);
            this.GroupSelectionFormula1.Name = "GroupSelectionFormula1";
            this.GroupSelectionFormula1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupSelectionFormula1.SizeF = new System.Drawing.SizeF(58.33334F, 16.66667F);
            this.GroupSelectionFormula1.Tag = "CrFit:0.85";
            this.GroupSelectionFormula1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.GroupSelectionFormula1.WordWrap = false;
            // 
            // Line5
            // 
            this.Line5.LineWidth = 1;
            this.Line5.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 24F);
            this.Line5.Name = "Line5";
            this.Line5.SizeF = new System.Drawing.SizeF(766.6666F, 2F);
            // 
            // GroupNamePhaiThuHayPhaiTra1
            // 
            this.GroupNamePhaiThuHayPhaiTra1.CanGrow = false;
            this.GroupNamePhaiThuHayPhaiTra1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PhaiThuHayPhaiTra]")});
            this.GroupNamePhaiThuHayPhaiTra1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.GroupNamePhaiThuHayPhaiTra1.ForeColor = System.Drawing.Color.Black;
            this.GroupNamePhaiThuHayPhaiTra1.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 8.33F);
            this.GroupNamePhaiThuHayPhaiTra1.Name = "GroupNamePhaiThuHayPhaiTra1";
            this.GroupNamePhaiThuHayPhaiTra1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupNamePhaiThuHayPhaiTra1.SizeF = new System.Drawing.SizeF(588.5417F, 16.66667F);
            this.GroupNamePhaiThuHayPhaiTra1.Tag = "CrFit:0.85";
            this.GroupNamePhaiThuHayPhaiTra1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.GroupNamePhaiThuHayPhaiTra1.WordWrap = false;
            // 
            // SumofSoDu1
            // 
            this.SumofSoDu1.CanGrow = false;
            this.SumofSoDu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum(sumSum([SoDu]), 0, \' \', \',\', False)")});
            this.SumofSoDu1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.SumofSoDu1.ForeColor = System.Drawing.Color.Black;
            this.SumofSoDu1.LocationFloat = new DevExpress.Utils.PointFloat(650F, 8.33F);
            this.SumofSoDu1.Name = "SumofSoDu1";
            this.SumofSoDu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SumofSoDu1.SizeF = new System.Drawing.SizeF(116.6665F, 16.66667F);
            this.SumofSoDu1.Tag = "CrFit";
            this.SumofSoDu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SumofSoDu1.WordWrap = false;
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.SumofSoDu1.Summary = xrSummary1;
            // 
            // Line7
            // 
            this.Line7.LineWidth = 1;
            this.Line7.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0F);
            this.Line7.Name = "Line7";
            this.Line7.SizeF = new System.Drawing.SizeF(766.6673F, 2F);
            // 
            // Line3
            // 
            this.Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line3.LineWidth = 1;
            this.Line3.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0.39F);
            this.Line3.Name = "Line3";
            this.Line3.SizeF = new System.Drawing.SizeF(765.62F, 2F);
            // 
            // Line3_Cuoi
            // 
            this.Line3_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Line3_Cuoi.LineWidth = 1;
            this.Line3_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 0.39F);
            this.Line3_Cuoi.Name = "Line3_Cuoi";
            this.Line3_Cuoi.SizeF = new System.Drawing.SizeF(765.62F, 2F);
            // 
            // SoDu1
            // 
            this.SoDu1.CanGrow = false;
            this.SoDu1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([SoDu], 0, \' \', \',\', False)")});
            this.SoDu1.Font = new System.Drawing.Font("Arial", 10F);
            this.SoDu1.ForeColor = System.Drawing.Color.Black;
            this.SoDu1.LocationFloat = new DevExpress.Utils.PointFloat(658.33F, 8.33F);
            this.SoDu1.Name = "SoDu1";
            this.SoDu1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SoDu1.SizeF = new System.Drawing.SizeF(109.3751F, 16.66667F);
            this.SoDu1.Tag = "CrFit";
            this.SoDu1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.SoDu1.WordWrap = false;
            // 
            // TenDoiTac1
            // 
            this.TenDoiTac1.CanGrow = true;
            this.TenDoiTac1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenDoiTac]")});
            this.TenDoiTac1.Font = new System.Drawing.Font("Arial", 10F);
            this.TenDoiTac1.ForeColor = System.Drawing.Color.Black;
            this.TenDoiTac1.LocationFloat = new DevExpress.Utils.PointFloat(100F, 8.33F);
            this.TenDoiTac1.Name = "TenDoiTac1";
            this.TenDoiTac1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TenDoiTac1.SizeF = new System.Drawing.SizeF(491.6669F, 16.66667F);
            this.TenDoiTac1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TenDoiTac1.WordWrap = true;
            // 
            // RecordNumber1
            // 
            this.RecordNumber1.CanGrow = false;
            this.RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()")});
            this.RecordNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.RecordNumber1.ForeColor = System.Drawing.Color.Black;
            this.RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            this.RecordNumber1.Name = "RecordNumber1";
            this.RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.RecordNumber1.SizeF = new System.Drawing.SizeF(50F, 16.66667F);
            this.RecordNumber1.Tag = "CrFit";
            this.RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.RecordNumber1.WordWrap = false;
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.RecordNumber1.Summary = xrSummary2;
            // 
            // Text16
            // 
            this.Text16.AutoWidth = true;
            this.Text16.CanGrow = false;
            this.Text16.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Text16.ForeColor = System.Drawing.Color.Black;
            this.Text16.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 41.67F);
            this.Text16.Multiline = true;
            this.Text16.Name = "Text16";
            this.Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text16.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.Text16.Text = "Người lập biểu";
            this.Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Text16.WordWrap = false;
            // 
            // Text17
            // 
            this.Text17.CanGrow = false;
            this.Text17.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Text17.ForeColor = System.Drawing.Color.Black;
            this.Text17.LocationFloat = new DevExpress.Utils.PointFloat(566.67F, 41.67F);
            this.Text17.Multiline = true;
            this.Text17.Name = "Text17";
            this.Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text17.SizeF = new System.Drawing.SizeF(208.3333F, 25F);
            this.Text17.Text = "Giám đốc";
            this.Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text17.WordWrap = false;
            // 
            // Text8
            // 
            this.Text8.CanGrow = false;
            this.Text8.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Text8.ForeColor = System.Drawing.Color.Black;
            this.Text8.LocationFloat = new DevExpress.Utils.PointFloat(258.33F, 41.67F);
            this.Text8.Multiline = true;
            this.Text8.Name = "Text8";
            this.Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Text8.SizeF = new System.Drawing.SizeF(208.3333F, 25F);
            this.Text8.Text = "Kế toán trưởng";
            this.Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Text8.WordWrap = false;
            // 
            // PageNumber1
            // 
            this.PageNumber1.Font = new System.Drawing.Font("Arial", 10F);
            this.PageNumber1.LocationFloat = new DevExpress.Utils.PointFloat(708.33F, 8.33F);
            this.PageNumber1.Name = "PageNumber1";
            this.PageNumber1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.PageNumber1.SizeF = new System.Drawing.SizeF(63.54162F, 16.66667F);
            this.PageNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // dsBaoCaoCacKhoanNoPhaiThuPhaiTra1
            // 
            this.dsBaoCaoCacKhoanNoPhaiThuPhaiTra1.DataSetName = "ReportTemplates.Khac.BaoCaoCacKhoanNoPhaiThuPhaiTra.DsBaoCaoCacKhoanNoPhaiThuPh" +
    "aiTra";
            this.dsBaoCaoCacKhoanNoPhaiThuPhaiTra1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportBaoCaoCacKhoanNoPhaiThuPhaiTra
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.GroupHeader1,
            this.GroupHeader2,
            this.Detail,
            this.GroupFooter2,
            this.GroupFooter1,
            this.ReportFooter,
            this.PageFooter});
            this.DataMember = "Detail";
            this.DataSource = this.dsBaoCaoCacKhoanNoPhaiThuPhaiTra1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsBaoCaoCacKhoanNoPhaiThuPhaiTra1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter2;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text22;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLine Box1_Trai;
        private DevExpress.XtraReports.UI.XRLine Box1_Trai_Dong;
        private DevExpress.XtraReports.UI.XRLine Box1_Phai_Dong;
        private DevExpress.XtraReports.UI.XRLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
        private DevExpress.XtraReports.UI.XRLine Line1;
        private DevExpress.XtraReports.UI.XRLine Line12;
        private DevExpress.XtraReports.UI.XRLine Line12_Dong;
        private DevExpress.XtraReports.UI.XRLabel Text27;
        private DevExpress.XtraReports.UI.XRLabel KyBaoCao1;
        private DevExpress.XtraReports.UI.XRLine Line2;
        private DevExpress.XtraReports.UI.XRLine Line2_Dong;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel GroupNameSoHieuVaTenTaiKhoan1;
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLine Line6;
        private DevExpress.XtraReports.UI.XRLabel GroupSelectionFormula1;
        private DevExpress.XtraReports.UI.XRLine Line5;
        private DevExpress.XtraReports.UI.XRLabel GroupNamePhaiThuHayPhaiTra1;
        private DevExpress.XtraReports.UI.XRLabel SumofSoDu1;
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLine Line3_Cuoi;
        private DevExpress.XtraReports.UI.XRLabel SoDu1;
        private DevExpress.XtraReports.UI.XRLabel TenDoiTac1;
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRPageInfo PageNumber1;
        private DsBaoCaoCacKhoanNoPhaiThuPhaiTra dsBaoCaoCacKhoanNoPhaiThuPhaiTra1;
    }
}
