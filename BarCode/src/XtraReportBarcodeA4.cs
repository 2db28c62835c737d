/*
 * Builds an A4 report with zero margins that prints one Detail row per record of the
 * DsPrintBarCode data set's "DataTable1", each row laid out as seven side-by-side columns. Each
 * column stacks a text label bound to [TenN], a stretched picture bound to [ImageN], a label bound
 * to [MaN] and a right-aligned label bound to [GiaN], all filled at BeforePrint. The constructor
 * builds this layout and then attaches shared helpers to the finished report.
 */
#pragma warning disable 1591

namespace BarCode {
    
    using System;
    using DevExpress.XtraReports.UI;
    
    
    public class XtraReportBarcodeA4 : DevExpress.XtraReports.UI.XtraReport {
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private XRPictureBox Image34;
        private XRPictureBox Image12;
        private XRPictureBox Image23;
        private XRLabel Ten21;
        private XRLabel Ten11;
        private XRLabel Gia11;
        private XRLabel Gia21;
        private XRLabel Gia31;
        private XRLabel Ten31;
        private XRPictureBox Image41;
        private XRPictureBox Image52;
        private XRPictureBox Image63;
        private XRLabel Ten41;
        private XRLabel Ten51;
        private XRLabel Ten61;
        private XRLabel Gia41;
        private XRLabel Gia51;
        private XRLabel Gia61;
        private XRLabel Ma61;
        private XRLabel Ma51;
        private XRLabel Ma41;
        private XRLabel Ma31;
        private XRLabel Ma21;
        private XRLabel Ma11;
        private XRLabel Ten71;
        private XRPictureBox Image71;
        private XRLabel Ma71;
        private XRLabel Gia71;
        /// <summary>
        /// Data source of the report; fields in its "DataTable1" feed the numbered bindings of
        /// every Detail control.
        /// </summary>
        private BarCode.DsPrintBarCode dsPrintBarCode1;
        
        private System.ComponentModel.IContainer components = null;
    
        public XtraReportBarcodeA4()
		{
            ReportTemplates.XtraCrystalFunctions.Register();
			InitializeComponent();
			// The Attach calls follow InitializeComponent so they act on a report whose bands and
			// controls already exist.
			ReportTemplates.XtraCrystalFunctions.AttachFramePageBreakFix(this);
			ReportTemplates.XtraCrystalFunctions.AttachShrinkToFit(this);
			ReportTemplates.XtraCrystalFunctions.AttachGroupNumber(this);
		}

        /// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Columns start about 118 units apart: at 6.25, 125, 244.44 and so on up to 717.92. The
		/// last picture ends at 717.92 + 105.56 = 823.48, just inside the 827-wide page.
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
			Image34 = new DevExpress.XtraReports.UI.XRPictureBox();
			Image12 = new DevExpress.XtraReports.UI.XRPictureBox();
			Image23 = new DevExpress.XtraReports.UI.XRPictureBox();
			Ten21 = new DevExpress.XtraReports.UI.XRLabel();
			Ten11 = new DevExpress.XtraReports.UI.XRLabel();
			Gia11 = new DevExpress.XtraReports.UI.XRLabel();
			Gia21 = new DevExpress.XtraReports.UI.XRLabel();
			Gia31 = new DevExpress.XtraReports.UI.XRLabel();
			Ten31 = new DevExpress.XtraReports.UI.XRLabel();
			Image41 = new DevExpress.XtraReports.UI.XRPictureBox();
			Image52 = new DevExpress.XtraReports.UI.XRPictureBox();
			Image63 = new DevExpress.XtraReports.UI.XRPictureBox();
			Ten41 = new DevExpress.XtraReports.UI.XRLabel();
			Ten51 = new DevExpress.XtraReports.UI.XRLabel();
			Ten61 = new DevExpress.XtraReports.UI.XRLabel();
			Gia41 = new DevExpress.XtraReports.UI.XRLabel();
			Gia51 = new DevExpress.XtraReports.UI.XRLabel();
			Gia61 = new DevExpress.XtraReports.UI.XRLabel();
			Ma61 = new DevExpress.XtraReports.UI.XRLabel();
			Ma51 = new DevExpress.XtraReports.UI.XRLabel();
			Ma41 = new DevExpress.XtraReports.UI.XRLabel();
			Ma31 = new DevExpress.XtraReports.UI.XRLabel();
			Ma21 = new DevExpress.XtraReports.UI.XRLabel();
			Ma11 = new DevExpress.XtraReports.UI.XRLabel();
			Ten71 = new DevExpress.XtraReports.UI.XRLabel();
			Image71 = new DevExpress.XtraReports.UI.XRPictureBox();
			Ma71 = new DevExpress.XtraReports.UI.XRLabel();
			Gia71 = new DevExpress.XtraReports.UI.XRLabel();
			dsPrintBarCode1 = new BarCode.DsPrintBarCode();
			((System.ComponentModel.ISupportInitialize)(dsPrintBarCode1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// TopMargin
			// 
			TopMargin.HeightF = 0;
			TopMargin.Name = "TopMargin";
			// 
			// BottomMargin
			// 
			BottomMargin.HeightF = 0;
			BottomMargin.Name = "BottomMargin";
			// 
			// ReportHeader
			// 
			ReportHeader.HeightF = 0F;
			ReportHeader.Visible = false;
			ReportHeader.Name = "ReportHeader";
			// 
			// PageHeader
			// 
			PageHeader.HeightF = 0;
			PageHeader.Name = "PageHeader";
			// 
			// Detail
			// 
			Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            Image34,
            Image12,
            Image23,
            Ten21,
            Ten11,
            Gia11,
            Gia21,
            Gia31,
            Ten31,
            Image41,
            Image52,
            Image63,
            Ten41,
            Ten51,
            Ten61,
            Gia41,
            Gia51,
            Gia61,
            Ma61,
            Ma51,
            Ma41,
            Ma31,
            Ma21,
            Ma11,
            Ten71,
            Image71,
            Ma71,
            Gia71});
			Detail.HeightF = 63.19f;
			Detail.KeepTogether = true;
			Detail.Name = "Detail";
			// 
			// ReportFooter
			// 
			ReportFooter.HeightF = 0;
			ReportFooter.Name = "ReportFooter";
			// 
			// PageFooter
			// 
			PageFooter.HeightF = 0;
			PageFooter.Name = "PageFooter";
			// 
			// Image34
			// 
			Image34.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Image3]")});
			Image34.LocationFloat = new DevExpress.Utils.PointFloat(244.44F, 16.67F);
			Image34.Name = "Image34";
			Image34.SizeF = new System.Drawing.SizeF(105.56F, 23.61F);
			Image34.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
			// 
			// Image12
			// 
			Image12.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Image1]")});
			Image12.LocationFloat = new DevExpress.Utils.PointFloat(6.25F, 15.97F);
			Image12.Name = "Image12";
			Image12.SizeF = new System.Drawing.SizeF(106.25F, 23.61F);
			Image12.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
			// 
			// Image23
			// 
			Image23.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Image2]")});
			Image23.LocationFloat = new DevExpress.Utils.PointFloat(125F, 15.97F);
			Image23.Name = "Image23";
			Image23.SizeF = new System.Drawing.SizeF(105.56F, 23.61F);
			Image23.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
			// 
			// Ten21
			// 
			Ten21.CanGrow = false;
			Ten21.Tag = "CrFit:0.85";
			Ten21.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten2]")});
			Ten21.Font = new System.Drawing.Font("Tahoma", 6F);
			Ten21.ForeColor = System.Drawing.Color.Black;
			Ten21.LocationFloat = new DevExpress.Utils.PointFloat(125F, 5.56F);
			Ten21.Name = "Ten21";
			Ten21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Ten21.SizeF = new System.Drawing.SizeF(105.56F, 9.72F);
			Ten21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			Ten21.WordWrap = false;
			// 
			// Ten11
			// 
			Ten11.CanGrow = false;
			Ten11.Tag = "CrFit:0.85";
			Ten11.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten1]")});
			Ten11.Font = new System.Drawing.Font("Tahoma", 6F);
			Ten11.ForeColor = System.Drawing.Color.Black;
			Ten11.LocationFloat = new DevExpress.Utils.PointFloat(6.94F, 5.56F);
			Ten11.Name = "Ten11";
			Ten11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Ten11.SizeF = new System.Drawing.SizeF(105.56F, 9.72F);
			Ten11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			Ten11.WordWrap = false;
			// 
			// Gia11
			// 
			Gia11.CanGrow = false;
			Gia11.Tag = "CrFit:0.85";
			Gia11.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Gia1]")});
			Gia11.Font = new System.Drawing.Font("Arial", 6F);
			Gia11.ForeColor = System.Drawing.Color.Black;
			Gia11.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 48.61F);
			Gia11.Name = "Gia11";
			Gia11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Gia11.SizeF = new System.Drawing.SizeF(97.22F, 9.03F);
			Gia11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			Gia11.WordWrap = false;
			// 
			// Gia21
			// 
			Gia21.CanGrow = false;
			Gia21.Tag = "CrFit:0.85";
			Gia21.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Gia2]")});
			Gia21.Font = new System.Drawing.Font("Arial", 6F);
			Gia21.ForeColor = System.Drawing.Color.Black;
			Gia21.LocationFloat = new DevExpress.Utils.PointFloat(126.39F, 48.61F);
			Gia21.Name = "Gia21";
			Gia21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Gia21.SizeF = new System.Drawing.SizeF(97.22F, 9.03F);
			Gia21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			Gia21.WordWrap = false;
			// 
			// Gia31
			// 
			Gia31.CanGrow = false;
			Gia31.Tag = "CrFit:0.85";
			Gia31.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Gia3]")});
			Gia31.Font = new System.Drawing.Font("Arial", 6F);
			Gia31.ForeColor = System.Drawing.Color.Black;
			Gia31.LocationFloat = new DevExpress.Utils.PointFloat(251.39F, 48.61F);
			Gia31.Name = "Gia31";
			Gia31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Gia31.SizeF = new System.Drawing.SizeF(97.22F, 9.03F);
			Gia31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			Gia31.WordWrap = false;
			// 
			// Ten31
			// 
			Ten31.CanGrow = false;
			Ten31.Tag = "CrFit:0.85";
			Ten31.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten3]")});
			Ten31.Font = new System.Drawing.Font("Tahoma", 6F);
			Ten31.ForeColor = System.Drawing.Color.Black;
			Ten31.LocationFloat = new DevExpress.Utils.PointFloat(244.44F, 5.56F);
			Ten31.Name = "Ten31";
			Ten31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Ten31.SizeF = new System.Drawing.SizeF(105.56F, 9.72F);
			Ten31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			Ten31.WordWrap = false;
			// 
			// Image41
			// 
			Image41.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Image4]")});
			Image41.LocationFloat = new DevExpress.Utils.PointFloat(363.89F, 16.67F);
			Image41.Name = "Image41";
			Image41.SizeF = new System.Drawing.SizeF(105.56F, 23.61F);
			Image41.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
			// 
			// Image52
			// 
			Image52.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Image5]")});
			Image52.LocationFloat = new DevExpress.Utils.PointFloat(484.72F, 16.67F);
			Image52.Name = "Image52";
			Image52.SizeF = new System.Drawing.SizeF(100F, 23.61F);
			Image52.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
			// 
			// Image63
			// 
			Image63.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Image6]")});
			Image63.LocationFloat = new DevExpress.Utils.PointFloat(600F, 16.67F);
			Image63.Name = "Image63";
			Image63.SizeF = new System.Drawing.SizeF(105.56F, 23.61F);
			Image63.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
			// 
			// Ten41
			// 
			Ten41.CanGrow = false;
			Ten41.Tag = "CrFit:0.85";
			Ten41.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten4]")});
			Ten41.Font = new System.Drawing.Font("Tahoma", 6F);
			Ten41.ForeColor = System.Drawing.Color.Black;
			Ten41.LocationFloat = new DevExpress.Utils.PointFloat(363.89F, 5.56F);
			Ten41.Name = "Ten41";
			Ten41.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Ten41.SizeF = new System.Drawing.SizeF(105.56F, 9.72F);
			Ten41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			Ten41.WordWrap = false;
			// 
			// Ten51
			// 
			Ten51.CanGrow = false;
			Ten51.Tag = "CrFit:0.85";
			Ten51.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten5]")});
			Ten51.Font = new System.Drawing.Font("Tahoma", 6F);
			Ten51.ForeColor = System.Drawing.Color.Black;
			Ten51.LocationFloat = new DevExpress.Utils.PointFloat(486.11F, 5.56F);
			Ten51.Name = "Ten51";
			Ten51.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Ten51.SizeF = new System.Drawing.SizeF(100F, 9.72F);
			Ten51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			Ten51.WordWrap = false;
			// 
			// Ten61
			// 
			Ten61.CanGrow = false;
			Ten61.Tag = "CrFit:0.85";
			Ten61.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten6]")});
			Ten61.Font = new System.Drawing.Font("Tahoma", 6F);
			Ten61.ForeColor = System.Drawing.Color.Black;
			Ten61.LocationFloat = new DevExpress.Utils.PointFloat(600F, 5.56F);
			Ten61.Name = "Ten61";
			Ten61.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Ten61.SizeF = new System.Drawing.SizeF(105.56F, 9.72F);
			Ten61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			Ten61.WordWrap = false;
			// 
			// Gia41
			// 
			Gia41.CanGrow = false;
			Gia41.Tag = "CrFit:0.85";
			Gia41.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Gia4]")});
			Gia41.Font = new System.Drawing.Font("Arial", 6F);
			Gia41.ForeColor = System.Drawing.Color.Black;
			Gia41.LocationFloat = new DevExpress.Utils.PointFloat(369.44F, 48.61F);
			Gia41.Name = "Gia41";
			Gia41.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Gia41.SizeF = new System.Drawing.SizeF(97.22F, 9.03F);
			Gia41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			Gia41.WordWrap = false;
			// 
			// Gia51
			// 
			Gia51.CanGrow = false;
			Gia51.Tag = "CrFit:0.85";
			Gia51.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Gia5]")});
			Gia51.Font = new System.Drawing.Font("Arial", 6F);
			Gia51.ForeColor = System.Drawing.Color.Black;
			Gia51.LocationFloat = new DevExpress.Utils.PointFloat(486.11F, 48.61F);
			Gia51.Name = "Gia51";
			Gia51.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Gia51.SizeF = new System.Drawing.SizeF(97.22F, 9.03F);
			Gia51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			Gia51.WordWrap = false;
			// 
			// Gia61
			// 
			Gia61.CanGrow = false;
			Gia61.Tag = "CrFit:0.85";
			Gia61.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Gia6]")});
			Gia61.Font = new System.Drawing.Font("Arial", 6F);
			Gia61.ForeColor = System.Drawing.Color.Black;
			Gia61.LocationFloat = new DevExpress.Utils.PointFloat(606.94F, 48.61F);
			Gia61.Name = "Gia61";
			Gia61.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Gia61.SizeF = new System.Drawing.SizeF(97.22F, 9.03F);
			Gia61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			Gia61.WordWrap = false;
			// 
			// Ma61
			// 
			Ma61.CanGrow = true;
			Ma61.WordWrap = true;
			Ma61.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma6]")});
			Ma61.Font = new System.Drawing.Font("Tahoma", 6F);
			Ma61.ForeColor = System.Drawing.Color.Black;
			Ma61.LocationFloat = new DevExpress.Utils.PointFloat(602.08F, 39.51F);
			Ma61.Name = "Ma61";
			Ma61.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Ma61.SizeF = new System.Drawing.SizeF(104.38F, 10F);
			Ma61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Ma51
			// 
			Ma51.CanGrow = true;
			Ma51.WordWrap = true;
			Ma51.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma5]")});
			Ma51.Font = new System.Drawing.Font("Tahoma", 6F);
			Ma51.ForeColor = System.Drawing.Color.Black;
			Ma51.LocationFloat = new DevExpress.Utils.PointFloat(482.64F, 39.51F);
			Ma51.Name = "Ma51";
			Ma51.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Ma51.SizeF = new System.Drawing.SizeF(98.82F, 10F);
			Ma51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Ma41
			// 
			Ma41.CanGrow = true;
			Ma41.WordWrap = true;
			Ma41.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma4]")});
			Ma41.Font = new System.Drawing.Font("Tahoma", 6F);
			Ma41.ForeColor = System.Drawing.Color.Black;
			Ma41.LocationFloat = new DevExpress.Utils.PointFloat(363.54F, 39.51F);
			Ma41.Name = "Ma41";
			Ma41.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Ma41.SizeF = new System.Drawing.SizeF(104.38F, 10F);
			Ma41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Ma31
			// 
			Ma31.CanGrow = true;
			Ma31.WordWrap = true;
			Ma31.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma3]")});
			Ma31.Font = new System.Drawing.Font("Tahoma", 6F);
			Ma31.ForeColor = System.Drawing.Color.Black;
			Ma31.LocationFloat = new DevExpress.Utils.PointFloat(245.14F, 39.51F);
			Ma31.Name = "Ma31";
			Ma31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Ma31.SizeF = new System.Drawing.SizeF(104.38F, 10F);
			Ma31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Ma21
			// 
			Ma21.CanGrow = true;
			Ma21.WordWrap = true;
			Ma21.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma2]")});
			Ma21.Font = new System.Drawing.Font("Tahoma", 6F);
			Ma21.ForeColor = System.Drawing.Color.Black;
			Ma21.LocationFloat = new DevExpress.Utils.PointFloat(126.04F, 39.51F);
			Ma21.Name = "Ma21";
			Ma21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Ma21.SizeF = new System.Drawing.SizeF(104.38F, 10F);
			Ma21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Ma11
			// 
			Ma11.CanGrow = true;
			Ma11.WordWrap = true;
			Ma11.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma1]")});
			Ma11.Font = new System.Drawing.Font("Tahoma", 6F);
			Ma11.ForeColor = System.Drawing.Color.Black;
			Ma11.LocationFloat = new DevExpress.Utils.PointFloat(7.64F, 39.51F);
			Ma11.Name = "Ma11";
			Ma11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Ma11.SizeF = new System.Drawing.SizeF(104.38F, 10F);
			Ma11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// Ten71
			// 
			Ten71.CanGrow = false;
			Ten71.Tag = "CrFit:0.85";
			Ten71.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ten7]")});
			Ten71.Font = new System.Drawing.Font("Tahoma", 6F);
			Ten71.ForeColor = System.Drawing.Color.Black;
			Ten71.LocationFloat = new DevExpress.Utils.PointFloat(717.71F, 5.56F);
			Ten71.Name = "Ten71";
			Ten71.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Ten71.SizeF = new System.Drawing.SizeF(105.56F, 9.72F);
			Ten71.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			Ten71.WordWrap = false;
			// 
			// Image71
			// 
			Image71.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Image7]")});
			Image71.LocationFloat = new DevExpress.Utils.PointFloat(717.92F, 16.67F);
			Image71.Name = "Image71";
			Image71.SizeF = new System.Drawing.SizeF(105.56F, 23.61F);
			Image71.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
			// 
			// Ma71
			// 
			Ma71.CanGrow = false;
			Ma71.Tag = "CrFit:0.85";
			Ma71.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Ma7]")});
			Ma71.Font = new System.Drawing.Font("Tahoma", 6F);
			Ma71.ForeColor = System.Drawing.Color.Black;
			Ma71.LocationFloat = new DevExpress.Utils.PointFloat(718.75F, 39.51F);
			Ma71.Name = "Ma71";
			Ma71.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Ma71.SizeF = new System.Drawing.SizeF(104.38F, 10F);
			Ma71.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			Ma71.WordWrap = false;
			// 
			// Gia71
			// 
			Gia71.CanGrow = false;
			Gia71.Tag = "CrFit:0.85";
			Gia71.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Gia7]")});
			Gia71.Font = new System.Drawing.Font("Arial", 6F);
			Gia71.ForeColor = System.Drawing.Color.Black;
			Gia71.LocationFloat = new DevExpress.Utils.PointFloat(726.94F, 48.61F);
			Gia71.Name = "Gia71";
			Gia71.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Gia71.SizeF = new System.Drawing.SizeF(97.22F, 9.03F);
			Gia71.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			Gia71.WordWrap = false;
			// 
			// dsPrintBarCode1
			// 
			dsPrintBarCode1.DataSetName = "BarCode.DsPrintBarCode";
			dsPrintBarCode1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// XtraReportBarcodeA4
			// 
			Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            TopMargin,
            BottomMargin,
            ReportHeader,
            PageHeader,
            Detail,
            ReportFooter,
            PageFooter});
			DataMember = "DataTable1";
			DataSource = dsPrintBarCode1;
			Font = new System.Drawing.Font("Times New Roman", 10F);
			Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			PageHeight = 1169;
			PageWidth = 827;
			PaperKind = System.Drawing.Printing.PaperKind.A4;
			ShowPrintMarginsWarning = false;
			Version = "21.2";
			((System.ComponentModel.ISupportInitialize)(dsPrintBarCode1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}	
        
    }
}

#pragma warning restore 1591
