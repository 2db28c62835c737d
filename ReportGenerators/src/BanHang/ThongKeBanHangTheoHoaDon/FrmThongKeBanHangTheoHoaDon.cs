/*
 * Gives one row per sales document and warehouse in the range, summing the lines of the document's
 * PhieuXuatKho children.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.BanHang.ThongKeBanHangTheoHoaDon
{
    /// <summary>
    /// Thống kê bán hàng gộp theo từng hóa đơn.
    /// </summary>
    public class FrmThongKeBanHangTheoHoaDon : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeBanHangTheoHoaDon()
            : base("Thống kê bán hàng theo hóa đơn", DieuKienBaoCao.Kho | DieuKienBaoCao.DoiTuong)
        {
            _LocDoiTuong = "LaKhachHang";
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // K.Ten is part of the grouping, so a document whose slips use two warehouses gives
            // two rows. Số dòng hàng is COUNT(*) of the joined lines. Lines (Value1, Value2,
            // Value7) of (2, 10, 30) and (1, 5, 4) give Lãi gộp 10 + (−1) = 9, so a loss-making
            // line lowers the total.
            cmd.CommandText = @"SELECT A.ChungTuID, A.Ngay AS [Ngày], A.So AS [Số hóa đơn], L.Ten AS [Loại], D.Ten AS [Khách hàng], K.Ten AS [Kho],
       COUNT(*) AS [Số dòng hàng], SUM(ISNULL(C.Value1, 0)) AS [Số lượng], SUM(ISNULL(C.Value7, 0)) AS [Tiền hàng],
       SUM(ISNULL(C.Value7, 0) - ISNULL(C.Value1, 0) * ISNULL(C.Value2, 0)) AS [Lãi gộp]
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
GROUP BY A.ChungTuID, A.Ngay, A.So, L.Ten, D.Ten, K.Ten
ORDER BY A.Ngay, A.So";
            ThemThamSoChung(cmd);
        }
    }
}
