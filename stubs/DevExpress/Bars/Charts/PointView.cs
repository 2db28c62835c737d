// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraCharts
{
    public enum PointView { Undefined, Argument, Values, ArgumentAndValues, SeriesName, SeriesName_Values }
}
