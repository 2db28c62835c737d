namespace ReportTemplates.Khac.BaoCaoHangTheoNhaCungCap {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.Khac.BaoCaoHangTheoNhaCungCap.RptBaoCaoTongHopHangTheoNhaCungCap.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptBaoCaoTongHopHangTheoNhaCungCap : ReportClass {

        public RptBaoCaoTongHopHangTheoNhaCungCap() {
        }

        public override string ResourceName {
            get {
                return "RptBaoCaoTongHopHangTheoNhaCungCap.rpt";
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
                return "ReportTemplates.Khac.BaoCaoHangTheoNhaCungCap.RptBaoCaoTongHopHangTheoNhaCungCap.rpt";
            }
            set {
            }
        }
    }
}
