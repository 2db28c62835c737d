// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
    }
    public delegate void RowEventHandler(object sender, RowEventArgs e);
}
