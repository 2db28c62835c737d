namespace ReportTemplates.BanLe.HoaDonBanLe {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeStandard.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptHoaDonBanLeStandard : ReportClass {

        public RptHoaDonBanLeStandard() {
        }

        public override string ResourceName {
            get {
                return "RptHoaDonBanLeStandard.rpt";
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
                return "ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeStandard.rpt";
            }
            set {
            }
        }
    }
}
