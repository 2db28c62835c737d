namespace ReportTemplates.Clinic
{
    /// <summary>KẾT QUẢ CHỤP X-QUANG: the header fields and lines its caller fills (Master_KetQuaCLS).</summary>
    public class XtraReportKetQuaXQuang : ReportTemplates.DataSetReport
    {
        public XtraReportKetQuaXQuang()
        {
            Build("KẾT QUẢ CHỤP X-QUANG",
                  new string[,] { { "Mã:", "[Master_KetQuaCLS.Ma]" } },
                  "Master_KetQuaCLS",
                  null,
                  null,
                  false, false);
        }
    }
}
