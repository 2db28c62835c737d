/*
 * Lays out a delivery slip with a single DataSetReport.Build call in the constructor. Each
 * "[Table.Column]" it passes must name a DsDalviLin column.
 */
namespace ReportTemplates.A0_ThucPham
{
    /// <summary>PHIẾU GIAO HÀNG: the header fields and lines its caller fills (KhoanMucHoaDonBanHang).</summary>
    public class XtraReport_Ban_RalraRel : ReportTemplates.DataSetReport
    {
        public XtraReport_Ban_RalraRel()
        {
            // The header binds seven ChiTietHoaDonBanHang fields, and the footer binds
            // TongSoTienBangChu plus Text1 and Text2 under the delivering and receiving labels.
            Build("PHIẾU GIAO HÀNG",
                  new string[,] { { "Khách hàng:", "[ChiTietHoaDonBanHang.TenKH]" }, { "Mã khách:", "[ChiTietHoaDonBanHang.KyHieuHoaDon]" }, { "Bếp:", "[ChiTietHoaDonBanHang.TenBep]" }, { "Ca giao:", "[ChiTietHoaDonBanHang.CaGiao]" }, { "Địa chỉ giao:", "[ChiTietHoaDonBanHang.DiaChiBep]" }, { "Nơi nhận hàng:", "[ChiTietHoaDonBanHang.DiaDiemNhanHang]" }, { "Ngày:", "[ChiTietHoaDonBanHang.Ngay]" } },
                  "KhoanMucHoaDonBanHang",
                  null,
                  new string[,] { { "Số tiền bằng chữ:", "[ChiTietHoaDonBanHang.TongSoTienBangChu]" }, { "Bên giao:", "[ThongTinDoanhNghiep.Text1]" }, { "Bên nhận:", "[ThongTinDoanhNghiep.Text2]" } },
                  false, false);
        }
    }
}
