// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.Utils
{
    public partial class ImageOptions
    {
        public Image Image { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public object Images { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public Image LargeImage { get; set; }
        public int LargeImageIndex { get; set; } = -1;
        public object LargeImages { get; set; }
        // The image to show: Image, else entry ImageIndex of Images / ImageList (an ImageCollection or ImageList).
        public Image ResolveImage()
        {
            if (Image != null) return Image;
            return FromList(ImageList, ImageIndex) ?? FromList(Images, ImageIndex);
        }

        static Image FromList(object list, int index)
        {
            if (index < 0 || list == null) return null;
            var c = list as ImageCollection;
            if (c != null) return index < c.Images.Count ? c.Images[index] : null;
            var l = list as System.Windows.Forms.ImageList;
            if (l != null) return index < l.Images.Count ? l.Images[index] : null;
            return null;
        }

        public void Assign(ImageOptions source) { if (source == null) return; Image = source.Image; SvgImage = source.SvgImage; ImageIndex = source.ImageIndex; ImageList = source.ImageList; }
    }
}
