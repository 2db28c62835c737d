// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Text.RegularExpressions;

namespace DevExpress.XtraCharts
{
    // A named list of points drawn with the view its ViewType selects.
    public partial class Series
    {
        /// <summary>
        /// Several view types share one view class here: Pie3D gets PieSeriesView; StepLine,
        /// Spline, Line3D and Point get LineSeriesView; and bars and the rest get
        /// SideBySideBarSeriesView. XtraCharts creates a view class of its own for each of these.
        /// </summary>
        ViewType viewType;

        public Series() : this("", ViewType.Bar) { }
        public Series(string name, ViewType viewType) { Name = name; ChangeView(viewType); }

        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public SeriesViewBase View { get; private set; }
        public SeriesLabelBase Label { get; private set; }
        public PointOptions PointOptions { get; private set; }
        public ScaleType ArgumentScaleType { get; set; }
        public ScaleType ValueScaleType { get; set; }
        public string CrosshairLabelPattern { get; set; }
        public object DataSource { get; set; }
        public object Tag { get; set; }

        public ViewType ViewType { get { return viewType; } }

        public void ChangeView(ViewType type)
        {
            viewType = type;
            bool pie = IsPie;
            switch (type)
            {
                case ViewType.Pie:
                case ViewType.Pie3D: View = new PieSeriesView(); break;
                case ViewType.Doughnut: View = new DoughnutSeriesView(); break;
                case ViewType.Line:
                case ViewType.StepLine:
                case ViewType.Spline:
                case ViewType.Line3D:
                case ViewType.Point: View = new LineSeriesView(); break;
                case ViewType.Area:
                case ViewType.StackedArea: View = new AreaSeriesView(); break;
                default: View = new SideBySideBarSeriesView(); break;
            }
            Label = pie ? new PieSeriesLabel() : new SeriesLabelBase();
            PointOptions = pie ? new PiePointOptions() : new PointOptions();
        }

        internal bool IsPie { get { return viewType == ViewType.Pie || viewType == ViewType.Pie3D || viewType == ViewType.Doughnut; } }

        // Text of a point label from a pattern such as "{A}: {V:N0}" ({A} argument, {V} value, {S} series name, {VP} percent).
        internal string Format(string pattern, SeriesPoint p, double total)
        {
            if (string.IsNullOrEmpty(pattern))
            {
                PointView pv = PointOptions.PointView;
                pattern = pv == PointView.Argument ? "{A}" : pv == PointView.ArgumentAndValues ? "{A}: {V}" : pv == PointView.SeriesName ? "{S}" : "{V}";
            }
            return Regex.Replace(pattern, @"\{(A|V|S|VP)(?::([^}]*))?\}", m =>
            {
                string fmt = m.Groups[2].Success ? m.Groups[2].Value : null;
                switch (m.Groups[1].Value)
                {
                    case "A": return p.Argument;
                    case "S": return Name;
                    case "VP": return total == 0 ? "" : (p.Value / total).ToString(fmt ?? "P0");
                    default: return fmt == null ? p.Value.ToString() : p.Value.ToString(fmt);
                }
            });
        }
    }
}
