// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public partial class SeriesLabelBase
    {
        public bool Visible { get; set; }
        public string TextPattern { get; set; }
        public Color TextColor { get; set; }
        public bool Antialiasing { get; set; }
        public bool LineVisible { get; set; }
        public Font Font { get; set; }
    }
}
