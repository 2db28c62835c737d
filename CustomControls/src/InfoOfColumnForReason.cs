/*
 * Holds display settings for one column: its position, caption, width, numeric format string and
 * whether filtering by it is on.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CustomControls
{
    public class InfoOfColumnForReason
    {
        public int VisibleIndex = 0;
        public string Caption = "";
        public int ColumnWidth = 0;
        public string NumbericFormatString = "### ### ### ### ###.###";
        public bool FilterBy = true;

        public InfoOfColumnForReason()
        {
        }
    }
}
