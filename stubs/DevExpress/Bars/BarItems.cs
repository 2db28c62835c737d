// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    // The items a BarManager or RibbonControl owns.
    public partial class BarItems : Collection<BarItem>
    {
        readonly Action<BarItem> added;

        public BarItems() { }
        internal BarItems(Action<BarItem> added) { this.added = added; }

        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }

        public BarCheckItem CreateCheckItem(string caption, bool check)
        {
            var item = new BarCheckItem { Caption = caption, Checked = check };
            Add(item);
            return item;
        }

        public BarItem this[string name]
        {
            get { foreach (var i in this) if (i.Name == name) return i; return null; }
        }

        protected override void InsertItem(int index, BarItem item)
        {
            if (item == null || Contains(item)) return;
            base.InsertItem(index, item);
            if (added != null) added(item);
        }
    }
}
