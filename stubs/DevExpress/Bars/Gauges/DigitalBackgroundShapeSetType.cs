// Stand-in for DevExpress XtraGauges (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraGauges.Core.Model
{
    public enum DigitalBackgroundShapeSetType { Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16, Style17, Style18, Style19, Style20, Style21, Style22, Style23, Style24, Style25, Style26, Style27, Style28, Style29 }
}
