namespace ReportTemplates.BanLe.HoaDonBanLe {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeWelleRen_TMT82II.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptHoaDonBanLeWelleRen_TMT82II : ReportClass {

        public RptHoaDonBanLeWelleRen_TMT82II() {
        }

        public override string ResourceName {
            get {
                return "RptHoaDonBanLeWelleRen_TMT82II.rpt";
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
                return "ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeWelleRen_TMT82II.rpt";
            }
            set {
            }
        }
    }
}
