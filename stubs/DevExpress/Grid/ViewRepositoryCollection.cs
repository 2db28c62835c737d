// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public partial class ViewRepositoryCollection : CollectionBase
    {
        public ViewRepositoryCollection(GridControl grid) { Grid = grid; }
        public GridControl Grid { get; private set; }
        public BaseView this[int index] { get { return (BaseView)List[index]; } }
        public int Add(BaseView view) { return List.Add(view); }
        public void AddRange(BaseView[] views) { foreach (var v in views) if (!Contains(v)) Add(v); }
        public bool Contains(BaseView view) { return List.Contains(view); }
        public void Remove(BaseView view) { List.Remove(view); }
        protected override void OnInsertComplete(int index, object value) { ((BaseView)value).SetGridControl(Grid); }
    }
}
