namespace ReportTemplates.Clinic
{
    /// <summary>SỔ KHÁM BỆNH: the header fields and lines its caller fills (Master_HoSo).</summary>
    public class XtraReportSoKhamBenh_Full3_A5 : ReportTemplates.DataSetReport
    {
        public XtraReportSoKhamBenh_Full3_A5()
        {
            Build("SỔ KHÁM BỆNH",
                  null,
                  "Master_HoSo",
                  null,
                  null,
                  false, true);
        }
    }
}
