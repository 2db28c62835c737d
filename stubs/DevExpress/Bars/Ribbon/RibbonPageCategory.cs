// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    // Contextual pages shown after the plain pages while the category is visible.
    public partial class RibbonPageCategory : Component
    {
        bool visible = true;

        public RibbonPageCategory() { Pages = new RibbonPageCollection(this); }
        public RibbonPageCategory(string text, Color color) : this() { Text = text; Color = color; }
        public RibbonPageCategory(string text, Color color, bool visible) : this(text, color) { this.visible = visible; }

        public RibbonPageCollection Pages { get; private set; }
        public string Text { get; set; }
        public string Name { get; set; }
        public Color Color { get; set; }
        public RibbonControl Ribbon { get; internal set; }
        public bool Visible { get { return visible; } set { visible = value; if (Ribbon != null) Ribbon.RequestRebuild(); } }
    }
}
