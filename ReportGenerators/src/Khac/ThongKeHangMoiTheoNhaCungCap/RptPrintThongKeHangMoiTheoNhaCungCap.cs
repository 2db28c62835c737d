namespace ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report "RptPrintThongKeHangMoiTheoNhaCungCap.rpt" of the new-goods-by-supplier
    /// statistic; the data comes from the DsThongKeHangMoiTheoNhaCungCap its caller hands to
    /// SetDataSource.
    /// </summary>
    public class RptPrintThongKeHangMoiTheoNhaCungCap : ReportClass
    {
        public RptPrintThongKeHangMoiTheoNhaCungCap()
        {
        }

        public override string ResourceName
        {
            get { return "RptPrintThongKeHangMoiTheoNhaCungCap.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap.RptPrintThongKeHangMoiTheoNhaCungCap.rpt"; }
            set { }
        }
    }
}
