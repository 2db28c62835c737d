// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public enum HeaderClickMode { Default, Sorting, AutoSearch }
}
