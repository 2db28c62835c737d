// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraPrinting
{
    public partial class LinkCollection : Collection<object>
    {
        readonly PrintingSystem _ps;
        public LinkCollection(PrintingSystem ps) { _ps = ps; }
        public void AddRange(object[] links) { foreach (var l in links) Add(l); }
        protected override void InsertItem(int index, object item) { var l = item as LinkBase; if (l != null && l.PrintingSystem == null) l.PrintingSystem = _ps; base.InsertItem(index, item); }
    }
}
