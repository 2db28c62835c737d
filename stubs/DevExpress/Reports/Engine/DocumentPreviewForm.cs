// Stand-in for DevExpress XtraPrinting preview (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Native
{
    // The print preview window: the document's pages drawn as images in a scrolling panel (Mono's
    // PrintPreviewControl needs an installed printer), with print, export, zoom and page buttons.
    internal partial class DocumentPreviewForm : Form
    {
        static readonly List<DocumentPreviewForm> _open = new List<DocumentPreviewForm>();
        readonly PrintedDocument _doc;
        readonly PagePanel _scroll;
        readonly ToolStripLabel _pageLabel;
        readonly string _printerName;
        int _pageIndex;
        float _zoom = 1f;
        bool _fit;

        public DocumentPreviewForm(PrintedDocument doc, string title, string printerName)
        {
            _doc = doc; _printerName = printerName;
            Text = string.IsNullOrEmpty(title) ? "Print Preview" : title;
            Width = 1000; Height = 760; StartPosition = FormStartPosition.CenterScreen;
            _scroll = new PagePanel { Dock = DockStyle.Fill };
            _scroll.Resize += (s, e) => { if (_fit) ShowPage(); else _scroll.Invalidate(); };
            var bar = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            bar.Items.Add(new ToolStripButton("Print...", null, (s, e) => Safe(() => DocumentPrinter.PrintWithDialog(_doc, _printerName))));
            bar.Items.Add(new ToolStripButton("Quick Print", null, (s, e) => Safe(() => DocumentPrinter.Print(_doc, _printerName))));
            bar.Items.Add(new ToolStripSeparator());
            bar.Items.Add(new ToolStripButton("PDF...", null, (s, e) => Export("PDF file (*.pdf)|*.pdf", st => PdfDocumentWriter.Write(_doc, st))));
            bar.Items.Add(new ToolStripButton("Excel...", null, (s, e) => Export("Excel workbook (*.xlsx)|*.xlsx", st => SpreadsheetDocumentWriter.WriteXlsx(_doc, st))));
            bar.Items.Add(new ToolStripSeparator());
            bar.Items.Add(new ToolStripButton("Zoom -", null, (s, e) => { _fit = false; _zoom = Math.Max(0.2f, _zoom / 1.25f); ShowPage(); }));
            bar.Items.Add(new ToolStripButton("Zoom +", null, (s, e) => { _fit = false; _zoom = Math.Min(4f, _zoom * 1.25f); ShowPage(); }));
            bar.Items.Add(new ToolStripButton("Whole Page", null, (s, e) => { _fit = true; ShowPage(); }));
            bar.Items.Add(new ToolStripSeparator());
            bar.Items.Add(new ToolStripButton("<", null, (s, e) => GoTo(_pageIndex - 1)));
            _pageLabel = new ToolStripLabel();
            bar.Items.Add(_pageLabel);
            bar.Items.Add(new ToolStripButton(">", null, (s, e) => GoTo(_pageIndex + 1)));
            bar.Items.Add(new ToolStripSeparator());
            bar.Items.Add(new ToolStripButton("Close", null, (s, e) => Close()));
            Controls.Add(_scroll);
            Controls.Add(bar);
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.PageDown) GoTo(_pageIndex + 1); else if (e.KeyCode == Keys.PageUp) GoTo(_pageIndex - 1); };
            GoTo(0);
            FormClosed += (s, e) => { _open.Remove(this); _scroll.SetImage(null); };
        }

        void GoTo(int page)
        {
            int n = Math.Max(1, _doc.Pages.Count);
            _pageIndex = Math.Max(0, Math.Min(n - 1, page));
            _pageLabel.Text = (_pageIndex + 1) + " / " + n;
            ShowPage();
        }

        void ShowPage()
        {
            if (_doc.Pages.Count == 0) return;
            var p = _doc.Pages[_pageIndex];
            float dpi = 96f * _zoom;
            if (_fit) dpi = Math.Max(10f, Math.Min((_scroll.ClientSize.Width - 20) * 100f / p.Width, (_scroll.ClientSize.Height - 20) * 100f / p.Height));
            _scroll.SetImage(DocumentPainter.RenderBitmap(p, dpi));
        }

        // Shows one page image centred, with scroll bars when it is larger than the window.
        sealed class PagePanel : Panel
        {
            System.Drawing.Image _image;
            public PagePanel() { AutoScroll = true; DoubleBuffered = true; BackColor = System.Drawing.Color.DimGray; ResizeRedraw = true; }
            public void SetImage(System.Drawing.Image image)
            {
                var old = _image; _image = image;
                if (old != null) old.Dispose();
                AutoScrollMinSize = image == null ? System.Drawing.Size.Empty : new System.Drawing.Size(image.Width + 20, image.Height + 20);
                AutoScrollPosition = new System.Drawing.Point(0, 0);
                Invalidate();
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (_image == null) return;
                int x = Math.Max(10, (ClientSize.Width - _image.Width) / 2) + AutoScrollPosition.X;
                int y = 10 + AutoScrollPosition.Y;
                e.Graphics.DrawImageUnscaled(_image, x, y);
            }
        }

        void Safe(Action a)
        {
            try { a(); }
            catch (Exception ex) { MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        void Export(string filter, Action<Stream> write)
        {
            using (var dlg = new SaveFileDialog { Filter = filter, FileName = _doc.Name })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                Safe(() => { using (var st = File.Create(dlg.FileName)) write(st); });
            }
        }

        public static void Show(PrintedDocument doc, string title, bool modal, string printerName)
        {
            var f = new DocumentPreviewForm(doc, title, printerName);
            _open.Add(f);
            if (modal) { f.ShowDialog(); f.Dispose(); }
            else f.Show();
        }

        public static void CloseFor(PrintedDocument doc)
        {
            foreach (var f in _open.ToArray()) if (f._doc == doc) f.Close();
        }
    }
}
