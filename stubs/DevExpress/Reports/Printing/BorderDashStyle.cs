// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraPrinting
{
    public enum BorderDashStyle { Solid, Dash, Dot, DashDot, DashDotDot, Double }
}
