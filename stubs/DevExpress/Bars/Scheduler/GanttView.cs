// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;

namespace DevExpress.XtraScheduler
{
    public partial class GanttView : TimelineView
    {
        public GanttView() : base(SchedulerViewType.Gantt, "Gantt View") { }
    }
}
