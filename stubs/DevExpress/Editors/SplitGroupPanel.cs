// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors
{
    // One side of a SplitContainerControl.
    public partial class SplitGroupPanel : GroupControl
    {
        public SplitGroupPanel() { ShowCaption = false; BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder; Dock = System.Windows.Forms.DockStyle.Fill; }
    }
}
