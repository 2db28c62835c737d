// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonPageCategoryCollection : Collection<RibbonPageCategory>
    {
        readonly RibbonControl ribbon;

        internal RibbonPageCategoryCollection(RibbonControl ribbon) { this.ribbon = ribbon; }

        public void AddRange(RibbonPageCategory[] categories) { foreach (var c in categories) Add(c); }

        protected override void InsertItem(int index, RibbonPageCategory item)
        {
            base.InsertItem(index, item);
            item.Ribbon = ribbon;
            ribbon.RequestRebuild();
        }
    }
}
