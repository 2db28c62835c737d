namespace ReportTemplates.BaoCaoTaiChinh {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BaoCaoTaiChinh.RptBaoCaoKQHDVelletixDoanh.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptBaoCaoKQHDVelletixDoanh : ReportClass {

        public RptBaoCaoKQHDVelletixDoanh() {
        }

        public override string ResourceName {
            get {
                return "RptBaoCaoKQHDVelletixDoanh.rpt";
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
                return "ReportTemplates.BaoCaoTaiChinh.RptBaoCaoKQHDVelletixDoanh.rpt";
            }
            set {
            }
        }
    }
}
