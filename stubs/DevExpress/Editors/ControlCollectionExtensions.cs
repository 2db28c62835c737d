// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    internal static partial class ControlCollectionExtensions
    {
        // A copy of the children, safe to dispose while iterating.
        public static Control[] Snapshot(this Control.ControlCollection c) { var a = new Control[c.Count]; c.CopyTo(a, 0); return a; }
    }
}
