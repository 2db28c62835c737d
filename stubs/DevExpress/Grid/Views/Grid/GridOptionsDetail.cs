// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public bool AllowExpandEmptyDetails { get; set; }
        public bool AllowZoomDetail { get; set; } = true;
        public bool SmartDetailExpand { get; set; } = true;
        public bool AutoZoomDetail { get; set; }
    }
}
