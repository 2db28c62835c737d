// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonPageCollection : Collection<RibbonPage>
    {
        readonly RibbonControl ribbon;

        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }

        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }

        public RibbonPage this[string text]
        {
            get { foreach (var p in this) if (p.Text == text || p.Name == text) return p; return null; }
        }

        RibbonControl Ribbon { get { return ribbon; } }

        protected override void InsertItem(int index, RibbonPage item)
        {
            base.InsertItem(index, item);
            item.OwnerRibbon = ribbon;
            if (Ribbon != null) Ribbon.RequestRebuild();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            if (Ribbon != null) Ribbon.RequestRebuild();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            if (Ribbon != null) Ribbon.RequestRebuild();
        }
    }
}
