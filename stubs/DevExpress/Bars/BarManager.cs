// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    // Owns bars and items; shows each bar as a ToolStrip inside the BarDockControl on the bar's side of the form.
    public partial class BarManager : Component, ISupportInitialize
    {
        Control form;
        int initCount;

        public BarManager()
        {
            Items = new BarItems(i => { i.Manager = this; });
            Bars = new Bars(this);
        }

        public BarManager(IContainer container) : this() { if (container != null) container.Add(this); }

        public Bars Bars { get; private set; }
        public BarItems Items { get; private set; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarManagerCategory> Categories { get; } = new List<BarManagerCategory>();
        public List<DevExpress.XtraEditors.Repository.RepositoryItem> RepositoryItems { get; } = new List<DevExpress.XtraEditors.Repository.RepositoryItem>();
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }
        /// <summary>
        /// In this stub the value is only stored and nothing reads it, while in DevExpress it
        /// controls whether bars offer the quick customization button for adding and removing
        /// items.
        /// </summary>
        public bool AllowQuickCustomization { get; set; }

        public event ItemClickEventHandler ItemClick;

        public Control Form
        {
            get { return form; }
            set
            {
                if (form == value) return;
                if (form != null) form.HandleCreated -= FormHandleCreated;
                form = value;
                if (form != null) form.HandleCreated += FormHandleCreated;
            }
        }

        internal void RaiseItemClick(ItemClickEventArgs e) { if (ItemClick != null) ItemClick(this, e); }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; if (initCount == 0) LayoutBars(); }
        public void BeginUpdate() { initCount++; }
        public void EndUpdate() { EndInit(); }

        void FormHandleCreated(object sender, EventArgs e) { LayoutBars(); }

        internal void BarChanged(Bar bar) { if (initCount == 0 && bar.Strip != null) bar.Rebuild(); }

        // Puts every bar's ToolStrip into the dock control of its side.
        internal void LayoutBars()
        {
            if (initCount > 0) return;
            foreach (Bar bar in Bars)
            {
                BarDockControl dock = FindDock(bar.DockStyle);
                if (dock == null) continue;
                bar.Rebuild();
                if (bar.Strip.Parent != dock) dock.Controls.Add(bar.Strip);
            }
            foreach (var dock in DockControls) dock.FitToBars();
        }

        BarDockControl FindDock(BarDockStyle style)
        {
            DockStyle d = style == BarDockStyle.Bottom ? DockStyle.Bottom : style == BarDockStyle.Left ? DockStyle.Left
                : style == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
            foreach (var c in DockControls) if (c.Dock == d) { c.Manager = this; return c; }
            if (form == null) return null;
            var nc = new BarDockControl { Dock = d, Manager = this, CausesValidation = false };
            DockControls.Add(nc);
            form.Controls.Add(nc);
            return nc;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (Bar b in Bars) if (b.Strip != null) b.Strip.Dispose();
            base.Dispose(disposing);
        }
    }
}
