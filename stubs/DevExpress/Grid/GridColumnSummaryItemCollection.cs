// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public partial class GridColumnSummaryItemCollection : CollectionBase
    {
        public GridColumnSummaryItemCollection(GridColumn column) { Column = column; }
        public GridColumn Column { get; private set; }
        public GridSummaryItem this[int index] { get { return (GridSummaryItem)List[index]; } }
        public int Add(GridSummaryItem item) { return List.Add(item); }
        public GridColumnSummaryItem Add(SummaryItemType type) { var s = new GridColumnSummaryItem(type); Add(s); return s; }
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName, string displayFormat) { var s = new GridColumnSummaryItem(type, fieldName, displayFormat); Add(s); return s; }
        public void AddRange(GridSummaryItem[] items) { foreach (var s in items) Add(s); }
        public void Remove(GridSummaryItem item) { List.Remove(item); }
        protected override void OnInsertComplete(int index, object value) { ((GridSummaryItem)value).OwnerColumn = Column; }
    }
}
