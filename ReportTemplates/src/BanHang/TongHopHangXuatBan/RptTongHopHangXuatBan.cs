namespace ReportTemplates.BanHang.TongHopHangXuatBan {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanHang.TongHopHangXuatBan.RptTongHopHangXuatBan.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptTongHopHangXuatBan : ReportClass {

        public RptTongHopHangXuatBan() {
        }

        public override string ResourceName {
            get {
                return "RptTongHopHangXuatBan.rpt";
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
                return "ReportTemplates.BanHang.TongHopHangXuatBan.RptTongHopHangXuatBan.rpt";
            }
            set {
            }
        }
    }
}
