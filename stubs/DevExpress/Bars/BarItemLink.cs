// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.XtraBars
{
    // One placement of an item on a bar, ribbon group, menu or status bar.
    public partial class BarItemLink
    {
        bool beginGroup, visible = true;
        string userCaption;

        public BarItemLink(BarItem item) { Item = item; }

        public BarItem Item { get; private set; }
        public BarItemLinkCollection Links { get; internal set; }
        public object Data { get; set; }
        public BarLinkUserDefines UserDefine { get; set; }
        public BarItemPaintStyle UserPaintStyle { get; set; }
        public int UserWidth { get; set; }
        public Image UserGlyph { get; set; }
        public bool MostRecentlyUsed { get; set; } = true;

        public bool BeginGroup { get { return beginGroup; } set { beginGroup = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; if (Item != null) Item.OnChanged(); } }
        public string UserCaption { get { return userCaption; } set { userCaption = value; UserDefine |= BarLinkUserDefines.Caption; if (Item != null) Item.OnChanged(); } }

        public string Caption
        {
            get { return (UserDefine & BarLinkUserDefines.Caption) != 0 && !string.IsNullOrEmpty(userCaption) ? userCaption : Item == null ? "" : Item.Caption; }
            set { UserCaption = value; }
        }

        public BarItemPaintStyle PaintStyle
        {
            get { return (UserDefine & BarLinkUserDefines.PaintStyle) != 0 ? UserPaintStyle : Item == null ? BarItemPaintStyle.Standard : Item.PaintStyle; }
        }

        void Changed() { if (Links != null) Links.OnChanged(); }
    }
}
