// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraScheduler
{
    public partial class SchedulerViewBase
    {
        bool enabled = true;
        internal SchedulerControl Control;

        internal SchedulerViewBase(SchedulerViewType type, string name) { Type = type; DisplayName = name; ShortDisplayName = name; }

        public SchedulerViewType Type { get; private set; }
        public string DisplayName { get; set; }
        public string ShortDisplayName { get; set; }
        public string MenuCaption { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; if (Control != null) Control.Invalidate(); } }
        public ViewAppearance Appearance { get; } = new ViewAppearance();
        public AppointmentDisplayOptions AppointmentDisplayOptions { get; } = new AppointmentDisplayOptions();
        public CellsAutoHeightOptions CellsAutoHeightOptions { get; } = new CellsAutoHeightOptions();

        public partial class ViewAppearance
        {
            public DevExpress.Utils.AppearanceObject Appointment { get; } = new DevExpress.Utils.AppearanceObject();
            public DevExpress.Utils.AppearanceObject HeaderCaption { get; } = new DevExpress.Utils.AppearanceObject();
        }
    }
}
