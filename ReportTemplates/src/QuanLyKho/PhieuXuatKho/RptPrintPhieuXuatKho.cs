namespace ReportTemplates.QuanLyKho.PhieuXuatKho {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.QuanLyKho.PhieuXuatKho.RptPrintPhieuXuatKho.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintPhieuXuatKho : ReportClass {

        public RptPrintPhieuXuatKho() {
        }

        public override string ResourceName {
            get {
                return "RptPrintPhieuXuatKho.rpt";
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
                return "ReportTemplates.QuanLyKho.PhieuXuatKho.RptPrintPhieuXuatKho.rpt";
            }
            set {
            }
        }
    }
}
