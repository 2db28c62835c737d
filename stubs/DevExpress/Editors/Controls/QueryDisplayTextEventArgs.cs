// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors.Controls
{
    public partial class QueryDisplayTextEventArgs : System.EventArgs
    {
        public QueryDisplayTextEventArgs(object editValue, string displayText) { EditValue = editValue; DisplayText = displayText; }
        public object EditValue { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);
}
