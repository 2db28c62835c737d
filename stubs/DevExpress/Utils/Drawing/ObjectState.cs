// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Utils.Drawing
{
    [System.Flags]
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }
}
