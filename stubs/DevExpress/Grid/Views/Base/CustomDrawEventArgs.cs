// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraGrid.Views.Base
{
    // Arguments of the custom-draw events: the Graphics and bounds of the element being painted.
    public partial class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance)
        { Graphics = graphics; Bounds = bounds; Appearance = appearance ?? new AppearanceObject(); }
        public Graphics Graphics { get; private set; }
        public GraphicsCache Cache { get { return cache ?? (cache = new GraphicsCache(Graphics)); } }
        GraphicsCache cache;
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
        public void DefaultDraw() { }
    }
    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);
}
