// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraScheduler.Drawing
{
    public partial class TimeRulerTickmarkTextItem
    {
        public TimeRulerTickmarkTextItem(TimeSpan timeOfDay, string text) { TimeOfDay = timeOfDay; Text = text; }
        public TimeSpan TimeOfDay { get; private set; }
        public string Text { get; set; }
    }
}
