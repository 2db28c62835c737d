// Stand-in for DevExpress Data (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
