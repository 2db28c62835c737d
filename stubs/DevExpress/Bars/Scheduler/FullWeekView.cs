// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraScheduler
{
    public partial class FullWeekView : DayView
    {
        public FullWeekView() : base(SchedulerViewType.FullWeek, "Full Week Calendar") { DayCount = 7; }
    }
}
