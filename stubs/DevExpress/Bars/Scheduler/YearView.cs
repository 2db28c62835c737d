// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraScheduler
{
    public partial class YearView : SchedulerViewBase
    {
        public YearView() : base(SchedulerViewType.Year, "Year Calendar") { }
        public bool UseOptimizedScrolling { get; set; }
    }
}
