/*
 * Sums the quantity and revenue of each item over all sales document types in the range, read from
 * the lines of each document's PhieuXuatKho children. The form offers only the warehouse
 * condition.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.BanHang.ThongKeBanhangNhanh
{
    /// <summary>
    /// Thống kê nhanh số lượng và doanh thu bán của từng mặt hàng trong kỳ.
    /// </summary>
    public class FrmThongKeBanHangNhanh : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeBanHangNhanh()
            : base("Thống kê bán hàng nhanh", DieuKienBaoCao.Kho)
        {
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // Grouping is by item code, name and unit only, so all warehouses, customers and
            // document types of an item fall into one row. An item whose lines all lack Value1
            // shows 0 instead of an empty cell.
            cmd.CommandText = @"SELECT V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT],
       SUM(ISNULL(C.Value1, 0)) AS [Số lượng], SUM(ISNULL(C.Value7, 0)) AS [Doanh thu]
FROM ChungTu A
     INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID AND L.Ma IN ('HoaDonBanHang', 'HoaDonBanLe', 'HoaDonBanOnline', 'PhieuBanNoiBo')
     INNER JOIN ChungTu B ON B.ChungTuGocID = A.ChungTuID
     INNER JOIN LoaiChungTu LB ON LB.ID = B.LoaiChungTuID AND LB.Ma = 'PhieuXuatKho'
     INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID
     INNER JOIN VatTuHangHoa V ON V.ID = C.VatTuHangHoa1ID
     LEFT JOIN NhomVatTuHangHoa NH ON NH.ID = V.NhomVatTuHangHoaID
     LEFT JOIN DoiTuongNghiepVu D ON D.ID = A.DoiTuongNghiepVu1ID
     LEFT JOIN Kho K ON K.ID = B.Kho1ID
WHERE @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
  AND (@KhoID IS NULL OR B.Kho1ID = @KhoID)
  AND (@DoiTuongID IS NULL OR A.DoiTuongNghiepVu1ID = @DoiTuongID)
  AND (@VatTuHangHoaID IS NULL OR V.ID = @VatTuHangHoaID)
  AND (@NhomID IS NULL OR V.NhomVatTuHangHoaID = @NhomID)
GROUP BY V.Ma, V.Ten, V.DonViTinh
ORDER BY V.Ma";
            ThemThamSoChung(cmd);
        }
    }
}
