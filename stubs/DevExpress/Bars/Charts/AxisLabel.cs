// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraCharts
{
    public partial class AxisLabel
    {
        public string TextPattern { get; set; }
        public int Angle { get; set; }
        public bool Visible { get; set; } = true;
    }
}
