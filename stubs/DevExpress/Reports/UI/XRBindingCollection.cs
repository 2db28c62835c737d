// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public partial class XRBindingCollection : Collection<XRBinding>
    {
        public void AddRange(XRBinding[] items) { foreach (var b in items) Add(b); }
        public XRBinding Add(string propertyName, object dataSource, string dataMember) { var b = new XRBinding(propertyName, dataSource, dataMember); Add(b); return b; }
        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString) { var b = new XRBinding(propertyName, dataSource, dataMember, formatString); Add(b); return b; }
        public XRBinding this[string propertyName] { get { foreach (var b in this) if (b.PropertyName == propertyName) return b; return null; } }
    }
}
