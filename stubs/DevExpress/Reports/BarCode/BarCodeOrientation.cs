// Stand-in for DevExpress XtraPrinting BarCode (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraPrinting.BarCode
{
    public enum BarCodeOrientation { Normal, UpsideDown, RotateLeft, RotateRight }
}
