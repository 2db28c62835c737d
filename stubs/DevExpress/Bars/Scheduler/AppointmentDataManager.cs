// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraScheduler
{
    public partial class AppointmentDataManager
    {
        // The data-source row an appointment was loaded from (null for appointments added in code).
        public object GetObjectRow(Appointment apt) { return apt == null ? null : apt.RowObject; }
    }
}
