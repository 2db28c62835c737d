// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    // A toolbar (or the status bar) of a BarManager, shown as a ToolStrip.
    public partial class Bar
    {
        bool visible = true;

        public Bar()
        {
            ItemLinks = new BarItemLinkCollection(() => { if (Manager != null) Manager.BarChanged(this); });
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public Bar(BarManager manager) : this() { if (manager != null) manager.Bars.Add(this); }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; Text = name; }

        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public Point FloatLocation { get; set; }
        public int Offset { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarItemLinkCollection ItemLinks { get; private set; }
        public LinksInfo LinksPersistInfo { get; private set; }
        internal ToolStrip Strip { get; private set; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (Strip == null) return; Strip.Visible = value; if (Strip.Parent is BarDockControl) ((BarDockControl)Strip.Parent).FitToBars(); }
        }


        internal void Rebuild()
        {
            bool status = Manager != null && Manager.StatusBar == this;
            if (Strip == null)
            {
                // With the grip hidden, a bar in this stub can't be dragged to float or to dock
                // elsewhere. DevExpress bars show a drag handle and can be moved by the user
                // unless their options forbid it.
                Strip = status ? new StatusStrip { SizingGrip = false } : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                Strip.Dock = System.Windows.Forms.DockStyle.Top;
                Strip.Text = Text;
                Strip.Tag = this;
            }
            Strip.Visible = visible;
            Strip.SuspendLayout();
            BarViews.Clear(Strip.Items);
            BarViews.Fill(Strip.Items, ItemLinks, status ? BarViews.Kind.Status : BarViews.Kind.Bar);
            Strip.ResumeLayout();
        }
    }
}
