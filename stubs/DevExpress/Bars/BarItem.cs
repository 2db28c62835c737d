// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    // An item (command) shown by one or more links on bars, ribbon groups, menus or the status bar.
    public partial class BarItem : Component
    {
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility = BarItemVisibility.Always;
        Image glyph, largeGlyph;
        int imageIndex = -1, largeImageIndex = -1;
        string hint;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public BarItem() { }

        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Description { get; set; }
        public Guid CategoryGuid { get; set; }
        public BarManagerCategory Category { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles Border { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public int Width { get; set; }
        /// <summary>
        /// GetImage in this stub never reads this index, so a disabled item keeps its normal image.
        /// In DevExpress, this index picks the image shown while the item is disabled.
        /// </summary>
        public int ImageIndexDisabled { get; set; } = -1;

        // The BarManager or RibbonControl whose Items hold this item.
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; internal set; }

        public string Caption { get { return caption; } set { caption = value ?? ""; OnChanged(); } }
        public string Hint { get { return hint; } set { hint = value; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; OnChanged(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; OnChanged(); } }
        public Image LargeGlyph { get { return largeGlyph; } set { largeGlyph = value; OnChanged(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; OnChanged(); } }
        public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; OnChanged(); } }

        public event ItemClickEventHandler ItemClick;

        // The links that show this item (one per bar/group/menu it is placed on).
        public List<BarItemLink> Links { get; } = new List<BarItemLink>();

        public void PerformClick() { OnClick(Links.Count > 0 ? Links[0] : null); }

        protected internal virtual void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            var e = new ItemClickEventArgs(this, link);
            if (ItemClick != null) ItemClick(this, e);
            if (Ribbon != null) Ribbon.RaiseItemClick(e);
            if (Manager != null) Manager.RaiseItemClick(e);
        }

        // Image taken from Glyph or the owner's image list.
        internal Image GetImage(bool large)
        {
            if (large)
            {
                if (largeGlyph != null) return largeGlyph;
                Image li = ImageAt(Ribbon != null ? Ribbon.LargeImages : Manager != null ? Manager.LargeImages : null, largeImageIndex);
                if (li != null) return li;
            }
            if (glyph != null) return glyph;
            return ImageAt(Ribbon != null ? Ribbon.Images : Manager != null ? Manager.Images : null, imageIndex);
        }

        internal static Image ImageAt(object images, int index)
        {
            if (index < 0 || images == null) return null;
            ImageList.ImageCollection col = null;
            if (images is DevExpress.Utils.ImageCollection) col = ((DevExpress.Utils.ImageCollection)images).ImageList.Images;
            else if (images is ImageList) col = ((ImageList)images).Images;
            if (col == null || index >= col.Count) return null;
            return col[index];
        }

        protected internal void OnChanged()
        {
            foreach (var v in Views.ToArray()) BarViews.Apply(v);
        }
    }
}
