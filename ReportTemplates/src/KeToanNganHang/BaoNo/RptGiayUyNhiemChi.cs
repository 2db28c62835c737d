namespace ReportTemplates.KeToanNganHang.BaoNo {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.KeToanNganHang.BaoNo.RptGiayUyNhiemChi.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptGiayUyNhiemChi : ReportClass {

        public RptGiayUyNhiemChi() {
        }

        public override string ResourceName {
            get {
                return "RptGiayUyNhiemChi.rpt";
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
                return "ReportTemplates.KeToanNganHang.BaoNo.RptGiayUyNhiemChi.rpt";
            }
            set {
            }
        }
    }
}
