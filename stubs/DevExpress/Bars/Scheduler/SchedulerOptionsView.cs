// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraScheduler
{
    public partial class SchedulerOptionsView
    {
        public FirstDayOfWeek FirstDayOfWeek { get; set; }
        public NavigationButtonOptions NavigationButtons { get; } = new NavigationButtonOptions();

        public partial class NavigationButtonOptions
        {
            public string PrevCaption { get; set; } = "Previous";
            public string NextCaption { get; set; } = "Next";
            public bool Visible { get; set; } = true;
        }
    }
}
