// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport : XtraReportBase, System.ComponentModel.ISupportInitialize
    {
        PrintingSystem _ps;

        public XtraReport()
        {
            Parameters = new ParameterCollection();
            CrossBandControls = new XRCrossBandControlCollection(this);
            Margins = new Margins(100, 100, 100, 100);
            PaperKind = PaperKind.Letter;
        }

        public ParameterCollection Parameters { get; private set; }
        public bool RequestParameters { get; set; } = true;
        public XRCrossBandControlCollection CrossBandControls { get; private set; }
        public Margins Margins { get; set; }
        PaperKind _paperKind;
        // Like the designer's report, choosing a standard paper sets the page size (portrait; Landscape turns it).
        public PaperKind PaperKind
        {
            get { return _paperKind; }
            set
            {
                _paperKind = value;
                if (value == PaperKind.Custom) return;
                var s = ReportLayoutEngine.PaperSizeOf(value);
                float k = ReportUnit == ReportUnit.TenthsOfAMillimeter ? 2.54f : 1f;
                PageWidth = (int)System.Math.Round(System.Math.Min(s.Width, s.Height) * k);
                PageHeight = (int)System.Math.Round(System.Math.Max(s.Width, s.Height) * k);
                if (value.ToString().EndsWith("Rotated")) { int t = PageWidth; PageWidth = PageHeight; PageHeight = t; }
            }
        }
        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        public bool Landscape { get; set; }
        public bool ShowPrintMarginsWarning { get; set; } = true;
        public string Version { get; set; }
        public string DisplayName { get; set; }
        public string PrinterName { get; set; }
        public ReportUnit ReportUnit { get; set; }
        internal override System.Collections.Generic.IEnumerable<XRControl> Children { get { foreach (var c in base.Children) yield return c; foreach (var c in CrossBandControls) yield return c; } }

        // The pages CreateDocument laid out (null until then).
        internal PrintedDocument Document { get; private set; }

        public PrintingSystem PrintingSystem { get { if (_ps == null) _ps = new PrintingSystem { Report = this }; return _ps; } }

        public void BeginInit() { }
        public void EndInit() { }

        public void CreateDocument() { CreateDocument(false); }
        /// <summary>
        /// buildPagesInBackground is ignored: pages are always built at once on the calling thread
        /// here, whereas DevExpress can build them in the background when it is true.
        /// </summary>
        public void CreateDocument(bool buildPagesInBackground)
        {
            Document = new ReportLayoutEngine(this).Build();
            PrintingSystem.Document = Document;
            _created = true;
        }

        bool _created;

        // Output uses the document CreateDocument made; otherwise it lays the report out again from the current data.
        internal PrintedDocument EnsureDocument()
        {
            if (!_created || Document == null) CreateDocument();
            _created = false;
            return Document;
        }

        public void ShowPreview() { DocumentPreviewForm.Show(EnsureDocument(), DisplayNameOrName, false, PrinterName); }
        public void ShowPreviewDialog() { DocumentPreviewForm.Show(EnsureDocument(), DisplayNameOrName, true, PrinterName); }
        /// <summary>
        /// Opens the same preview form as ShowPreview; DevExpress shows a ribbon-style preview
        /// window instead.
        /// </summary>
        public void ShowRibbonPreview() { ShowPreview(); }
        public void ShowRibbonPreviewDialog() { ShowPreviewDialog(); }
        public void Print() { DocumentPrinter.Print(EnsureDocument(), PrinterName); }
        public void Print(string printerName) { DocumentPrinter.Print(EnsureDocument(), string.IsNullOrEmpty(printerName) ? PrinterName : printerName); }
        public bool? PrintDialog() { return DocumentPrinter.PrintWithDialog(EnsureDocument(), PrinterName); }

        public void ExportToPdf(string path) { using (var s = File.Create(path)) ExportToPdf(s); }
        public void ExportToPdf(Stream stream) { PdfDocumentWriter.Write(EnsureDocument(), stream); }
        public void ExportToXlsx(string path) { using (var s = File.Create(path)) ExportToXlsx(s); }
        public void ExportToXlsx(Stream stream) { SpreadsheetDocumentWriter.WriteXlsx(EnsureDocument(), stream); }
        public void ExportToXls(string path) { using (var s = File.Create(path)) ExportToXls(s); }
        public void ExportToXls(Stream stream) { SpreadsheetDocumentWriter.WriteXml2003(EnsureDocument(), stream); }
        public void ExportToHtml(string path) { using (var s = File.Create(path)) ExportToHtml(s); }
        public void ExportToHtml(Stream stream) { HtmlDocumentWriter.Write(EnsureDocument(), stream); }

        internal string DisplayNameOrName { get { return !string.IsNullOrEmpty(DisplayName) ? DisplayName : (Name ?? GetType().Name); } }

        protected override void Dispose(bool disposing) { base.Dispose(disposing); }
    }
}
