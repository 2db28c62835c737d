// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.Utils.Menu
{
    public partial class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption) : base(caption) { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { Checked = check; }
        public DXMenuCheckItem(string caption, bool check, System.Drawing.Image image, EventHandler checkedChanged) : base(caption, null, image) { Checked = check; if (checkedChanged != null) CheckedChanged += checkedChanged; }
        public bool Checked { get; set; }
        public event EventHandler CheckedChanged;
        protected override void OnClick() { Checked = !Checked; var h = CheckedChanged; if (h != null) h(this, EventArgs.Empty); base.OnClick(); }
        public override System.Windows.Forms.ToolStripItem CreateToolStripItem()
        {
            var t = (System.Windows.Forms.ToolStripMenuItem)base.CreateToolStripItem();
            t.Checked = Checked;
            return t;
        }
    }
}
