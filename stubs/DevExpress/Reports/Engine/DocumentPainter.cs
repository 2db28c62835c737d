// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Native
{
    // Draws a laid-out page onto any Graphics (screen, printer, bitmap), in hundredths of an inch.
    internal static partial class DocumentPainter
    {
        static Graphics _measure;

        public static Graphics MeasureGraphics
        {
            get
            {
                if (_measure == null)
                {
                    var bmp = new Bitmap(10, 10); bmp.SetResolution(100, 100);
                    _measure = Graphics.FromImage(bmp);
                    _measure.PageUnit = GraphicsUnit.Pixel;
                }
                return _measure;
            }
        }

        public static SizeF MeasureText(string text, Font font, float width, bool wrap)
        {
            lock (typeof(DocumentPainter))
            {
                using (var f = new StringFormat(wrap ? 0 : StringFormatFlags.NoWrap))
                    return MeasureGraphics.MeasureString(string.IsNullOrEmpty(text) ? " " : text, Unit(font), wrap ? new SizeF(Math.Max(1f, width), 100000f) : new SizeF(100000f, 100000f), f);
            }
        }

        static readonly System.Collections.Generic.Dictionary<Font, Font> _unitFonts = new System.Collections.Generic.Dictionary<Font, Font>();

        // The same font sized in hundredths of an inch (drawn with PageUnit = Pixel and a scale transform,
        // which libgdiplus handles where PageUnit = Inch with PageScale does not).
        static Font Unit(Font f)
        {
            lock (_unitFonts)
            {
                Font u;
                if (!_unitFonts.TryGetValue(f, out u))
                {
                    u = new Font(f.FontFamily, f.SizeInPoints * 100f / 72f, f.Style, GraphicsUnit.Pixel);
                    if (_unitFonts.Count > 500) _unitFonts.Clear();
                    _unitFonts[f] = u;
                }
                return u;
            }
        }

        // Draws the page with 1 unit = 1/100 inch = scale device pixels.
        public static void Paint(Graphics g, PrintedPage page, float scale)
        {
            var state = g.Save();
            g.PageUnit = GraphicsUnit.Pixel;
            g.ScaleTransform(scale, scale);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            foreach (var it in page.Items)
            {
                try { PaintItem(g, it); } catch (Exception ex) { if (Environment.GetEnvironmentVariable("RDEBUG") != null) Console.Error.WriteLine(ex); }
            }
            g.Restore(state);
        }

        static void PaintItem(Graphics g, PrintedItem it)
        {
            switch (it.Kind)
            {
                case PrintedItemKind.Line:
                    using (var pen = new Pen(it.ForeColor, Math.Max(0.5f, it.BorderWidth)) { DashStyle = it.Dash == DashStyle.Custom ? DashStyle.Solid : it.Dash })
                        g.DrawLine(pen, it.P1, it.P2);
                    return;
                case PrintedItemKind.Picture:
                    PaintBackground(g, it);
                    if (it.Image != null) PaintImage(g, it);
                    PaintBorders(g, it);
                    return;
                default:
                    PaintBackground(g, it);
                    if (!string.IsNullOrEmpty(it.Text) && it.Font != null)
                    {
                        var st = g.Save();
                        g.SetClip(RectangleF.Inflate(RectangleF.Union(it.Bounds, it.TextBounds), 1f, 1f), CombineMode.Intersect);
                        using (var b = new SolidBrush(it.ForeColor))
                        {
                            if (it.Angle % 360 != 0)
                            {
                                // Rotated text (counter-clockwise), turned about the box centre.
                                var tb = it.TextBounds;
                                bool quarter = Math.Abs(it.Angle % 180) == 90;
                                g.TranslateTransform(tb.X + tb.Width / 2, tb.Y + tb.Height / 2);
                                g.RotateTransform(-it.Angle);
                                float w = quarter ? tb.Height : tb.Width, h = quarter ? tb.Width : tb.Height;
                                g.DrawString(it.Text, Unit(it.Font), b, new RectangleF(-w / 2, -h / 2, w, h), it.Format ?? StringFormat.GenericDefault);
                            }
                            else g.DrawString(it.Text, Unit(it.Font), b, it.TextBounds, it.Format ?? StringFormat.GenericDefault);
                        }
                        g.Restore(st);
                    }
                    PaintBorders(g, it);
                    return;
            }
        }

        static void PaintBackground(Graphics g, PrintedItem it)
        {
            if (it.BackColor.A == 0 || it.BackColor.ToArgb() == Color.White.ToArgb()) return;
            using (var b = new SolidBrush(it.BackColor)) g.FillRectangle(b, it.Bounds);
        }

        static void PaintBorders(Graphics g, PrintedItem it)
        {
            if (it.Borders == BorderSide.None || it.BorderWidth <= 0) return;
            var r = it.Bounds;
            using (var pen = new Pen(it.BorderColor, it.BorderWidth) { DashStyle = it.Dash == DashStyle.Custom ? DashStyle.Solid : it.Dash })
            {
                if ((it.Borders & BorderSide.Left) != 0) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                if ((it.Borders & BorderSide.Top) != 0) g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                if ((it.Borders & BorderSide.Right) != 0) g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
                if ((it.Borders & BorderSide.Bottom) != 0) g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
            }
        }

        static void PaintImage(Graphics g, PrintedItem it)
        {
            var r = it.Bounds; var img = it.Image;
            var mode = g.InterpolationMode;
            if (it.Pixelated) { g.InterpolationMode = InterpolationMode.NearestNeighbor; g.PixelOffsetMode = PixelOffsetMode.Half; }
            float iw = img.Width * 100f / Math.Max(1f, img.HorizontalResolution), ih = img.Height * 100f / Math.Max(1f, img.VerticalResolution);
            RectangleF dest;
            switch (it.Sizing)
            {
                case ImageSizeMode.StretchImage: dest = r; break;
                case ImageSizeMode.ZoomImage:
                case ImageSizeMode.Squeeze:
                    {
                        float k = Math.Min(r.Width / iw, r.Height / ih);
                        if (it.Sizing == ImageSizeMode.Squeeze) k = Math.Min(1f, k);
                        dest = new RectangleF(r.X + (r.Width - iw * k) / 2, r.Y + (r.Height - ih * k) / 2, iw * k, ih * k);
                        break;
                    }
                case ImageSizeMode.CenterImage: dest = new RectangleF(r.X + (r.Width - iw) / 2, r.Y + (r.Height - ih) / 2, iw, ih); break;
                default: dest = new RectangleF(r.X, r.Y, iw, ih); break;
            }
            if (it.ImageAlign != ImageAlignment.Default && it.Sizing != ImageSizeMode.StretchImage)
            {
                string a = it.ImageAlign.ToString();
                float x = a.EndsWith("Left") ? r.X : a.EndsWith("Right") ? r.Right - dest.Width : r.X + (r.Width - dest.Width) / 2;
                float y = a.StartsWith("Top") ? r.Y : a.StartsWith("Bottom") ? r.Bottom - dest.Height : r.Y + (r.Height - dest.Height) / 2;
                dest = new RectangleF(x, y, dest.Width, dest.Height);
            }
            var st = g.Save();
            g.SetClip(r, CombineMode.Intersect);
            g.DrawImage(img, dest);
            g.Restore(st);
            g.InterpolationMode = mode;
        }

        // Renders a page to a bitmap at the given resolution (for PDF/image export).
        public static Bitmap RenderBitmap(PrintedPage page, float dpi)
        {
            var bmp = new Bitmap(Math.Max(1, (int)Math.Ceiling(page.Width * dpi / 100f)), Math.Max(1, (int)Math.Ceiling(page.Height * dpi / 100f)), PixelFormat.Format24bppRgb);
            bmp.SetResolution(dpi, dpi);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                Paint(g, page, dpi / 100f);
            }
            return bmp;
        }
    }
}
