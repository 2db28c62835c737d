// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public partial class XRTable : XRControl, System.ComponentModel.ISupportInitialize
    {
        public XRTable() { Rows = new XRTableRowCollection(this); }
        public XRTableRowCollection Rows { get; private set; }
        internal override System.Collections.Generic.IEnumerable<XRControl> Children { get { foreach (var r in Rows) yield return r; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
