// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
}
