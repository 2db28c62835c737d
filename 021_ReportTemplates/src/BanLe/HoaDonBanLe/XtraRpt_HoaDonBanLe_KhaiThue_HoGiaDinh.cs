namespace ReportTemplates.BanLe.HoaDonBanLe
{
    /// <summary>HÓA ĐƠN BÁN HÀNG (HỘ KINH DOANH): the header fields and lines its caller fills (Detail_HoaDonBanLe).</summary>
    public class XtraRpt_HoaDonBanLe_KhaiThue_HoGiaDinh : ReportTemplates.DataSetReport
    {
        public XtraRpt_HoaDonBanLe_KhaiThue_HoGiaDinh()
        {
            Build("HÓA ĐƠN BÁN HÀNG (HỘ KINH DOANH)",
                  new string[,] { { "Số:", "[Master_HoaDonBanLe.So]" }, { "Ngày:", "[Master_HoaDonBanLe.Ngay]" }, { "Khách hàng:", "[Master_HoaDonBanLe.TenKhachHang]" }, { "Địa chỉ, điện thoại:", "[Master_HoaDonBanLe.DiaChiSDTBN]" }, { "Kho:", "[Master_HoaDonBanLe.MaKho]" } },
                  "Detail_HoaDonBanLe",
                  new string[,] { { "Tên hàng", "TenHang" }, { "ĐVT", "DonViTinh" }, { "Số lượng", "SoLuong" }, { "Đơn giá", "GiaBia" }, { "Chiết khấu", "ChietKhau" }, { "Thành tiền", "ThanhTien" } },
                  new string[,] { { "Tổng tiền thanh toán:", "[Master_HoaDonBanLe_KhaiThue.TongTienThanhToanNT]" }, { "Bằng chữ:", "[Master_HoaDonBanLe.SoTienBangChu]" } },
                  false, true);
        }
    }
}
