// Stand-in for DevExpress LookAndFeel (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }
}
