// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumnSortInfoCollection : CollectionBase
    {
        public GridColumnSortInfoCollection(ColumnView view) { View = view; }
        public ColumnView View { get; private set; }
        public GridColumnSortInfo this[int index] { get { return (GridColumnSortInfo)List[index]; } }
        public int Add(GridColumnSortInfo info) { int i = List.Add(info); Apply(); return i; }
        public GridColumnSortInfo Add(GridColumn column, ColumnSortOrder order) { var s = new GridColumnSortInfo(column, order); Add(s); return s; }
        public void AddRange(GridColumnSortInfo[] infos) { foreach (var s in infos) List.Add(s); Apply(); }
        public void ClearAndAddRange(GridColumnSortInfo[] infos) { InnerList.Clear(); AddRange(infos); }
        void Apply()
        {
            foreach (GridColumnSortInfo s in List) if (s.Column != null) s.Column.SortOrder = s.SortOrder;
            if (View is DevExpress.XtraGrid.Views.Grid.GridView) ((DevExpress.XtraGrid.Views.Grid.GridView)View).ApplyGroupCount();
            if (View != null) View.ApplySort();
        }
        public void ClearSorting() { foreach (GridColumnSortInfo s in List) if (s.Column != null) s.Column.SortOrder = ColumnSortOrder.None; InnerList.Clear(); if (View != null) View.ApplySort(); }
        protected override void OnClearComplete() { if (View != null) View.ApplySort(); }
    }
}
