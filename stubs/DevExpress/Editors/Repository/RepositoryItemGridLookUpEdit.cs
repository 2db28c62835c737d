// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    // A lookup whose drop-down shows the rows through a GridView (its visible columns).
    public partial class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        GridView view;
        public override string EditorTypeName { get { return "GridLookUpEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new GridLookUpEdit(); }

        public GridView View { get { return view ?? (view = new GridView()); } set { view = value; } }
        public GridView PopupView { get { return View; } }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var g = item as RepositoryItemGridLookUpEdit;
            if (g != null) view = g.view;
        }
    }
}
