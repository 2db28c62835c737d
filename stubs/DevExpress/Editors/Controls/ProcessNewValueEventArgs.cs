// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors.Controls
{
    public partial class ProcessNewValueEventArgs : System.EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue) { DisplayValue = displayValue; }
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);
}
