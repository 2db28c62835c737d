// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    // The up/down pair of a SpinEdit: the upper half raises Up, the lower half Down.
    internal sealed partial class SpinButtons : Control
    {
        int pressed;
        public event EventHandler Up;
        public event EventHandler Down;

        public SpinButtons() { SetStyle(ControlStyles.Selectable, false); SetStyle(ControlStyles.ResizeRedraw, true); TabStop = false; }

        protected override void OnPaint(PaintEventArgs e)
        {
            int h = Height / 2;
            ControlPaint.DrawScrollButton(e.Graphics, new Rectangle(0, 0, Width, h), ScrollButton.Up, pressed == 1 ? ButtonState.Pushed : ButtonState.Normal);
            ControlPaint.DrawScrollButton(e.Graphics, new Rectangle(0, h, Width, Height - h), ScrollButton.Down, pressed == 2 ? ButtonState.Pushed : ButtonState.Normal);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || !Enabled) return;
            pressed = e.Y < Height / 2 ? 1 : 2;
            Invalidate();
            var h = pressed == 1 ? Up : Down;
            if (h != null) h(this, EventArgs.Empty);
        }

        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); pressed = 0; Invalidate(); }
    }
}
