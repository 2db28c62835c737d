// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public partial class BandCollection : Collection<Band>
    {
        readonly XtraReportBase _owner;
        public BandCollection(XtraReportBase owner) { _owner = owner; }
        public void AddRange(Band[] bands) { foreach (var b in bands) Add(b); }
        protected override void InsertItem(int index, Band item) { item.Parent = _owner; base.InsertItem(index, item); }
        public Band this[BandKind kind] { get { foreach (var b in this) if (b.BandKind == kind) return b; return null; } }
        public Band this[string name] { get { foreach (var b in this) if (b.Name == name) return b; return null; } }
    }
}
