// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class GalleryItemGroup
    {
        public GalleryItemGroup() { Items = new GalleryItemCollection(this); }

        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public GalleryItemCollection Items { get; private set; }
    }
}
