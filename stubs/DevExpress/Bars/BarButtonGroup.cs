// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraBars
{
    // A row of buttons shown together; its links are placed inline where the group is placed.
    public partial class BarButtonGroup : BarLinkContainerItem
    {
    }
}
