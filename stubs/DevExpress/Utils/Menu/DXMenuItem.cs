// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;

namespace DevExpress.Utils.Menu
{
    // A menu entry; Click runs when the user picks it.
    public partial class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public DXMenuItemPriority MenuItemPriority { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event EventHandler Click;
        public void PerformClick() { OnClick(); }
        protected virtual void OnClick() { var h = Click; if (h != null) h(this, EventArgs.Empty); }

        // A Windows Forms menu item doing the same.
        public virtual System.Windows.Forms.ToolStripItem CreateToolStripItem()
        {
            var t = new System.Windows.Forms.ToolStripMenuItem(Caption, Image ?? ImageOptions.ResolveImage()) { Enabled = Enabled, Visible = Visible, Tag = this };
            t.Click += (s, e) => PerformClick();
            return t;
        }
    }

}
