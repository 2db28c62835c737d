// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public partial class SubBandCollection : Collection<SubBand>
    {
        readonly Band _owner;
        public SubBandCollection(Band owner) { _owner = owner; }
        public void AddRange(SubBand[] bands) { foreach (var b in bands) Add(b); }
        protected override void InsertItem(int index, SubBand item) { item.Parent = _owner; base.InsertItem(index, item); }
    }
}
