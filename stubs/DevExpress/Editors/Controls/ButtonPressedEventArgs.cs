// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors.Controls
{
    public partial class ButtonPressedEventArgs : System.EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
