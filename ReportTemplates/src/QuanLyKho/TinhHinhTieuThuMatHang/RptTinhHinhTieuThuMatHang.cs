namespace ReportTemplates.QuanLyKho.TinhHinhTieuThuMatHang {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.QuanLyKho.TinhHinhTieuThuMatHang.RptTinhHinhTieuThuMatHang.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptTinhHinhTieuThuMatHang : ReportClass {

        public RptTinhHinhTieuThuMatHang() {
        }

        public override string ResourceName {
            get {
                return "RptTinhHinhTieuThuMatHang.rpt";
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
                return "ReportTemplates.QuanLyKho.TinhHinhTieuThuMatHang.RptTinhHinhTieuThuMatHang.rpt";
            }
            set {
            }
        }
    }
}
