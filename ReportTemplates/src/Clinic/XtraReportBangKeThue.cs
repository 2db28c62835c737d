namespace ReportTemplates.Clinic
{
    /// <summary>BẢNG KÊ THUẾ: the header fields and lines its caller fills (KhoanMuc_BangKeThue).</summary>
    public class XtraReportBangKeThue : ReportTemplates.DataSetReport
    {
        public XtraReportBangKeThue()
        {
            Build("BẢNG KÊ THUẾ",
                  null,
                  "KhoanMuc_BangKeThue",
                  null,
                  null,
                  true, false);
        }
    }
}
