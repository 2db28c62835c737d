// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors.Repository
{
    // Set by the main window's designer for the ribbon's text editor; the setting changes nothing.
    public partial class RepositoryItemTextEdit
    {
        public bool UseParentBackground { get; set; }
    }
}
