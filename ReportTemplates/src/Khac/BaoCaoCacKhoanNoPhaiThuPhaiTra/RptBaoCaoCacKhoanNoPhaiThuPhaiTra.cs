namespace ReportTemplates.Khac.BaoCaoCacKhoanNoPhaiThuPhaiTra {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.Khac.BaoCaoCacKhoanNoPhaiThuPhaiTra.RptBaoCaoCacKhoanNoPhaiThuPhaiTra.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptBaoCaoCacKhoanNoPhaiThuPhaiTra : ReportClass {

        public RptBaoCaoCacKhoanNoPhaiThuPhaiTra() {
        }

        public override string ResourceName {
            get {
                return "RptBaoCaoCacKhoanNoPhaiThuPhaiTra.rpt";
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
                return "ReportTemplates.Khac.BaoCaoCacKhoanNoPhaiThuPhaiTra.RptBaoCaoCacKhoanNoPhaiThuPhaiTra.rpt";
            }
            set {
            }
        }
    }
}
