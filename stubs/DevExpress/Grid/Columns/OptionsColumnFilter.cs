// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraGrid.Columns
{
    public partial class OptionsColumnFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
        public bool ShowEmptyDateFilter { get; set; }
        public bool ShowBlanksFilterItems { get; set; }
        public DevExpress.XtraGrid.Columns.FilterPopupMode FilterPopupMode { get; set; }
        public bool AllowFilterModeChanging { get; set; }
    }
}
