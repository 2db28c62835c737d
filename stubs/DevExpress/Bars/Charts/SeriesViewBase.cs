// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public partial class SeriesViewBase
    {
        public Color Color { get; set; }
    }
}
