// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public partial class XtraScrollableControl : ScrollableControl
    {
        UserLookAndFeel lookAndFeel;
        readonly AppearanceObject appearance = new AppearanceObject();
        public XtraScrollableControl() { AutoScroll = true; appearance.Changed += (s, e) => appearance.ApplyTo(this); }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel ?? (lookAndFeel = new UserLookAndFeel(this)); } }
        public AppearanceObject Appearance { get { return appearance; } }
    }
}
