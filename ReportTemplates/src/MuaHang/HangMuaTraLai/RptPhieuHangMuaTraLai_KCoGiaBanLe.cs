namespace ReportTemplates.MuaHang.HangMuaTraLai {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "ReportTemplates.MuaHang.HangMuaTraLai.RptPhieuHangMuaTraLai_KCoGiaBanLe.rpt"; the data comes from the
    /// typed DataSet its caller hands to SetDataSource.
    /// </summary>
    public class RptPhieuHangMuaTraLai_KCoGiaBanLe : ReportClass {

        public RptPhieuHangMuaTraLai_KCoGiaBanLe() {
        }

        public override string ResourceName {
            get {
                return "RptPhieuHangMuaTraLai_KCoGiaBanLe.rpt";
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
                return "ReportTemplates.MuaHang.HangMuaTraLai.RptPhieuHangMuaTraLai_KCoGiaBanLe.rpt";
            }
            set {
            }
        }
    }
}
