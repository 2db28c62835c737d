// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class GalleryItemCollection : Collection<GalleryItem>
    {
        readonly GalleryItemGroup group;

        internal GalleryItemCollection(GalleryItemGroup group) { this.group = group; }

        public void AddRange(GalleryItem[] items) { foreach (var i in items) Add(i); }

        protected override void InsertItem(int index, GalleryItem item)
        {
            base.InsertItem(index, item);
            item.GalleryGroup = group;
        }
    }
}
