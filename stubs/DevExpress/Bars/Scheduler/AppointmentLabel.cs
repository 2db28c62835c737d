// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.XtraScheduler
{
    public partial class AppointmentLabel
    {
        public AppointmentLabel(object id, string displayName, string menuCaption, Color color) { Id = id; DisplayName = displayName; MenuCaption = menuCaption; Color = color; }
        public object Id { get; private set; }
        public string DisplayName { get; set; }
        public string MenuCaption { get; set; }
        public Color Color { get; set; }
    }
}
