// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.XtraEditors.Controls
{
    // Arrow pictures for editor buttons, drawn once (fonts may lack the arrow characters).
    internal static partial class EditorButtonGlyphs
    {
        static Bitmap down, up, left, right;

        public static Image For(ButtonPredefines kind)
        {
            switch (kind)
            {
                case ButtonPredefines.Combo: case ButtonPredefines.Down: case ButtonPredefines.DropDown: case ButtonPredefines.SpinDown: return down ?? (down = Arrow(0));
                case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return up ?? (up = Arrow(1));
                case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return left ?? (left = Arrow(2));
                case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return right ?? (right = Arrow(3));
                default: return null;
            }
        }

        static Bitmap Arrow(int dir)
        {
            var b = new Bitmap(7, 7);
            using (var g = Graphics.FromImage(b))
            {
                Point[] p = dir == 0 ? new[] { new Point(0, 2), new Point(6, 2), new Point(3, 5) }
                          : dir == 1 ? new[] { new Point(0, 5), new Point(6, 5), new Point(3, 2) }
                          : dir == 2 ? new[] { new Point(5, 0), new Point(5, 6), new Point(2, 3) }
                          : new[] { new Point(2, 0), new Point(2, 6), new Point(5, 3) };
                g.FillPolygon(Brushes.Black, p);
            }
            return b;
        }
    }
}
