// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraBars.Ribbon
{
    // Item links shown at the right end of the ribbon's tab row.
    public partial class RibbonQuickAccessToolbar
    {
        internal RibbonQuickAccessToolbar(RibbonControl ribbon)
        {
            Ribbon = ribbon;
            ItemLinks = new BarItemLinkCollection(ribbon.RequestRebuild);
        }

        public RibbonControl Ribbon { get; private set; }
        public BarItemLinkCollection ItemLinks { get; private set; }
    }
}
