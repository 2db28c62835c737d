namespace ReportTemplates.QuanLyQuy.SoNhatKyChiTien {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.QuanLyQuy.SoNhatKyChiTien.RptSoNhatKyChiTien.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptSoNhatKyChiTien : ReportClass {

        public RptSoNhatKyChiTien() {
        }

        public override string ResourceName {
            get {
                return "RptSoNhatKyChiTien.rpt";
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
                return "ReportTemplates.QuanLyQuy.SoNhatKyChiTien.RptSoNhatKyChiTien.rpt";
            }
            set {
            }
        }
    }
}
