// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.XtraBars
{
    // A text shown on a bar or status bar (not clickable in the usual way, but ItemClick is still raised).
    public partial class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public bool AutoSize { get; set; } = true;
    }
}
