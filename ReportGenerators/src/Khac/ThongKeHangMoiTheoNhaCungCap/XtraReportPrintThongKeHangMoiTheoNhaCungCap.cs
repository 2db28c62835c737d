/*
 * Constructs the designed report, then passes it, once its bands and controls exist, to shared
 * helpers from ReportTemplates.XtraCrystalFunctions.
 */
namespace ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap
{
    public partial class XtraReportPrintThongKeHangMoiTheoNhaCungCap : DevExpress.XtraReports.UI.XtraReport
    {
        public XtraReportPrintThongKeHangMoiTheoNhaCungCap()
        {
            ReportTemplates.XtraCrystalFunctions.Register();
            InitializeComponent();
            // Each Attach call receives the fully built report, so these calls stay after
            // InitializeComponent.
            ReportTemplates.XtraCrystalFunctions.AttachFramePageBreakFix(this);
            ReportTemplates.XtraCrystalFunctions.AttachShrinkToFit(this);
            ReportTemplates.XtraCrystalFunctions.AttachGroupNumber(this);
        }
    }
}
