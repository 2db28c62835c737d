// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsSelection : ColumnViewOptionsSelection
    {
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool ShowCheckBoxSelectorInColumnHeader2 { get; set; }
        public int CheckBoxSelectorColumnWidth { get; set; }
    }
}
