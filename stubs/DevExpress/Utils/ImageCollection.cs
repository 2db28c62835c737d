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

        public System.Windows.Forms.ImageList.ImageCollection Images { get { return list.Images; } }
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
}
