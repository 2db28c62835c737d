// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.XtraScheduler
{
    // A calendar entry; changes to one held in a storage raise the storage's AppointmentsChanged.
    public partial class Appointment
    {
        DateTime start, end;
        string subject, description, location;
        int labelId;

        public Appointment() : this(AppointmentType.Normal) { }
        public Appointment(AppointmentType type) { Type = type; CustomFields = new CustomFieldCollection { Changed = OnChanged }; }
        public Appointment(AppointmentType type, DateTime start, TimeSpan duration) : this(type) { this.start = start; end = start + duration; }
        public Appointment(AppointmentType type, DateTime start, DateTime end) : this(type) { this.start = start; this.end = end; }

        public AppointmentType Type { get; private set; }
        public CustomFieldCollection CustomFields { get; private set; }
        public object Id { get; set; }
        public object RowObject { get; internal set; }
        internal SchedulerDataStorage Storage { get; set; }

        public DateTime Start { get { return start; } set { var d = Duration; start = value; end = value + d; OnChanged(); } }
        public DateTime End { get { return end; } set { end = value < start ? start : value; OnChanged(); } }
        public TimeSpan Duration { get { return end - start; } set { end = start + value; OnChanged(); } }
        public string Subject { get { return subject; } set { subject = value; OnChanged(); } }
        public string Description { get { return description; } set { description = value; OnChanged(); } }
        public string Location { get { return location; } set { location = value; OnChanged(); } }
        public int LabelId { get { return labelId; } set { labelId = value; OnChanged(); } }

        public void Delete() { if (Storage != null) Storage.Appointments.Remove(this); }

        void OnChanged() { if (Storage != null) Storage.OnAppointmentChanged(this); }
    }
}
