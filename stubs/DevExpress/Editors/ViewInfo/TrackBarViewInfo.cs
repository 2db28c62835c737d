// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.XtraEditors.ViewInfo
{
    public partial class TrackBarViewInfo : BaseEditViewInfo
    {
        public TrackBarViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item) : base(item) { }
        public Rectangle ThumbBounds { get; set; }
        public Rectangle TrackLineRect { get; set; }
    }
}
