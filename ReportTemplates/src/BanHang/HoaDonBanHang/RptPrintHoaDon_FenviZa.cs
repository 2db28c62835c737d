namespace ReportTemplates.BanHang.HoaDonBanHang {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon_FenviZa.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintHoaDon_FenviZa : ReportClass {

        public RptPrintHoaDon_FenviZa() {
        }

        public override string ResourceName {
            get {
                return "RptPrintHoaDon_FenviZa.rpt";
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
                return "ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon_FenviZa.rpt";
            }
            set {
            }
        }
    }
}
