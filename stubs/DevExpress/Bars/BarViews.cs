// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    // Turns item links into ToolStrip items (buttons, labels, drop-downs, menu items) and keeps them in step with their items.
    internal static partial class BarViews
    {
        internal enum Kind { Bar, Menu, Ribbon, Status }

        sealed class ViewInfo
        {
            public BarItemLink Link;
            public Kind Kind;
        }

        public static void Fill(ToolStripItemCollection target, BarItemLinkCollection links, Kind kind)
        {
            foreach (BarItemLink link in links)
            {
                if (link.BeginGroup && target.Count > 0 && !(target[target.Count - 1] is ToolStripSeparator))
                    target.Add(new ToolStripSeparator());
                if (link.Item is BarButtonGroup)
                {
                    // A button group's links are flattened into the surrounding strip as separate
                    // items here, whereas DevExpress draws a BarButtonGroup as one compact grouped
                    // block. Inside a ribbon its links take the Bar kind.
                    Fill(target, ((BarButtonGroup)link.Item).ItemLinks, kind == Kind.Ribbon ? Kind.Bar : kind);
                    continue;
                }
                target.Add(Create(link, kind));
            }
        }

        // Removes and disposes the views of a strip so the items forget them.
        public static void Clear(ToolStripItemCollection target)
        {
            var old = new ToolStripItem[target.Count];
            target.CopyTo(old, 0);
            target.Clear();
            foreach (var v in old) v.Dispose();
        }

        static ToolStripItem Create(BarItemLink link, Kind kind)
        {
            BarItem item = link.Item;
            bool menu = kind == Kind.Menu;
            ToolStripItem v;
            if (item is BarSubItem)
            {
                var sub = (BarSubItem)item;
                ToolStripDropDownItem d = menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                FillDropDown(d, sub.ItemLinks);
                d.DropDownOpening += (s, e) => { sub.OnPopup(); FillDropDown(d, sub.ItemLinks); };
                v = d;
            }
            else if (item is BarButtonItem && ((BarButtonItem)item).DropDownControl is PopupMenu && !menu)
            {
                var b = (BarButtonItem)item;
                var pm = (PopupMenu)b.DropDownControl;
                ToolStripDropDownItem d = b.ActAsDropDown ? (ToolStripDropDownItem)new ToolStripDropDownButton() : new ToolStripSplitButton();
                FillDropDown(d, pm.ItemLinks);
                d.DropDownOpening += (s, e) => FillDropDown(d, pm.ItemLinks);
                if (d is ToolStripSplitButton) ((ToolStripSplitButton)d).ButtonClick += (s, e) => item.OnClick(link);
                v = d;
            }
            else if (item is RibbonGalleryBarItem)
            {
                var gi = (RibbonGalleryBarItem)item;
                ToolStripDropDownItem d = menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                d.DropDownItems.Add(new ToolStripMenuItem());
                d.DropDownOpening += (s, e) => FillGallery(d, gi.Gallery);
                v = d;
            }
            else if (item is BarEditItem)
            {
                var ei = (BarEditItem)item;
                var tb = new ToolStripTextBox();
                if (ei.Width > 0) tb.Width = ei.Width;
                else if (ei.EditWidth > 0) tb.Width = ei.EditWidth;
                // The item always appears as a plain text box here, whatever editor its repository
                // item describes, and the typed text is stored as a string in EditValue.
                // DevExpress instead shows the editor of the item's Edit repository item and keeps
                // that editor's value type.
                tb.TextChanged += (s, e) => { if (Convert.ToString(ei.EditValue) != tb.Text) ei.EditValue = tb.Text; };
                v = tb;
            }
            else if (item is BarStaticItem && !menu)
            {
                var lb = kind == Kind.Status ? new ToolStripStatusLabel() : new ToolStripLabel();
                if (item.Width > 0 && !((BarStaticItem)item).AutoSize) { lb.AutoSize = false; lb.Width = item.Width; }
                lb.TextAlign = ((BarStaticItem)item).TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight
                    : ((BarStaticItem)item).TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                lb.Click += (s, e) => item.OnClick(link);
                v = lb;
            }
            else
            {
                v = menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                var view = v;
                v.Click += (s, e) =>
                {
                    var b = item as BarButtonItem;
                    var pc = b == null ? null : b.DropDownControl as PopupControlContainer;
                    if (pc != null && b.ActAsDropDown && b.Enabled)
                    {
                        var owner = view.Owner;
                        pc.ShowPopup(owner == null ? Cursor.Position : owner.PointToScreen(new Point(view.Bounds.Left, view.Bounds.Bottom)));
                    }
                    else item.OnClick(link);
                };
            }
            if (item.Alignment == BarItemLinkAlignment.Right) v.Alignment = ToolStripItemAlignment.Right;
            v.Tag = new ViewInfo { Link = link, Kind = kind };
            item.Views.Add(v);
            v.Disposed += (s, e) => item.Views.Remove(v);
            Apply(v);
            return v;
        }

        static void FillDropDown(ToolStripDropDownItem d, BarItemLinkCollection links)
        {
            Clear(d.DropDownItems);
            Fill(d.DropDownItems, links, Kind.Menu);
        }

        // Lists the drop-down gallery's groups and items; clicking an item raises the gallery's ItemClick.
        static void FillGallery(ToolStripDropDownItem d, BaseGallery gallery)
        {
            Clear(d.DropDownItems);
            InDropDownGallery popup = gallery.CreateDropDown();
            foreach (GalleryItemGroup g in popup.Groups)
            {
                if (!g.Visible) continue;
                if (d.DropDownItems.Count > 0) d.DropDownItems.Add(new ToolStripSeparator());
                if (popup.ShowGroupCaption && !string.IsNullOrEmpty(g.Caption))
                    d.DropDownItems.Add(new ToolStripLabel(g.Caption) { Font = new Font(d.Font, FontStyle.Bold) });
                foreach (GalleryItem gi in g.Items)
                {
                    if (!gi.Visible) continue;
                    var it = gi;
                    var mi = new ToolStripMenuItem(gi.Caption, gi.Image) { Checked = gi.Checked, ToolTipText = gi.Hint ?? gi.Description };
                    mi.Click += (s, e) => { gallery.OnItemClick(it, popup); popup.OnItemClick(it, popup); };
                    d.DropDownItems.Add(mi);
                }
            }
        }

        // Copies the item's state (caption, image, enabled, visible, checked, hint) to its view.
        public static void Apply(ToolStripItem v)
        {
            var info = v.Tag as ViewInfo;
            if (info == null) return;
            BarItemLink link = info.Link;
            BarItem item = link.Item;
            bool large = info.Kind == Kind.Ribbon && (item.RibbonStyle & RibbonItemStyles.Large) != 0;
            if (v is ToolStripTextBox)
            {
                string t = Convert.ToString(((BarEditItem)item).EditValue);
                if (v.Text != t) v.Text = t;
            }
            else v.Text = link.Caption;
            Image img = link.UserGlyph ?? item.GetImage(large);
            if (!(v is ToolStripTextBox)) v.Image = img;
            ToolStripItemDisplayStyle ds = ToolStripItemDisplayStyle.ImageAndText;
            if (img == null) ds = ToolStripItemDisplayStyle.Text;
            else if (info.Kind == Kind.Ribbon && item.RibbonStyle == RibbonItemStyles.SmallWithoutText) ds = ToolStripItemDisplayStyle.Image;
            else if (info.Kind == Kind.Bar && link.PaintStyle == BarItemPaintStyle.Standard && !(item is BarStaticItem)) ds = ToolStripItemDisplayStyle.Image;
            else if (info.Kind == Kind.Bar && link.PaintStyle == BarItemPaintStyle.Caption) ds = ToolStripItemDisplayStyle.Text;
            if (string.IsNullOrEmpty(v.Text) && img != null) ds = ToolStripItemDisplayStyle.Image;
            if (!(v is ToolStripTextBox)) v.DisplayStyle = ds;
            if (info.Kind == Kind.Ribbon) v.ImageScaling = ToolStripItemImageScaling.None;
            if (large) v.TextImageRelation = TextImageRelation.ImageAboveText;
            v.Enabled = item.Enabled;
            v.Visible = link.Visible && (item.Visibility == BarItemVisibility.Always || item.Visibility == BarItemVisibility.OnlyInRuntime);
            string tip = item.Hint;
            if (string.IsNullOrEmpty(tip) && item.SuperTip != null) tip = item.SuperTip.ToString();
            v.ToolTipText = string.IsNullOrEmpty(tip) ? link.Caption : tip;
            bool check = item is BarCheckItem ? ((BarCheckItem)item).Checked : item is BarButtonItem && ((BarButtonItem)item).Down;
            if (v is ToolStripButton) ((ToolStripButton)v).Checked = check;
            if (v is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)v).Checked = check;
                // Only the shortcut's text is shown here; ShortcutKeys is not set, so the menu
                // item does not react to the key. In DevExpress, ItemShortcut invokes the item.
                if (item.ItemShortcut != null && item.ItemShortcut.IsExist) ((ToolStripMenuItem)v).ShortcutKeyDisplayString = item.ItemShortcut.ToString();
            }
        }
    }
}
