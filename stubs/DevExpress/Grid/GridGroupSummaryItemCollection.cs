// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public partial class GridGroupSummaryItemCollection : CollectionBase
    {
        public GridGroupSummaryItemCollection(ColumnView view) { View = view; }
        public ColumnView View { get; private set; }
        public GridGroupSummaryItem this[int index] { get { return (GridGroupSummaryItem)List[index]; } }
        public int Add(GridSummaryItem item) { return List.Add(item); }
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn showInGroupColumnFooter) { var s = new GridGroupSummaryItem(type, fieldName, showInGroupColumnFooter); Add(s); return s; }
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat) { var s = new GridGroupSummaryItem(type, fieldName, showInGroupColumnFooter, displayFormat); Add(s); return s; }
        public void AddRange(GridSummaryItem[] items) { foreach (var s in items) Add(s); }
        public void Remove(GridSummaryItem item) { List.Remove(item); }
        protected override void OnInsertComplete(int index, object value) { ((GridSummaryItem)value).View = View; }
    }
}
