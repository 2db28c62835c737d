// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public partial class XRTableRowCollection : Collection<XRTableRow>
    {
        readonly XRTable _table;
        public XRTableRowCollection(XRTable table) { _table = table; }
        public void AddRange(XRTableRow[] rows) { foreach (var r in rows) Add(r); }
        protected override void InsertItem(int index, XRTableRow item) { item.Parent = _table; base.InsertItem(index, item); }
    }
}
