// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraBars
{
    // A gallery on a ribbon page; shown as a drop-down listing the gallery's items.
    public partial class RibbonGalleryBarItem : BarItem
    {
        public DevExpress.XtraBars.Ribbon.InRibbonGallery Gallery { get; } = new DevExpress.XtraBars.Ribbon.InRibbonGallery();
    }
}
