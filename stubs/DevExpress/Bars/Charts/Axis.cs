// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraCharts
{
    public partial class Axis
    {
        public AxisLabel Label { get; } = new AxisLabel();
        public GridLines GridLines { get; } = new GridLines();
        public AxisTitle Title { get; } = new AxisTitle();
        public bool Visible { get; set; } = true;
    }
}
