// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class GridBandCollection : CollectionBase
    {
        public GridBandCollection(BandedGridView view, GridBand ownerBand) { View = view; OwnerBand = ownerBand; }
        public BandedGridView View { get; private set; }
        public GridBand OwnerBand { get; private set; }
        public GridBand this[int index] { get { return (GridBand)List[index]; } }
        public GridBand this[string name] { get { return Items.FirstOrDefault(b => b.Name == name); } }
        public IEnumerable<GridBand> Items { get { return List.Cast<GridBand>(); } }
        public GridBand Add() { var b = new GridBand(); Add(b); return b; }
        public GridBand Add(GridBand band) { List.Add(band); return band; }
        public GridBand AddBand(string caption) { var b = new GridBand { Caption = caption }; Add(b); return b; }
        public void AddRange(GridBand[] bands) { foreach (var b in bands) List.Add(b); }
        public void Remove(GridBand band) { List.Remove(band); }
        public int IndexOf(GridBand band) { return List.IndexOf(band); }
        public int VisibleBandCount { get { return Items.Count(b => b.Visible); } }
        BandedGridView RootView { get { return View ?? (OwnerBand != null ? OwnerBand.View : null); } }
        protected override void OnInsertComplete(int index, object value)
        {
            var b = (GridBand)value; b.Collection = this; b.ParentBand = OwnerBand;
            if (b.VisibleIndex < 0) b.VisibleIndex = index;
            var v = RootView; if (v != null) v.OnColumnsChanged();
        }
        protected override void OnRemoveComplete(int index, object value) { ((GridBand)value).Collection = null; var v = RootView; if (v != null) v.OnColumnsChanged(); }
        protected override void OnClearComplete() { var v = RootView; if (v != null) v.OnColumnsChanged(); }
    }
}
