// Stand-in for DevExpress XtraNavBar (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraNavBar
{
    public partial class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
    }
}
