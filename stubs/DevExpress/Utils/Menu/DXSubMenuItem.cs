// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Utils.Menu
{
    public partial class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        public override System.Windows.Forms.ToolStripItem CreateToolStripItem()
        {
            var t = (System.Windows.Forms.ToolStripMenuItem)base.CreateToolStripItem();
            foreach (var i in Items) { if (!i.Visible) continue; if (i.BeginGroup && t.DropDownItems.Count > 0) t.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator()); t.DropDownItems.Add(i.CreateToolStripItem()); }
            return t;
        }
    }
}
