namespace ReportTemplates.QuanLyQuy.SoQuy {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.QuanLyQuy.SoQuy.RptSoQuyTienMat.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptSoQuyTienMat : ReportClass {

        public RptSoQuyTienMat() {
        }

        public override string ResourceName {
            get {
                return "RptSoQuyTienMat.rpt";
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
                return "ReportTemplates.QuanLyQuy.SoQuy.RptSoQuyTienMat.rpt";
            }
            set {
            }
        }
    }
}
