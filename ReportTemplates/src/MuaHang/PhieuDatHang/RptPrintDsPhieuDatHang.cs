namespace ReportTemplates.MuaHang.PhieuDatHang {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.MuaHang.PhieuDatHang.RptPrintDsPhieuDatHang.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintDsPhieuDatHang : ReportClass {

        public RptPrintDsPhieuDatHang() {
        }

        public override string ResourceName {
            get {
                return "RptPrintDsPhieuDatHang.rpt";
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
                return "ReportTemplates.MuaHang.PhieuDatHang.RptPrintDsPhieuDatHang.rpt";
            }
            set {
            }
        }
    }
}
