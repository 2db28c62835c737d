namespace ReportTemplates.CongNo.SoChiTietCongNo {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.CongNo.SoChiTietCongNo.RptSoChiTietCongNoPELROREN.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptSoChiTietCongNoPELROREN : ReportClass {

        public RptSoChiTietCongNoPELROREN() {
        }

        public override string ResourceName {
            get {
                return "RptSoChiTietCongNoPELROREN.rpt";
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
                return "ReportTemplates.CongNo.SoChiTietCongNo.RptSoChiTietCongNoPELROREN.rpt";
            }
            set {
            }
        }
    }
}
