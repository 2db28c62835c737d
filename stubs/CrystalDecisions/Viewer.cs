// Stands in for SAP Crystal Reports, namespace CrystalDecisions.Windows.Forms: CrystalReportViewer
// shows the ReportSource's pages (the plain table rendering of the report's data) one under the
// other, with a toolbar to print the report or export it to PDF, Word or Excel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly ToolStrip _tools = new ToolStrip();
        private readonly PageView _pages = new PageView();
        private object _reportSource;

        public CrystalReportViewer()
        {
            _pages.Dock = DockStyle.Fill;
            _tools.Dock = DockStyle.Top;
            // The toolbar here has only Print and Export buttons, and all pages are stacked in one
            // scrolling view. The Crystal Reports viewer also offers page navigation, zoom, search
            // and a group tree, and shows one page at a time.
            _tools.Items.Add(new ToolStripButton("In", null, (s, e) => Print()) { Name = "Print" });
            _tools.Items.Add(new ToolStripButton("Xuất file", null, (s, e) => Export()) { Name = "Export" });
            Controls.Add(_pages);
            Controls.Add(_tools);
        }

        /// <summary>The report shown: a ReportDocument, or an ICachedReport that makes one.</summary>
        public object ReportSource
        {
            get { return _reportSource; }
            set
            {
                _reportSource = value;
                RefreshReport();
            }
        }

        private ReportDocument Report
        {
            get
            {
                var cached = _reportSource as CrystalDecisions.ReportSource.ICachedReport;
                if (cached != null) _reportSource = cached.CreateReport();
                return _reportSource as ReportDocument;
            }
        }

        /// <summary>Renders the report's pages again from its current data.</summary>
        private void RefreshReport()
        {
            ReportDocument report = Report;
            _pages.Show(report == null ? null : new TableReport(report));
        }

        private void Print()
        {
            ReportDocument report = Report;
            if (report == null) return;
            using (var dlg = new PrintDialog { PrinterSettings = new PrinterSettings(), UseEXDialog = true, AllowSomePages = true })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                bool some = dlg.PrinterSettings.PrintRange == PrintRange.SomePages;
                new TableReport(report).Print(dlg.PrinterSettings, some ? dlg.PrinterSettings.FromPage : 0, some ? dlg.PrinterSettings.ToPage : 0);
            }
        }

        private void Export()
        {
            ReportDocument report = Report;
            if (report == null) return;
            // This stub offers only PDF, Word and Excel. The Crystal Reports viewer's export
            // dialog also lists other formats, such as Crystal Reports, RTF and CSV.
            using (var dlg = new SaveFileDialog { Filter = "PDF (*.pdf)|*.pdf|Word (*.doc)|*.doc|Excel (*.xls)|*.xls" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                ExportFormatType f = dlg.FilterIndex == 2 ? ExportFormatType.WordForWindows : dlg.FilterIndex == 3 ? ExportFormatType.Excel : ExportFormatType.PortableDocFormat;
                report.ExportToDisk(f, dlg.FileName);
            }
        }

        /// <summary>Scrolls through the pages; only the pages in view are rendered (a few are kept).</summary>
        private sealed class PageView : Panel
        {
            private const float Dpi = 96f;
            private const int Gap = 12;
            private TableReport _report;
            private readonly Dictionary<int, Bitmap> _cache = new Dictionary<int, Bitmap>();
            private Size _page;

            public PageView()
            {
                AutoScroll = true;
                DoubleBuffered = true;
                BackColor = SystemColors.AppWorkspace;
                _page = new Size((int)Math.Ceiling(TableReport.PageWidth * Dpi / 72f), (int)Math.Ceiling(TableReport.PageHeight * Dpi / 72f));
            }

            public void Show(TableReport report)
            {
                foreach (Bitmap b in _cache.Values) b.Dispose();
                _cache.Clear();
                _report = report;
                int n = report == null ? 0 : report.PageCount;
                AutoScrollMinSize = new Size(_page.Width + 2 * Gap, n * (_page.Height + Gap) + Gap);
                Invalidate();
            }

            protected override void OnScroll(ScrollEventArgs se)
            {
                base.OnScroll(se);
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (_report == null) return;
                int top = -AutoScrollPosition.Y, left = AutoScrollPosition.X;
                for (int i = 0; i < _report.PageCount; i++)
                {
                    int y = Gap + i * (_page.Height + Gap) - top;
                    if (y + _page.Height < 0 || y > ClientSize.Height) continue;
                    Bitmap bmp;
                    if (!_cache.TryGetValue(i, out bmp))
                    {
                        if (_cache.Count >= 4)
                        {
                            int far = -1;
                            foreach (int k in _cache.Keys) if (far < 0 || Math.Abs(k - i) > Math.Abs(far - i)) far = k;
                            _cache[far].Dispose();
                            _cache.Remove(far);
                        }
                        _cache[i] = bmp = _report.PageImage(i, Dpi);
                    }
                    e.Graphics.DrawImage(bmp, left + Gap, y, _page.Width, _page.Height);
                    e.Graphics.DrawRectangle(Pens.Black, left + Gap, y, _page.Width, _page.Height);
                }
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing) foreach (Bitmap b in _cache.Values) b.Dispose();
                base.Dispose(disposing);
            }
        }
    }
}
