// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraReports.UI
{
    public partial class XRCrossBandLine : XRCrossBandControl
    {
        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
        public float LineWidth { get; set; } = 1f;
    }
}
