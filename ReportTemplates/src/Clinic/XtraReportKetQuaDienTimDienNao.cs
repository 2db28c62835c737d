namespace ReportTemplates.Clinic
{
    /// <summary>KẾT QUẢ ĐIỆN TIM - ĐIỆN NÃO: the header fields and lines its caller fills (Master_KetQuaCLS).</summary>
    public class XtraReportKetQuaDienTimDienNao : ReportTemplates.DataSetReport
    {
        public XtraReportKetQuaDienTimDienNao()
        {
            Build("KẾT QUẢ ĐIỆN TIM - ĐIỆN NÃO",
                  new string[,] { { "Mã:", "[Master_KetQuaCLS.Ma]" } },
                  "Master_KetQuaCLS",
                  null,
                  null,
                  false, false);
        }
    }
}
