namespace ReportTemplates.Clinic.MauInSoKhamBenh
{
    /// <summary>SỔ KHÁM BỆNH: the header fields and lines its caller fills (Master_HoSo).</summary>
    public class XtraReportSoKhamBenhA4_BrisaNia : ReportTemplates.DataSetReport
    {
        public XtraReportSoKhamBenhA4_BrisaNia()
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
