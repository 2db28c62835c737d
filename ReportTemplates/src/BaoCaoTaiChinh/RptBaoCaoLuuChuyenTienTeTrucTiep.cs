namespace ReportTemplates.BaoCaoTaiChinh {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.BaoCaoTaiChinh.RptBaoCaoLuuChuyenTienTeTrucTiep.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptBaoCaoLuuChuyenTienTeTrucTiep : ReportClass {

        public RptBaoCaoLuuChuyenTienTeTrucTiep() {
        }

        public override string ResourceName {
            get {
                return "RptBaoCaoLuuChuyenTienTeTrucTiep.rpt";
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
                return "ReportTemplates.BaoCaoTaiChinh.RptBaoCaoLuuChuyenTienTeTrucTiep.rpt";
            }
            set {
            }
        }
    }
}
