// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        readonly RibbonPage page;

        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }

        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }

        public RibbonPageGroup this[string text]
        {
            get { foreach (var g in this) if (g.Text == text || g.Name == text) return g; return null; }
        }

        protected override void InsertItem(int index, RibbonPageGroup item)
        {
            base.InsertItem(index, item);
            item.Page = page;
            page.StructureChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Page = null;
            base.RemoveItem(index);
            page.StructureChanged();
        }

        protected override void ClearItems()
        {
            foreach (var g in this) g.Page = null;
            base.ClearItems();
            page.StructureChanged();
        }
    }
}
