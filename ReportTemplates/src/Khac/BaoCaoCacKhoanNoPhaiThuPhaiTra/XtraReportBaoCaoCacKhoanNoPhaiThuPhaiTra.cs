/*
 * Builds the receivables and payables report: calls XtraCrystalFunctions.Register, builds the
 * designer layout with InitializeComponent, then passes the finished report to three
 * XtraCrystalFunctions attach helpers.
 */
using DevExpress.XtraReports.UI;

namespace ReportTemplates.Khac.BaoCaoCacKhoanNoPhaiThuPhaiTra
{
    public partial class XtraReportBaoCaoCacKhoanNoPhaiThuPhaiTra : DevExpress.XtraReports.UI.XtraReport
    {
        public XtraReportBaoCaoCacKhoanNoPhaiThuPhaiTra()
        {
            XtraCrystalFunctions.Register();
            InitializeComponent();
            XtraCrystalFunctions.AttachFramePageBreakFix(this);
            XtraCrystalFunctions.AttachShrinkToFit(this);
            XtraCrystalFunctions.AttachGroupNumber(this);
        }

    }
}
