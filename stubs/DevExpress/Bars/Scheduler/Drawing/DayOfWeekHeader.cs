// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraScheduler.Drawing
{
    public partial class DayOfWeekHeader : SchedulerHeader
    {
        public DayOfWeekHeader(TimeInterval interval, string caption, Rectangle bounds) : base(interval, caption, bounds) { }
        public DayOfWeek DayOfWeek { get { return Interval.Start.DayOfWeek; } }
    }
}
