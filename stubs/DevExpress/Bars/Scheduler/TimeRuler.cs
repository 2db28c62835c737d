// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.XtraScheduler
{
    public partial class TimeRuler
    {
        public TimeRulerTimeZone TimeZone { get; } = new TimeRulerTimeZone();
        public bool UseClientTimeZone { get; set; } = true;
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;

        public partial class TimeRulerTimeZone
        {
            public TimeSpan DaylightBias { get; set; }
            public string DaylightZoneName { get; set; }
            public string DisplayName { get; set; }
            public string StandardZoneName { get; set; }
            public TimeSpan UtcOffset { get; set; }
        }
    }
}
