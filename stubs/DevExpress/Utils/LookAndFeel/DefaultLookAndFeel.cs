// Stand-in for DevExpress LookAndFeel (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public partial class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { if (container != null) container.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}
