// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.Data;

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumnSortInfo
    {
        public GridColumnSortInfo() { }
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }
}
