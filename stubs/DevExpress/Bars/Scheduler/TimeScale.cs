// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraScheduler
{
    public partial class TimeScale
    {
        public string DisplayName { get; set; }
        public string MenuCaption { get; set; }
        public string DisplayFormat { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
    }
}
