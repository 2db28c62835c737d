// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraReports.UI
{
    public partial class XRSummary
    {
        public XRSummary() { }
        public XRSummary(SummaryRunning running) { Running = running; }
        public XRSummary(SummaryRunning running, SummaryFunc func, string formatString) { Running = running; Func = func; FormatString = formatString; }
        public SummaryRunning Running { get; set; }
        public SummaryFunc Func { get; set; } = SummaryFunc.Sum;
        public string FormatString { get; set; }
    }
}
