// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraPrinting.Drawing
{
    public partial class ImageSource
    {
        public ImageSource(System.Drawing.Image image) { Image = image; }
        public System.Drawing.Image Image { get; private set; }
        public static ImageSource FromFile(string path) { return new ImageSource(System.Drawing.Image.FromFile(path)); }
    }
}
