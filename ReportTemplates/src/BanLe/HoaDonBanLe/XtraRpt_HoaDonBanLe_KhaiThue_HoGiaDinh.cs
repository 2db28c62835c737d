/*
 * Builds a household-business invoice layout in its constructor, with header and totals from
 * Master_HoaDonBanLe_KhaiThue and lines from Detail_HoaDonBanLe, so the caller's data must hold
 * both tables.
 */
namespace ReportTemplates.BanLe.HoaDonBanLe
{
    /// <summary>HÓA ĐƠN BÁN HÀNG (HỘ KINH DOANH): the header fields its caller fills (Master_HoaDonBanLe_KhaiThue, labels included) and the lines (Detail_HoaDonBanLe).</summary>
    public class XtraRpt_HoaDonBanLe_KhaiThue_HoGiaDinh : ReportTemplates.DataSetReport
    {
        public XtraRpt_HoaDonBanLe_KhaiThue_HoGiaDinh()
        {
            // Seven of the nine header pairs have an empty caption, so those master columns carry
            // their own label text; the second footer pair likewise shows TongSoTienBangChu with
            // no caption.
            Build("HÓA ĐƠN BÁN HÀNG (HỘ KINH DOANH)",
                  new string[,] { { "", "[Master_HoaDonBanLe_KhaiThue.KyHieu]" }, { "", "[Master_HoaDonBanLe_KhaiThue.So]" }, { "Ngày:", "[Master_HoaDonBanLe_KhaiThue.NgayFormat]" }, { "", "[Master_HoaDonBanLe_KhaiThue.TenKH]" }, { "Điện thoại:", "[Master_HoaDonBanLe_KhaiThue.SDT]" }, { "", "[Master_HoaDonBanLe_KhaiThue.CtyMua]" }, { "", "[Master_HoaDonBanLe_KhaiThue.MST_CtyMua]" }, { "", "[Master_HoaDonBanLe_KhaiThue.DiaChi_CtyMua]" }, { "", "[Master_HoaDonBanLe_KhaiThue.HinhThucThanhToan]" } },
                  "Detail_HoaDonBanLe",
                  new string[,] { { "Tên hàng", "TenHang" }, { "ĐVT", "DonViTinh" }, { "Số lượng", "SoLuong" }, { "Đơn giá", "GiaBia" }, { "Chiết khấu", "ChietKhau" }, { "Thành tiền", "ThanhTien" } },
                  new string[,] { { "Tổng tiền thanh toán:", "[Master_HoaDonBanLe_KhaiThue.TongTienThanhToanNT]" }, { "", "[Master_HoaDonBanLe_KhaiThue.TongSoTienBangChu]" } },
                  false, true);
        }
    }
}
