// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraTreeList
{
    public partial class TreeListOptionsCustomization
    {
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
    }
}
