// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraBars.Ribbon
{
    public partial class InRibbonGallery : BaseGallery
    {
    }
}
