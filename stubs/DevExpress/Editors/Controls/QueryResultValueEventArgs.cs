// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors.Controls
{
    public partial class QueryResultValueEventArgs : System.EventArgs
    {
        public QueryResultValueEventArgs() { }
        public QueryResultValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }

    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);
}
