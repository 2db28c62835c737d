// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraScheduler
{
    public partial class MonthView : SchedulerViewBase
    {
        public MonthView() : base(SchedulerViewType.Month, "Month Calendar") { }
        public bool CompressWeekend { get; set; } = true;
        public int WeekCount { get; set; } = 5;
    }
}
