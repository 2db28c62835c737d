// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    // The DataGridView a GridControl shows its view in: the view sees the grid's navigation keys (also those typed in a
    // cell editor) before the DataGridView moves.
    internal partial class GridDataGridView : DataGridView
    {
        internal Func<Keys, bool> ViewKey;
        internal Func<char, bool> ViewChar;
        // True while the grid puts a typed value into its row (from validating the cell to the value's change).
        internal bool Pushing;

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (ViewKey != null && ViewKey(e.KeyData)) return true;
            return base.ProcessDataGridViewKey(e);
        }

        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            if (m.Msg == 0x102 && ViewChar != null && ViewChar((char)m.WParam.ToInt32())) return true; // WM_CHAR
            return base.ProcessKeyEventArgs(ref m);
        }

        protected override void OnCellValidated(DataGridViewCellEventArgs e) { base.OnCellValidated(e); Pushing = IsCurrentCellInEditMode; }
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e) { try { base.OnCellValueChanged(e); } finally { Pushing = false; } }
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e) { Pushing = false; base.OnCellEndEdit(e); }
        protected override void OnCurrentCellChanged(EventArgs e) { Pushing = false; base.OnCurrentCellChanged(e); }
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) { Pushing = false; base.OnDataError(displayErrorDialogIfNoHandler, e); }
    }
}
