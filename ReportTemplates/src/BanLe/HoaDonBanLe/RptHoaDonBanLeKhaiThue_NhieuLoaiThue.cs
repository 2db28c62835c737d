namespace ReportTemplates.BanLe.HoaDonBanLe {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeKhaiThue_NhieuLoaiThue.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptHoaDonBanLeKhaiThue_NhieuLoaiThue : ReportClass {

        public RptHoaDonBanLeKhaiThue_NhieuLoaiThue() {
        }

        public override string ResourceName {
            get {
                return "RptHoaDonBanLeKhaiThue_NhieuLoaiThue.rpt";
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
                return "ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeKhaiThue_NhieuLoaiThue.rpt";
            }
            set {
            }
        }
    }
}
