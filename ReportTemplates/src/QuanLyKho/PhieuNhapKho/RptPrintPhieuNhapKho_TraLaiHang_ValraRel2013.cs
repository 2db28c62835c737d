namespace ReportTemplates.QuanLyKho.PhieuNhapKho {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.QuanLyKho.PhieuNhapKho.RptPrintPhieuNhapKho_TraLaiHang_ValraRel2013.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintPhieuNhapKho_TraLaiHang_ValraRel2013 : ReportClass {

        public RptPrintPhieuNhapKho_TraLaiHang_ValraRel2013() {
        }

        public override string ResourceName {
            get {
                return "RptPrintPhieuNhapKho_TraLaiHang_ValraRel2013.rpt";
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
                return "ReportTemplates.QuanLyKho.PhieuNhapKho.RptPrintPhieuNhapKho_TraLaiHang_ValraRel2013.rpt";
            }
            set {
            }
        }
    }
}
