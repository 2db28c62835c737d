// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.XtraBars
{
    // How the designer describes a link: the item plus the link's own settings.
    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; Visible = true; }
        public LinkPersistInfo(BarItem item, bool beginGroup) : this(item) { BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item)
        {
            UserDefine = userDefine; PaintStyle = paintStyle;
        }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, Image glyph, BarItemPaintStyle paintStyle)
        {
            UserDefine = userDefine; Item = item; Caption = caption; BeginGroup = beginGroup; MostRecentlyUsed = mostRecentlyUsed;
            Visible = visible; Width = width; Glyph = glyph; PaintStyle = paintStyle;
        }

        public BarItem Item { get; set; }
        public BarLinkUserDefines UserDefine { get; set; }
        public string Caption { get; set; }
        public bool BeginGroup { get; set; }
        public bool MostRecentlyUsed { get; set; }
        public bool Visible { get; set; }
        public int Width { get; set; }
        public Image Glyph { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }

        internal BarItemLink AddTo(BarItemLinkCollection links)
        {
            var l = links.Add(Item);
            if (l == null) return null;
            l.UserDefine = UserDefine;
            if (!string.IsNullOrEmpty(Caption)) l.UserCaption = Caption;
            l.UserPaintStyle = PaintStyle;
            l.UserWidth = Width;
            l.UserGlyph = Glyph;
            l.MostRecentlyUsed = MostRecentlyUsed;
            l.Visible = Visible;
            l.BeginGroup = BeginGroup;
            return l;
        }
    }
}
