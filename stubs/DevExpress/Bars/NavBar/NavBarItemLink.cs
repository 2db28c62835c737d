// Stand-in for DevExpress XtraNavBar (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraNavBar
{
    public partial class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }

        public NavBarItem Item { get; private set; }
        public NavBarGroup Group { get; internal set; }
        public NavBarControl NavBar { get { return Group != null ? Group.NavBar : Item != null ? Item.NavBar : null; } }
        public string Caption { get { return Item == null ? "" : Item.Caption; } }
        public bool Visible { get { return Item != null && Item.Visible; } }

        public void PerformClick() { if (NavBar != null) NavBar.OnLinkClicked(this); else if (Item != null) Item.RaiseClicked(new NavBarLinkEventArgs(this)); }
    }
}
