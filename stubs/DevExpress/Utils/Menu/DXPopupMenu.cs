// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    // A popup menu shown as a ContextMenuStrip.
    public partial class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }
        public DXPopupMenu(string caption) : base(caption) { }

        public void ShowPopup(Control control, Point location)
        {
            var strip = new ContextMenuStrip();
            foreach (var i in Items) { if (!i.Visible) continue; if (i.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator()); strip.Items.Add(i.CreateToolStripItem()); }
            strip.Closed += (s, e) => BeginDispose(strip);
            strip.Show(control, location);
        }

        static void BeginDispose(ContextMenuStrip strip)
        {
            var t = new Timer { Interval = 1 };
            t.Tick += (s, e) => { t.Dispose(); strip.Dispose(); };
            t.Start();
        }
    }
}
