// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraTreeList
{
    public partial class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }
}
