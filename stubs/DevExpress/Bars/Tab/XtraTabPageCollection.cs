// Stand-in for DevExpress XtraTab (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraTab
{
    public partial class XtraTabPageCollection : Collection<XtraTabPage>
    {
        readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }

        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }

        public XtraTabPage this[string name]
        {
            get { foreach (var p in this) if (p.Name == name) return p; return null; }
        }

        protected override void InsertItem(int index, XtraTabPage item)
        {
            if (item == null || Contains(item)) return;
            base.InsertItem(index, item);
            item.TabControl = owner;
            if (item.PageVisible) owner.SetPageShown(item, true);
        }

        protected override void RemoveItem(int index)
        {
            var p = this[index];
            owner.SetPageShown(p, false);
            p.TabControl = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var p in this) { owner.SetPageShown(p, false); p.TabControl = null; }
            base.ClearItems();
        }
    }
}
