// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
