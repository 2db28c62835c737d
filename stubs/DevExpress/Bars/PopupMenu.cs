// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    // A context menu of item links, shown as a ContextMenuStrip built from the links each time it opens.
    public partial class PopupMenu : Component, ISupportInitialize
    {
        ContextMenuStrip menu;

        public PopupMenu()
        {
            ItemLinks = new BarItemLinkCollection();
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public PopupMenu(IContainer container) : this() { if (container != null) container.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }

        /// <summary>
        /// Manager and Ribbon are only stored by this stub, and the menu opens as a plain
        /// ContextMenuStrip without either, whereas a DevExpress popup menu must be bound to a
        /// BarManager or RibbonControl to be shown.
        /// </summary>
        public BarManager Manager { get; set; }
        public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; private set; }
        public LinksInfo LinksPersistInfo { get; private set; }
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
        public string Name { get; set; }
        public bool Visible { get { return menu != null && menu.Visible; } }

        public event EventHandler Popup;


        // Shows the menu at a screen point.
        public void ShowPopup(Point screenPoint)
        {
            if (menu == null)
            {
                menu = new ContextMenuStrip();
            }
            menu.SuspendLayout();
            BarViews.Clear(menu.Items);
            if (ShowCaption && !string.IsNullOrEmpty(MenuCaption))
            {
                menu.Items.Add(new ToolStripLabel(MenuCaption) { Font = new Font(menu.Font, FontStyle.Bold) });
                menu.Items.Add(new ToolStripSeparator());
            }
            BarViews.Fill(menu.Items, ItemLinks, BarViews.Kind.Menu);
            menu.ResumeLayout();
            menu.Show(screenPoint);
            if (Popup != null) Popup(this, EventArgs.Empty);
        }

        public void ShowPopup(BarManager manager, Point screenPoint) { if (manager != null) Manager = manager; ShowPopup(screenPoint); }

        public void HidePopup() { if (menu != null) menu.Close(); }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && menu != null) { BarViews.Clear(menu.Items); menu.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
