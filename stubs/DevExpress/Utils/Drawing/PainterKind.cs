// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    public enum PainterKind { GroupPanel, Border, Button }
}
