/*
 * Lays out a label sheet that prints three labels across for each row of DataTable1 in
 * DsPrintBarCode. Each label column binds to the row's fields with suffix 1, 2 or 3: a picture,
 * Ten, Ma, ChungLoai and Gia, plus today's date printed vertically. The page is custom-sized at
 * 425 by 472 with zero margins. Only the Detail and PageHeader bands have height.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace BarCode
{
	public class XtraReportBarcode3Column : XtraReport
	{
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		/// <summary>
		/// The image boxes are bound by field, not by name: Image12 shows [Image1], Image23 shows
		/// [Image2] and Image34 shows [Image3].
		/// </summary>
		private DevExpress.XtraReports.UI.XRPictureBox Image34;
		private DevExpress.XtraReports.UI.XRPictureBox Image12;
		private DevExpress.XtraReports.UI.XRPictureBox Image23;
		private DevExpress.XtraReports.UI.XRLabel Ten21;
		private DevExpress.XtraReports.UI.XRLabel Ten11;
		private DevExpress.XtraReports.UI.XRLabel ChungLoai11;
		private DevExpress.XtraReports.UI.XRLabel Gia11;
		private DevExpress.XtraReports.UI.XRLabel Gia21;
		private DevExpress.XtraReports.UI.XRLabel ChungLoai21;
		private DevExpress.XtraReports.UI.XRLabel ChungLoai31;
		private DevExpress.XtraReports.UI.XRLabel Gia31;
		private DevExpress.XtraReports.UI.XRLabel Ten31;
		/// <summary>
		/// The PrintDate labels are rotated 90 degrees and show Today() formatted through CrDate.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel PrintDate1;
		private DevExpress.XtraReports.UI.XRLabel PrintDate2;
		private DevExpress.XtraReports.UI.XRLabel PrintDate3;
		private DevExpress.XtraReports.UI.XRLabel Ma11;
		private DevExpress.XtraReports.UI.XRLabel Ma21;
		private DevExpress.XtraReports.UI.XRLabel Ma31;
		/// <summary>
		/// PageHeader_GiuCho is an empty label, 1 wide, that spans the full 47.92 height of
		/// PageHeader.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel PageHeader_GiuCho;
		private DsPrintBarCode dsPrintBarCode1;
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public XtraReportBarcode3Column()
		{
            // Registers the custom functions that the bindings call, such as CrDate.
            ReportTemplates.XtraCrystalFunctions.Register();

            InitializeComponent();

            // These helpers run only after InitializeComponent has built the bands and controls.
            ReportTemplates.XtraCrystalFunctions.AttachFramePageBreakFix(this);
            ReportTemplates.XtraCrystalFunctions.AttachShrinkToFit(this);
            ReportTemplates.XtraCrystalFunctions.AttachGroupNumber(this);
        }

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.Image34 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.Image12 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.Image23 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.Ten21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ten11 = new DevExpress.XtraReports.UI.XRLabel();
            this.ChungLoai11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Gia11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Gia21 = new DevExpress.XtraReports.UI.XRLabel();
            this.ChungLoai21 = new DevExpress.XtraReports.UI.XRLabel();
            this.ChungLoai31 = new DevExpress.XtraReports.UI.XRLabel();
            this.Gia31 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ten31 = new DevExpress.XtraReports.UI.XRLabel();
            this.PrintDate1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PrintDate2 = new DevExpress.XtraReports.UI.XRLabel();
            this.PrintDate3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ma11 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ma21 = new DevExpress.XtraReports.UI.XRLabel();
            this.Ma31 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader_GiuCho = new DevExpress.XtraReports.UI.XRLabel();
            this.dsPrintBarCode1 = new BarCode.DsPrintBarCode();
            ((System.ComponentModel.ISupportInitialize)(this.dsPrintBarCode1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReportHeader
            // 
            this.ReportHeader.HeightF = 0F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.Visible = false;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PageHeader_GiuCho});
            this.PageHeader.HeightF = 47.92F;
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Image34,
            this.Image12,
            this.Image23,
            this.Ten21,
            this.Ten11,
            this.ChungLoai11,
            this.Gia11,
            this.Gia21,
            this.ChungLoai21,
            this.ChungLoai31,
            this.Gia31,
            this.Ten31,
            this.PrintDate1,
            this.PrintDate2,
            this.PrintDate3,
            this.Ma11,
            this.Ma21,
            this.Ma31});
            this.Detail.HeightF = 96.88F;
            this.Detail.KeepTogether = true;  // keep record atomically
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.HeightF = 0F;
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.Visible = false;
            // 
            // PageFooter
            // 
            this.PageFooter.HeightF = 0F;
            this.PageFooter.Name = "PageFooter";
            // 
            // Image34
            // 
            this.Image34.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Image3]")});
            this.Image34.LocationFloat = new DevExpress.Utils.PointFloat(295.14F, 25.35F);
            this.Image34.Name = "Image34";
            this.Image34.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.Image34.SizeF = new System.Drawing.SizeF(108.33F, 23.61F);
            // 
            // Image12
            // 
            this.Image12.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Image1]")});
            this.Image12.LocationFloat = new DevExpress.Utils.PointFloat(20.14F, 25.35F);
            this.Image12.Name = "Image12";
            this.Image12.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.Image12.SizeF = new System.Drawing.SizeF(109.03F, 23.61F);
            // 
            // Image23
            // 
            this.Image23.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Image2]")});
            this.Image23.LocationFloat = new DevExpress.Utils.PointFloat(161.81F, 25.35F);
            this.Image23.Name = "Image23";
            this.Image23.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.Image23.SizeF = new System.Drawing.SizeF(108.33F, 23.61F);
            // 
            // Ten21
            // 
            this.Ten21.CanGrow = false;
            this.Ten21.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten2]")});
            this.Ten21.Font = new System.Drawing.Font("Tahoma", 7F);
            this.Ten21.ForeColor = System.Drawing.Color.Black;
            this.Ten21.LocationFloat = new DevExpress.Utils.PointFloat(153.47F, 8.68F);
            this.Ten21.Name = "Ten21";
            this.Ten21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ten21.SizeF = new System.Drawing.SizeF(116.67F, 16.67F);
            this.Ten21.Tag = "CrFit:0.85";
            this.Ten21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Ten21.WordWrap = false;
            // 
            // Ten11
            // 
            this.Ten11.CanGrow = false;
            this.Ten11.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten1]")});
            this.Ten11.Font = new System.Drawing.Font("Tahoma", 7F);
            this.Ten11.ForeColor = System.Drawing.Color.Black;
            this.Ten11.LocationFloat = new DevExpress.Utils.PointFloat(20.14F, 8.68F);
            this.Ten11.Name = "Ten11";
            this.Ten11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ten11.SizeF = new System.Drawing.SizeF(116.67F, 16.67F);
            this.Ten11.Tag = "CrFit:0.85";
            this.Ten11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Ten11.WordWrap = false;
            // 
            // ChungLoai11
            // 
            this.ChungLoai11.CanGrow = false;
            this.ChungLoai11.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChungLoai1]")});
            this.ChungLoai11.Font = new System.Drawing.Font("Arial", 7F);
            this.ChungLoai11.ForeColor = System.Drawing.Color.Black;
            this.ChungLoai11.LocationFloat = new DevExpress.Utils.PointFloat(20.14F, 64.24F);
            this.ChungLoai11.Name = "ChungLoai11";
            this.ChungLoai11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ChungLoai11.SizeF = new System.Drawing.SizeF(41.67F, 10.42F);
            this.ChungLoai11.Tag = "CrFit:0.85";
            this.ChungLoai11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.ChungLoai11.WordWrap = false;
            // 
            // Gia11
            // 
            this.Gia11.CanGrow = false;
            this.Gia11.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Gia1]")});
            this.Gia11.Font = new System.Drawing.Font("Arial", 8F);
            this.Gia11.ForeColor = System.Drawing.Color.Black;
            this.Gia11.LocationFloat = new DevExpress.Utils.PointFloat(70.14F, 64.24F);
            this.Gia11.Name = "Gia11";
            this.Gia11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Gia11.SizeF = new System.Drawing.SizeF(66.67F, 11.11F);
            this.Gia11.Tag = "CrFit:0.85";
            this.Gia11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Gia11.WordWrap = false;
            // 
            // Gia21
            // 
            this.Gia21.CanGrow = false;
            this.Gia21.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Gia2]")});
            this.Gia21.Font = new System.Drawing.Font("Arial", 8F);
            this.Gia21.ForeColor = System.Drawing.Color.Black;
            this.Gia21.LocationFloat = new DevExpress.Utils.PointFloat(211.81F, 64.24F);
            this.Gia21.Name = "Gia21";
            this.Gia21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Gia21.SizeF = new System.Drawing.SizeF(58.33F, 11.11F);
            this.Gia21.Tag = "CrFit:0.85";
            this.Gia21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Gia21.WordWrap = false;
            // 
            // ChungLoai21
            // 
            this.ChungLoai21.CanGrow = false;
            this.ChungLoai21.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChungLoai2]")});
            this.ChungLoai21.Font = new System.Drawing.Font("Arial", 7F);
            this.ChungLoai21.ForeColor = System.Drawing.Color.Black;
            this.ChungLoai21.LocationFloat = new DevExpress.Utils.PointFloat(153.47F, 64.24F);
            this.ChungLoai21.Name = "ChungLoai21";
            this.ChungLoai21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ChungLoai21.SizeF = new System.Drawing.SizeF(50F, 10.42F);
            this.ChungLoai21.Tag = "CrFit:0.85";
            this.ChungLoai21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.ChungLoai21.WordWrap = false;
            // 
            // ChungLoai31
            // 
            this.ChungLoai31.CanGrow = false;
            this.ChungLoai31.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChungLoai3]")});
            this.ChungLoai31.Font = new System.Drawing.Font("Arial", 7F);
            this.ChungLoai31.ForeColor = System.Drawing.Color.Black;
            this.ChungLoai31.LocationFloat = new DevExpress.Utils.PointFloat(295.14F, 64.24F);
            this.ChungLoai31.Name = "ChungLoai31";
            this.ChungLoai31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ChungLoai31.SizeF = new System.Drawing.SizeF(41.67F, 10.42F);
            this.ChungLoai31.Tag = "CrFit:0.85";
            this.ChungLoai31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.ChungLoai31.WordWrap = false;
            // 
            // Gia31
            // 
            this.Gia31.CanGrow = false;
            this.Gia31.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Gia3]")});
            this.Gia31.Font = new System.Drawing.Font("Arial", 8F);
            this.Gia31.ForeColor = System.Drawing.Color.Black;
            this.Gia31.LocationFloat = new DevExpress.Utils.PointFloat(345.14F, 64.24F);
            this.Gia31.Name = "Gia31";
            this.Gia31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Gia31.SizeF = new System.Drawing.SizeF(58.33F, 11.11F);
            this.Gia31.Tag = "CrFit:0.85";
            this.Gia31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.Gia31.WordWrap = false;
            // 
            // Ten31
            // 
            this.Ten31.CanGrow = false;
            this.Ten31.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten3]")});
            this.Ten31.Font = new System.Drawing.Font("Tahoma", 7F);
            this.Ten31.ForeColor = System.Drawing.Color.Black;
            this.Ten31.LocationFloat = new DevExpress.Utils.PointFloat(295.14F, 8.68F);
            this.Ten31.Name = "Ten31";
            this.Ten31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ten31.SizeF = new System.Drawing.SizeF(108.33F, 16.67F);
            this.Ten31.Tag = "CrFit:0.85";
            this.Ten31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Ten31.WordWrap = false;
            // 
            // PrintDate1
            // 
            this.PrintDate1.Angle = 90F;
            this.PrintDate1.CanGrow = false;
            this.PrintDate1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate(Today(), \'dd\'\'-\'\'MM\'\'-\'\'yyyy\', \' AM\', \' PM\')")});
            this.PrintDate1.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.PrintDate1.ForeColor = System.Drawing.Color.Black;
            this.PrintDate1.LocationFloat = new DevExpress.Utils.PointFloat(403.47F, 8.68F);
            this.PrintDate1.Name = "PrintDate1";
            this.PrintDate1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PrintDate1.SizeF = new System.Drawing.SizeF(10.42F, 44.51F);
            this.PrintDate1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.PrintDate1.WordWrap = true;
            // 
            // PrintDate2
            // 
            this.PrintDate2.Angle = 90F;
            this.PrintDate2.CanGrow = false;
            this.PrintDate2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate(Today(), \'dd\'\'-\'\'MM\'\'-\'\'yyyy\', \' AM\', \' PM\')")});
            this.PrintDate2.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.PrintDate2.ForeColor = System.Drawing.Color.Black;
            this.PrintDate2.LocationFloat = new DevExpress.Utils.PointFloat(128.47F, 8.68F);
            this.PrintDate2.Name = "PrintDate2";
            this.PrintDate2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PrintDate2.SizeF = new System.Drawing.SizeF(10.42F, 44.51F);
            this.PrintDate2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.PrintDate2.WordWrap = true;
            // 
            // PrintDate3
            // 
            this.PrintDate3.Angle = 90F;
            this.PrintDate3.CanGrow = false;
            this.PrintDate3.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrDate(Today(), \'dd\'\'-\'\'MM\'\'-\'\'yyyy\', \' AM\', \' PM\')")});
            this.PrintDate3.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            this.PrintDate3.ForeColor = System.Drawing.Color.Black;
            this.PrintDate3.LocationFloat = new DevExpress.Utils.PointFloat(270.14F, 8.68F);
            this.PrintDate3.Name = "PrintDate3";
            this.PrintDate3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PrintDate3.SizeF = new System.Drawing.SizeF(10.42F, 44.51F);
            this.PrintDate3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.PrintDate3.WordWrap = true;
            // 
            // Ma11
            // 
            this.Ma11.CanGrow = false;
            this.Ma11.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma1]")});
            this.Ma11.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Ma11.ForeColor = System.Drawing.Color.Black;
            this.Ma11.LocationFloat = new DevExpress.Utils.PointFloat(22.92F, 49.65F);
            this.Ma11.Name = "Ma11";
            this.Ma11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ma11.SizeF = new System.Drawing.SizeF(102.43F, 13.96F);
            this.Ma11.Tag = "CrFit:0.85";
            this.Ma11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Ma11.WordWrap = false;
            // 
            // Ma21
            // 
            this.Ma21.CanGrow = false;
            this.Ma21.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma2]")});
            this.Ma21.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Ma21.ForeColor = System.Drawing.Color.Black;
            this.Ma21.LocationFloat = new DevExpress.Utils.PointFloat(155.21F, 49.65F);
            this.Ma21.Name = "Ma21";
            this.Ma21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ma21.SizeF = new System.Drawing.SizeF(110.76F, 12.57F);
            this.Ma21.Tag = "CrFit:0.85";
            this.Ma21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Ma21.WordWrap = false;
            // 
            // Ma31
            // 
            this.Ma31.CanGrow = false;
            this.Ma31.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma3]")});
            this.Ma31.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Ma31.ForeColor = System.Drawing.Color.Black;
            this.Ma31.LocationFloat = new DevExpress.Utils.PointFloat(295.83F, 49.65F);
            this.Ma31.Name = "Ma31";
            this.Ma31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Ma31.SizeF = new System.Drawing.SizeF(105.21F, 13.96F);
            this.Ma31.Tag = "CrFit:0.85";
            this.Ma31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Ma31.WordWrap = false;
            // 
            // PageHeader_GiuCho
            // 
            this.PageHeader_GiuCho.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.PageHeader_GiuCho.Name = "PageHeader_GiuCho";
            this.PageHeader_GiuCho.SizeF = new System.Drawing.SizeF(1F, 47.92F);
            this.PageHeader_GiuCho.Text = "";
            // 
            // dsPrintBarCode1
            // 
            this.dsPrintBarCode1.DataSetName = "BarCode.DsPrintBarCode";
            this.dsPrintBarCode1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportBarcode3Column
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.ReportFooter,
            this.PageFooter});
            this.DataMember = "DataTable1";
            this.DataSource = this.dsPrintBarCode1;
            this.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.PageHeight = 2 * 236;
            this.PageWidth = 425;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ShowPrintMarginsWarning = false;
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(this.dsPrintBarCode1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
