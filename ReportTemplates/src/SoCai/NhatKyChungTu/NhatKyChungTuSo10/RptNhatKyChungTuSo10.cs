namespace ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo10 {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo10.RptNhatKyChungTuSo10.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptNhatKyChungTuSo10 : ReportClass {

        public RptNhatKyChungTuSo10() {
        }

        public override string ResourceName {
            get {
                return "RptNhatKyChungTuSo10.rpt";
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
                return "ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo10.RptNhatKyChungTuSo10.rpt";
            }
            set {
            }
        }
    }
}
