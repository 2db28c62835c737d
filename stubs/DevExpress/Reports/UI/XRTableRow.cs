// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public partial class XRTableRow : XRControl
    {
        public XRTableRow() { Cells = new XRTableCellCollection(this); }
        public XRTableCellCollection Cells { get; private set; }
        public double Weight { get; set; } = 1;
        internal override System.Collections.Generic.IEnumerable<XRControl> Children { get { foreach (var c in Cells) yield return c; } }
        internal override bool InheritsBorders { get { return true; } }
    }
}
