/*
 * Defines a retail invoice layout with one Build call in the constructor: a title, header captions
 * with master-table expressions, the detail table name with column captions, and footer totals.
 * Data bound to it needs both Master_HoaDonBanLe and Detail_HoaDonBanLe.
 */
namespace ReportTemplates.BanLe.HoaDonBanLe
{
    /// <summary>HÓA ĐƠN BÁN LẺ: the header fields and lines its caller fills (Detail_HoaDonBanLe).</summary>
    public class XtraReportHoaDonBanLeWelleRen_TMT82III : ReportTemplates.DataSetReport
    {
        public XtraReportHoaDonBanLeWelleRen_TMT82III()
        {
            // Header and footer values are bracketed Table.Column expressions, while the detail
            // columns are bare column names of Detail_HoaDonBanLe.
            Build("HÓA ĐƠN BÁN LẺ",
                  new string[,] { { "Số:", "[Master_HoaDonBanLe.So]" }, { "Ngày:", "[Master_HoaDonBanLe.Ngay]" }, { "Khách hàng:", "[Master_HoaDonBanLe.TenKhachHang]" }, { "Địa chỉ, điện thoại:", "[Master_HoaDonBanLe.DiaChiSDTBN]" }, { "Kho:", "[Master_HoaDonBanLe.MaKho]" } },
                  "Detail_HoaDonBanLe",
                  new string[,] { { "Tên hàng", "TenHang" }, { "ĐVT", "DonViTinh" }, { "Số lượng", "SoLuong" }, { "Đơn giá", "GiaBia" }, { "Chiết khấu", "ChietKhau" }, { "Thành tiền", "ThanhTien" } },
                  new string[,] { { "Tổng tiền:", "[Master_HoaDonBanLe.TongSoTien]" }, { "Bằng chữ:", "[Master_HoaDonBanLe.SoTienBangChu]" } },
                  false, true);
        }
    }
}
