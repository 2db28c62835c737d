// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.UI
{
    public partial class ReportPrintTool : System.IDisposable
    {
        readonly XtraReport _report;
        public ReportPrintTool(XtraReport report) { _report = report; }
        public XtraReport Report { get { return _report; } }
        public PrintingSystem PrintingSystem { get { return _report.PrintingSystem; } }
        public void ShowPreview() { _report.ShowPreview(); }
        public void ShowPreviewDialog() { _report.ShowPreviewDialog(); }
        /// <summary>
        /// Shows the plain preview; DevExpress opens a ribbon preview form here.
        /// </summary>
        public void ShowRibbonPreview() { _report.ShowPreview(); }
        public void ShowRibbonPreviewDialog() { _report.ShowPreviewDialog(); }
        public void Print() { _report.Print(); }
        public void Print(string printerName) { _report.Print(printerName); }
        public bool? PrintDialog() { return _report.PrintDialog(); }
        public void Dispose() { }
    }
}
