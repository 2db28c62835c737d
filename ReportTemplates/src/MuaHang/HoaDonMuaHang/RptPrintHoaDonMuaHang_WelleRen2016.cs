namespace ReportTemplates.MuaHang.HoaDonMuaHang {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.MuaHang.HoaDonMuaHang.RptPrintHoaDonMuaHang_WelleRen2016.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintHoaDonMuaHang_WelleRen2016 : ReportClass {

        public RptPrintHoaDonMuaHang_WelleRen2016() {
        }

        public override string ResourceName {
            get {
                return "RptPrintHoaDonMuaHang_WelleRen2016.rpt";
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
                return "ReportTemplates.MuaHang.HoaDonMuaHang.RptPrintHoaDonMuaHang_WelleRen2016.rpt";
            }
            set {
            }
        }
    }
}
