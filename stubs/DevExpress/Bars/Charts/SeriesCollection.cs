// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraCharts
{
    public partial class SeriesCollection : Collection<Series>
    {
        readonly ChartControl owner;

        internal SeriesCollection(ChartControl owner) { this.owner = owner; }

        public void AddRange(Series[] series) { foreach (var s in series) Add(s); }

        public Series this[string name]
        {
            get { foreach (var s in this) if (s.Name == name) return s; return null; }
        }

        protected override void InsertItem(int index, Series item) { base.InsertItem(index, item); owner.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); owner.Invalidate(); }
    }
}
