/*
 * Defines an A4 clinic receipt report: the constructor builds its bound layout, and the
 * BeforePrint handler is left empty.
 */
using DevExpress.XtraReports.UI;

namespace ReportTemplates.QuanLyQuy.PhieuThu
{
    public partial class XtraReportPhieuThuClinic : DevExpress.XtraReports.UI.XtraReport
    {
        public XtraReportPhieuThuClinic()
        {
            // Creates the bands, the bound labels, the dataset source and the BeforePrint
            // subscription.
            InitializeComponent();
        }

        private void XtraReport1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }
    }
}
