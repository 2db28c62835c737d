// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Utils
{
    public enum VertAlignment { Default, Top, Center, Bottom }
}
