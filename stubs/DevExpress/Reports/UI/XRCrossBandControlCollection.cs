// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public partial class XRCrossBandControlCollection : Collection<XRCrossBandControl>
    {
        readonly XRControl _owner;
        public XRCrossBandControlCollection(XRControl owner) { _owner = owner; }
        public void AddRange(XRCrossBandControl[] controls) { foreach (var c in controls) Add(c); }
        protected override void InsertItem(int index, XRCrossBandControl item) { item.Parent = _owner; base.InsertItem(index, item); }
    }
}
