// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public partial class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(System.Windows.Forms.PaintEventArgs e) { Graphics = e.Graphics; }
        public Graphics Graphics { get; private set; }
        public void FillRectangle(Brush brush, Rectangle r) { Graphics.FillRectangle(brush, r); }
        public void FillRectangle(Color color, Rectangle r) { using (var b = new SolidBrush(color)) Graphics.FillRectangle(b, r); }
        public void DrawRectangle(Pen pen, Rectangle r) { Graphics.DrawRectangle(pen, r); }
        public void DrawString(string s, Font font, Brush brush, Rectangle r, StringFormat f) { Graphics.DrawString(s, font, brush, r, f); }
        public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth) { return Graphics.MeasureString(text ?? "", font, maxWidth, format); }
        public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth, int maxHeight) { return Graphics.MeasureString(text ?? "", font, new SizeF(maxWidth, maxHeight), format); }
        /// <summary>
        /// Each call makes a new Pen that nothing here disposes; DevExpress's GraphicsCache hands
        /// out cached pens that it owns.
        /// </summary>
        public Pen GetPen(Color color) { return new Pen(color); }
        public Pen GetPen(Color color, int width) { return new Pen(color, width); }
        public void Dispose() { }
    }
}
