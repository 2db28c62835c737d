namespace ReportTemplates.Clinic
{
    /// <summary>SỔ KHÁM BỆNH: the header fields and lines its caller fills (Master_HoSo).</summary>
    public class XtraReportSoKhamBenh_Full : ReportTemplates.DataSetReport
    {
        public XtraReportSoKhamBenh_Full()
        {
            Build("SỔ KHÁM BỆNH",
                  null,
                  "Master_HoSo",
                  null,
                  null,
                  false, false);
        }
    }
}
