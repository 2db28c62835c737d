// Stand-in for DevExpress XtraNavBar (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    // A side bar of groups (headers that expand/collapse) holding clickable item links.
    public partial class NavBarControl : Control, ISupportInitialize
    {
        /// <summary>
        /// ActiveGroup, ContentButtonHint, StoreDefaultPaintStyleName, OptionsNavPane and the group
        /// styles other than the large-icon ones are only stored and do not change what is shown.
        /// XtraNavBar draws the bar according to these settings.
        /// </summary>
        readonly FlowLayoutPanel panel;
        readonly ToolTip tips = new ToolTip();
        bool dirty = true, posted;
        int initCount;

        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            Items = new NavItemCollection(this);
            panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            Controls.Add(panel);
            panel.SizeChanged += (s, e) => { foreach (Control c in panel.Controls) c.Width = ItemWidth(); };
        }

        public NavBarGroupCollection Groups { get; private set; }
        public NavItemCollection Items { get; private set; }
        public NavBarGroup ActiveGroup { get; set; }
        public string ContentButtonHint { get; set; }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public bool StoreDefaultPaintStyleName { get; set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();

        public event NavBarLinkEventHandler LinkClicked;

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; Changed(); }
        public void BeginUpdate() { initCount++; }
        public void EndUpdate() { EndInit(); }

        internal void OnLinkClicked(NavBarItemLink link)
        {
            var e = new NavBarLinkEventArgs(link);
            if (link.Item != null) link.Item.RaiseClicked(e);
            if (LinkClicked != null) LinkClicked(this, e);
        }

        internal void Changed()
        {
            dirty = true;
            if (initCount > 0 || !IsHandleCreated || posted) return;
            posted = true;
            BeginInvoke(new MethodInvoker(() => { posted = false; Rebuild(); }));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Rebuild();
        }

        int ItemWidth() { return Math.Max(20, panel.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 6); }

        void Rebuild()
        {
            if (!dirty) return;
            dirty = false;
            panel.SuspendLayout();
            foreach (Control c in panel.Controls) c.Dispose();
            panel.Controls.Clear();
            foreach (NavBarGroup g in Groups)
            {
                if (!g.Visible) continue;
                var grp = g;
                var head = new Button { Text = g.Caption, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, Width = ItemWidth(), Height = 26, Font = new Font(Font, FontStyle.Bold) };
                head.Click += (s, e) => { grp.Expanded = !grp.Expanded; ActiveGroup = grp; };
                panel.Controls.Add(head);
                if (!g.Expanded) continue;
                foreach (NavBarItemLink l in g.ItemLinks)
                {
                    if (l.Item == null || !l.Item.Visible) continue;
                    var link = l;
                    bool large = g.GroupStyle == NavBarGroupStyle.LargeIconsText || g.GroupStyle == NavBarGroupStyle.LargeIconsList;
                    Image li = l.Item.LargeImage ?? DevExpress.XtraBars.BarItem.ImageAt(LargeImages, l.Item.LargeImageIndex);
                    Image si = l.Item.SmallImage ?? DevExpress.XtraBars.BarItem.ImageAt(SmallImages, l.Item.SmallImageIndex);
                    Image img = large ? (li ?? si) : (si ?? li);
                    var b = new Button
                    {
                        Text = l.Caption, Image = img, FlatStyle = FlatStyle.Flat, Enabled = l.Item.Enabled,
                        TextAlign = large ? ContentAlignment.BottomCenter : ContentAlignment.MiddleLeft,
                        ImageAlign = large ? ContentAlignment.TopCenter : ContentAlignment.MiddleLeft,
                        TextImageRelation = img == null ? TextImageRelation.Overlay : large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText,
                        Width = ItemWidth(), Height = large && img != null ? img.Height + 24 : 24
                    };
                    b.FlatAppearance.BorderSize = 0;
                    if (!string.IsNullOrEmpty(l.Item.Hint)) tips.SetToolTip(b, l.Item.Hint);
                    b.Click += (s, e) => OnLinkClicked(link);
                    panel.Controls.Add(b);
                }
            }
            panel.ResumeLayout();
        }
    }
}
