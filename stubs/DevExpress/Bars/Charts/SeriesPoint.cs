// Stand-in for DevExpress XtraCharts (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.XtraCharts
{
    public partial class SeriesPoint
    {
        public SeriesPoint() { Values = new double[0]; }
        /// <summary>
        /// In this stub, null and DBNull values become 0, whereas XtraCharts treats such a point as
        /// empty.
        /// </summary>
        public SeriesPoint(object argument, params object[] values)
        {
            Argument = argument == null ? "" : Convert.ToString(argument);
            ArgumentValue = argument;
            Values = new double[values == null ? 0 : values.Length];
            for (int i = 0; i < Values.Length; i++) Values[i] = values[i] == null || values[i] is DBNull ? 0 : Convert.ToDouble(values[i]);
        }

        public string Argument { get; set; }
        public object ArgumentValue { get; private set; }
        public double[] Values { get; set; }
        public object Tag { get; set; }
        public System.Drawing.Color Color { get; set; }
        internal double Value { get { return Values.Length > 0 ? Values[0] : 0; } }
    }
}
