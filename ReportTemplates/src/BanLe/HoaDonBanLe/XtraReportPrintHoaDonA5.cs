/*
 * Builds the invoice report by running the designer layout between two XtraCrystalFunctions calls.
 */
using DevExpress.XtraReports.UI;

namespace ReportTemplates.BanLe.HoaDonBanLe
{
    public partial class XtraReportPrintHoaDonA5 : XtraReport
    {
        public XtraReportPrintHoaDonA5()
        {
            // Runs before InitializeComponent, whose bindings use CrNum and CrDate.
            XtraCrystalFunctions.Register();
            InitializeComponent();
            // Runs after layout so the bands and cross-band lines already exist.
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
        }
    }
}
