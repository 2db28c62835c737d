// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraReports.UI
{
    public enum SummaryFunc { Avg, Count, Sum, RecordNumber, Percentage, Max, Min, Median, Var, VarP, StdDev, StdDevP, DCount, DAvg, DSum, RunningSum, Custom }
}
