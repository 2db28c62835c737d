// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    // The ribbon: a strip docked at the top with one tab button per page and, under it,
    // the selected page's groups' item links as a ToolStrip of clickable buttons.
    public partial class RibbonControl : Control, ISupportInitialize
    {
        /// <summary>
        /// Group captions are painted by this stub into this bottom margin, which is left under
        /// each item, because its pages are plain Windows Forms tool strips rather than the
        /// self-drawn ribbon DevExpress renders.
        /// </summary>
        const int GroupCaptionHeight = 18;
        readonly ToolStrip header;
        readonly Dictionary<RibbonPage, ToolStrip> pageStrips = new Dictionary<RibbonPage, ToolStrip>();
        RibbonPage selectedPage;
        RibbonStatusBar statusBar;
        bool minimized, dirty = true, rebuildPosted;
        int initCount, lastWidth;

        public RibbonControl()
        {
            Items = new BarItems(i => { i.Ribbon = this; });
            Pages = new RibbonPageCollection(this);
            Toolbar = new RibbonQuickAccessToolbar(this);
            PageHeaderItemLinks = new BarItemLinkCollection(RequestRebuild);
            header = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = true };
            Controls.Add(header);
            Dock = DockStyle.Top;
            Height = 120;
        }

        public BarItems Items { get; private set; }
        public RibbonPageCollection Pages { get; private set; }
        public RibbonQuickAccessToolbar Toolbar { get; private set; }
        public BarItemLinkCollection PageHeaderItemLinks { get; private set; }
        public List<BarManagerCategory> Categories { get; } = new List<BarManagerCategory>();
        public List<DevExpress.XtraEditors.Repository.RepositoryItem> RepositoryItems { get; } = new List<DevExpress.XtraEditors.Repository.RepositoryItem>();
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public Image ApplicationIcon { get; set; }
        public object ApplicationButtonDropDownControl { get; set; }
        public RibbonPageCategoryAlignment PageCategoryAlignment { get; set; }
        public bool TransparentEditors { get; set; }

        public event ItemClickEventHandler ItemClick;
        public event EventHandler SelectedPageChanged;

        public RibbonStatusBar StatusBar
        {
            get { return statusBar; }
            set { statusBar = value; if (value != null && value.Ribbon != this) value.Ribbon = this; }
        }

        public bool Minimized
        {
            get { return minimized; }
            set { minimized = value; ShowSelectedStrip(); }
        }

        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (selectedPage == value) return;
                selectedPage = value;
                ShowSelectedStrip();
                if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty);
            }
        }

        internal List<RibbonPage> AllPages() { return new List<RibbonPage>(Pages); }

        internal void RaiseItemClick(ItemClickEventArgs e) { if (ItemClick != null) ItemClick(this, e); }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; if (initCount == 0) RequestRebuild(); }

        // Builds the strips now instead of waiting for the control to be shown.
        public void ForceInitialize()
        {
            CreateControl();
            if (dirty) Rebuild();
        }

        public void ShowApplicationButtonContentControl()
        {
            var menu = ApplicationButtonDropDownControl as PopupMenu;
            if (menu != null) menu.ShowPopup(header.PointToScreen(new Point(0, header.Height)));
        }

        // Structure changed (pages, groups, links): rebuild the strips once the control exists.
        internal void RequestRebuild()
        {
            dirty = true;
            if (initCount > 0 || !IsHandleCreated || rebuildPosted) return;
            rebuildPosted = true;
            BeginInvoke(new MethodInvoker(() => { rebuildPosted = false; if (dirty) Rebuild(); }));
        }

        // Page caption or visibility changed: only the tab buttons need refreshing.
        internal void PageChanged(RibbonPage page)
        {
            if (dirty) { RequestRebuild(); return; }
            foreach (ToolStripItem b in header.Items)
            {
                if (b.Tag != page) continue;
                b.Text = page.Text;
                b.Visible = page.Visible;
            }
            if (selectedPage == page && !page.Visible) selectedPage = null;
            ShowSelectedStrip();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (dirty) Rebuild();
        }

        void Rebuild()
        {
            dirty = false;
            SuspendLayout();
            BarViews.Clear(header.Items);
            foreach (var s in pageStrips.Values) { BarViews.Clear(s.Items); Controls.Remove(s); s.Dispose(); }
            pageStrips.Clear();

            if (ApplicationButtonDropDownControl is PopupMenu)
            {
                var app = new ToolStripButton("\u2261");
                if (ApplicationIcon != null) { app.Image = ApplicationIcon; app.DisplayStyle = ToolStripItemDisplayStyle.Image; }
                app.Click += (s, e) => ShowApplicationButtonContentControl();
                header.Items.Add(app);
            }
            foreach (RibbonPage page in AllPages())
            {
                var p = page;
                var tab = new ToolStripButton(page.Text) { Tag = page, Visible = page.Visible };
                tab.DoubleClickEnabled = true;
                tab.Click += (s, e) => { SelectedPage = p; ShowSelectedStrip(); };
                tab.DoubleClick += (s, e) => { Minimized = !Minimized; };
                header.Items.Add(tab);

                var strip = new ToolStrip
                {
                    Dock = DockStyle.Fill,
                    GripStyle = ToolStripGripStyle.Hidden,
                    AutoSize = false,
                    LayoutStyle = ToolStripLayoutStyle.Flow,
                    Padding = new Padding(0, 0, 0, 4),
                    ImageScalingSize = new Size(32, 32),
                    Visible = false
                };
                var captions = new List<KeyValuePair<List<ToolStripItem>, string>>();
                foreach (RibbonPageGroup g in page.Groups)
                {
                    if (!g.Visible || g.ItemLinks.Count == 0) continue;
                    if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator { ToolTipText = g.Text });
                    int first = strip.Items.Count;
                    BarViews.Fill(strip.Items, g.ItemLinks, BarViews.Kind.Ribbon);
                    var groupItems = new List<ToolStripItem>();
                    for (int i = first; i < strip.Items.Count; i++)
                    {
                        // each row keeps room under its items for the group captions
                        strip.Items[i].Margin = new Padding(1, 2, 1, GroupCaptionHeight);
                        groupItems.Add(strip.Items[i]);
                    }
                    captions.Add(new KeyValuePair<List<ToolStripItem>, string>(groupItems, g.Text));
                }
                // each group's caption is written under its items
                // each group's caption is written under the last row of its items
                strip.Paint += (s, e) =>
                {
                    foreach (var c in captions)
                    {
                        if (string.IsNullOrEmpty(c.Value)) continue;
                        int lastTop = -1;
                        foreach (var it in c.Key) if (it.Available && !(it is ToolStripSeparator)) lastTop = Math.Max(lastTop, it.Bounds.Top);
                        if (lastTop < 0) continue;
                        int x0 = int.MaxValue, x1 = 0, y = 0;
                        foreach (var it in c.Key)
                        {
                            if (!it.Available || it is ToolStripSeparator || it.Bounds.Top != lastTop) continue;
                            x0 = Math.Min(x0, it.Bounds.Left); x1 = Math.Max(x1, it.Bounds.Right); y = Math.Max(y, it.Bounds.Bottom);
                        }
                        var r = new Rectangle(x0, y, Math.Max(x1 - x0, 10), GroupCaptionHeight + 2);
                        TextRenderer.DrawText(e.Graphics, c.Value, strip.Font, r, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding);
                    }
                };
                pageStrips[page] = strip;
                Controls.Add(strip);
                strip.BringToFront();
            }
            int headerStart = header.Items.Count;
            BarViews.Fill(header.Items, PageHeaderItemLinks, BarViews.Kind.Bar);
            BarViews.Fill(header.Items, Toolbar.ItemLinks, BarViews.Kind.Bar);
            // The quick access toolbar's links go with the page header links at the right end of
            // the tab strip, whereas DevExpress shows the quick access toolbar in the form's title
            // bar or under the ribbon.
            for (int i = headerStart; i < header.Items.Count; i++) header.Items[i].Alignment = ToolStripItemAlignment.Right;
            ResumeLayout();
            ShowSelectedStrip();
        }

        void ShowSelectedStrip()
        {
            if (selectedPage == null || !selectedPage.Visible)
            {
                RibbonPage first = null;
                foreach (var p in AllPages()) if (p.Visible) { first = p; break; }
                selectedPage = first;
            }
            foreach (var kv in pageStrips) kv.Value.Visible = !minimized && kv.Key == selectedPage;
            foreach (ToolStripItem b in header.Items)
                if (b is ToolStripButton && b.Tag is RibbonPage) ((ToolStripButton)b).Checked = b.Tag == selectedPage;
            ToolStrip cur;
            // The height is the tab strip plus the selected page's strip wrapped to the current
            // width (at least 100) plus 4, never less than 48 + 18 = 66 pixels, and only the tab
            // strip when minimized: a strip whose wrapped height is 40 still gets 66. DevExpress
            // keeps its ribbon height and shrinks groups as the width falls, instead of wrapping
            // rows.
            int body = !minimized && selectedPage != null && pageStrips.TryGetValue(selectedPage, out cur) ? Math.Max(cur.GetPreferredSize(new Size(Math.Max(ClientSize.Width, 100), 0)).Height + 4, 48 + GroupCaptionHeight) : 0;
            Height = header.Height + body;
        }

        // rows of buttons wrap to the width: the height follows
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Width == lastWidth) return;
            lastWidth = Width;
            ShowSelectedStrip();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                BarViews.Clear(header.Items);
                foreach (var s in pageStrips.Values) BarViews.Clear(s.Items);
            }
            base.Dispose(disposing);
        }
    }
}
