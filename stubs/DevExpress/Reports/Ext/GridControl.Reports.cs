// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraGrid
{
    // The grid can be printed by a PrintableComponentLink (it prints the DataGridView it shows).
    public partial class GridControl : DevExpress.XtraPrinting.IPrintable
    {
    }
}
