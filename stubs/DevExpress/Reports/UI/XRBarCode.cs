// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraReports.UI
{
    public partial class XRBarCode : XRControl
    {
        public DevExpress.XtraPrinting.BarCode.BarCodeGeneratorBase Symbology { get; set; } = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
        public DevExpress.XtraPrinting.TextAlignment Alignment { get; set; } = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        public bool AutoModule { get; set; }
        public bool ShowText { get; set; } = true;
        public DevExpress.XtraPrinting.BarCode.BarCodeOrientation Orientation { get; set; }
    }
}
