// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraCharts
{
    public partial class PointOptions
    {
        public PointView PointView { get; set; }
        public string Pattern { get; set; }
    }
}
