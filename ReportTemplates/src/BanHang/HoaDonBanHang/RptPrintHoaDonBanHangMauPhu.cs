namespace ReportTemplates.BanHang.HoaDonBanHang {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDonBanHangMauPhu.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintHoaDonBanHangMauPhu : ReportClass {

        public RptPrintHoaDonBanHangMauPhu() {
        }

        public override string ResourceName {
            get {
                return "RptPrintHoaDonBanHangMauPhu.rpt";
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
                return "ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDonBanHangMauPhu.rpt";
            }
            set {
            }
        }
    }
}
