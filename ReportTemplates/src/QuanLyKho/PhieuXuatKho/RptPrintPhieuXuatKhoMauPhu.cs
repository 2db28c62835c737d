namespace ReportTemplates.QuanLyKho.PhieuXuatKho {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.QuanLyKho.PhieuXuatKho.RptPrintPhieuXuatKhoMauPhu.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintPhieuXuatKhoMauPhu : ReportClass {

        public RptPrintPhieuXuatKhoMauPhu() {
        }

        public override string ResourceName {
            get {
                return "RptPrintPhieuXuatKhoMauPhu.rpt";
            }
            set {
            }
        }

        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }

        public override string FullResourceName {
            get {
                return "ReportTemplates.QuanLyKho.PhieuXuatKho.RptPrintPhieuXuatKhoMauPhu.rpt";
            }
            set {
            }
        }
    }
}
