// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Native
{
    // One thing drawn on a page: a box (fill, borders, text), a line or a picture.
    internal partial class PrintedItem
    {
        public PrintedItemKind Kind;
        public RectangleF Bounds;
        public RectangleF TextBounds;
        public string Text;
        public Font Font;
        public StringFormat Format;
        public Color ForeColor = Color.Black, BackColor = Color.Transparent, BorderColor = Color.Black;
        public BorderSide Borders;
        public float BorderWidth = 1f;
        public DashStyle Dash;
        public PointF P1, P2;
        public Image Image;
        public ImageSizeMode Sizing;
        public ImageAlignment ImageAlign;
        public float Angle;
        public bool Pixelated;
        // Page numbers are filled in once the page count is known.
        public PageInfo PageInfo;
        public string PageInfoFormat;
        public int PageNumberStart = 1;

        public static PrintedItem Box(RectangleF r) { return new PrintedItem { Kind = PrintedItemKind.Box, Bounds = r, TextBounds = r }; }
        public static PrintedItem Line(PointF p1, PointF p2, Color color, float width, DashStyle dash)
        {
            return new PrintedItem { Kind = PrintedItemKind.Line, P1 = p1, P2 = p2, ForeColor = color, BorderWidth = width, Dash = dash, Bounds = RectangleF.FromLTRB(System.Math.Min(p1.X, p2.X), System.Math.Min(p1.Y, p2.Y), System.Math.Max(p1.X, p2.X), System.Math.Max(p1.Y, p2.Y)) };
        }
        public static PrintedItem Picture(RectangleF r, Image image, ImageSizeMode sizing) { return new PrintedItem { Kind = PrintedItemKind.Picture, Bounds = r, Image = image, Sizing = sizing }; }

        public void Shift(float dy) { Bounds.Y += dy; TextBounds.Y += dy; P1.Y += dy; P2.Y += dy; }

        // Makes the item taller by dy (a line's lower end moves down).
        public void Stretch(float dy)
        {
            Bounds.Height += dy; TextBounds.Height += dy;
            if (Kind != PrintedItemKind.Line) return;
            if (System.Math.Abs(P1.Y - P2.Y) < 0.01f) { P1.Y += dy / 2; P2.Y += dy / 2; }
            else if (P2.Y > P1.Y) P2.Y += dy; else P1.Y += dy;
        }

        public PrintedItem Offset(float dx, float dy)
        {
            var c = (PrintedItem)MemberwiseClone();
            c.Bounds.Offset(dx, dy); c.TextBounds.Offset(dx, dy);
            c.P1 = new PointF(P1.X + dx, P1.Y + dy); c.P2 = new PointF(P2.X + dx, P2.Y + dy);
            return c;
        }
    }
}
