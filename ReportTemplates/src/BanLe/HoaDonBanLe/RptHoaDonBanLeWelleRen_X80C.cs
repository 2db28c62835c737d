namespace ReportTemplates.BanLe.HoaDonBanLe {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeWelleRen_X80C.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptHoaDonBanLeWelleRen_X80C : ReportClass {

        public RptHoaDonBanLeWelleRen_X80C() {
        }

        public override string ResourceName {
            get {
                return "RptHoaDonBanLeWelleRen_X80C.rpt";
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
                return "ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeWelleRen_X80C.rpt";
            }
            set {
            }
        }
    }
}
