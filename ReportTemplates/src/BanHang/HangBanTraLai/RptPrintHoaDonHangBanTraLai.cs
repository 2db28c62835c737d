namespace ReportTemplates.BanHang.HangBanTraLai {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanHang.HangBanTraLai.RptPrintHoaDonHangBanTraLai.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintHoaDonHangBanTraLai : ReportClass {

        public RptPrintHoaDonHangBanTraLai() {
        }

        public override string ResourceName {
            get {
                return "RptPrintHoaDonHangBanTraLai.rpt";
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
                return "ReportTemplates.BanHang.HangBanTraLai.RptPrintHoaDonHangBanTraLai.rpt";
            }
            set {
            }
        }
    }
}
