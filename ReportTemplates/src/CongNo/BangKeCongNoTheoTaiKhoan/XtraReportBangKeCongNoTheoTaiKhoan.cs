/*
 * Sets up the report: registers expression helpers, builds the layout in InitializeComponent, then
 * attaches handlers to the finished report.
 */
namespace ReportTemplates.CongNo.BangKeCongNoTheoTaiKhoan
{
    using DevExpress.XtraReports.UI;

    public partial class XtraReportBangKeCongNoTheoTaiKhoan : DevExpress.XtraReports.UI.XtraReport
    {
        public XtraReportBangKeCongNoTheoTaiKhoan()
        {
            // Runs before InitializeComponent, whose bindings call CrNum and sumSum.
            XtraCrystalFunctions.Register();
            InitializeComponent();
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
            XtraCrystalFunctions.AttachGroupNumber(this);
        }
    }
}
