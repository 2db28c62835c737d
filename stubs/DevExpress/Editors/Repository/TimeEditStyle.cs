// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public enum TimeEditStyle { SpinButtons, TouchUI }
}
