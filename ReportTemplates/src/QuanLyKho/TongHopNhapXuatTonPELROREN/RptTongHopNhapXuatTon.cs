namespace ReportTemplates.QuanLyKho.TongHopNhapXuatTonPELROREN {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.QuanLyKho.TongHopNhapXuatTonPELROREN.RptTongHopNhapXuatTon.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptTongHopNhapXuatTon : ReportClass {

        public RptTongHopNhapXuatTon() {
        }

        public override string ResourceName {
            get {
                return "RptTongHopNhapXuatTon.rpt";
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
                return "ReportTemplates.QuanLyKho.TongHopNhapXuatTonPELROREN.RptTongHopNhapXuatTon.rpt";
            }
            set {
            }
        }
    }
}
