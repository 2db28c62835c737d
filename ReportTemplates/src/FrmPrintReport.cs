using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace ReportTemplates
{
    /// <summary>
    /// The viewer the vouchers and report generators open for a printed document: a Crystal
    /// report document in a CrystalReportViewer, or an XtraReport in its own preview.
    /// </summary>
    public partial class FrmPrintReport : Form
    {
        private readonly CrystalReportViewer crystalReportViewer1;
        private readonly XtraReport _xtraReport;

        public FrmPrintReport(ReportDocument report, string title)
        {
            crystalReportViewer1 = new CrystalReportViewer();
            crystalReportViewer1.Dock = DockStyle.Fill;
            crystalReportViewer1.Name = "crystalReportViewer1";
            Controls.Add(crystalReportViewer1);
            Init(title);
            crystalReportViewer1.ReportSource = report;
        }

        public FrmPrintReport(XtraReport report, string title)
        {
            _xtraReport = report;
            Init(title);
        }

        private void Init(string title)
        {
            Text = title;
            Name = "FrmPrintReport";
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            Width = 1000;
            Height = 760;
        }

        /// <summary>An XtraReport is shown in its own print preview in place of this form.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_xtraReport == null) return;
            if (string.IsNullOrEmpty(_xtraReport.DisplayName)) _xtraReport.DisplayName = Text;
            BeginInvoke(new MethodInvoker(() =>
            {
                _xtraReport.ShowPreview();
                Close();
            }));
        }
    }
}
