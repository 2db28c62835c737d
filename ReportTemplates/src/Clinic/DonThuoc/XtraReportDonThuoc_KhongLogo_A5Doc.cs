/*
 * Passes Build the same arguments as XtraReportDonThuoc_A5Doc, including false then true for the
 * two trailing flags, so its constructor matches that report's apart from the class name; bound
 * strings take the form [Table.Column].
 */
namespace ReportTemplates.Clinic.DonThuoc
{
    /// <summary>ĐƠN THUỐC: the header fields and lines its caller fills (KhoanMuc_DonThuoc).</summary>
    public class XtraReportDonThuoc_KhongLogo_A5Doc : ReportTemplates.DataSetReport
    {
        public XtraReportDonThuoc_KhongLogo_A5Doc()
        {
            Build("ĐƠN THUỐC",
                  new string[,] { { "Số hồ sơ:", "[Master_DonThuoc.SoHoSo]" }, { "Họ tên:", "[Master_DonThuoc.TenBenhNhan]" }, { "Ngày:", "[Master_DonThuoc.Ngay]" }, { "Cận lâm sàng đã làm:", "[Master_DonThuoc.CacCLSDaLam]" } },
                  "KhoanMuc_DonThuoc",
                  null,
                  new string[,] { { "Lời dặn:", "[Master_DonThuoc.LoiDan]" } },
                  false, true);
        }
    }
}
