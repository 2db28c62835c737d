// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevExpress.XtraScheduler
{
    public partial class AppointmentLabelCollection : Collection<AppointmentLabel>
    {
        // Creates a label, replacing one with the same id.
        public AppointmentLabel CreateNewLabel(object id, string displayName, string menuCaption, Color color)
        {
            var l = new AppointmentLabel(id, displayName, menuCaption, color);
            for (int i = 0; i < Count; i++) if (Equals(this[i].Id, id)) { this[i] = l; return l; }
            Add(l);
            return l;
        }

        public AppointmentLabel GetById(object id)
        {
            foreach (var l in this) if (Equals(l.Id, id) || (l.Id != null && id != null && l.Id.ToString() == id.ToString())) return l;
            return null;
        }
    }
}
