// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, ColumnPanel, ColumnButton, RowIndicator, Row, RowCell, RowEdge, RowPreview, GroupPanel, GroupPanelColumn, Footer, RowFooter, FilterPanel, VScrollBar, HScrollBar, EmptyRow, MasterTabPageHeader, ColumnFilterButton, CustomizationForm }
}
