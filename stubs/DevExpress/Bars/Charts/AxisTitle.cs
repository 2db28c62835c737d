// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraCharts
{
    public partial class AxisTitle
    {
        public string Text { get; set; }
        public DevExpress.Utils.DefaultBoolean Visibility { get; set; }
    }
}
