// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors.Controls
{
    public static partial class PopupHelper
    {
        public static bool AllowClosePopupOnModalFormShow { get; set; } = true;
    }
}
