namespace ReportTemplates.MuaHang.HoaDonMuaHang {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.MuaHang.HoaDonMuaHang.RptPrintHoaDonMuaHang.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintHoaDonMuaHang : ReportClass {

        public RptPrintHoaDonMuaHang() {
        }

        public override string ResourceName {
            get {
                return "RptPrintHoaDonMuaHang.rpt";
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
                return "ReportTemplates.MuaHang.HoaDonMuaHang.RptPrintHoaDonMuaHang.rpt";
            }
            set {
            }
        }
    }
}
