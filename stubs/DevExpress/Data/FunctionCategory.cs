// Stand-in for DevExpress Data (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Data.Filtering
{
    public enum FunctionCategory { DateTime, Logical, Math, Text, All, Aggregate }
}
