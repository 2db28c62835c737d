// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        public bool AutoExpandAllGroups { get; set; }
        public bool AllowFixedGroups { get; set; }
        public bool KeepGroupExpandedOnSorting { get; set; } = true;
        public bool SmartVertScrollBar { get; set; } = true;
        public bool EnableFiltering { get; set; } = true;
        public bool AllowPartialRedrawOnScrolling { get; set; } = true;
        public bool AutoUpdateTotalSummary { get; set; } = true;
        public bool AllowPixelScrolling2 { get; set; }
        public DefaultBoolean AllowPixelScrolling { get; set; }
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public bool AllowGroupExpandAnimation2 { get; set; }
        public bool PopulateColumnsOnDataSourceChange2 { get; set; }
        public bool AllowValidationErrors { get; set; } = true;
    }
}
