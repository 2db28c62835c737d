// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Mask
{
    // The text box inside a TextEdit.
    public partial class TextBoxMaskBox : TextBox
    {
        public TextBoxMaskBox() { }
        public TextBoxMaskBox(Control owner) { OwnerEdit = owner; }
        public Control OwnerEdit { get; private set; }
        public string MaskBoxText { get { return Text; } set { Text = value; } }
        public int MaskBoxSelectionStart { get { return SelectionStart; } set { SelectionStart = value; } }
        public int MaskBoxSelectionLength { get { return SelectionLength; } set { SelectionLength = value; } }
    }
}
