// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraScheduler.Drawing
{
    public partial class DayHeader : SchedulerHeader
    {
        public DayHeader(TimeInterval interval, string caption, Rectangle bounds) : base(interval, caption, bounds) { }
    }
}
