// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraPrinting
{
    // A component a PrintableComponentLink can print (the grid stands in by being a Control holding a DataGridView).
    public interface IPrintable
    {
    }
}
