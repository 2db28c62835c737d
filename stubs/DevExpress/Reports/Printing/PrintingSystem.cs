// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraPrinting
{
    public partial class PrintingSystem : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        public PrintingSystem() { Links = new LinkCollection(this); }
        public PrintingSystem(System.ComponentModel.IContainer container) : this() { if (container != null) container.Add(this); }
        public LinkCollection Links { get; private set; }
        public bool ShowMarginsWarning { get; set; } = true;
        internal DevExpress.XtraReports.UI.XtraReport Report { get; set; }
        internal PrintedDocument Document { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        PrintedDocument Doc() { if (Document == null && Report != null) Report.CreateDocument(); return Document ?? new PrintedDocument(); }
        public void ExportToPdf(string path) { using (var s = System.IO.File.Create(path)) PdfDocumentWriter.Write(Doc(), s); }
        public void ExportToXlsx(string path) { using (var s = System.IO.File.Create(path)) SpreadsheetDocumentWriter.WriteXlsx(Doc(), s); }
        public void ExportToXls(string path) { using (var s = System.IO.File.Create(path)) SpreadsheetDocumentWriter.WriteXml2003(Doc(), s); }
        public void Print() { DocumentPrinter.Print(Doc(), null); }
        public void Print(string printerName) { DocumentPrinter.Print(Doc(), printerName); }
    }
}
