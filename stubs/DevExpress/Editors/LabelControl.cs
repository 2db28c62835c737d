// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    // A label drawing Text with its Appearance; sizes itself per AutoSizeMode.
    public partial class LabelControl : BaseStyleControl
    {
        LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.Transparent;
            TabStop = false;
        }

        public LabelAutoSizeMode AutoSizeMode { get { return autoSizeMode; } set { autoSizeMode = value; AdjustSize(); } }
        bool allowHtmlString;
        public bool AllowHtmlString { get { return allowHtmlString; } set { allowHtmlString = value; AdjustSize(); Invalidate(); } }
        public bool LineVisible { get; set; }
        public LineLocation LineLocation { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public bool UseMnemonic { get; set; } = true;

        public event HyperlinkClickEventHandler HyperlinkClick;

        Font TextFont { get { return Appearance.Options.UseFont ? Appearance.Font : Font; } }

        TextFormatFlags Flags
        {
            get
            {
                var t = Appearance.TextOptions;
                var f = TextFormatFlags.Default;
                f |= t.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : t.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
                f |= t.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : t.VAlignment == VertAlignment.Center ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top;
                if (t.WordWrap == WordWrap.Wrap || autoSizeMode == LabelAutoSizeMode.Vertical) f |= TextFormatFlags.WordBreak;
                if (t.Trimming == Trimming.EllipsisCharacter || t.Trimming == Trimming.EllipsisWord) f |= TextFormatFlags.EndEllipsis;
                if (!UseMnemonic) f |= TextFormatFlags.NoPrefix;
                return f;
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var img = Appearance.Image ?? ImageOptions.Image;
            Size s;
            if (AllowHtmlString) s = SimpleMarkup.Measure(Text.Length == 0 ? " " : Text, TextFont);
            else if (autoSizeMode == LabelAutoSizeMode.Vertical) s = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, TextFont, new Size(Width, int.MaxValue), Flags);
            else s = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, TextFont, Size.Empty, Flags & ~TextFormatFlags.WordBreak);
            if (img != null) s = new Size(s.Width + img.Width + 4, Math.Max(s.Height, img.Height));
            return s + Padding.Size;
        }

        void AdjustSize()
        {
            if (autoSizeMode == LabelAutoSizeMode.None) return;
            var s = GetPreferredSize(Size.Empty);
            if (autoSizeMode == LabelAutoSizeMode.Vertical) Height = s.Height;
            else if (autoSizeMode == LabelAutoSizeMode.Horizontal) Width = s.Width;
            else Size = s;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); AdjustSize(); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); AdjustSize(); }
        protected override void OnAppearanceChanged() { base.OnAppearanceChanged(); AdjustSize(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); if (autoSizeMode == LabelAutoSizeMode.Vertical) { var h = GetPreferredSize(Size.Empty).Height; if (h != Height) Height = h; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty && Appearance.BackColor != Color.Transparent)
                using (var b = new SolidBrush(Appearance.BackColor)) e.Graphics.FillRectangle(b, ClientRectangle);
            var img = Appearance.Image ?? ImageOptions.Image;
            if (img != null)
            {
                // Only the Right values put the image right of the text; the Top and Bottom values
                // put it on the left here, while DevExpress places those above or below the text.
                bool right = ImageAlignToText >= ImageAlignToText.RightTop && ImageAlignToText <= ImageAlignToText.RightBottom;
                var ir = new Rectangle(right ? r.Right - img.Width : r.X, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
                e.Graphics.DrawImage(img, ir);
                if (right) r.Width -= img.Width + 4; else { r.X += img.Width + 4; r.Width -= img.Width + 4; }
            }
            var fore = Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty ? Appearance.ForeColor : ForeColor;
            if (!Enabled) fore = SystemColors.GrayText;
            if (AllowHtmlString)
            {
                var h = Appearance.TextOptions.HAlignment;
                SimpleMarkup.Draw(e.Graphics, Text, TextFont, fore, r, h == HorzAlignment.Center ? StringAlignment.Center : h == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near);
            }
            else TextRenderer.DrawText(e.Graphics, Text, TextFont, r, fore, Flags);
            // LineLocation is ignored here: the line always runs at mid-height from the end of the
            // text to the right edge, while DevExpress places the line by LineLocation.
            if (LineVisible)
                using (var p = new Pen(SystemColors.ControlDark))
                {
                    int y = r.Y + r.Height / 2;
                    var tw = AllowHtmlString ? SimpleMarkup.Measure(Text, TextFont).Width : TextRenderer.MeasureText(Text, TextFont).Width;
                    if (r.X + tw + 4 < r.Right) e.Graphics.DrawLine(p, r.X + tw + 4, y, r.Right, y);
                }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var h = HyperlinkClick;
            // Any click on the label raises HyperlinkClick in this stub, with the whole Text as
            // its text, while DevExpress raises it only for a click on a link in the HTML text.
            if (h != null && AllowHtmlString) h(this, new HyperlinkClickEventArgs { Text = Text });
        }
    }

}
