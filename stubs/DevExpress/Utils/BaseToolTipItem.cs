// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Utils
{
    public partial class BaseToolTipItem
    {
        public string Text { get; set; }
        public System.Drawing.Image Image { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
