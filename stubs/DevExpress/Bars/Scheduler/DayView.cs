// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraScheduler
{
    public partial class DayView : SchedulerViewBase
    {
        public DayView() : this(SchedulerViewType.Day, "Day Calendar") { }
        internal DayView(SchedulerViewType type, string name) : base(type, name) { }

        public int DayCount { get; set; } = 1;
        public List<TimeRuler> TimeRulers { get; } = new List<TimeRuler>();
        public TimeOfDayInterval WorkTime { get; set; } = new TimeOfDayInterval(TimeSpan.FromHours(8), TimeSpan.FromHours(17));
        public TimeOfDayInterval VisibleTime { get; set; } = new TimeOfDayInterval();
        public TimeSpan TimeScale { get; set; } = TimeSpan.FromMinutes(30);
        public bool ShowWorkTimeOnly { get; set; }
        public bool ShowAllDayArea { get; set; } = true;
    }
}
