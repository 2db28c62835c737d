// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public partial class XRControlCollection : Collection<XRControl>
    {
        readonly XRControl _owner;
        public XRControlCollection(XRControl owner) { _owner = owner; }
        public void AddRange(XRControl[] controls) { foreach (var c in controls) Add(c); }
        protected override void InsertItem(int index, XRControl item)
        {
            if (item.Parent != null && item.Parent != _owner) item.Parent.Controls.Remove(item);
            item.Parent = _owner;
            base.InsertItem(index, item);
        }
        protected override void RemoveItem(int index) { this[index].Parent = null; base.RemoveItem(index); }
        public XRControl this[string name] { get { foreach (var c in this) if (c.Name == name) return c; return null; } }
    }
}
