// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraScheduler.Drawing
{
    public partial class TimeRulerViewInfo
    {
        public List<object> Items { get; } = new List<object>();
        public Rectangle Bounds { get; internal set; }
    }
}
