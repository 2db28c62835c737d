// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class GalleryItem
    {
        public GalleryItem() { }
        public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; }
        public GalleryItem(Image image, Image hoverImage, string caption, string description, int imageIndex, int hoverImageIndex, object tag, string hint)
        {
            Image = image; HoverImage = hoverImage; Caption = caption; Description = description; ImageIndex = imageIndex; HoverImageIndex = hoverImageIndex; Tag = tag; Hint = hint;
        }

        public string Caption { get; set; }
        public string Description { get; set; }
        public string Hint { get; set; }
        public Image Image { get; set; }
        public Image HoverImage { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int HoverImageIndex { get; set; } = -1;
        public object Tag { get; set; }
        public object Value { get; set; }
        public bool Checked { get; set; }
        public bool Visible { get; set; } = true;
        public GalleryItemGroup GalleryGroup { get; internal set; }

        public GalleryItem Clone()
        {
            return new GalleryItem(Image, HoverImage, Caption, Description, ImageIndex, HoverImageIndex, Tag, Hint) { Value = Value, Checked = Checked, Visible = Visible };
        }
    }
}
