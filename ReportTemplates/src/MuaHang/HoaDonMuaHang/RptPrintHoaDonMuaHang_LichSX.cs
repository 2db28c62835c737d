namespace ReportTemplates.MuaHang.HoaDonMuaHang {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.MuaHang.HoaDonMuaHang.RptPrintHoaDonMuaHang_LichSX.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintHoaDonMuaHang_LichSX : ReportClass {

        public RptPrintHoaDonMuaHang_LichSX() {
        }

        public override string ResourceName {
            get {
                return "RptPrintHoaDonMuaHang_LichSX.rpt";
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
                return "ReportTemplates.MuaHang.HoaDonMuaHang.RptPrintHoaDonMuaHang_LichSX.rpt";
            }
            set {
            }
        }
    }
}
