// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraTreeList
{
    public partial class TreeListOptionsPrint
    {
        public bool UsePrintStyles { get; set; } = true;
        public bool PrintTree { get; set; } = true;
        public bool PrintTreeButtons { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
    }
}
