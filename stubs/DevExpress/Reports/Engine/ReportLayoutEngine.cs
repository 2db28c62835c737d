// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
    // Lays a report out into pages: report header, page headers, group headers, one detail band per data row,
    // group footers, report footer, page footers and margins, each band's controls at their own positions.
    internal partial class ReportLayoutEngine
    {
        readonly XtraReport R;
        readonly PrintedDocument _doc = new PrintedDocument();
        readonly bool _inline;
        float _k = 1f;
        float _pw, _ph, _ml, _mr, _mt, _mb;
        PrintedPage _page;
        int _pageIndex = -1;
        float _y, _contentTop, _contentBottom;
        bool _pageHasContent, _pageHeaderPending, _reportHeaderOnPage, _reportFooterOnPage;
        ReportDataContext _ctx;
        readonly List<int> _pageRows = new List<int>();
        readonly List<PrintedItem> _pageHeaderItems = new List<PrintedItem>();
        readonly Dictionary<Band, float[]> _bandPos = new Dictionary<Band, float[]>();
        readonly HashSet<XRCrossBandControl> _openCross = new HashSet<XRCrossBandControl>();
        readonly Dictionary<XRControl, string> _lastText = new Dictionary<XRControl, string>();
        readonly List<KeyValuePair<PrintedItem, int>> _pageInfoItems = new List<KeyValuePair<PrintedItem, int>>();
        List<GroupHeaderBand> _groups = new List<GroupHeaderBand>();
        int[] _groupStart = new int[0];

        // The rows summaries run over for the band being printed.
        sealed class Scope
        {
            public IReadOnlyCollection<int> Group;   // SummaryRunning.Group
            public IReadOnlyCollection<int> Report;  // SummaryRunning.Report / None
            public bool PageRunning;  // page rows so far (detail) or the whole page (footers)
        }

        sealed class Placed { public XRControl Control; public PrintedItem Item; }
        readonly List<Placed> _placed = new List<Placed>();

        public ReportLayoutEngine(XtraReport report) : this(report, false) { }
        ReportLayoutEngine(XtraReport report, bool inline) { R = report; _inline = inline; }

        public PrintedDocument Build()
        {
            _doc.Name = R.DisplayNameOrName;
            var pe = new PrintEventArgs();
            R.OnBeforePrint(pe);
            Geometry();
            if (pe.Cancel) { _doc.Pages.Add(new PrintedPage(_pw, _ph)); return _doc; }
            Run(null);
            ResolvePageInfo();
            return _doc;
        }

        // Lays a subreport out as one strip (no pages); returns its items relative to (0,0) and its height.
        public static List<PrintedItem> BuildInline(XtraReport sub, object parentSource, string parentMember, out float height)
        {
            var e = new ReportLayoutEngine(sub, true);
            if (sub.DataSource == null) { sub.DataSource = parentSource; }
            var pe = new PrintEventArgs();
            sub.OnBeforePrint(pe);
            e.Geometry();
            e._ml = 0; e._mt = 0;
            if (pe.Cancel) { height = 0; return new List<PrintedItem>(); }
            e.Run(null);
            height = e._y;
            return e._page.Items;
        }

        void Geometry()
        {
            _k = R.ReportUnit == ReportUnit.TenthsOfAMillimeter ? 100f / 254f : R.ReportUnit == ReportUnit.Pixels ? 100f / 96f : 1f;
            float w = R.PageWidth * _k, h = R.PageHeight * _k;
            if (w <= 0 || h <= 0)
            {
                SizeF s = PaperSizeOf(R.PaperKind);
                w = s.Width; h = s.Height;
                if (R.Landscape) { float t = w; w = h; h = t; }
            }
            else if (R.Landscape && w < h) { float t = w; w = h; h = t; }
            _pw = w; _ph = h;
            var m = R.Margins ?? new Margins(100, 100, 100, 100);
            _ml = m.Left * _k; _mr = m.Right * _k; _mt = m.Top * _k; _mb = m.Bottom * _k;
        }

        internal static SizeF PaperSizeOf(PaperKind kind)
        {
            switch (kind)
            {
                case PaperKind.A3: return new SizeF(1169, 1654);
                case PaperKind.A3Rotated: return new SizeF(1654, 1169);
                case PaperKind.A4: case PaperKind.A4Small: return new SizeF(827, 1169);
                case PaperKind.A4Rotated: return new SizeF(1169, 827);
                case PaperKind.A5: return new SizeF(583, 827);
                case PaperKind.A5Rotated: return new SizeF(827, 583);
                case PaperKind.A6: return new SizeF(413, 583);
                case PaperKind.A6Rotated: return new SizeF(583, 413);
                case PaperKind.B4: return new SizeF(1012, 1433);
                case PaperKind.B5: return new SizeF(717, 1012);
                case PaperKind.B5JisRotated: return new SizeF(1012, 717);
                case PaperKind.Legal: return new SizeF(850, 1400);
                case PaperKind.Executive: return new SizeF(725, 1050);
                case PaperKind.LetterRotated: return new SizeF(1100, 850);
                default: return new SizeF(850, 1100);
            }
        }

        void Run(ReportDataContext parent)
        {
            _ctx = ReportDataContext.Create(R);
            R.DataContext = _ctx;
            _groups = R.Bands.OfType<GroupHeaderBand>().OrderByDescending(b => b.Level).ToList();
            _groupStart = new int[_groups.Count];
            SortRows();
            int n = _ctx.Rows.Count;
            var all = new RowRange(0, n);
            NewPage();
            _ctx.CurrentIndex = 0;
            PrintBand(R.Bands[BandKind.ReportHeader], new Scope { Report = all, Group = all });
            var detail = R.Bands[BandKind.Detail];
            for (int i = 0; i < n; i++)
            {
                _ctx.CurrentIndex = i;
                int changed = i == 0 ? 0 : FirstChangedLevel(i - 1, i);
                for (int g = changed; g < _groups.Count; g++)
                {
                    _groupStart[g] = i;
                    _lastText.Clear();
                    PrintBand(_groups[g], new Scope { Report = all, Group = GroupRows(g, i) });
                }
                var running = new RowRange(0, i + 1);
                var groupRunning = _groups.Count > 0 ? new RowRange(_groupStart[_groups.Count - 1], i - _groupStart[_groups.Count - 1] + 1) : running;
                PrintBand(detail, new Scope { Report = running, Group = groupRunning, PageRunning = true }, i);
                int next = i == n - 1 ? 0 : FirstChangedLevel(i, i + 1);
                for (int g = _groups.Count - 1; g >= next; g--)
                {
                    var footer = R.Bands.OfType<GroupFooterBand>().FirstOrDefault(f => f.Level == _groups[g].Level);
                    if (footer != null) PrintBand(footer, new Scope { Report = running, Group = new RowRange(_groupStart[g], i - _groupStart[g] + 1) });
                }
            }
            if (n == 0 && R.DataSource == null) PrintBand(detail, new Scope { Report = all, Group = all });
            _ctx.CurrentIndex = Math.Max(0, n - 1);
            PrintBand(R.Bands[BandKind.ReportFooter], new Scope { Report = all, Group = all });
            ClosePage();
        }

        void SortRows()
        {
            var fields = new List<GroupField>();
            foreach (var g in _groups) fields.AddRange(g.GroupFields);
            fields = fields.Where(f => !string.IsNullOrEmpty(f.FieldName) && f.SortOrder != XRColumnSortOrder.None).ToList();
            if (fields.Count == 0 || _ctx.Rows.Count < 2) return;
            var keyed = _ctx.Rows.Select((r, i) => new { r, i }).ToList();
            keyed.Sort((a, b) =>
            {
                foreach (var f in fields)
                {
                    int c = CompareValues(_ctx.GetValue(a.r, f.FieldName), _ctx.GetValue(b.r, f.FieldName));
                    if (c != 0) return f.SortOrder == XRColumnSortOrder.Descending ? -c : c;
                }
                return a.i.CompareTo(b.i);
            });
            _ctx.Rows = keyed.Select(x => x.r).ToList();
        }

        static int CompareValues(object a, object b)
        {
            bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
            if (na || nb) return na == nb ? 0 : na ? -1 : 1;
            if (a is IComparable && a.GetType() == b.GetType()) return ((IComparable)a).CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        int FirstChangedLevel(int a, int b)
        {
            for (int g = 0; g < _groups.Count; g++)
                foreach (var f in _groups[g].GroupFields)
                    if (CompareValues(_ctx.GetValue(_ctx.Rows[a], f.FieldName), _ctx.GetValue(_ctx.Rows[b], f.FieldName)) != 0) return g;
            return _groups.Count;
        }

        RowRange GroupRows(int g, int start)
        {
            int end = start;
            while (end + 1 < _ctx.Rows.Count && FirstChangedLevel(end, end + 1) > g) end++;
            return new RowRange(start, end - start + 1);
        }

        // ---- pages ----

        void NewPage()
        {
            _pageIndex++;
            _page = new PrintedPage(_pw, _inline ? 1e7f : _ph);
            _pageRows.Clear(); _bandPos.Clear(); _pageHeaderItems.Clear(); _lastText.Clear();
            _reportHeaderOnPage = _reportFooterOnPage = false;
            _pageHasContent = false;
            _y = _mt;
            if (_inline) { _contentTop = _y; _contentBottom = float.MaxValue; return; }
            var top = R.Bands[BandKind.TopMargin];
            if (top != null && top.Visible) Place(top, 0, new Scope(), false);
            _y = _mt;
            _contentTop = _y;
            var pf = R.Bands[BandKind.PageFooter];
            _contentBottom = _ph - _mb - (pf != null && pf.Visible ? pf.HeightF * _k : 0);
            _pageHeaderPending = true;
        }

        void FlushPageHeader()
        {
            if (!_pageHeaderPending) return;
            _pageHeaderPending = false;
            var ph = R.Bands[BandKind.PageHeader] as PageBand;
            if (ph == null || !ph.Visible || _inline) return;
            if (_reportHeaderOnPage && (ph.PrintOn == PrintOnPages.NotWithReportHeader || ph.PrintOn == PrintOnPages.NotWithReportHeaderAndFooter)) return;
            int before = _page.Items.Count;
            var pe = new PrintEventArgs(); ph.OnBeforePrint(pe); if (pe.Cancel) return;
            float h = Place(ph, _y, new Scope(), false);
            _pageHeaderItems.AddRange(_page.Items.Skip(before));
            _y += h;
            _contentTop = _y;
        }

        void ClosePage()
        {
            if (_inline) { DrawCrossBands(); return; }
            var ph = R.Bands[BandKind.PageHeader] as PageBand;
            if (ph != null && _reportFooterOnPage && (ph.PrintOn == PrintOnPages.NotWithReportFooter || ph.PrintOn == PrintOnPages.NotWithReportHeaderAndFooter))
                foreach (var it in _pageHeaderItems) _page.Items.Remove(it);
            DrawCrossBands();
            var pf = R.Bands[BandKind.PageFooter] as PageBand;
            bool skipFooter = pf != null && ((_reportFooterOnPage && (pf.PrintOn == PrintOnPages.NotWithReportFooter || pf.PrintOn == PrintOnPages.NotWithReportHeaderAndFooter))
                || (_reportHeaderOnPage && (pf.PrintOn == PrintOnPages.NotWithReportHeader || pf.PrintOn == PrintOnPages.NotWithReportHeaderAndFooter)));
            if (pf != null && pf.Visible && !skipFooter)
            {
                var pe = new PrintEventArgs(); pf.OnBeforePrint(pe);
                if (!pe.Cancel) Place(pf, _ph - _mb - pf.HeightF * _k, new Scope { Report = new RowRange(0, _ctx.Rows.Count), Group = new List<int>(_pageRows), PageRunning = true }, false);
            }
            var bottom = R.Bands[BandKind.BottomMargin];
            if (bottom != null && bottom.Visible) Place(bottom, _ph - _mb, new Scope(), false);
            _doc.Pages.Add(_page);
        }

        void DrawCrossBands()
        {
            foreach (var cb in R.CrossBandControls)
            {
                if (!cb.Visible || cb.StartBand == null) continue;
                float[] sp, ep = null;
                bool startHere = _bandPos.TryGetValue(cb.StartBand, out sp);
                bool endHere = cb.EndBand != null && _bandPos.TryGetValue(cb.EndBand, out ep);
                bool open = _openCross.Contains(cb);
                if (!startHere && !open) continue;
                float y1 = startHere ? sp[0] + cb.StartPointFloat.Y * _k : _contentTop;
                float y2;
                if (endHere && (!startHere || ep[1] >= sp[0])) { y2 = ep[1] + cb.EndPointFloat.Y * _k; _openCross.Remove(cb); }
                else { y2 = _y; _openCross.Add(cb); }
                float x1 = _ml + cb.StartPointFloat.X * _k, w = cb.WidthF * _k;
                var line = cb as XRCrossBandLine;
                if (line != null)
                {
                    float x = x1 + w / 2;
                    _page.Items.Add(PrintedItem.Line(new PointF(x, y1), new PointF(x, y2), cb.ForeColor, Math.Max(1f, line.LineWidth), line.LineStyle));
                }
                else
                {
                    var box = PrintedItem.Box(RectangleF.FromLTRB(x1, y1, x1 + w, y2));
                    box.Borders = cb.Borders; box.BorderColor = cb.BorderColor; box.BorderWidth = cb.BorderWidth; box.Dash = DashOf(cb.BorderDashStyle);
                    _page.Items.Add(box);
                }
            }
        }

        // ---- bands ----

        void PrintBand(Band band, Scope scope, int row = -1)
        {
            if (band == null || !band.Visible) return;
            bool isReportHeader = band.BandKind == BandKind.ReportHeader, isReportFooter = band.BandKind == BandKind.ReportFooter;
            HeaderBefore(band);
            var pe = new PrintEventArgs();
            band.OnBeforePrint(pe);
            if (pe.Cancel) return;
            if ((band.PageBreak == PageBreak.BeforeBand || (band.PageBreak == PageBreak.BeforeBandExceptFirstEntry && _pageIndex + (_pageHasContent ? 1 : 0) > 0)) && _pageHasContent)
            { ClosePage(); NewPage(); HeaderBefore(band); }
            if (!_inline && _pageHasContent && _y + band.HeightF * _k > _contentBottom)
            { ClosePage(); NewPage(); HeaderBefore(band); }
            if (row >= 0) _pageRows.Add(row);
            int firstItem = _page.Items.Count;
            var items = new List<PrintedItem>();
            _placed.Clear();
            float h = RenderBand(band, items, scope);
            if (!_inline && _pageHasContent && _y + h > _contentBottom)
            {
                ClosePage(); NewPage(); HeaderBefore(band);
                if (row >= 0) _pageRows.Add(row);
            }
            Commit(band, items, _y);
            _y += h;
            _pageHasContent = true;
            if (isReportHeader) _reportHeaderOnPage = true;
            if (isReportFooter) _reportFooterOnPage = true;
            foreach (var sb in band.SubBands) PrintBand(sb, scope, -1);
            if (band.PageBreak == PageBreak.AfterBand && !_inline) { ClosePage(); NewPage(); }
        }

        // The page header goes on a page before its first band other than the report header; a page that
        // starts with the report footer gets none when the header is not printed with it.
        void HeaderBefore(Band band)
        {
            var kind = band is SubBand && band.Parent is Band ? ((Band)band.Parent).BandKind : band.BandKind;
            if (!_pageHeaderPending || kind == BandKind.ReportHeader) return;
            var ph = R.Bands[BandKind.PageHeader] as PageBand;
            if (kind == BandKind.ReportFooter && ph != null && (ph.PrintOn == PrintOnPages.NotWithReportFooter || ph.PrintOn == PrintOnPages.NotWithReportHeaderAndFooter)) { _pageHeaderPending = false; return; }
            FlushPageHeader();
        }

        float Place(Band band, float y, Scope scope, bool content)
        {
            var items = new List<PrintedItem>();
            _placed.Clear();
            float h = RenderBand(band, items, scope);
            Commit(band, items, y);
            return h;
        }

        void Commit(Band band, List<PrintedItem> items, float y)
        {
            float[] pos;
            if (_bandPos.TryGetValue(band, out pos)) pos[1] = y; else _bandPos[band] = new[] { y, y };
            var cancelled = new HashSet<PrintedItem>();
            foreach (var p in _placed.ToList())
            {
                // The page count passed here is always 0. In XtraReports,
                // PrintOnPageEventArgs.PageCount gives the total number of pages in the document.
                // Setting Cancel hides the control's item on the page but leaves its space empty.
                var e = new PrintOnPageEventArgs(_pageIndex, 0);
                p.Control.OnPrintOnPage(e);
                if (e.Cancel && p.Item != null) cancelled.Add(p.Item);
            }
            foreach (var it in items)
            {
                if (cancelled.Contains(it)) continue;
                var moved = it.Offset(_ml, y);
                if (moved.PageInfo != PageInfo.None) _pageInfoItems.Add(new KeyValuePair<PrintedItem, int>(moved, _pageIndex));
                _page.Items.Add(moved);
            }
        }

        // Renders a band's controls; controls that grew push down the controls placed below them, and the band
        // grows with them.
        float RenderBand(Band band, List<PrintedItem> items, Scope scope)
        {
            float design = band.HeightF * _k;
            var rendered = new List<Rendered>();
            float lowest = 0;
            foreach (XRControl c in band.Controls)
            {
                if (c is XRCrossBandControl) continue;
                var list = new List<PrintedItem>();
                float b = RenderControl(c, 0, 0, list, scope);
                if (list.Count == 0 && b <= 0) continue;
                float top = c.TopF * _k, bot = (c.TopF + c.HeightF) * _k;
                rendered.Add(new Rendered { Control = c, Top = top, Bottom = bot, Actual = Math.Max(b, bot), Items = list });
                lowest = Math.Max(lowest, bot);
            }
            var order = rendered.OrderBy(t => t.Top).ToList();
            float bottom = design;
            float gap = Math.Max(0, design - lowest);
            for (int i = 0; i < order.Count; i++)
            {
                for (int j = 0; j < i; j++)
                {
                    float growth = order[j].Actual - order[j].Bottom;
                    if (growth > 0.5f && order[j].Bottom <= order[i].Top + 0.5f) order[i].Shift = Math.Max(order[i].Shift, order[j].Shift + growth);
                }
                if (order[i].Shift > 0) foreach (var it in order[i].Items) it.Shift(order[i].Shift);
                if (order[i].Actual + order[i].Shift > order[i].Bottom) bottom = Math.Max(bottom, order[i].Actual + order[i].Shift + gap);
            }
            // Controls anchored to the band's bottom follow it when it grows (Both: stretch, Bottom: move).
            float delta = bottom - design;
            if (delta > 0.5f)
                foreach (var r in rendered)
                {
                    if (r.Shift > 0 || r.Actual > r.Bottom + 0.5f) continue;
                    var anchor = r.Control.AnchorVertical;
                    if (anchor == VerticalAnchorStyles.Bottom) foreach (var it in r.Items) it.Shift(delta);
                    else if (anchor == VerticalAnchorStyles.Both) foreach (var it in r.Items) it.Stretch(delta);
                }
            foreach (var r in rendered) items.AddRange(r.Items);
            return bottom;
        }

        sealed class Rendered { public XRControl Control; public float Top, Bottom, Actual, Shift; public List<PrintedItem> Items; }

        float RenderChildren(XRControl parent, float ox, float oy, List<PrintedItem> items, Scope scope)
        {
            float bottom = 0;
            foreach (XRControl c in parent.Controls) bottom = Math.Max(bottom, RenderControl(c, ox, oy, items, scope));
            return bottom;
        }

        // Renders one control (and its children) at offset (ox, oy) in hundredths of an inch; returns its bottom.
        float RenderControl(XRControl c, float ox, float oy, List<PrintedItem> items, Scope scope)
        {
            if (c is XRCrossBandControl) return 0;
            ApplyBindings(c, scope);
            var pe = new PrintEventArgs();
            c.OnBeforePrint(pe);
            if (pe.Cancel || !c.Visible) return 0;
            var r = new RectangleF(ox + c.LeftF * _k, oy + c.TopF * _k, c.WidthF * _k, c.HeightF * _k);
            PrintedItem main = null;
            float bottom = r.Bottom;

            if (c is XRTable) bottom = RenderTable((XRTable)c, r, items, scope);
            else if (c is XRSubreport)
            {
                var s = (XRSubreport)c;
                if (s.ReportSource != null)
                {
                    float h;
                    var sub = BuildInline(s.ReportSource, R.DataSource, R.DataMember, out h);
                    foreach (var it in sub) items.Add(it.Offset(r.X, r.Y));
                    R.DataContext = _ctx;
                    bottom = Math.Max(r.Bottom, r.Y + h);
                }
            }
            else if (c is XRPanel)
            {
                main = StyledBox(c, r); items.Add(main);
                float inner = RenderChildren(c, r.X, r.Y, items, scope);
                if (inner > r.Bottom && c.CanGrow) { main.Bounds.Height = inner - r.Y; bottom = inner; }
            }
            else if (c is XRLine)
            {
                var l = (XRLine)c;
                PointF p1, p2;
                switch (l.LineDirection)
                {
                    case LineDirection.Vertical: p1 = new PointF(r.X + r.Width / 2, r.Top); p2 = new PointF(r.X + r.Width / 2, r.Bottom); break;
                    case LineDirection.Slant: p1 = new PointF(r.Left, r.Bottom); p2 = new PointF(r.Right, r.Top); break;
                    case LineDirection.BackSlant: p1 = new PointF(r.Left, r.Top); p2 = new PointF(r.Right, r.Bottom); break;
                    default: p1 = new PointF(r.Left, r.Y + r.Height / 2); p2 = new PointF(r.Right, r.Y + r.Height / 2); break;
                }
                main = PrintedItem.Line(p1, p2, c.ForeColor, Math.Max(0.75f, l.LineWidth), l.LineStyle);
                items.Add(main);
            }
            else if (c is XRPictureBox)
            {
                var pb = (XRPictureBox)c;
                main = PrintedItem.Picture(r, pb.Image, pb.Sizing);
                main.ImageAlign = pb.ImageAlignment;
                CopyBorders(c, main);
                items.Add(main);
            }
            else if (c is XRBarCode)
            {
                var bc = (XRBarCode)c;
                string text = c.Text ?? "";
                Image img = text.Length > 0 ? BarCodeRenderer.Render(bc.Symbology, text) : null;
                main = PrintedItem.Picture(r, img, ImageSizeMode.ZoomImage);
                main.Pixelated = true;
                CopyBorders(c, main);
                items.Add(main);
            }
            else if (c is XRLabel) { main = RenderLabel((XRLabel)c, r, scope); items.Add(main); bottom = main.Bounds.Bottom; }
            else if (c is WinControlContainer)
            {
                main = PrintedItem.Picture(r, Snapshot(((WinControlContainer)c).WinControl), ImageSizeMode.ZoomImage);
                main.ImageAlign = ImageAlignment.TopLeft;
                items.Add(main);
            }
            else
            {
                main = StyledBox(c, r); items.Add(main);
                bottom = Math.Max(bottom, RenderChildren(c, r.X, r.Y, items, scope));
            }
            _placed.Add(new Placed { Control = c, Item = main });
            return bottom;
        }

        float RenderTable(XRTable t, RectangleF r, List<PrintedItem> items, Scope scope)
        {
            float y = r.Y;
            double rowWeights = 0; foreach (XRTableRow row in t.Rows) rowWeights += row.Weight > 0 ? row.Weight : 1;
            foreach (XRTableRow row in t.Rows)
            {
                if (!row.Visible) continue;
                ApplyBindings(row, scope);
                float rh = row.HeightF > 0 ? row.HeightF * _k : (float)(r.Height * (row.Weight > 0 ? row.Weight : 1) / Math.Max(1e-6, rowWeights));
                float x = r.X, maxH = rh;
                var rowItems = new List<PrintedItem>();
                // Cells with their own widths keep them; otherwise the table width is shared out by weight.
                bool byWeight = false; double weights = 0;
                foreach (XRTableCell cell in row.Cells) { if (cell.WidthF <= 0) byWeight = true; weights += cell.Weight > 0 ? cell.Weight : 1; }
                foreach (XRTableCell cell in row.Cells)
                {
                    float w = byWeight ? (float)(r.Width * (cell.Weight > 0 ? cell.Weight : 1) / Math.Max(1e-6, weights)) : cell.WidthF * _k;
                    ApplyBindings(cell, scope);
                    var pe = new PrintEventArgs(); cell.OnBeforePrint(pe);
                    var cr = new RectangleF(x, y, w, rh);
                    if (!pe.Cancel && cell.Visible)
                    {
                        var it = RenderLabel(cell, cr, scope);
                        rowItems.Add(it);
                        _placed.Add(new Placed { Control = cell, Item = it });
                        maxH = Math.Max(maxH, it.Bounds.Height);
                        if (cell.Controls.Count > 0) maxH = Math.Max(maxH, RenderChildren(cell, x, y, items, scope) - y);
                    }
                    x += w;
                }
                foreach (var it in rowItems) { float dh = maxH - it.Bounds.Height; it.Bounds.Height = maxH; it.TextBounds.Height += dh; items.Add(it); }
                y += maxH;
            }
            return Math.Max(r.Bottom, y);
        }

        PrintedItem StyledBox(XRControl c, RectangleF r)
        {
            var it = PrintedItem.Box(r);
            it.BackColor = c.BackColor;
            CopyBorders(c, it);
            return it;
        }

        static void CopyBorders(XRControl c, PrintedItem it)
        {
            it.Borders = c.Borders; it.BorderColor = c.BorderColor; it.BorderWidth = c.BorderWidth; it.Dash = DashOf(c.BorderDashStyle);
        }

        static DashStyle DashOf(BorderDashStyle s)
        {
            switch (s) { case BorderDashStyle.Dash: return DashStyle.Dash; case BorderDashStyle.Dot: return DashStyle.Dot; case BorderDashStyle.DashDot: return DashStyle.DashDot; case BorderDashStyle.DashDotDot: return DashStyle.DashDotDot; default: return DashStyle.Solid; }
        }

        PrintedItem RenderLabel(XRLabel l, RectangleF r, Scope scope)
        {
            var it = StyledBox(l, r);
            string text = l.Text ?? "";
            var pi = l as XRPageInfo;
            if (pi != null)
            {
                if (pi.PageInfo == PageInfo.DateTime) text = string.IsNullOrEmpty(pi.TextFormatString) ? DateTime.Now.ToString(CultureInfo.CurrentCulture) : FormatValue(DateTime.Now, pi.TextFormatString);
                else if (pi.PageInfo == PageInfo.UserName) text = Environment.UserName;
                else if (pi.PageInfo != PageInfo.None) { it.PageInfo = pi.PageInfo; it.PageInfoFormat = pi.TextFormatString; text = "0"; }
            }
            // Every mode other than Leave just blanks a value that repeats the previous one and
            // keeps its space. That includes Merge, Suppress and SuppressAndShrink. In
            // XtraReports, Merge joins the repeated values into one merged control, and
            // SuppressAndShrink also removes the space.
            if (l.ProcessDuplicatesMode != ProcessDuplicatesMode.Leave)
            {
                string prev;
                if (_lastText.TryGetValue(l, out prev) && prev == text) text = "";
                else _lastText[l] = text;
            }
            it.Text = text;
            it.Angle = l.Angle;
            it.Font = l.Font;
            it.ForeColor = l.ForeColor;
            var pad = l.Padding;
            float pk = 100f / (pad.Dpi <= 0 ? 100f : pad.Dpi);
            it.TextBounds = RectangleF.FromLTRB(r.Left + pad.Left * pk, r.Top + pad.Top * pk, Math.Max(r.Left + pad.Left * pk + 1, r.Right - pad.Right * pk), Math.Max(r.Top + pad.Top * pk + 1, r.Bottom - pad.Bottom * pk));
            var f = new StringFormat();
            var a = l.TextAlignment;
            f.Alignment = (a & (TextAlignment.TopCenter | TextAlignment.MiddleCenter | TextAlignment.BottomCenter)) != 0 ? StringAlignment.Center
                : (a & (TextAlignment.TopRight | TextAlignment.MiddleRight | TextAlignment.BottomRight)) != 0 ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = (a & (TextAlignment.MiddleLeft | TextAlignment.MiddleCenter | TextAlignment.MiddleRight | TextAlignment.MiddleJustify)) != 0 ? StringAlignment.Center
                : (a & (TextAlignment.BottomLeft | TextAlignment.BottomCenter | TextAlignment.BottomRight | TextAlignment.BottomJustify)) != 0 ? StringAlignment.Far : StringAlignment.Near;
            bool wrap = l.WordWrap || l.Multiline;
            if (!wrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            it.Format = f;
            bool rotated = l.Angle % 360 != 0;
            // (a text shorter than one em per character surely fits: no need to measure it)
            if (text.Length > 0 && wrap && !rotated && text.IndexOf('\n') < 0 && text.Length * it.Font.SizeInPoints * 1.4f > it.TextBounds.Width)
            {
                // Substitute fonts on Linux run a little wider than the designer's: a one-line label whose text
                // overflows by a little stays on one line, spilling past its edge, instead of wrapping out of sight.
                var one = DocumentPainter.MeasureText(text, it.Font, 0, false);
                float avail = it.TextBounds.Width;
                if (one.Width > avail && one.Width <= avail * (l.CanGrow ? 1.08f : 1.3f) + 4 && it.TextBounds.Height < one.Height * 1.8f)
                {
                    f.FormatFlags |= StringFormatFlags.NoWrap;
                    wrap = false;
                    float extra = one.Width - avail + 2;
                    if (f.Alignment == StringAlignment.Far) it.TextBounds.X -= extra;
                    else if (f.Alignment == StringAlignment.Center) it.TextBounds.X -= extra / 2;
                    it.TextBounds.Width += extra;
                }
            }
            if (text.Length > 0 && l.AutoWidth && !wrap && !rotated)
            {
                var sz = DocumentPainter.MeasureText(text, it.Font, 0, false);
                float need = sz.Width + (pad.Left + pad.Right) * pk;
                if (need > r.Width) { it.Bounds.Width = need; it.TextBounds.Width = sz.Width + 1; }
            }
            if (text.Length > 0 && l.CanGrow && wrap && !rotated && (text.IndexOf('\n') >= 0 || text.Length * it.Font.SizeInPoints * 1.4f > it.TextBounds.Width))
            {
                var sz = DocumentPainter.MeasureText(text, it.Font, it.TextBounds.Width, true);
                float need = sz.Height + (pad.Top + pad.Bottom) * pk;
                if (need > r.Height + 0.5f) { it.TextBounds.Height += need - r.Height; it.Bounds.Height = need; }
            }
            return it;
        }

        // ---- bindings ----

        IReadOnlyCollection<int> ScopeRows(XRControl c, Scope scope)
        {
            var label = c as XRLabel;
            var running = label != null && label.Summary != null ? label.Summary.Running : SummaryRunning.None;
            switch (running)
            {
                case SummaryRunning.Group: return scope.Group ?? scope.Report;
                case SummaryRunning.Page: return new List<int>(_pageRows);
                default: return scope.Report;
            }
        }

        void ApplyBindings(XRControl c, Scope scope)
        {
            if (c.ExpressionBindings.Count == 0 && c.DataBindings.Count == 0) return;
            _ctx.SummaryRows = ScopeRows(c, scope);
            try
            {
                foreach (var eb in c.ExpressionBindings)
                {
                    if (string.IsNullOrEmpty(eb.Expression) || string.IsNullOrEmpty(eb.PropertyName)) continue;
                    object v;
                    try { v = ReportExpression.Parse(eb.Expression).Evaluate(_ctx); }
                    catch (Exception) { v = null; }
                    SetProperty(c, eb.PropertyName, v, null);
                }
                foreach (var b in c.DataBindings)
                {
                    if (string.IsNullOrEmpty(b.DataMember)) continue;
                    var label = c as XRLabel;
                    object v;
                    if (label != null && label.Summary != null && label.Summary.Running != SummaryRunning.None && b.PropertyName == "Text")
                    {
                        v = Summarize(label.Summary, b.DataMember);
                        SetProperty(c, b.PropertyName, v, label.Summary.FormatString ?? b.FormatString);
                    }
                    else
                    {
                        v = b.DataSource != null && b.DataSource != R.DataSource && (R.DataSource == null || b.DataSource.GetType() != R.DataSource.GetType()) ? GetForeign(b.DataSource, b.DataMember) : _ctx.GetValue(b.DataMember);
                        SetProperty(c, b.PropertyName, v, b.FormatString);
                    }
                }
            }
            finally { _ctx.SummaryRows = null; }
        }

        object GetForeign(object source, string member)
        {
            var tmp = new XtraReport { DataSource = source };
            var ctx = ReportDataContext.Create(tmp);
            ctx.Report = R;
            return ctx.Rows.Count > 0 ? ctx.GetValue(ctx.Rows[0], member) : null;
        }

        object Summarize(XRSummary s, string field)
        {
            string f;
            switch (s.Func)
            {
                case SummaryFunc.Count: f = "sumCount"; break;
                case SummaryFunc.Avg: f = "sumAvg"; break;
                case SummaryFunc.Max: f = "sumMax"; break;
                case SummaryFunc.Min: f = "sumMin"; break;
                case SummaryFunc.RecordNumber: f = "sumRecordNumber"; break;
                case SummaryFunc.DCount: f = "sumDCount"; break;
                // Functions not listed above fall back to a plain sum here. These include Median,
                // Var, VarP, StdDev, StdDevP, Percentage, DSum, DAvg and Custom. XtraReports
                // computes the named function instead.
                default: f = "sumSum"; break;
            }
            return ReportExpression.Parse(f + "([" + field + "])").Evaluate(_ctx);
        }

        static void SetProperty(XRControl c, string prop, object value, string format)
        {
            switch (prop)
            {
                case "Text":
                    c.Text = FormatValue(value, format ?? c.TextFormatString);
                    return;
                case "ImageSource":
                case "Image":
                    if (c is XRPictureBox) { ((XRPictureBox)c).Image = ToImage(value); return; }
                    break;
                case "Visible":
                    c.Visible = !ReportExpression.IsNull(value) && Convert.ToBoolean(value);
                    return;
            }
            var pi = c.GetType().GetProperty(prop);
            if (pi == null || !pi.CanWrite) return;
            try
            {
                object v = value;
                if (ReportExpression.IsNull(v)) { if (pi.PropertyType.IsValueType) return; v = null; }
                else if (pi.PropertyType == typeof(Color) && v is string) v = ColorTranslator.FromHtml((string)v);
                else if (pi.PropertyType.IsEnum) v = v is string ? Enum.Parse(pi.PropertyType, (string)v, true) : Enum.ToObject(pi.PropertyType, v);
                else if (pi.PropertyType == typeof(string)) v = Convert.ToString(v, CultureInfo.CurrentCulture);
                else if (!pi.PropertyType.IsInstanceOfType(v)) v = Convert.ChangeType(v, pi.PropertyType, CultureInfo.CurrentCulture);
                pi.SetValue(c, v, null);
            }
            catch (Exception) { }
        }

        internal static string FormatValue(object value, string format, string nullText = null)
        {
            if (ReportExpression.IsNull(value)) return nullText ?? "";
            if (string.IsNullOrEmpty(format)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            try
            {
                if (format.Contains("{0")) return string.Format(CultureInfo.CurrentCulture, format, value);
                var f = value as IFormattable;
                return f != null ? f.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            catch (FormatException) { return Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        static Image Snapshot(System.Windows.Forms.Control control)
        {
            if (control == null || control.Width <= 0 || control.Height <= 0) return null;
            try
            {
                var bmp = new Bitmap(control.Width, control.Height);
                bmp.SetResolution(96, 96);
                control.DrawToBitmap(bmp, new Rectangle(0, 0, control.Width, control.Height));
                return bmp;
            }
            catch (Exception) { return null; }
        }

        static readonly Dictionary<object, Image> _images = new Dictionary<object, Image>();

        internal static Image ToImage(object value)
        {
            if (ReportExpression.IsNull(value)) return null;
            if (value is Image) return (Image)value;
            if (value is DevExpress.XtraPrinting.Drawing.ImageSource) return ((DevExpress.XtraPrinting.Drawing.ImageSource)value).Image;
            lock (_images)
            {
                Image img;
                if (_images.TryGetValue(value, out img)) return img;
                try
                {
                    if (value is byte[]) img = Image.FromStream(new MemoryStream((byte[])value));
                    else if (value is string && File.Exists((string)value)) img = Image.FromFile((string)value);
                }
                catch (Exception) { img = null; }
                if (_images.Count > 200) _images.Clear();
                _images[value] = img;
                return img;
            }
        }

        // ---- page numbers ----

        void ResolvePageInfo()
        {
            int total = _doc.Pages.Count;
            foreach (var kv in _pageInfoItems)
            {
                var it = kv.Key; int n = kv.Value + it.PageNumberStart;
                string fmt = it.PageInfoFormat;
                switch (it.PageInfo)
                {
                    case PageInfo.Total:
                    case PageInfo.TotalPageCount:
                        it.Text = string.IsNullOrEmpty(fmt) ? total.ToString(CultureInfo.CurrentCulture) : SafeFormat(fmt, total, total); break;
                    case PageInfo.NumberOfTotal:
                        it.Text = SafeFormat(string.IsNullOrEmpty(fmt) ? "{0} / {1}" : fmt, n, total); break;
                    case PageInfo.RomLowNumber: it.Text = Roman(n).ToLowerInvariant(); break;
                    case PageInfo.RomHiNumber: it.Text = Roman(n); break;
                    default:
                        it.Text = string.IsNullOrEmpty(fmt) ? n.ToString(CultureInfo.CurrentCulture) : SafeFormat(fmt, n, total); break;
                }
            }
        }

        static string SafeFormat(string fmt, int a, int b)
        {
            try { return fmt.Contains("{") ? string.Format(CultureInfo.CurrentCulture, fmt, a, b) : a.ToString(fmt, CultureInfo.CurrentCulture); }
            catch (FormatException) { return a.ToString(CultureInfo.CurrentCulture); }
        }

        static string Roman(int n)
        {
            var vals = new[] { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            var syms = new[] { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < vals.Length; i++) while (n >= vals[i]) { sb.Append(syms[i]); n -= vals[i]; }
            return sb.ToString();
        }
    }
}
