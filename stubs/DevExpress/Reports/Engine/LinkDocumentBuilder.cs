// Stand-in for DevExpress XtraPrinting links (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Native
{
    // Lays out a printing link: the report header area its handlers draw, the printed component as a table
    // (a control showing a DataGridView prints its visible columns and rows), the report footer area, and the
    // page header/footer texts ("[Page #]", "[Pages #]", "[Date Printed]" are filled in).
    internal partial class LinkDocumentBuilder
    {
        readonly LinkBase _link;
        readonly PrintedDocument _doc = new PrintedDocument();
        float _pw, _ph, _ml, _mr, _mt, _mb, _y, _bottom;
        PrintedPage _page;
        readonly Font _cellFont = new Font("Tahoma", 8f);
        readonly Font _headFont = new Font("Tahoma", 8f, FontStyle.Bold);

        public LinkDocumentBuilder(LinkBase link) { _link = link; }

        float ClientWidth { get { return _pw - _ml - _mr; } }

        public PrintedDocument Build()
        {
            SizeF s = _link.PaperKind == System.Drawing.Printing.PaperKind.Custom && _link.CustomPaperSize.Width > 0 ? (SizeF)_link.CustomPaperSize : ReportLayoutEngine.PaperSizeOf(_link.PaperKind);
            _pw = _link.Landscape ? s.Height : s.Width; _ph = _link.Landscape ? s.Width : s.Height;
            var m = _link.Margins ?? new System.Drawing.Printing.Margins(100, 100, 100, 100);
            _ml = m.Left; _mr = m.Right; _mt = m.Top; _mb = m.Bottom;
            NewPage();
            AddArea(0);
            _link.AddDetail(this);
            AddArea(1);
            ClosePage();
            FillPageTexts();
            return _doc;
        }

        void NewPage()
        {
            _page = new PrintedPage(_pw, _ph);
            _y = _mt;
            _bottom = _ph - _mb;
        }

        void ClosePage() { _doc.Pages.Add(_page); }

        void Ensure(float h) { if (_y + h > _bottom && _y > _mt) { ClosePage(); NewPage(); } }

        void AddArea(int which)
        {
            var g = new BrickGraphics(new SizeF(ClientWidth, _bottom - _mt));
            _link.RaiseArea(which, g);
            if (g.Items.Count == 0) return;
            float h = g.Bottom;
            Ensure(h);
            foreach (var it in g.Items) _page.Items.Add(it.Offset(_ml, _y));
            _y += h;
        }

        internal void AddComponent(IPrintable component)
        {
            // Only a DataGridView found inside the component's control tree is printed, as a plain
            // table, and any other component adds nothing; the library's link lets the IPrintable
            // component draw its own content.
            var grid = FindGrid(component as Control);
            if (grid == null) return;
            var cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            if (cols.Count == 0) return;
            float total = cols.Sum(c => (float)c.Width);
            float k = ClientWidth / Math.Max(1f, total); // columns fill the page width, as the grid prints by default
            var widths = cols.Select(c => c.Width * k).ToArray();
            Action header = () =>
            {
                float x = _ml, h = 0;
                for (int i = 0; i < cols.Count; i++) h = Math.Max(h, Measure(cols[i].HeaderText, _headFont, widths[i]));
                for (int i = 0; i < cols.Count; i++) { Add(new RectangleF(x, _y, widths[i], h), cols[i].HeaderText, _headFont, StringAlignment.Center, Color.FromArgb(230, 230, 230)); x += widths[i]; }
                _y += h;
            };
            Ensure(40);
            header();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow || !row.Visible) continue;
                var texts = cols.Select(c => Convert.ToString(row.Cells[c.Index].FormattedValue)).ToArray();
                float h = 0;
                for (int i = 0; i < cols.Count; i++) h = Math.Max(h, Measure(texts[i], _cellFont, widths[i]));
                if (_y + h > _bottom) { ClosePage(); NewPage(); header(); }
                float x = _ml;
                for (int i = 0; i < cols.Count; i++)
                {
                    var a = cols[i].DefaultCellStyle.Alignment;
                    var sa = a == DataGridViewContentAlignment.MiddleRight || a == DataGridViewContentAlignment.TopRight || a == DataGridViewContentAlignment.BottomRight ? StringAlignment.Far
                        : a == DataGridViewContentAlignment.MiddleCenter || a == DataGridViewContentAlignment.TopCenter || a == DataGridViewContentAlignment.BottomCenter ? StringAlignment.Center : StringAlignment.Near;
                    Add(new RectangleF(x, _y, widths[i], h), texts[i], _cellFont, sa, Color.Transparent);
                    x += widths[i];
                }
                _y += h;
            }
        }

        static DataGridView FindGrid(Control c)
        {
            if (c == null) return null;
            if (c is DataGridView) return (DataGridView)c;
            foreach (Control child in c.Controls) { var g = FindGrid(child); if (g != null) return g; }
            return null;
        }

        static float Measure(string text, Font f, float w) { return DocumentPainter.MeasureText(text, f, Math.Max(1, w - 4), true).Height + 4; }

        void Add(RectangleF r, string text, Font f, StringAlignment align, Color back)
        {
            var it = PrintedItem.Box(r);
            it.Text = text; it.Font = f; it.BackColor = back; it.Borders = BorderSide.All; it.BorderColor = Color.Gray;
            it.TextBounds = RectangleF.Inflate(r, -2, -2);
            it.Format = new StringFormat { Alignment = align, LineAlignment = StringAlignment.Center };
            _page.Items.Add(it);
        }

        void FillPageTexts()
        {
            var phf = _link.PageHeaderFooter as PageHeaderFooter;
            if (phf == null) return;
            int total = _doc.Pages.Count;
            for (int i = 0; i < total; i++)
            {
                var p = _doc.Pages[i];
                AddAreaTexts(p, phf.Header, new RectangleF(_ml, Math.Max(0, _mt - 30), _pw - _ml - _mr, 25), i + 1, total);
                AddAreaTexts(p, phf.Footer, new RectangleF(_ml, _ph - _mb + 5, _pw - _ml - _mr, 25), i + 1, total);
            }
        }

        static void AddAreaTexts(PrintedPage p, PageArea area, RectangleF r, int page, int total)
        {
            var aligns = new[] { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
            for (int i = 0; i < area.Content.Count && i < 3; i++)
            {
                string t = area.Content[i];
                if (string.IsNullOrEmpty(t)) continue;
                t = t.Replace("[Page #]", page.ToString()).Replace("[Pages #]", total.ToString()).Replace("[Page # of Pages #]", page + " / " + total)
                     .Replace("[Date Printed]", DateTime.Now.ToShortDateString()).Replace("[Time Printed]", DateTime.Now.ToShortTimeString());
                var it = PrintedItem.Box(r);
                it.Text = t; it.Font = area.Font;
                it.Format = new StringFormat { Alignment = aligns[i], LineAlignment = StringAlignment.Center };
                p.Items.Add(it);
            }
        }
    }
}
