// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraScheduler
{
    public partial class SchedulerOptionsCustomization
    {
        public UsedAppointmentType AllowAppointmentCreate { get; set; }
        public UsedAppointmentType AllowAppointmentEdit { get; set; }
        public UsedAppointmentType AllowAppointmentDelete { get; set; }
        public UsedAppointmentType AllowAppointmentDrag { get; set; }
        public UsedAppointmentType AllowAppointmentResize { get; set; }
        public bool AllowAppointmentMultiSelect { get; set; } = true;
    }
}
