// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public partial class CustomizeAppointmentFlyoutEventArgs : EventArgs
    {
        public CustomizeAppointmentFlyoutEventArgs(Appointment appointment) { Appointment = appointment; Subject = appointment.Subject; Location = appointment.Location; Start = appointment.Start; End = appointment.End; }
        public Appointment Appointment { get; private set; }
        public string Subject { get; set; }
        public string Location { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool ShowStartDate { get; set; } = true;
        public bool ShowEndDate { get; set; } = true;
        public bool ShowLocation { get; set; } = true;
        public bool ShowReminder { get; set; } = true;
        public bool ShowSubject { get; set; } = true;
        public bool Cancel { get; set; }
    }

    public delegate void CustomizeAppointmentFlyoutEventHandler(object sender, CustomizeAppointmentFlyoutEventArgs e);
}
