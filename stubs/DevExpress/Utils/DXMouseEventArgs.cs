// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    // Mouse event arguments a handler can mark as handled.
    public partial class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta, bool handled) : base(buttons, clicks, x, y, delta) { Handled = handled; }
        public bool Handled { get; set; }
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
    }
}
