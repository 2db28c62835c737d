// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    // A grid lookup with a search box over the rows.
    public partial class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        GridView view;
        public override string EditorTypeName { get { return "SearchLookUpEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new SearchLookUpEdit(); }

        public GridView View { get { return view ?? (view = new GridView()); } set { view = value; } }
        public GridView PopupView { get { return View; } }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var g = item as RepositoryItemSearchLookUpEdit;
            if (g != null) view = g.view;
        }
    }
}
