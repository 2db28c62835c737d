// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class CustomColumnDisplayTextEventArgs : EventArgs
    {
        readonly Func<int> listSourceIndex;
        public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string displayText, int listSourceRowIndex)
            : this(rowHandle, column, value, displayText, () => listSourceRowIndex) { }
        internal CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string displayText, Func<int> listSourceRowIndex)
        { RowHandle = rowHandle; GroupRowHandle = rowHandle; Column = column; Value = value; DisplayText = displayText; listSourceIndex = listSourceRowIndex; }
        public int RowHandle { get; private set; }
        public int GroupRowHandle { get; private set; }
        public int ListSourceRowIndex { get { return listSourceIndex(); } }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        /// <summary>
        /// Always false in this stub, whereas DevExpress gives true when the text is requested for
        /// a group row.
        /// </summary>
        public bool IsForGroupRow { get { return false; } }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
}
