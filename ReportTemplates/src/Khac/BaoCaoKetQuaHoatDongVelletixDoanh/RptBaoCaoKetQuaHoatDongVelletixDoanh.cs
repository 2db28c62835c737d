namespace ReportTemplates.Khac.BaoCaoKetQuaHoatDongVelletixDoanh {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.Khac.BaoCaoKetQuaHoatDongVelletixDoanh.RptBaoCaoKetQuaHoatDongVelletixDoanh.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptBaoCaoKetQuaHoatDongVelletixDoanh : ReportClass {

        public RptBaoCaoKetQuaHoatDongVelletixDoanh() {
        }

        public override string ResourceName {
            get {
                return "RptBaoCaoKetQuaHoatDongVelletixDoanh.rpt";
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
                return "ReportTemplates.Khac.BaoCaoKetQuaHoatDongVelletixDoanh.RptBaoCaoKetQuaHoatDongVelletixDoanh.rpt";
            }
            set {
            }
        }
    }
}
