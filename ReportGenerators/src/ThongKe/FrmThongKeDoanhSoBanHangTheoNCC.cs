/*
 * Lists, for each supplier recorded on an item and each of its items, the quantity, revenue and
 * cost sold in the period. NapLenh gives the grid form its query, which follows sales documents of
 * four types to their child PhieuXuatKho vouchers (linked by ChungTuGocID) and reads those
 * vouchers' lines. The constructor offers the warehouse and partner conditions.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.ThongKe
{
    /// <summary>
    /// Doanh số bán trong kỳ của hàng từng nhà cung cấp (nhà cung cấp ghi trên mặt hàng).
    /// </summary>
    public class FrmThongKeDoanhSoBanHangTheoNCC : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeDoanhSoBanHangTheoNCC()
            : base("Thống kê doanh số bán hàng theo nhà cung cấp", DieuKienBaoCao.Kho | DieuKienBaoCao.DoiTuong)
        {
            _LocDoiTuong = "LaNhaCungCap";
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // Every join up to V is inner, so a sale with no child PhieuXuatKho voucher adds
            // nothing. Each filter reads '@X IS NULL OR ...', so a null parameter turns that
            // filter off, and @DoiTuongID here matches the item's supplier, not the buyer.
            // Example: a line with Value1 = 3, Value2 = 10000 and Value7 = 45000 adds 3 to
            // quantity, 45000 to revenue and 30000 to cost.
            cmd.CommandText = @"SELECT NCC.Ma AS [Mã NCC], NCC.Ten AS [Nhà cung cấp], V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT],
       SUM(ISNULL(C.Value1, 0)) AS [Số lượng bán], SUM(ISNULL(C.Value7, 0)) AS [Doanh thu],
       SUM(ISNULL(C.Value1, 0) * ISNULL(C.Value2, 0)) AS [Giá vốn]
FROM ChungTu A
     INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID AND L.Ma IN ('HoaDonBanHang', 'HoaDonBanLe', 'HoaDonBanOnline', 'PhieuBanNoiBo')
     INNER JOIN ChungTu B ON B.ChungTuGocID = A.ChungTuID
     INNER JOIN LoaiChungTu LB ON LB.ID = B.LoaiChungTuID AND LB.Ma = 'PhieuXuatKho'
     INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID
     INNER JOIN VatTuHangHoa V ON V.ID = C.VatTuHangHoa1ID
     LEFT JOIN NhomVatTuHangHoa NH ON NH.ID = V.NhomVatTuHangHoaID
     LEFT JOIN DoiTuongNghiepVu D ON D.ID = A.DoiTuongNghiepVu1ID
     LEFT JOIN DoiTuongNghiepVu NCC ON NCC.ID = V.DoiTuongNghiepVuID
     LEFT JOIN Kho K ON K.ID = B.Kho1ID
WHERE @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
  AND (@KhoID IS NULL OR B.Kho1ID = @KhoID)
  AND (@DoiTuongID IS NULL OR V.DoiTuongNghiepVuID = @DoiTuongID)
  AND (@VatTuHangHoaID IS NULL OR V.ID = @VatTuHangHoaID)
  AND (@NhomID IS NULL OR V.NhomVatTuHangHoaID = @NhomID)
GROUP BY NCC.Ma, NCC.Ten, V.Ma, V.Ten, V.DonViTinh
ORDER BY NCC.Ma, V.Ma";
            ThemThamSoChung(cmd);
        }
    }
}
