namespace ReportTemplates.BanHang.HoaDonBanHang {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon_TinhThue.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintHoaDon_TinhThue : ReportClass {

        public RptPrintHoaDon_TinhThue() {
        }

        public override string ResourceName {
            get {
                return "RptPrintHoaDon_TinhThue.rpt";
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
                return "ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon_TinhThue.rpt";
            }
            set {
            }
        }
    }
}
