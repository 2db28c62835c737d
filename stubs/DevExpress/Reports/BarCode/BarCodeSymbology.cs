// Stand-in for DevExpress XtraPrinting BarCode (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraPrinting.BarCode
{
    public enum BarCodeSymbology { Code128, Code39, EAN13, QRCode }
}
