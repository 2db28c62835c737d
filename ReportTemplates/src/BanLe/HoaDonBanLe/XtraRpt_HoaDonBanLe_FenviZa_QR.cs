namespace ReportTemplates.BanLe.HoaDonBanLe
{
    /// <summary>HÓA ĐƠN BÁN LẺ: the header fields and lines its caller fills (Detail_HoaDonBanLe).</summary>
    public class XtraRpt_HoaDonBanLe_FenviZa_QR : ReportTemplates.DataSetReport
    {
        /// <summary>Path of an XML file to read the data from; unused when DataSource is set.</summary>
        public string XmlDataPath { get; set; }

        public XtraRpt_HoaDonBanLe_FenviZa_QR()
        {
            Build("HÓA ĐƠN BÁN LẺ",
                  new string[,] { { "Số:", "[Master_HoaDonBanLe.So]" }, { "Ngày:", "[Master_HoaDonBanLe.Ngay]" }, { "Khách hàng:", "[Master_HoaDonBanLe.TenKhachHang]" }, { "Địa chỉ, điện thoại:", "[Master_HoaDonBanLe.DiaChiSDTBN]" }, { "Kho:", "[Master_HoaDonBanLe.MaKho]" } },
                  "Detail_HoaDonBanLe",
                  new string[,] { { "Tên hàng", "TenHang" }, { "ĐVT", "DonViTinh" }, { "Số lượng", "SoLuong" }, { "Đơn giá", "GiaBia" }, { "Chiết khấu", "ChietKhau" }, { "Thành tiền", "ThanhTien" } },
                  new string[,] { { "Tổng tiền:", "[Master_HoaDonBanLe.TongSoTien]" }, { "Bằng chữ:", "[Master_HoaDonBanLe.SoTienBangChu]" }, { "Mã QR:", "[Master_HoaDonBanLe.QRCode]" } },
                  false, true);
        }
    }
}
