// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing.Printing;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraPrinting
{
    public partial class LinkBase : System.ComponentModel.Component
    {
        public LinkBase() { Margins = new Margins(100, 100, 100, 100); PaperKind = PaperKind.A4; PageHeaderFooter = new PageHeaderFooter(); }
        public LinkBase(System.ComponentModel.IContainer container) : this() { if (container != null) container.Add(this); }
        public PrintingSystem PrintingSystem { get; set; }
        public PaperKind PaperKind { get; set; }
        public System.Drawing.Size CustomPaperSize { get; set; }
        public bool Landscape { get; set; }
        public Margins Margins { get; set; }
        public object PageHeaderFooter { get; set; }

        public event CreateAreaEventHandler CreateReportHeaderArea;
        public event CreateAreaEventHandler CreateReportFooterArea;

        internal PrintedDocument Document { get; set; }

        internal void RaiseArea(int which, BrickGraphics g)
        {
            CreateAreaEventHandler h = which == 0 ? CreateReportHeaderArea : CreateReportFooterArea;
            if (h != null) h(this, new CreateAreaEventArgs(g));
        }

        internal virtual void AddDetail(LinkDocumentBuilder builder) { }

        public virtual void CreateDocument()
        {
            Document = new LinkDocumentBuilder(this).Build();
            if (PrintingSystem != null) PrintingSystem.Document = Document;
        }
        public void CreateDocument(PrintingSystem ps) { PrintingSystem = ps; CreateDocument(); }
        PrintedDocument Doc() { if (Document == null) CreateDocument(); return Document; }
        public void ShowPreview() { DocumentPreviewForm.Show(Doc(), "", false, null); }
        public void ShowPreviewDialog() { DocumentPreviewForm.Show(Doc(), "", true, null); }
        /// <summary>
        /// Shows the plain preview; DevExpress opens a ribbon preview form here.
        /// </summary>
        public void ShowRibbonPreview() { ShowPreview(); }
        /// <summary>
        /// Shows the plain preview dialog; DevExpress opens a ribbon preview dialog here.
        /// </summary>
        public void ShowRibbonPreviewDialog() { ShowPreviewDialog(); }
        public void Print() { DocumentPrinter.Print(Doc(), null); }
        public void Print(string printerName) { DocumentPrinter.Print(Doc(), printerName); }
        public void ExportToPdf(string path) { using (var s = System.IO.File.Create(path)) PdfDocumentWriter.Write(Doc(), s); }
        public void ExportToXlsx(string path) { using (var s = System.IO.File.Create(path)) SpreadsheetDocumentWriter.WriteXlsx(Doc(), s); }
        public void ExportToXls(string path) { using (var s = System.IO.File.Create(path)) SpreadsheetDocumentWriter.WriteXml2003(Doc(), s); }
    }
}
