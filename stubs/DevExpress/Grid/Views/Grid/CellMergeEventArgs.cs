// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class CellMergeEventArgs : EventArgs
    {
        public CellMergeEventArgs(int rowHandle1, int rowHandle2, GridColumn column, object cellValue1, object cellValue2)
        { RowHandle1 = rowHandle1; RowHandle2 = rowHandle2; Column = column; CellValue1 = cellValue1; CellValue2 = cellValue2; }
        public int RowHandle1 { get; private set; }
        public int RowHandle2 { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue1 { get; private set; }
        public object CellValue2 { get; private set; }
        public bool Merge { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CellMergeEventHandler(object sender, CellMergeEventArgs e);
}
