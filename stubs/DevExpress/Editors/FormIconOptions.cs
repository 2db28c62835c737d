// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public partial class FormIconOptions : ImageOptions
    {
        public Icon Icon { get; set; }
    }
}
