namespace ReportTemplates.QuanLyQuy.PhieuThu {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.QuanLyQuy.PhieuThu.RptPhieuThu.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPhieuThu : ReportClass {

        public RptPhieuThu() {
        }

        public override string ResourceName {
            get {
                return "RptPhieuThu.rpt";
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
                return "ReportTemplates.QuanLyQuy.PhieuThu.RptPhieuThu.rpt";
            }
            set {
            }
        }
    }
}
