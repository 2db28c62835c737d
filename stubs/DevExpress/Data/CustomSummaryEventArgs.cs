// Stand-in for DevExpress Data (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.Data
{
    public partial class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs() { }
        public CustomSummaryEventArgs(int rowHandle, object fieldValue, object item, CustomSummaryProcess process)
        {
            RowHandle = rowHandle; FieldValue = fieldValue; Item = item; SummaryProcess = process;
        }
        public int RowHandle { get; set; }
        public object FieldValue { get; set; }
        public object Item { get; set; }
        public CustomSummaryProcess SummaryProcess { get; set; }
        public object TotalValue { get; set; }
        public bool IsTotalSummary { get; set; } = true;
        public bool IsGroupSummary { get { return !IsTotalSummary; } }
        public int GroupRowHandle { get; set; }
        public object Row { get; set; }
        public object GetValue(string fieldName)
        {
            // Only a DataRow or DataRowView held in Row is read here, and any other row object
            // gives null, unlike DevExpress, which reads the field through the view's data source.
            var r = Row as System.Data.DataRow;
            if (r == null) { var v = Row as System.Data.DataRowView; if (v != null) r = v.Row; }
            return r != null && r.Table.Columns.Contains(fieldName) ? r[fieldName] : null;
        }
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}
