// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraGrid.Views.Base
{
    // The view's active filter; clearing it shows all rows again.
    public partial class ViewFilter
    {
        readonly ColumnView view;
        public ViewFilter(ColumnView view) { this.view = view; }
        public void Clear() { view.ActiveFilterString = ""; }
        public bool IsEmpty { get { return string.IsNullOrEmpty(view.ActiveFilterString); } }
        public string Expression { get { return view.ActiveFilterString; } }
        public string NonColumnFilter { get { return view.ActiveFilterString; } set { view.ActiveFilterString = value; } }
    }
}
