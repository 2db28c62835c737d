// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraScheduler
{
    public partial class AppointmentDisplayOptions
    {
        public AppointmentTimeVisibility StartTimeVisibility { get; set; }
        public AppointmentTimeVisibility EndTimeVisibility { get; set; }
        public AppointmentSnapToCellsMode SnapToCellsMode { get; set; }
        public AppointmentContinueArrowDisplayType ContinueArrowDisplayType { get; set; }
        public AppointmentTimeDisplayType TimeDisplayType { get; set; }
        public bool AppointmentAutoHeight { get; set; }
        public int AppointmentHeight { get; set; }
        public bool ShowReminder { get; set; } = true;
    }
}
