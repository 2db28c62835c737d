// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    // A group of item links on a ribbon page.
    public partial class RibbonPageGroup : Component
    {
        bool visible = true;

        public RibbonPageGroup()
        {
            ItemLinks = new RibbonPageGroupItemLinkCollection(() => { if (Page != null) Page.StructureChanged(); });
        }
        public RibbonPageGroup(string text) : this() { Text = text; }

        public RibbonPageGroupItemLinkCollection ItemLinks { get; private set; }
        public RibbonPage Page { get; internal set; }
        public string Text { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Image Glyph { get; set; }
        public bool ShowCaptionButton { get; set; } = true;
        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }
        public RibbonControl Ribbon { get { return Page != null ? Page.Ribbon : null; } }

        public bool Visible { get { return visible; } set { visible = value; if (Page != null) Page.StructureChanged(); } }

    }
}
