/*
 * A DevExpress subreport that prints one multiline, top-left aligned Times New Roman label per row
 * of the ChiTietLamSang table in a DsClinicChung dataset, showing that row's NoiDung column. The
 * header, footer and top margin bands have zero height, so the rows follow each other with no
 * surrounding space.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraReports.UI;
using GeneralLibs;
using System.Drawing;
namespace ReportTemplates.Clinic
{
    public class SubXtraReportLamSang : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        /// <summary>
        /// The report's DataSource; the DataMember "ChiTietLamSang" picks which of its tables
        /// drives the detail band.
        /// </summary>
        private DsClinicChung dsClinicChung1;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        private XRLabel xrLabel6;
        private XtraReport xtraReport1;
        private XtraReport xtraReport2;
        private XtraReport xtraReport3;
        private XtraReport xtraReport4;
        private XtraReport xtraReport5;
        private XtraReport xtraReport6;
        private XtraReport xtraReport7;
        private XtraReport xtraReport8;
        private XtraReport xtraReport9;
        private XtraReport xtraReport10;
        private XtraReport xtraReport11;
        private System.ComponentModel.IContainer components = null;

        public SubXtraReportLamSang()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Attached to BeforePrint; the body is empty, so printing uses the layout set at
        /// construction.
        /// </summary>
        void XtraReportDonThuocDangBill_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // class disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Detail = new DetailBand();
            xrLabel6 = new XRLabel();
            ReportHeader = new ReportHeaderBand();
            PageHeader = new PageHeaderBand();
            ReportFooter = new ReportFooterBand();
            dsClinicChung1 = new DsClinicChung();
            topMarginBand1 = new TopMarginBand();
            bottomMarginBand1 = new BottomMarginBand();
            xtraReport1 = new XtraReport();
            xtraReport2 = new XtraReport();
            xtraReport3 = new XtraReport();
            xtraReport4 = new XtraReport();
            xtraReport5 = new XtraReport();
            xtraReport6 = new XtraReport();
            xtraReport7 = new XtraReport();
            xtraReport8 = new XtraReport();
            xtraReport9 = new XtraReport();
            xtraReport10 = new XtraReport();
            xtraReport11 = new XtraReport();
            ((System.ComponentModel.ISupportInitialize)(dsClinicChung1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { xrLabel6 });
            Detail.HeightF = 24.08333F;
            Detail.Name = "Detail";
            // 
            // xrLabel6
            // 
            xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel6.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ChiTietLamSang.NoiDung") });
            xrLabel6.Font = new Font("Times New Roman", 12F);
            xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(9.999998F, 0F);
            xrLabel6.Multiline = true;
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel6.SizeF = new System.Drawing.SizeF(719.6941F, 24F);
            xrLabel6.StylePriority.UseBorders = false;
            xrLabel6.StylePriority.UseFont = false;
            xrLabel6.StylePriority.UseTextAlignment = false;
            xrLabel6.Text = "xrLabel6";
            xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // 
            // ReportHeader
            // 
            ReportHeader.HeightF = 0F;
            ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            PageHeader.HeightF = 0F;
            PageHeader.Name = "PageHeader";
            // 
            // ReportFooter
            // 
            ReportFooter.HeightF = 0F;
            ReportFooter.Name = "ReportFooter";
            // 
            // dsClinicChung1
            // 
            dsClinicChung1.DataSetName = "DsClinicChung";
            dsClinicChung1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // topMarginBand1
            // 
            topMarginBand1.HeightF = 0F;
            topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            bottomMarginBand1.HeightF = 1F;
            bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // SubXtraReportLamSang
            // 
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.ReportHeader,
            this.PageHeader,
            this.ReportFooter,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.DataMember = "ChiTietLamSang";
            this.DataSource = this.dsClinicChung1;
            this.Margins = new System.Drawing.Printing.Margins(11, 78, 0, 1);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4Small;
            this.ShowPrintMarginsWarning = false;
            this.Version = "12.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XtraReportDonThuocDangBill_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(dsClinicChung1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraReport11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
