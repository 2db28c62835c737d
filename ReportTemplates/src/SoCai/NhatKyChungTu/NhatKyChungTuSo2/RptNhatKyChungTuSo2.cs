namespace ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo2 {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo2.RptNhatKyChungTuSo2.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptNhatKyChungTuSo2 : ReportClass {

        public RptNhatKyChungTuSo2() {
        }

        public override string ResourceName {
            get {
                return "RptNhatKyChungTuSo2.rpt";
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
                return "ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo2.RptNhatKyChungTuSo2.rpt";
            }
            set {
            }
        }
    }
}
