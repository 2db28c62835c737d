// Stand-in for DevExpress XtraTab (WinForms): plain Windows Forms code with the members the program calls.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public partial class XtraTabPage : TabPage
    {
        bool pageVisible = true;

        public XtraTabPage() { }
        public XtraTabPage(string text) : base(text) { }

        public XtraTabControl TabControl { get; internal set; }
        public string Tooltip { get { return ToolTipText; } set { ToolTipText = value; } }
        public System.Drawing.Image Image { get; set; }

        public bool PageVisible
        {
            get { return pageVisible; }
            set { if (pageVisible == value) return; pageVisible = value; if (TabControl != null) TabControl.SetPageShown(this, value); }
        }
    }
}
