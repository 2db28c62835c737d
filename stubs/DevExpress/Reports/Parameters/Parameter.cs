// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraReports.Parameters
{
    public partial class Parameter : System.ComponentModel.Component
    {
        public Parameter() { }
        public string Name { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
        public System.Type Type { get; set; } = typeof(string);
        public bool Visible { get; set; } = true;
    }
}
