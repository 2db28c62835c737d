// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    // "When the column's value meets Condition, paint with Appearance" for tree nodes.
    public partial class StyleFormatCondition : DevExpress.XtraGrid.StyleFormatCondition
    {
        public new TreeListColumn Column { get; set; }
    }
}
