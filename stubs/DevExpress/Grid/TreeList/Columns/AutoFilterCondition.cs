// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }
}
