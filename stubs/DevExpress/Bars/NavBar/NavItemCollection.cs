// Stand-in for DevExpress XtraNavBar (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar
{
    public partial class NavItemCollection : Collection<NavBarItem>
    {
        readonly NavBarControl owner;

        internal NavItemCollection(NavBarControl owner) { this.owner = owner; }

        public NavBarItem Add(string caption) { var i = new NavBarItem(caption); Add(i); return i; }
        public void AddRange(NavBarItem[] items) { foreach (var i in items) Add(i); }

        protected override void InsertItem(int index, NavBarItem item)
        {
            base.InsertItem(index, item);
            item.NavBar = owner;
            owner.Changed();
        }
    }
}
