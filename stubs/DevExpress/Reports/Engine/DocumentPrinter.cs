// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Native
{
    // A PrintDocument over laid-out pages, used by the preview window and for printing.
    internal partial class DocumentPrinter : PrintDocument
    {
        readonly PrintedDocument _doc;
        int _next;

        public DocumentPrinter(PrintedDocument doc, string printerName)
        {
            _doc = doc;
            DocumentName = string.IsNullOrEmpty(doc.Name) ? "Report" : doc.Name;
            if (!string.IsNullOrEmpty(printerName)) PrinterSettings.PrinterName = printerName;
            if (doc.Pages.Count > 0) ApplyPage(DefaultPageSettings, doc.Pages[0]);
            PrintController = new StandardPrintController();
        }

        static void ApplyPage(PageSettings ps, PrintedPage p)
        {
            bool landscape = p.Width > p.Height;
            ps.Landscape = landscape;
            ps.PaperSize = new PaperSize("Custom", (int)Math.Round(landscape ? p.Height : p.Width), (int)Math.Round(landscape ? p.Width : p.Height));
            ps.Margins = new Margins(0, 0, 0, 0);
        }

        protected override void OnBeginPrint(PrintEventArgs e) { _next = 0; base.OnBeginPrint(e); }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            if (_next < _doc.Pages.Count) ApplyPage(e.PageSettings, _doc.Pages[_next]);
            base.OnQueryPageSettings(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            if (_next < _doc.Pages.Count)
            {
                var g = e.Graphics;
                var st = g.Save();
                // Preview pages are bitmaps of 1 pixel per 1/100 inch; printer graphics count in hundredths of an
                // inch (PageUnit Display), i.e. DpiX/100 device pixels each.
                bool preview = PrintController is PreviewPrintController;
                float scale = preview || g.DpiX <= 0 ? 1f : g.DpiX / 100f;
                if (!preview) g.TranslateTransform(-e.PageSettings.HardMarginX * scale, -e.PageSettings.HardMarginY * scale);
                DocumentPainter.Paint(g, _doc.Pages[_next], scale);
                g.Restore(st);
            }
            _next++;
            e.HasMorePages = _next < _doc.Pages.Count;
        }

        public static void Print(PrintedDocument doc, string printerName)
        {
            using (var pd = new DocumentPrinter(doc, printerName)) pd.Print();
        }

        public static bool? PrintWithDialog(PrintedDocument doc, string printerName)
        {
            using (var pd = new DocumentPrinter(doc, printerName))
            using (var dlg = new PrintDialog { Document = pd, UseEXDialog = true, AllowSomePages = false })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return false;
                pd.Print();
                return true;
            }
        }
    }
}
