// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    // A gallery: groups of image/caption items; clicking one raises ItemClick.
    public partial class BaseGallery
    {
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        public GalleryAppearances Appearance { get; } = new GalleryAppearances();
        public bool AllowHoverImages { get; set; }
        public bool AllowFilter { get; set; } = true;
        public bool ShowItemText { get; set; }
        public bool ShowGroupCaption { get; set; }
        public bool FixedHoverImageSize { get; set; } = true;
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public Size ImageSize { get; set; }
        public DevExpress.Utils.Locations ItemImageLocation { get; set; }
        public object Images { get; set; }
        public object HoverImages { get; set; }

        public event GalleryItemClickEventHandler ItemClick;
        public event InplaceGalleryEventHandler InitDropDownGallery;

        // Copies the other gallery's groups and items (as new items) and settings.
        public void CreateFrom(BaseGallery gallery)
        {
            Groups.Clear();
            foreach (var g in gallery.Groups)
            {
                var ng = new GalleryItemGroup { Caption = g.Caption, Visible = g.Visible, Tag = g.Tag };
                foreach (var i in g.Items) ng.Items.Add(i.Clone());
                Groups.Add(ng);
            }
            AllowHoverImages = gallery.AllowHoverImages; ShowItemText = gallery.ShowItemText; ShowGroupCaption = gallery.ShowGroupCaption;
            ColumnCount = gallery.ColumnCount; RowCount = gallery.RowCount; ImageSize = gallery.ImageSize; ItemImageLocation = gallery.ItemImageLocation;
            Images = gallery.Images; HoverImages = gallery.HoverImages;
        }

        internal void OnItemClick(GalleryItem item, BaseGallery source)
        {
            if (ItemClick != null) ItemClick(this, new GalleryItemClickEventArgs(item, source));
        }

        internal InDropDownGallery CreateDropDown()
        {
            var popup = new InDropDownGallery();
            if (InitDropDownGallery != null) InitDropDownGallery(this, new InplaceGalleryEventArgs(popup));
            else popup.CreateFrom(this);
            return popup;
        }

        public partial class GalleryAppearances
        {
            public DevExpress.Utils.AppearanceObject ItemCaption { get; } = new DevExpress.Utils.AppearanceObject();
        }
    }
}
