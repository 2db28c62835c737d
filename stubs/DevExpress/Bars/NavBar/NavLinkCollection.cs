// Stand-in for DevExpress XtraNavBar (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar
{
    public partial class NavLinkCollection : Collection<NavBarItemLink>
    {
        readonly NavBarGroup group;

        internal NavLinkCollection(NavBarGroup group) { this.group = group; }

        public NavBarItemLink Add(NavBarItem item) { var l = new NavBarItemLink(item); Add(l); return l; }
        public void AddRange(NavBarItemLink[] links) { foreach (var l in links) Add(l); }

        protected override void InsertItem(int index, NavBarItemLink item)
        {
            base.InsertItem(index, item);
            item.Group = group;
            group.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            group.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            group.Changed();
        }
    }
}
