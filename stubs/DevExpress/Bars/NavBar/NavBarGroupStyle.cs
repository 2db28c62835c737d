// Stand-in for DevExpress XtraNavBar (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, SmallIconsText, SmallIconsList, LargeIconsText, LargeIconsList, ControlContainer }
}
