// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraBars
{
    // An item holding links to other items (sub menus, button groups).
    public partial class BarLinkContainerItem : BarItem
    {
        public BarLinkContainerItem()
        {
            ItemLinks = new BarItemLinkCollection(OnChanged);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public BarItemLinkCollection ItemLinks { get; private set; }
        public LinksInfo LinksPersistInfo { get; private set; }
    }
}
