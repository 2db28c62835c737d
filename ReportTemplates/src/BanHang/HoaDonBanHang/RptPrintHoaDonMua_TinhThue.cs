namespace ReportTemplates.BanHang.HoaDonBanHang {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDonMua_TinhThue.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintHoaDonMua_TinhThue : ReportClass {

        public RptPrintHoaDonMua_TinhThue() {
        }

        public override string ResourceName {
            get {
                return "RptPrintHoaDonMua_TinhThue.rpt";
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
                return "ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDonMua_TinhThue.rpt";
            }
            set {
            }
        }
    }
}
