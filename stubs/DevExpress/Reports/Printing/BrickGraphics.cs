// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraPrinting
{
    // Collects what a CreateXxxArea handler draws (in hundredths of an inch, relative to the area's top-left).
    public partial class BrickGraphics
    {
        internal readonly List<PrintedItem> Items = new List<PrintedItem>();
        internal BrickGraphics(SizeF clientPageSize) { ClientPageSize = clientPageSize; Font = new Font("Tahoma", 8f); StringFormat = new BrickStringFormat(StringAlignment.Near); BackColor = Color.Transparent; ForeColor = Color.Black; BorderColor = Color.Black; }
        public SizeF ClientPageSize { get; private set; }
        public BrickStringFormat StringFormat { get; set; }
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; } = 1f;
        public GraphicsUnit PageUnit { get; set; } = GraphicsUnit.Document;

        internal float Bottom { get { float b = 0; foreach (var i in Items) if (i.Bounds.Bottom > b) b = i.Bounds.Bottom; return b; } }

        /// <summary>
        /// Returns the recorded item, where DevExpress returns a TextBrick.
        /// </summary>
        public object DrawString(string text, Color foreColor, RectangleF rect, BorderSide sides)
        {
            var it = PrintedItem.Box(rect);
            it.Text = text; it.Font = Font; it.ForeColor = foreColor; it.BackColor = BackColor; it.Borders = sides; it.BorderColor = BorderColor; it.BorderWidth = BorderWidth;
            it.Format = (StringFormat)StringFormat.Value.Clone(); it.TextBounds = rect;
            Items.Add(it);
            return it;
        }
    }
}
