// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    // A band: a captioned group of columns (or of child bands).
    public partial class GridBand : Component
    {
        bool visible = true;
        public GridBand() { Columns = new GridBandColumnCollection(this); Children = new GridBandCollection(null, this); AppearanceHeader = new AppearanceObjectEx(); OptionsBand = new BandedGridOptionsBand(); }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string CustomizationCaption { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int RowCount { get; set; } = 1;
        public int VisibleIndex { get; set; } = -1;
        public bool Visible { get { return visible; } set { visible = value; if (View != null) View.OnColumnsChanged(); } }
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public FixedStyle Fixed { get; set; }
        public AppearanceObjectEx AppearanceHeader { get; private set; }
        public BandedGridOptionsBand OptionsBand { get; private set; }
        public GridBandColumnCollection Columns { get; private set; }
        public GridBandCollection Children { get; private set; }
        public GridBand ParentBand { get; internal set; }
        internal GridBandCollection Collection { get; set; }
        public BandedGridView View { get { var c = Collection; while (c != null && c.View == null && c.OwnerBand != null) c = c.OwnerBand.Collection; return c == null ? null : c.View; } }
        public bool HasChildren { get { return Children.Count > 0; } }
        public override string ToString() { return Caption ?? Name ?? ""; }
    }
}
