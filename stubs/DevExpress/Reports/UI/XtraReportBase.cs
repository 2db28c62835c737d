// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Data;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReportBase : Band
    {
        public XtraReportBase() { Bands = new BandCollection(this); }
        public BandCollection Bands { get; private set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public object DataAdapter { get; set; }
        public string FilterString { get; set; }
        internal override System.Collections.Generic.IEnumerable<XRControl> Children { get { foreach (var b in Bands) yield return b; foreach (var c in Controls) yield return c; } }

        // Data row the report is printing now (set by the layout engine).
        internal ReportDataContext DataContext { get; set; }
        public int CurrentRowIndex { get { return DataContext != null ? DataContext.CurrentIndex : 0; } }
        public int RowCount { get { return DataContext != null ? DataContext.Rows.Count : ReportDataContext.Create(this).Rows.Count; } }
        public object GetCurrentColumnValue(string columnName) { return DataContext != null ? DataContext.GetValue(columnName) : null; }
    }
}
