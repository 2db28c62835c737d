// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraCharts
{
    public partial class SeriesPointCollection : Collection<SeriesPoint>
    {
        public void AddRange(SeriesPoint[] points) { foreach (var p in points) Add(p); }
    }
}
