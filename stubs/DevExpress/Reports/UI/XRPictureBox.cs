// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraReports.UI
{
    public partial class XRPictureBox : XRControl
    {
        public System.Drawing.Image Image { get; set; }
        public DevExpress.XtraPrinting.Drawing.ImageSource ImageSource { get { return Image == null ? null : new DevExpress.XtraPrinting.Drawing.ImageSource(Image); } set { Image = value == null ? null : value.Image; } }
        public DevExpress.XtraPrinting.ImageSizeMode Sizing { get; set; }
        public DevExpress.XtraPrinting.ImageAlignment ImageAlignment { get; set; }
    }
}
