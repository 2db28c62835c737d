namespace ReportTemplates.QuanLyQuy.PhieuChi {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.QuanLyQuy.PhieuChi.RptPhieuChi.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPhieuChi : ReportClass {

        public RptPhieuChi() {
        }

        public override string ResourceName {
            get {
                return "RptPhieuChi.rpt";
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
                return "ReportTemplates.QuanLyQuy.PhieuChi.RptPhieuChi.rpt";
            }
            set {
            }
        }
    }
}
