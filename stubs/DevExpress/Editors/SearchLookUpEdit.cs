// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // A grid lookup whose drop-down has a search box filtering the rows.
    public partial class SearchLookUpEdit : GridLookUpEditBase
    {
        public SearchLookUpEdit() { Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSearchLookUpEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemSearchLookUpEdit Properties { get { return (RepositoryItemSearchLookUpEdit)base.Properties; } }
        protected override DevExpress.XtraGrid.Views.Grid.GridView PopupGridView { get { return Properties.View; } }
        protected override bool ShowSearchBox { get { return true; } }
    }
}
