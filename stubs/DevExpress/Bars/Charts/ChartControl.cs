// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    // Keeps its series and points and draws them simply: pies for pie series, otherwise
    // bars (horizontal when the diagram is Rotated) or lines over a value axis.
    public partial class ChartControl : Control, ISupportInitialize
    {
        static readonly Color[] Palette = { Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70), Color.FromArgb(44, 77, 117), Color.FromArgb(119, 44, 42) };
        readonly XYDiagram xy = new XYDiagram();
        readonly SimpleDiagram simple = new SimpleDiagram();
        readonly List<KeyValuePair<RectangleF, string>> hints = new List<KeyValuePair<RectangleF, string>>();
        readonly ToolTip tip = new ToolTip();
        string shownHint;

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Series = new SeriesCollection(this);
            BackColor = Color.White;
        }

        public SeriesCollection Series { get; private set; }
        public List<ChartTitle> Titles { get; } = new List<ChartTitle>();
        public Legend Legend { get; } = new Legend();
        /// <summary>
        /// Only stored in this stub; no series are filled from it. DevExpress binds series points
        /// to the data source.
        /// </summary>
        public object DataSource { get; set; }
        /// <summary>
        /// Ignored here: colors always come from the fixed Palette above. DevExpress picks the
        /// named palette.
        /// </summary>
        public string PaletteName { get; set; }
        public Series[] SeriesSerializable { get { var a = new Series[Series.Count]; Series.CopyTo(a, 0); return a; } set { Series.Clear(); if (value != null) Series.AddRange(value); } }

        // The diagram matching the series: XYDiagram unless the first series is a pie.
        public Diagram Diagram { get { return Series.Count > 0 && Series[0].IsPie ? (Diagram)simple : xy; } }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
        public void RefreshData() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            hints.Clear();
            var area = ClientRectangle;
            area.Inflate(-6, -6);
            foreach (var t in Titles)
            {
                if (!t.Visible || string.IsNullOrEmpty(t.Text)) continue;
                Font f = t.Font ?? new Font(Font.FontFamily, Font.Size + 4, FontStyle.Bold);
                int h = TextRenderer.MeasureText(t.Text, f).Height;
                TextRenderer.DrawText(g, t.Text, f, new Rectangle(area.X, area.Y, area.Width, h), t.TextColor.IsEmpty ? ForeColor : t.TextColor, TextFormatFlags.HorizontalCenter);
                area.Y += h + 4; area.Height -= h + 4;
            }
            var shown = new List<Series>();
            foreach (var s in Series) if (s.Visible) shown.Add(s);
            if (shown.Count == 0 || area.Width < 20 || area.Height < 20) return;
            // The legend is drawn only for a pie, listing its points. DevExpress also shows a
            // legend of series for XY charts.
            if (Legend.Visible && shown[0].IsPie)
            {
                var lr = new Rectangle(area.Right - 150, area.Y, 150, area.Height);
                area.Width -= 154;
                DrawLegend(g, lr, shown[0]);
            }
            // When the first visible series is a pie, only that one series is drawn and any
            // further series are skipped. DevExpress lays out each pie series as its own pie in
            // the simple diagram.
            if (shown[0].IsPie) DrawPie(g, area, shown[0]);
            else DrawXY(g, area, shown);
        }

        Color PointColor(Series s, int i, int seriesIndex, bool byPoint)
        {
            if (!byPoint && !s.View.Color.IsEmpty) return s.View.Color;
            if (i >= 0 && i < s.Points.Count && !s.Points[i].Color.IsEmpty) return s.Points[i].Color;
            return Palette[(byPoint ? i : seriesIndex) % Palette.Length];
        }

        void DrawLegend(Graphics g, Rectangle r, Series s)
        {
            int y = r.Y;
            for (int i = 0; i < s.Points.Count && y < r.Bottom; i++)
            {
                using (var b = new SolidBrush(PointColor(s, i, 0, true))) g.FillRectangle(b, r.X, y + 3, 10, 10);
                TextRenderer.DrawText(g, s.Points[i].Argument, Font, new Rectangle(r.X + 14, y, r.Width - 14, Font.Height + 2), ForeColor, TextFormatFlags.EndEllipsis);
                y += Font.Height + 4;
            }
        }

        void DrawPie(Graphics g, Rectangle area, Series s)
        {
            double total = 0;
            foreach (var p in s.Points) total += Math.Abs(p.Value);
            if (total <= 0) return;
            int d = Math.Min(area.Width, area.Height) - 2 * (Font.Height + 10);
            if (d < 10) return;
            var pie = new Rectangle(area.X + (area.Width - d) / 2, area.Y + (area.Height - d) / 2, d, d);
            var view = s.View as PieSeriesView;
            bool explode = view != null && view.ExplodeMode == PieExplodeMode.All;
            float angle = -90;
            string pattern = s.Label.TextPattern ?? s.PointOptions.Pattern;
            var pctOpt = s.PointOptions as PiePointOptions;
            for (int i = 0; i < s.Points.Count; i++)
            {
                SeriesPoint p = s.Points[i];
                float sweep = (float)(Math.Abs(p.Value) / total * 360);
                double mid = (angle + sweep / 2) * Math.PI / 180;
                var r = pie;
                if (explode) r.Offset((int)(Math.Cos(mid) * d * 0.04), (int)(Math.Sin(mid) * d * 0.04));
                using (var b = new SolidBrush(PointColor(s, i, 0, true))) g.FillPie(b, r, angle, sweep);
                g.DrawPie(Pens.White, r, angle, sweep);
                if (s.Label.Visible || !string.IsNullOrEmpty(s.PointOptions.Pattern))
                {
                    string text = pctOpt != null && pctOpt.PercentOptions.ValueAsPercent && string.IsNullOrEmpty(pattern)
                        ? (p.Value / total).ToString("P0") : s.Format(pattern, p, total);
                    var sz = TextRenderer.MeasureText(text, Font);
                    float rad = d / 2f + 8;
                    float cx = r.X + r.Width / 2f + (float)Math.Cos(mid) * rad;
                    float cy = r.Y + r.Height / 2f + (float)Math.Sin(mid) * rad;
                    float tx = Math.Cos(mid) >= 0 ? cx : cx - sz.Width;
                    TextRenderer.DrawText(g, text, Font, new Point((int)tx, (int)(cy - sz.Height / 2f)), s.Label.TextColor.IsEmpty ? ForeColor : s.Label.TextColor);
                }
                angle += sweep;
            }
        }

        void DrawXY(Graphics g, Rectangle area, List<Series> shown)
        {
            var args = new List<string>();
            double max = 0, min = 0;
            foreach (var s in shown)
                foreach (var p in s.Points)
                {
                    if (!args.Contains(p.Argument)) args.Add(p.Argument);
                    max = Math.Max(max, p.Value); min = Math.Min(min, p.Value);
                }
            if (args.Count == 0) return;
            if (max == min) max = min + 1;
            // room for value labels past the longest bar
            foreach (var s in shown) if (s.Label.Visible) { max += (max - min) * 0.15; break; }
            bool rotated = xy.Rotated;
            int labelW = 0;
            foreach (var a in args) labelW = Math.Max(labelW, TextRenderer.MeasureText(a, Font).Width);
            string maxText = FormatAxis(max);
            int valueW = TextRenderer.MeasureText(maxText, Font).Width;
            Rectangle plot = rotated
                ? new Rectangle(area.X + Math.Min(labelW, area.Width / 3) + 4, area.Y, area.Width - Math.Min(labelW, area.Width / 3) - 8 - valueW / 2, area.Height - Font.Height - 6)
                : new Rectangle(area.X + valueW + 6, area.Y, area.Width - valueW - 10, area.Height - Font.Height - 6);
            if (plot.Width < 10 || plot.Height < 10) return;
            Func<double, float> valuePos = v => rotated
                ? plot.X + (float)((v - min) / (max - min) * plot.Width)
                : plot.Bottom - (float)((v - min) / (max - min) * plot.Height);

            // value axis with grid lines
            for (int k = 0; k <= 4; k++)
            {
                double v = min + (max - min) * k / 4;
                float pos = valuePos(v);
                // Only AxisY's GridLines.Visible and Label.TextPattern are read here. Axis titles,
                // label angles and the Visible flags of Axis and AxisLabel are not drawn, unlike
                // DevExpress.
                if (xy.AxisY.GridLines.Visible || k == 0)
                {
                    if (rotated) g.DrawLine(Pens.Gainsboro, pos, plot.Y, pos, plot.Bottom);
                    else g.DrawLine(Pens.Gainsboro, plot.X, pos, plot.Right, pos);
                }
                string t = FormatAxis(v);
                if (rotated) TextRenderer.DrawText(g, t, Font, new Point((int)pos - TextRenderer.MeasureText(t, Font).Width / 2, plot.Bottom + 2), ForeColor);
                else TextRenderer.DrawText(g, t, Font, new Rectangle(area.X, (int)pos - Font.Height / 2, valueW + 2, Font.Height), ForeColor, TextFormatFlags.Right);
            }
            g.DrawRectangle(Pens.Gray, plot);

            float slot = (rotated ? plot.Height : plot.Width) / (float)args.Count;
            for (int i = 0; i < args.Count; i++)
            {
                float c = rotated ? plot.Bottom - (i + 0.5f) * slot : plot.X + (i + 0.5f) * slot;
                if (rotated) TextRenderer.DrawText(g, args[i], Font, new Rectangle(area.X, (int)(c - Font.Height / 2f), plot.X - area.X - 4, Font.Height), ForeColor, TextFormatFlags.Right | TextFormatFlags.EndEllipsis);
                else TextRenderer.DrawText(g, args[i], Font, new Rectangle((int)(c - slot / 2), plot.Bottom + 2, (int)slot, Font.Height), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            }

            int bars = 0;
            foreach (var s in shown) if (s.View is BarSeriesView) bars++;
            int barIndex = 0;
            for (int si = 0; si < shown.Count; si++)
            {
                Series s = shown[si];
                Color col = PointColor(s, -1, si, false);
                var line = new List<PointF>();
                // Only BarSeriesView is told apart, so an AreaSeriesView (a LineSeriesView here)
                // is drawn as an unfilled line with dots. DevExpress fills the area under the
                // line.
                bool isBar = s.View is BarSeriesView;
                double width = isBar ? ((BarSeriesView)s.View).BarWidth : 0;
                foreach (var p in s.Points)
                {
                    int i = args.IndexOf(p.Argument);
                    float c = rotated ? plot.Bottom - (i + 0.5f) * slot : plot.X + (i + 0.5f) * slot;
                    float v0 = valuePos(0), v1 = valuePos(p.Value);
                    if (isBar)
                    {
                        float bw = (float)(slot * width / Math.Max(1, bars));
                        float off = c - slot * (float)width / 2 + barIndex * bw;
                        RectangleF r = rotated
                            ? new RectangleF(Math.Min(v0, v1), off, Math.Abs(v1 - v0), bw)
                            : new RectangleF(off, Math.Min(v0, v1), bw, Math.Abs(v1 - v0));
                        using (var b = new SolidBrush(col)) g.FillRectangle(b, r);
                        hints.Add(new KeyValuePair<RectangleF, string>(r, s.Format(s.CrosshairLabelPattern ?? "{A}: {V}", p, 0)));
                        if (s.Label.Visible)
                        {
                            string t = s.Format(s.Label.TextPattern, p, 0);
                            var sz = TextRenderer.MeasureText(t, Font);
                            Point at = rotated ? new Point((int)r.Right + 2, (int)(r.Y + (r.Height - sz.Height) / 2)) : new Point((int)(r.X + (r.Width - sz.Width) / 2), (int)r.Y - sz.Height);
                            TextRenderer.DrawText(g, t, Font, at, s.Label.TextColor.IsEmpty ? ForeColor : s.Label.TextColor);
                        }
                    }
                    else
                    {
                        // Line points get a hover hint but no point label, because labels are
                        // drawn only in the bar branch above. DevExpress also draws labels for
                        // line series.
                        var pt = rotated ? new PointF(v1, c) : new PointF(c, v1);
                        line.Add(pt);
                        hints.Add(new KeyValuePair<RectangleF, string>(new RectangleF(pt.X - 5, pt.Y - 5, 10, 10), s.Format(s.CrosshairLabelPattern ?? "{A}: {V}", p, 0)));
                    }
                }
                if (isBar) barIndex++;
                if (line.Count > 1) using (var pen = new Pen(col, 2)) g.DrawLines(pen, line.ToArray());
                foreach (var pt in line) using (var b = new SolidBrush(col)) g.FillEllipse(b, pt.X - 3, pt.Y - 3, 6, 6);
            }
        }

        // Shows the point's crosshair text while the mouse is over a bar or line point.
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            string text = null;
            foreach (var h in hints) if (h.Key.Contains(e.Location)) text = h.Value;
            if (text == shownHint) return;
            shownHint = text;
            if (text == null) tip.Hide(this); else tip.Show(text, this, e.X + 12, e.Y + 12);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }

        string FormatAxis(double v)
        {
            string pattern = xy.AxisY.Label.TextPattern;
            if (!string.IsNullOrEmpty(pattern))
            {
                var m = System.Text.RegularExpressions.Regex.Match(pattern, @"\{V(?::([^}]*))?\}");
                if (m.Success) return pattern.Replace(m.Value, m.Groups[1].Success ? v.ToString(m.Groups[1].Value) : v.ToString());
            }
            return v.ToString("#,0.##");
        }
    }
}
