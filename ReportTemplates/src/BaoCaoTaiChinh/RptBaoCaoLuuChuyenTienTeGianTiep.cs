namespace ReportTemplates.BaoCaoTaiChinh {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BaoCaoTaiChinh.RptBaoCaoLuuChuyenTienTeGianTiep.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptBaoCaoLuuChuyenTienTeGianTiep : ReportClass {

        public RptBaoCaoLuuChuyenTienTeGianTiep() {
        }

        public override string ResourceName {
            get {
                return "RptBaoCaoLuuChuyenTienTeGianTiep.rpt";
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
                return "ReportTemplates.BaoCaoTaiChinh.RptBaoCaoLuuChuyenTienTeGianTiep.rpt";
            }
            set {
            }
        }
    }
}
