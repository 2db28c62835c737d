// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    // A grid view whose columns are arranged in bands: the columns show in band order.
    public partial class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this, null); OptionsBand = new BandedGridOptionsBand(); }
        public BandedGridView(GridControl grid) : this() { GridControl = grid; }
        public GridBandCollection Bands { get; private set; }
        public BandedGridOptionsBand OptionsBand { get; private set; }
        public int BandPanelRowHeight { get; set; } = -1;
        public int MinBandPanelRowCount { get; set; } = 1;

        internal override IEnumerable<GridColumn> OrderedVisibleColumns()
        {
            var result = new List<GridColumn>();
            foreach (var b in Bands.Items.Where(b => b.Visible).OrderBy(b => b.VisibleIndex < 0 ? int.MaxValue : b.VisibleIndex)) Collect(b, result);
            if (Bands.Count == 0) return base.OrderedVisibleColumns();
            return result;
        }
        static void Collect(GridBand band, List<GridColumn> result)
        {
            if (band.Children.Count > 0) { foreach (var b in band.Children.Items.Where(b => b.Visible)) Collect(b, result); return; }
            foreach (BandedGridColumn c in band.Columns) if (c.Visible && c.View != null) result.Add(c);
        }
    }
}
