// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors.Controls
{
    public partial class EditorButtonImageOptions : DevExpress.Utils.ImageOptions
    {
        public ImageLocation Location { get; set; }
    }
}
