// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors.Controls
{
    public partial class ClosedEventArgs : System.EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; private set; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}
