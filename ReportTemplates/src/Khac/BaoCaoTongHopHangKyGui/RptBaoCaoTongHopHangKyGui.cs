namespace ReportTemplates.Khac.BaoCaoTongHopHangKyGui {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.Khac.BaoCaoTongHopHangKyGui.RptBaoCaoTongHopHangKyGui.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptBaoCaoTongHopHangKyGui : ReportClass {

        public RptBaoCaoTongHopHangKyGui() {
        }

        public override string ResourceName {
            get {
                return "RptBaoCaoTongHopHangKyGui.rpt";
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
                return "ReportTemplates.Khac.BaoCaoTongHopHangKyGui.RptBaoCaoTongHopHangKyGui.rpt";
            }
            set {
            }
        }
    }
}
