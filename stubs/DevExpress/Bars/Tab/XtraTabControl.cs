// Stand-in for DevExpress XtraTab (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    // A TabControl whose pages are XtraTabPages; pages with PageVisible = false are kept but not shown.
    public partial class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage lastPage, pendingPage;
        bool changing;

        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

        public new XtraTabPageCollection TabPages { get; private set; }
        /// <summary>
        /// Only stored in this stub and never drawn, whereas in DevExpress this value sets the
        /// border the tab control paints.
        /// </summary>
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                // the designer may select a page before adding it: the choice is applied when it is added
                if (value != null && base.TabPages.Contains(value)) { pendingPage = null; SelectedTab = value; }
                else pendingPage = value;
            }
        }

        public int SelectedTabPageIndex
        {
            get { var p = SelectedTabPage; return p == null ? -1 : TabPages.IndexOf(p); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        internal TabPageCollection ShownPages { get { return base.TabPages; } }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (changing || SelectedPageChanging == null || e.Cancel) return;
            var a = new TabPageChangingEventArgs(lastPage, e.TabPage as XtraTabPage);
            SelectedPageChanging(this, a);
            e.Cancel = a.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var prev = lastPage;
            lastPage = SelectedTabPage;
            if (prev != lastPage && SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs(prev, lastPage));
        }

        // Shows or hides a page, keeping the order of TabPages.
        internal void SetPageShown(XtraTabPage page, bool shown)
        {
            changing = true;
            try
            {
                if (!shown) { base.TabPages.Remove(page); return; }
                if (base.TabPages.Contains(page)) return;
                int at = 0;
                foreach (XtraTabPage p in TabPages)
                {
                    if (p == page) break;
                    if (base.TabPages.Contains(p)) at++;
                }
                base.TabPages.Insert(at, page);
            }
            finally { changing = false; }
            if (shown && page == pendingPage) SelectedTabPage = page;
            if (SelectedTabPage != lastPage) OnSelectedIndexChanged(EventArgs.Empty);
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, while DevExpress uses the pair to hold
        /// back updates until designer initialization ends.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
