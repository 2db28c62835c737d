// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraScheduler
{
    public partial class SchedulerPopupMenu
    {
        public string Caption { get; set; }
        public List<SchedulerMenuItem> Items { get; } = new List<SchedulerMenuItem>();
    }
}
