// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors.Filtering
{
    public enum FilterColumnClauseClass { Generic, String, Lookup, DateTime, Blob }
}
