namespace ReportTemplates.QuanLyKho.PhieuNhapKho {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.QuanLyKho.PhieuNhapKho.RptPrintPhieuNhapKho.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPrintPhieuNhapKho : ReportClass {

        public RptPrintPhieuNhapKho() {
        }

        public override string ResourceName {
            get {
                return "RptPrintPhieuNhapKho.rpt";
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
                return "ReportTemplates.QuanLyKho.PhieuNhapKho.RptPrintPhieuNhapKho.rpt";
            }
            set {
            }
        }
    }
}
