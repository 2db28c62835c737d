// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public partial class AppointmentDisplayTextEventArgs : EventArgs
    {
        public AppointmentDisplayTextEventArgs(Appointment appointment, string text, string description) { Appointment = appointment; Text = text; Description = description; }
        public Appointment Appointment { get; private set; }
        public string Text { get; set; }
        public string Description { get; set; }
    }

    public delegate void AppointmentDisplayTextEventHandler(object sender, AppointmentDisplayTextEventArgs e);
}
