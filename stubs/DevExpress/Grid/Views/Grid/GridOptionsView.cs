// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsView : ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        /// <summary>
        /// Of the options here, only ShowAutoFilterRow and NewItemRowPosition call back into the
        /// view when set, and only when the value actually changes. DevExpress views update on a
        /// change to any of their options.
        /// </summary>
        bool showAutoFilterRow;
        internal System.Action Changed;
        public bool ShowAutoFilterRow { get { return showAutoFilterRow; } set { if (showAutoFilterRow == value) return; showAutoFilterRow = value; if (Changed != null) Changed(); } }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowHorizontalLines { get; set; } = true;
        public bool ShowVerticalLines { get; set; } = true;
        public DefaultBoolean ShowHorzLines { get; set; }
        public DefaultBoolean ShowVertLines { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowPreview { get; set; }
        public bool ShowChildrenInGroupPanel { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool AllowCellMerge { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ColumnHeaderAutoHeight { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool AllowHtmlDrawGroups { get; set; }
        public bool ShowButtonMode { get; set; }
        NewItemRowPosition newItemRowPosition;
        internal System.Action NewRowChanged;
        public NewItemRowPosition NewItemRowPosition { get { return newItemRowPosition; } set { if (newItemRowPosition == value) return; newItemRowPosition = value; if (NewRowChanged != null) NewRowChanged(); } }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GroupDrawMode GroupDrawMode { get; set; }
        public int BestFitMaxRowCount { get; set; } = -1;
        public DevExpress.XtraGrid.Views.Grid.HeaderFilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
        public DevExpress.XtraGrid.Views.Grid.WaitAnimationOptions WaitAnimationOptions { get; set; }
    }
}
