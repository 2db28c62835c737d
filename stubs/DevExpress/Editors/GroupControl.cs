// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    // A panel with a caption bar showing Text at the top (or left/right/bottom per CaptionLocation).
    public partial class GroupControl : PanelControl
    {
        readonly AppearanceObject appearanceCaption = new AppearanceObject();
        bool showCaption = true;
        Locations captionLocation = Locations.Top;

        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            appearanceCaption.Changed += (s, e) => { UpdateCaptionPadding(); Invalidate(); };
            UpdateCaptionPadding();
        }

        public AppearanceObject AppearanceCaption { get { return appearanceCaption; } }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; UpdateCaptionPadding(); Invalidate(); } }
        public Locations CaptionLocation { get { return captionLocation; } set { captionLocation = value; UpdateCaptionPadding(); Invalidate(); } }

        Font CaptionFont { get { return appearanceCaption.Options.UseFont ? appearanceCaption.Font : Font; } }
        int CaptionHeight { get { return showCaption ? CaptionFont.Height + 8 : 0; } }

        void UpdateCaptionPadding()
        {
            int h = CaptionHeight;
            Padding = captionLocation == Locations.Left ? new Padding(h, 2, 2, 2) : captionLocation == Locations.Right ? new Padding(2, 2, h, 2) : captionLocation == Locations.Bottom ? new Padding(2, 2, 2, h) : new Padding(2, h, 2, 2);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); UpdateCaptionPadding(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            int h = CaptionHeight;
            Rectangle r = captionLocation == Locations.Left ? new Rectangle(0, 0, h, Height) : captionLocation == Locations.Right ? new Rectangle(Width - h, 0, h, Height) : captionLocation == Locations.Bottom ? new Rectangle(0, Height - h, Width, h) : new Rectangle(0, 0, Width, h);
            var back = appearanceCaption.Options.UseBackColor && !appearanceCaption.BackColor.IsEmpty ? appearanceCaption.BackColor : SystemColors.ControlLight;
            using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, r);
            var fore = appearanceCaption.Options.UseForeColor && !appearanceCaption.ForeColor.IsEmpty ? appearanceCaption.ForeColor : ForeColor;
            var text = new Rectangle(r.X + 4, r.Y, r.Width - 8, r.Height);
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | (appearanceCaption.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : appearanceCaption.TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
            // A Left or Right caption gets its filled bar but no text in this stub, while
            // DevExpress draws the caption text turned vertical in that bar.
            if (captionLocation == Locations.Top || captionLocation == Locations.Bottom) TextRenderer.DrawText(e.Graphics, Text, CaptionFont, text, fore, flags);
        }
    }

}
