// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraReports.UI
{
    public partial class XRLabel : XRControl
    {
        public XRLabel() { SizeF = new System.Drawing.SizeF(100f, 23f); }
        public XRSummary Summary { get; set; }
        public bool AutoHeight { get; set; }
        public float Angle { get; set; }
    }
}
