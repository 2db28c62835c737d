namespace ReportTemplates.MuaHang.TongHopHangNhapMua {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.MuaHang.TongHopHangNhapMua.RptTongHopHangNhapMua.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptTongHopHangNhapMua : ReportClass {

        public RptTongHopHangNhapMua() {
        }

        public override string ResourceName {
            get {
                return "RptTongHopHangNhapMua.rpt";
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
                return "ReportTemplates.MuaHang.TongHopHangNhapMua.RptTongHopHangNhapMua.rpt";
            }
            set {
            }
        }
    }
}
