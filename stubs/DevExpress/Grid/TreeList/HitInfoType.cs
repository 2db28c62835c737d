// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Cell, Column, RowIndicator, Button, Empty }
}
