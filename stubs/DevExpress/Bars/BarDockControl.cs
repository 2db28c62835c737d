// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    // The strip along one side of the form that holds the bars docked there.
    public partial class BarDockControl : Control
    {
        public BarManager Manager { get; set; }

        internal void FitToBars()
        {
            int size = 0;
            foreach (Control c in Controls)
                if (!(c.Tag is Bar) || ((Bar)c.Tag).Visible) size += Dock == DockStyle.Left || Dock == DockStyle.Right ? c.Width : c.Height;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = size; else Height = size;
        }
    }
}
