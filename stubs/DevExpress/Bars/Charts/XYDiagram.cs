// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraCharts
{
    public partial class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public bool Rotated { get; set; }
    }
}
