// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;

namespace DevExpress.XtraScheduler
{
    public partial class SchedulerStorage : SchedulerDataStorage
    {
        public SchedulerStorage() { }
        public SchedulerStorage(IContainer container) : base(container) { }
    }
}
