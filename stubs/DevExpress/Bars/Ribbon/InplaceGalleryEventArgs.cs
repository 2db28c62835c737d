// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class InplaceGalleryEventArgs : EventArgs
    {
        public InplaceGalleryEventArgs(InDropDownGallery popupGallery) { PopupGallery = popupGallery; }
        public InDropDownGallery PopupGallery { get; private set; }
    }

    public delegate void InplaceGalleryEventHandler(object sender, InplaceGalleryEventArgs e);
}
