namespace ReportTemplates.BanHang.HoaDonBanDichVu {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanHang.HoaDonBanDichVu.RptHoaDonBanDichVu.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptHoaDonBanDichVu : ReportClass {

        public RptHoaDonBanDichVu() {
        }

        public override string ResourceName {
            get {
                return "RptHoaDonBanDichVu.rpt";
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
                return "ReportTemplates.BanHang.HoaDonBanDichVu.RptHoaDonBanDichVu.rpt";
            }
            set {
            }
        }
    }
}
