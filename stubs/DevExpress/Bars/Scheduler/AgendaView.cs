// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraScheduler
{
    public partial class AgendaView : SchedulerViewBase
    {
        public AgendaView() : base(SchedulerViewType.Agenda, "Agenda") { }
        public int DayCount { get; set; } = 7;
    }
}
