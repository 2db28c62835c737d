// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
}
