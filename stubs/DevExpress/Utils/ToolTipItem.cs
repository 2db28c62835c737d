// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Utils
{
    public partial class ToolTipItem : BaseToolTipItem
    {
    }

}
