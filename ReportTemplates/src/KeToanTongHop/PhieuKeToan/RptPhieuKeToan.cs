namespace ReportTemplates.KeToanTongHop.PhieuKeToan {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.KeToanTongHop.PhieuKeToan.RptPhieuKeToan.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPhieuKeToan : ReportClass {

        public RptPhieuKeToan() {
        }

        public override string ResourceName {
            get {
                return "RptPhieuKeToan.rpt";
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
                return "ReportTemplates.KeToanTongHop.PhieuKeToan.RptPhieuKeToan.rpt";
            }
            set {
            }
        }
    }
}
