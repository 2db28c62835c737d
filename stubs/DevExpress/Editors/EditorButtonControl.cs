// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    // A flat button drawn beside an editor's text (never takes the focus from the text).
    internal sealed partial class EditorButtonControl : Control
    {
        bool pressed, hot;

        public EditorButtonControl()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, false);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            TabStop = false;
        }

        public Image Image { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            var r = ClientRectangle;
            ControlPaint.DrawButton(e.Graphics, r, !Enabled ? ButtonState.Inactive : pressed && hot ? ButtonState.Pushed : ButtonState.Normal);
            if (Image != null)
            {
                var ir = new Rectangle(r.X + (r.Width - Image.Width) / 2, r.Y + (r.Height - Image.Height) / 2, Image.Width, Image.Height);
                if (Enabled) e.Graphics.DrawImage(Image, ir); else ControlPaint.DrawImageDisabled(e.Graphics, Image, ir.X, ir.Y, BackColor);
            }
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (e.Button == MouseButtons.Left) { pressed = hot = true; Capture = true; Invalidate(); } }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (pressed) { bool h = ClientRectangle.Contains(e.Location); if (h != hot) { hot = h; Invalidate(); } } }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool click = pressed && ClientRectangle.Contains(e.Location);
            pressed = false; Capture = false; Invalidate();
            base.OnMouseUp(e);
            if (click) OnClick(EventArgs.Empty);
        }
        protected override void OnMouseClick(MouseEventArgs e) { }
        protected override void OnClick(EventArgs e) { if (Enabled) base.OnClick(e); }
    }
}
