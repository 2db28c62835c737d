// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.XtraScheduler
{
    public partial class TimeOfDayInterval
    {
        public TimeOfDayInterval() : this(TimeSpan.Zero, TimeSpan.FromDays(1)) { }
        public TimeOfDayInterval(TimeSpan start, TimeSpan end) { Start = start; End = end; }
        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
        public TimeSpan Duration { get { return End - Start; } }
    }
}
