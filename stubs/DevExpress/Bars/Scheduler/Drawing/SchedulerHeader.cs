// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraScheduler.Drawing
{
    public partial class SchedulerHeader
    {
        public SchedulerHeader(TimeInterval interval, string caption, Rectangle bounds) { Interval = interval; Caption = caption; Bounds = bounds; }
        public TimeInterval Interval { get; private set; }
        public string Caption { get; set; }
        public Rectangle Bounds { get; private set; }
    }
}
