// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;

namespace DevExpress.XtraEditors
{
    // The panel a PopupContainerEdit drops down; it sits hidden on the form until shown.
    public partial class PopupContainerControl : PanelControl
    {
        public PopupContainerControl() { }
        public PopupContainerEdit OwnerEdit { get; internal set; }

        // Only visible inside its drop-down, never on the form it is designed on.
        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null && !(Parent is PopupHostForm)) Visible = false;
        }
    }
}
