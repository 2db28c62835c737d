using DevExpress.XtraCharts;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BI
{
    public partial class UcOneSeriesChart : UserControl
    {
        DataTable _Data = new DataTable();

        public DataTable Data
        {
            // A table set here replaces the default one, so it must itself carry the Series1Name
            // and Series1Value columns that GenChart reads.
            set { _Data = value; }
            get { return _Data; }
        }

        public UcOneSeriesChart()
        {
            // These column names and types are what GenChart casts to, so changing either one
            // breaks both loops.
            DataColumn name = new DataColumn("Series1Name", System.Type.GetType("System.String"));
            Data.Columns.Add(name);
            DataColumn value = new DataColumn("Series1Value", System.Type.GetType("System.Decimal"));
            Data.Columns.Add(value);
        }

        /// <summary>
        /// Builds the chart from the rows of Data and shows it in this control.
        /// </summary>
        /// <param name="seriesName">only for data binding</param>
        /// <param name="viewType">chart type</param>
        /// <param name="title">chart's title</param>
        public void GenChart(string seriesName, ViewType viewType, string title)
        {
            // A fresh chart is built on every call, so no points, titles or options carry over
            // from the previous chart.
            ChartControl cc = new ChartControl();

            // Create an empty series and add it to the diagram.
            Series series1 = new Series(seriesName, viewType);

            cc.Series.Add(series1);

            cc.PaletteName = "Aspect";

            if (viewType == ViewType.Pie)
            {
                // Populate the pie series with points.
                foreach (DataRow row in _Data.Rows)
                {
                    // Each row must hold a non-null string and a decimal, because these casts
                    // throw on DBNull or on any other type. An empty table gives a pie with no
                    // slices.
                    series1.Points.Add(new SeriesPoint((string)row["Series1Name"], (decimal)row["Series1Value"]));
                }

                // Specify the numerical options of the series.
                PiePointOptions myPointOptions = series1.PointOptions as
                    PiePointOptions;
                // Show the values themselves instead of percent values.
                myPointOptions.PercentOptions.ValueAsPercent = false;

                // Customize the appearance of the series label.
                PieSeriesLabel myLabel = cc.Series[0].Label as PieSeriesLabel;
                if (myLabel != null)
                {
                    // With Columns chosen here, the colour test below always picks Black.
                    myLabel.Position = PieSeriesLabelPosition.Columns;
                    // Connector lines link each column-positioned label to its slice.
                    myLabel.LineVisible = true;
                    // Specify the color of the label text.
                    myLabel.TextColor = (myLabel.Position == PieSeriesLabelPosition.Inside ||
                        myLabel.Position == PieSeriesLabelPosition.Outside) ? Color.Empty :
                        Color.Black;

                    myLabel.Antialiasing = true;

                    myLabel.Visible = true;
                }

                // Specify the content of the pie point's labels.
                series1.PointOptions.PointView = PointView.ArgumentAndValues;

                // Access the view-type-specific options of the series.
                PieSeriesView myView = series1.View as PieSeriesView;
                // Explode all pie points.
                myView.ExplodeMode = PieExplodeMode.All;

                // Specify the pattern of the series points' labels.
                series1.PointOptions.Pattern = "{A}:{V}";

                // Populate the collection of titles.
                ChartTitle chartTitle1 = new ChartTitle();
                chartTitle1.Text = title;
                cc.Titles.Add(chartTitle1);

                // Display the diagram's legend.
                cc.Legend.Visible = true;
            }
            else
            {
                // The same casts apply here, so the same row rules hold for every chart type.
                foreach (DataRow row in this._Data.Rows) series1.Points.Add(new SeriesPoint((string)row["Series1Name"], (decimal)row["Series1Value"]));

                // Populate the collection of titles.
                ChartTitle chartTitle1 = new ChartTitle();
                chartTitle1.Text = title;
                cc.Titles.Add(chartTitle1);

                // Hide the diagram's legend.
                cc.Legend.Visible = false;
            }

            // remove last control: chart
            for (int i = 0; i < Controls.Count; i++) { Control old = Controls[0]; Controls.RemoveAt(0); old.Dispose(); }

            // The new chart fills the control and is added only after the old controls are
            // removed, so it becomes the visible chart.
            cc.Dock = DockStyle.Fill;
            Controls.Add(cc);
        }
    }
}
