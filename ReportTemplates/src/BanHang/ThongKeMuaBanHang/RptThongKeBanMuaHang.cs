namespace ReportTemplates.BanHang.ThongKeMuaBanHang {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BanHang.ThongKeMuaBanHang.RptThongKeBanMuaHang.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptThongKeBanMuaHang : ReportClass {

        public RptThongKeBanMuaHang() {
        }

        public override string ResourceName {
            get {
                return "RptThongKeBanMuaHang.rpt";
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
                return "ReportTemplates.BanHang.ThongKeMuaBanHang.RptThongKeBanMuaHang.rpt";
            }
            set {
            }
        }
    }
}
