// Stand-in for DevExpress XtraPrinting BarCode (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraPrinting.BarCode
{
    public partial class QRCodeGenerator : BarCodeGeneratorBase
    {
        public QRCodeCompactionMode CompactionMode { get; set; } = QRCodeCompactionMode.AlphaNumeric;
        public QRCodeVersion Version { get; set; }
    }
}
