namespace ReportTemplates.BanLe.HoaDonBanLe {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeEVDERA.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptHoaDonBanLeEVDERA : ReportClass {

        public RptHoaDonBanLeEVDERA() {
        }

        public override string ResourceName {
            get {
                return "RptHoaDonBanLeEVDERA.rpt";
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
                return "ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeEVDERA.rpt";
            }
            set {
            }
        }
    }
}
