// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class GridBandColumnCollection : CollectionBase
    {
        public GridBandColumnCollection(GridBand band) { Band = band; }
        public GridBand Band { get; private set; }
        public BandedGridColumn this[int index] { get { return (BandedGridColumn)List[index]; } }
        public int Add(BandedGridColumn column) { if (column.OwnerBand != null && column.OwnerBand != Band) column.OwnerBand.Columns.Remove(column); return List.Contains(column) ? List.IndexOf(column) : List.Add(column); }
        public void AddRange(BandedGridColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Remove(BandedGridColumn column) { List.Remove(column); }
        public int IndexOf(BandedGridColumn column) { return List.IndexOf(column); }
        public int VisibleColumnCount { get { int n = 0; foreach (BandedGridColumn c in List) if (c.Visible) n++; return n; } }
        protected override void OnInsertComplete(int index, object value) { ((BandedGridColumn)value).OwnerBand = Band; Changed(); }
        protected override void OnRemoveComplete(int index, object value) { var c = (BandedGridColumn)value; if (c.OwnerBand == Band) c.OwnerBand = null; Changed(); }
        void Changed() { var v = Band.View; if (v != null) v.OnColumnsChanged(); }
    }
}
