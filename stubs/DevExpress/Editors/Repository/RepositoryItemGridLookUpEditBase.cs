// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        public DevExpress.XtraEditors.PopupFilterMode PopupFilterMode { get; set; }
        public bool AutoComplete { get; set; }
        public bool ShowFooter { get; set; } = true;
        public bool ShowClearButton { get; set; }
        public event System.EventHandler AddNewValue;
        protected internal void RaiseAddNewValue(object sender, System.EventArgs e) { var h = AddNewValue; if (h != null) h(sender, e); }
    }
}
