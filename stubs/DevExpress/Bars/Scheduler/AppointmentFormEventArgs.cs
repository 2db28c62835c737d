// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public partial class AppointmentFormEventArgs : EventArgs
    {
        public AppointmentFormEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; private set; }
        public bool Handled { get; set; }
        public bool ReadOnly { get; set; }
        public DialogResult DialogResult { get; set; }
    }

    public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);
}
