/*
 * Holds per-column display settings with initial defaults: position, caption, width, number format
 * and filter flag.
 */
using DevExpress.XtraGrid.Columns;

namespace CustomControls
{
    public partial class InfoOfColumn
    {
        public int VisibleIndex = 0;
        public string Caption = "";
        public int ColumnWidth = 0;
        public string NumbericFormatString = "### ### ### ### ###.###";
        public bool FilterBy = true;
    }
}
