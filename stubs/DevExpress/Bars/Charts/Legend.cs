// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraCharts
{
    public partial class Legend
    {
        public string Name { get; set; }
        public DevExpress.Utils.DefaultBoolean Visibility { get; set; }
        public bool Visible
        {
            get { return Visibility != DevExpress.Utils.DefaultBoolean.False; }
            set { Visibility = value ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False; }
        }
    }
}
