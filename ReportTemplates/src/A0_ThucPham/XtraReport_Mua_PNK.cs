/*
 * Defines the receipt layout in a single Build call: a title, two header label/field pairs, the
 * detail source name, a null fourth argument, one footer pair, and two false flags.
 */
namespace ReportTemplates.A0_ThucPham
{
    /// <summary>PHIẾU NHẬP KHO: the header fields and lines its caller fills (KhoanMucHoaDonBanHang).</summary>
    public class XtraReport_Mua_PNK : ReportTemplates.DataSetReport
    {
        public XtraReport_Mua_PNK()
        {
            Build("PHIẾU NHẬP KHO",
                  new string[,] { { "Nhà cung cấp:", "[ChiTietHoaDonBanHang.TenDoiTacInput]" }, { "Ngày:", "[ChiTietHoaDonBanHang.Ngay]" } },
                  "KhoanMucHoaDonBanHang",
                  null,
                  new string[,] { { "Số tiền bằng chữ:", "[ChiTietHoaDonBanHang.TongSoTienBangChu]" } },
                  false, false);
        }
    }
}
