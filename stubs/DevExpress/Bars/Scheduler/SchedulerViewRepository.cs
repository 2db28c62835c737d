// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraScheduler
{
    public partial class SchedulerViewRepository
    {
        internal SchedulerViewRepository(SchedulerControl control)
        {
            foreach (var v in All) v.Control = control;
        }

        public DayView DayView { get; } = new DayView();
        public WorkWeekView WorkWeekView { get; } = new WorkWeekView();
        public WeekView WeekView { get; } = new WeekView();
        public FullWeekView FullWeekView { get; } = new FullWeekView();
        public MonthView MonthView { get; } = new MonthView();
        public TimelineView TimelineView { get; } = new TimelineView();
        public YearView YearView { get; } = new YearView();
        public GanttView GanttView { get; } = new GanttView();
        public AgendaView AgendaView { get; } = new AgendaView();

        internal SchedulerViewBase[] All
        {
            get { return new SchedulerViewBase[] { DayView, WorkWeekView, WeekView, FullWeekView, MonthView, TimelineView, YearView, GanttView, AgendaView }; }
        }

        internal SchedulerViewBase Get(SchedulerViewType type)
        {
            foreach (var v in All) if (v.Type == type) return v;
            return DayView;
        }
    }
}
