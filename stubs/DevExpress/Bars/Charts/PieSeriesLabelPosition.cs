// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraCharts
{
    public enum PieSeriesLabelPosition { Inside, Outside, TwoColumns, Radial, Tangent, Columns }
}
