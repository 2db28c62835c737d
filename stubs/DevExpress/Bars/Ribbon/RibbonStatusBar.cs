// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    // The status bar under a ribbon form: its item links (mostly BarStaticItem captions) in a StatusStrip.
    public partial class RibbonStatusBar : Control
    {
        readonly StatusStrip strip;
        RibbonControl ribbon;
        bool dirty = true;

        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection(Changed);
            strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
            Controls.Add(strip);
            Dock = DockStyle.Bottom;
            // A fixed starting height in this stub; DevExpress sizes its status bar from its skin
            // and items instead.
            Height = 25;
        }

        public BarItemLinkCollection ItemLinks { get; private set; }

        public RibbonControl Ribbon
        {
            get { return ribbon; }
            set { ribbon = value; if (value != null && value.StatusBar != this) value.StatusBar = this; }
        }

        void Changed()
        {
            bool was = dirty;
            dirty = true;
            if (!was && IsHandleCreated) BeginInvoke(new MethodInvoker(Rebuild));
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            Rebuild();
        }

        void Rebuild()
        {
            if (!dirty) return;
            dirty = false;
            strip.SuspendLayout();
            BarViews.Clear(strip.Items);
            BarViews.Fill(strip.Items, ItemLinks, BarViews.Kind.Status);
            strip.ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) BarViews.Clear(strip.Items);
            base.Dispose(disposing);
        }
    }
}
