namespace ReportTemplates.Clinic
{
    /// <summary>KẾT QUẢ CẬN LÂM SÀNG: the header fields and lines its caller fills (Master_KetQuaCLS).</summary>
    public class XtraReportKetQuaCanLamSang : ReportTemplates.DataSetReport
    {
        public XtraReportKetQuaCanLamSang()
        {
            Build("KẾT QUẢ CẬN LÂM SÀNG",
                  new string[,] { { "Mã:", "[Master_KetQuaCLS.Ma]" } },
                  "Master_KetQuaCLS",
                  null,
                  null,
                  false, false);
        }
    }
}
