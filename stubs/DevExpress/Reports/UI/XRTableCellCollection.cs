// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public partial class XRTableCellCollection : Collection<XRTableCell>
    {
        readonly XRTableRow _row;
        public XRTableCellCollection(XRTableRow row) { _row = row; }
        public void AddRange(XRTableCell[] cells) { foreach (var c in cells) Add(c); }
        protected override void InsertItem(int index, XRTableCell item) { item.Parent = _row; base.InsertItem(index, item); }
    }
}
