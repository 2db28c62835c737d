// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.Utils.Menu
{
    // A menu entry (the program only imports this namespace); Click runs when it is picked.
    public partial class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public string Caption { get; set; }
        public event EventHandler Click;
        public void PerformClick() { var h = Click; if (h != null) h(this, EventArgs.Empty); }
    }
}
