// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraScheduler
{
    public partial class WorkWeekView : DayView
    {
        public WorkWeekView() : base(SchedulerViewType.WorkWeek, "Work Week Calendar") { DayCount = 5; }
    }
}
