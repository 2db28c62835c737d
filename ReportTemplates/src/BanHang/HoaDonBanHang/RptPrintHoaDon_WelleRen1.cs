namespace ReportTemplates.BanHang.HoaDonBanHang {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon_WelleRen1.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintHoaDon_WelleRen1 : ReportClass {

        public RptPrintHoaDon_WelleRen1() {
        }

        public override string ResourceName {
            get {
                return "RptPrintHoaDon_WelleRen1.rpt";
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
                return "ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon_WelleRen1.rpt";
            }
            set {
            }
        }
    }
}
