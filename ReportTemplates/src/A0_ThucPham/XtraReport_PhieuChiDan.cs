/*
 * Builds a report layout in its constructor through one Build call on the base class, with three
 * header bindings and five line columns.
 */
namespace ReportTemplates.A0_ThucPham
{
    /// <summary>PHIẾU CHỈ DẪN: the header fields and lines its caller fills (ChiTietHoaDonBanHang).</summary>
    public class XtraReport_PhieuChiDan : ReportTemplates.DataSetReport
    {
        public XtraReport_PhieuChiDan()
        {
            // Line columns pair a caption with a bare column name of the named table, unlike the
            // bracketed header expressions. The footer argument is null.
            Build("PHIẾU CHỈ DẪN",
                  new string[,] { { "Ngày:", "[ChiTietHoaDonBanHang.Ngay]" }, { "Bếp:", "[ChiTietHoaDonBanHang.TenBep]" }, { "Ca giao:", "[ChiTietHoaDonBanHang.CaGiao]" } },
                  "ChiTietHoaDonBanHang",
                  new string[,] { { "Mã hàng", "MaHang" }, { "Tên hàng", "TenHang" }, { "ĐVT", "DonViTinhTuDanhMuc" }, { "Số lượng đặt", "SoLuongDat" }, { "Khách hàng", "TenKH" } },
                  null,
                  false, false);
        }
    }
}
