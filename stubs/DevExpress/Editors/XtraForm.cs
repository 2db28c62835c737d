// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    // A Windows Forms Form with the skin settings (which change nothing).
    public partial class XtraForm : Form
    {
        UserLookAndFeel lookAndFeel;
        readonly AppearanceObject appearance = new AppearanceObject();

        public XtraForm() { appearance.Changed += (s, e) => appearance.ApplyTo(this); }

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel ?? (lookAndFeel = new UserLookAndFeel(this)); } }
        public AppearanceObject Appearance { get { return appearance; } }
        public FormBorderEffect FormBorderEffect { get; set; }
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
    }

}
