// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }
}
