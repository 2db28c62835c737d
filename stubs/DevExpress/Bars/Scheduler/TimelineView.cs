// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;

namespace DevExpress.XtraScheduler
{
    public partial class TimelineView : SchedulerViewBase
    {
        public TimelineView() : this(SchedulerViewType.Timeline, "Timeline") { }
        internal TimelineView(SchedulerViewType type, string name) : base(type, name) { }
        public List<TimeScale> Scales { get; } = new List<TimeScale>();
        public int IntervalCount { get; set; } = 14;
    }
}
