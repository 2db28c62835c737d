// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    // Draws panels, borders and buttons the plain Windows way.
    public partial class ObjectPainter
    {
        public ObjectPainter() { }
        public ObjectPainter(PainterKind kind) { Kind = kind; }
        public PainterKind Kind { get; private set; }

        /// <summary>
        /// Draws with system colours and ControlPaint whatever the skin, and ignores the Hot and
        /// Selected states; DevExpress painters draw the active skin's element.
        /// </summary>
        public virtual void DrawObject(ObjectInfoArgs e)
        {
            var g = e.Graphics;
            if (g == null || e.Bounds.Width <= 0 || e.Bounds.Height <= 0) return;
            var style = e as StyleObjectInfoArgs;
            switch (Kind)
            {
                case PainterKind.GroupPanel:
                    var back = style != null && style.Appearance != null && !style.Appearance.BackColor.IsEmpty ? style.Appearance.BackColor : SystemColors.Control;
                    using (var b = new SolidBrush(back)) g.FillRectangle(b, e.Bounds);
                    break;
                case PainterKind.Border:
                    ControlPaint.DrawBorder(g, e.Bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                    break;
                case PainterKind.Button:
                    var state = (e.State & ObjectState.Disabled) != 0 ? ButtonState.Inactive : (e.State & ObjectState.Pressed) != 0 ? ButtonState.Pushed : ButtonState.Normal;
                    ControlPaint.DrawButton(g, e.Bounds, state);
                    break;
            }
        }
    }
}
