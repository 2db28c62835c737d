namespace ReportTemplates.Clinic
{
    /// <summary>SỔ KHÁM BỆNH: the header fields and lines its caller fills (Master_HoSo).</summary>
    public class XtraReportSoKhamBenh : ReportTemplates.DataSetReport
    {
        public XtraReportSoKhamBenh()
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
