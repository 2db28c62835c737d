// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    // The borderless window a popup editor drops down; it holds one popup control and is owned by the editor form.
    internal sealed partial class PopupHostForm : Form
    {
        public PopupHostForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
            ControlBox = false;
            MinimizeBox = false;
            MaximizeBox = false;
            Padding = Padding.Empty;
        }

        public PopupBaseEdit Edit { get; set; }

        protected override bool ShowWithoutActivation { get { return true; } }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Escape && Edit != null) { Edit.CancelPopup(); e.Handled = true; }
        }

        // Closing the window (Alt+F4 or the owner closing) only hides it; the editor decides.
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && Edit != null && Edit.IsPopupOpen) { e.Cancel = true; Edit.CancelPopup(); }
            base.OnFormClosing(e);
        }
    }
}
