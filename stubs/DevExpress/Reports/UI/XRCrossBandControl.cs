// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.Utils;

namespace DevExpress.XtraReports.UI
{
    public partial class XRCrossBandControl : XRControl
    {
        public Band StartBand { get; set; }
        public Band EndBand { get; set; }
        public PointFloat StartPointFloat { get; set; }
        public PointFloat EndPointFloat { get; set; }
    }
}
