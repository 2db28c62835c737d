// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public partial class ImageCollection : Component
    {
        readonly System.Windows.Forms.ImageList list = new System.Windows.Forms.ImageList { ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit };

        public ImageCollection() { }
        public ImageCollection(IContainer container) { if (container != null) container.Add(this); }

        public ImageCollectionImages Images { get { return new ImageCollectionImages(list); } }
        public Size ImageSize { get { return list.ImageSize; } set { list.ImageSize = value; } }
        public Color TransparentColor { get { return list.TransparentColor; } set { list.TransparentColor = value; } }
        public ImageCollectionStreamer ImageStream { get; set; }
        public System.Windows.Forms.ImageList ImageList { get { return list; } }

        public void AddImage(Image image) { list.Images.Add(image); }
        public void AddImage(Image image, string key) { list.Images.Add(key, image); }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) list.Dispose(); base.Dispose(disposing); }
    }

    // The images of an ImageCollection. Designers name images by index after loading ImageStream; with the art
    // missing (blank placeholders) the list is empty, so naming an index first fills it with blank images.
    public partial class ImageCollectionImages
    {
        readonly System.Windows.Forms.ImageList list;
        internal ImageCollectionImages(System.Windows.Forms.ImageList list) { this.list = list; }
        public int Count { get { return list.Images.Count; } }
        public Image this[int index] { get { return list.Images[index]; } }
        public Image this[string key] { get { return list.Images[key]; } }
        public void Add(Image image) { list.Images.Add(image); }
        public void SetKeyName(int index, string name)
        {
            while (list.Images.Count <= index) list.Images.Add(new Bitmap(list.ImageSize.Width, list.ImageSize.Height));
            list.Images.SetKeyName(index, name);
        }
    }
}
