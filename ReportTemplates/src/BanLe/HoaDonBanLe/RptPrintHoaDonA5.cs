namespace ReportTemplates.BanLe.HoaDonBanLe {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanLe.HoaDonBanLe.RptPrintHoaDonA5.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintHoaDonA5 : ReportClass {

        public RptPrintHoaDonA5() {
        }

        public override string ResourceName {
            get {
                return "RptPrintHoaDonA5.rpt";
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
                return "ReportTemplates.BanLe.HoaDonBanLe.RptPrintHoaDonA5.rpt";
            }
            set {
            }
        }
    }
}
