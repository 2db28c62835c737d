// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.XtraEditors.ViewInfo
{
    // Where the parts of an editor are drawn.
    public partial class BaseEditViewInfo
    {
        public BaseEditViewInfo() { }
        public BaseEditViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item) { Item = item; }
        public DevExpress.XtraEditors.Repository.RepositoryItem Item { get; private set; }
        public Rectangle Bounds { get; set; }
        public object EditValue { get; set; }
        public string DisplayText { get; set; }
    }
}
