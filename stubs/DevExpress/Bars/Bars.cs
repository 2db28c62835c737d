// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    public partial class Bars : Collection<Bar>
    {
        readonly BarManager manager;

        internal Bars(BarManager manager) { this.manager = manager; }

        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }

        public Bar this[string name]
        {
            get { foreach (var b in this) if (b.BarName == name) return b; return null; }
        }

        protected override void InsertItem(int index, Bar item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
        }
    }
}
