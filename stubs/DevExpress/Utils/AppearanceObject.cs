// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    // Colours, font and text layout of one element; setting a value marks it as used, like the designer expects.
    public partial class AppearanceObject
    {
        Color backColor, backColor2, foreColor, borderColor;
        Font font;
        Image image;

        public AppearanceObject()
        {
            Options = CreateOptions(); TextOptions = new TextOptions();
            Options.Changed += (s, e) => OnChanged();
            TextOptions.Changed += (s, e) => OnChanged();
        }
        public AppearanceObject(string name) : this() { Name = name; }

        protected virtual AppearanceOptions CreateOptions() { return new AppearanceOptions(); }

        public string Name { get; set; }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        public LinearGradientMode GradientMode { get; set; }

        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; OnChanged(); } }
        public Font Font { get { return font ?? System.Windows.Forms.Control.DefaultFont; } set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Image Image { get { return image; } set { image = value; Options.UseImage = value != null; OnChanged(); } }

        public event EventHandler Changed;
        protected virtual void OnChanged() { var h = Changed; if (h != null) h(this, EventArgs.Empty); }

        public virtual void Assign(AppearanceObject source)
        {
            if (source == null) return;
            backColor = source.backColor; backColor2 = source.backColor2; foreColor = source.foreColor; borderColor = source.borderColor; font = source.font; image = source.image;
            GradientMode = source.GradientMode;
            Options.Assign(source.Options); TextOptions.Assign(source.TextOptions);
            OnChanged();
        }

        public virtual void Reset()
        {
            backColor = backColor2 = foreColor = borderColor = Color.Empty; font = null; image = null;
            Options.Assign(new AppearanceOptions()); TextOptions.Reset();
            OnChanged();
        }

        public StringFormat GetStringFormat() { return TextOptions.GetStringFormat(); }
        public Font GetFont() { return Font; }

        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds)
        {
            using (var b = new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor))
                cache.Graphics.DrawString(text, Font, b, bounds, GetStringFormat());
        }

        /// <summary>
        /// Fills with BackColor alone, ignoring BackColor2 and GradientMode; DevExpress paints a
        /// gradient when BackColor2 is set.
        /// </summary>
        public void FillRectangle(Drawing.GraphicsCache cache, Rectangle bounds)
        {
            if (BackColor.IsEmpty) return;
            using (var b = new SolidBrush(BackColor)) cache.Graphics.FillRectangle(b, bounds);
        }

        // Copies what is set here onto a Windows Forms control.
        public void ApplyTo(System.Windows.Forms.Control c)
        {
            if (c == null) return;
            if (Options.UseBackColor && !backColor.IsEmpty) c.BackColor = backColor;
            if (Options.UseForeColor && !foreColor.IsEmpty) c.ForeColor = foreColor;
            if (Options.UseFont && font != null) c.Font = font;
        }
    }
}
