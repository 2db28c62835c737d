// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public partial class QueryCheckStateByValueEventArgs : System.EventArgs
    {
        public QueryCheckStateByValueEventArgs(object value) { Value = value; }
        public object Value { get; private set; }
        public CheckState CheckState { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void QueryCheckStateByValueEventHandler(object sender, QueryCheckStateByValueEventArgs e);

    public partial class QueryValueByCheckStateEventArgs : System.EventArgs
    {
        public QueryValueByCheckStateEventArgs(CheckState state) { CheckState = state; }
        public CheckState CheckState { get; private set; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void QueryValueByCheckStateEventHandler(object sender, QueryValueByCheckStateEventArgs e);
}
