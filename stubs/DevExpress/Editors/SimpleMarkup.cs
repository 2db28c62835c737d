// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    // The small tag language of AllowHtmlString captions: <b>, <i>, <u>, <s>, <color=r, g, b|name|#rrggbb>, <size=n|+n|-n>, <br>.
    internal static partial class SimpleMarkup
    {
        sealed class Run { public string Text; public FontStyle Style; public Color Color; public float Size; public bool Break; }

        /// <summary>
        /// Only b, i, u, s, color, size and br are recognised here. Other tags that DevExpress HTML
        /// formatting renders, such as backcolor, sub, sup, href and image, do not match this
        /// pattern, so this stub draws them as plain text.
        /// </summary>
        static readonly Regex Tag = new Regex(@"<(/?)(b|i|u|s|color|size|br)(?:=([^>]*))?>", RegexOptions.IgnoreCase);

        static List<Run> Parse(string text, Font font, Color fore)
        {
            var runs = new List<Run>();
            var style = font.Style; var colors = new Stack<Color>(); var sizes = new Stack<float>();
            var color = fore; float size = font.Size;
            int pos = 0;
            foreach (Match m in Tag.Matches(text ?? ""))
            {
                if (m.Index > pos) runs.Add(new Run { Text = text.Substring(pos, m.Index - pos), Style = style, Color = color, Size = size });
                pos = m.Index + m.Length;
                bool close = m.Groups[1].Value == "/";
                string name = m.Groups[2].Value.ToLowerInvariant(), arg = m.Groups[3].Value.Trim();
                switch (name)
                {
                    case "b": style = close ? style & ~FontStyle.Bold : style | FontStyle.Bold; break;
                    case "i": style = close ? style & ~FontStyle.Italic : style | FontStyle.Italic; break;
                    case "u": style = close ? style & ~FontStyle.Underline : style | FontStyle.Underline; break;
                    case "s": style = close ? style & ~FontStyle.Strikeout : style | FontStyle.Strikeout; break;
                    case "br": runs.Add(new Run { Break = true, Size = size }); break;
                    case "color":
                        if (close) color = colors.Count > 0 ? colors.Pop() : fore;
                        else { colors.Push(color); color = ParseColor(arg, color); }
                        break;
                    case "size":
                        if (close) size = sizes.Count > 0 ? sizes.Pop() : font.Size;
                        else
                        {
                            sizes.Push(size);
                            float n;
                            if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out n)) size = arg.StartsWith("+") || arg.StartsWith("-") ? Math.Max(1f, size + n) : Math.Max(1f, n);
                        }
                        break;
                }
            }
            if (pos < (text ?? "").Length) runs.Add(new Run { Text = text.Substring(pos), Style = style, Color = color, Size = size });
            foreach (var r in runs) if (r.Text != null) r.Text = r.Text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
            return runs;
        }

        static Color ParseColor(string s, Color fallback)
        {
            var parts = s.Split(',');
            int r, g, b, a;
            if (parts.Length == 3 && int.TryParse(parts[0].Trim(), out r) && int.TryParse(parts[1].Trim(), out g) && int.TryParse(parts[2].Trim(), out b))
                return Color.FromArgb(Clamp(r), Clamp(g), Clamp(b));
            if (parts.Length == 4 && int.TryParse(parts[0].Trim(), out a) && int.TryParse(parts[1].Trim(), out r) && int.TryParse(parts[2].Trim(), out g) && int.TryParse(parts[3].Trim(), out b))
                return Color.FromArgb(Clamp(a), Clamp(r), Clamp(g), Clamp(b));
            try { var c = ColorTranslator.FromHtml(s); if (!c.IsEmpty) return c; } catch (Exception) { }
            return fallback;
        }

        static int Clamp(int v) { return Math.Max(0, Math.Min(255, v)); }


        const TextFormatFlags Flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;

        // Width including trailing spaces (which a plain measurement drops).
        static Size MeasureRun(string text, Font f)
        {
            var s = TextRenderer.MeasureText(text + ".", f, Size.Empty, Flags);
            var dot = TextRenderer.MeasureText(".", f, Size.Empty, Flags);
            return new Size(s.Width - dot.Width, s.Height);
        }

        public static Size Measure(string text, Font font)
        {
            int w = 0, h = 0, lineW = 0, lineH = font.Height;
            foreach (var r in Parse(text, font, Color.Black))
            {
                if (r.Break) { w = Math.Max(w, lineW); h += lineH; lineW = 0; lineH = font.Height; continue; }
                using (var f = new Font(font.FontFamily, r.Size, r.Style))
                {
                    var s = MeasureRun(r.Text, f);
                    lineW += s.Width; lineH = Math.Max(lineH, s.Height);
                }
            }
            return new Size(Math.Max(w, lineW), h + lineH);
        }

        public static void Draw(Graphics g, string text, Font font, Color fore, Rectangle bounds, StringAlignment align)
        {
            var size = Measure(text, font);
            int x0 = align == StringAlignment.Center ? bounds.X + (bounds.Width - size.Width) / 2 : align == StringAlignment.Far ? bounds.Right - size.Width : bounds.X;
            int x = x0, y = bounds.Y, lineH = font.Height;
            foreach (var r in Parse(text, font, fore))
            {
                if (r.Break) { x = x0; y += lineH; lineH = font.Height; continue; }
                using (var f = new Font(font.FontFamily, r.Size, r.Style))
                {
                    var s = MeasureRun(r.Text, f);
                    TextRenderer.DrawText(g, r.Text, f, new Point(x, y), r.Color, Flags);
                    x += s.Width; lineH = Math.Max(lineH, s.Height);
                }
            }
        }
    }
}
