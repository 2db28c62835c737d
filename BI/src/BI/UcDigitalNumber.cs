using System;
using System.Drawing;
using System.Windows.Forms;

namespace BI
{
    /// <summary>
    /// One figure of the dashboards shown as a digital read-out. DisplayText is the text shown;
    /// the hint put in gaugeControl1.Tag is shown as a tooltip when the mouse rests on it.
    /// </summary>
    public partial class UcDigitalNumber : UserControl
    {
        public UcDigitalNumber()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Text of the read-out, e.g. "12.500.000".
        /// </summary>
        public string DisplayText
        {
            get { return gaugeControl1.Text; }
            set { gaugeControl1.Text = value ?? ""; }
        }

        private void gaugeControl1_MouseHover(object sender, EventArgs e)
        {
            string hint = gaugeControl1.Tag as string;
            if (!string.IsNullOrEmpty(hint))
                toolTip1.SetToolTip(gaugeControl1, hint);
        }
    }
}
