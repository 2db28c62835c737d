// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid.Drawing
{
    public partial class GridPainter
    {
        static ImageCollection indicator;
        // The row-indicator images (the callers read their size to size the indicator column).
        public static ImageCollection Indicator { get { if (indicator == null) indicator = new ImageCollection { ImageSize = new Size(16, 16) }; return indicator; } }
    }
}
