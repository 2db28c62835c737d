namespace ReportTemplates.QuanLyKho.ThongKeHangTonPELROREN {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.QuanLyKho.ThongKeHangTonPELROREN.RptThongKeHangTon.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptThongKeHangTon : ReportClass {

        public RptThongKeHangTon() {
        }

        public override string ResourceName {
            get {
                return "RptThongKeHangTon.rpt";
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
                return "ReportTemplates.QuanLyKho.ThongKeHangTonPELROREN.RptThongKeHangTon.rpt";
            }
            set {
            }
        }
    }
}
