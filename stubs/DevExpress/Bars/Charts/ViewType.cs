// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, StackedBar, FullStackedBar, SideBySideStackedBar, Point, Line, StepLine, Spline, Area, StackedArea, Pie, Doughnut, Bar3D, Pie3D, Line3D }
}
