/*
 * Lists each goods line sold in a date range: one row per line of every stock-issue slip
 * (PhieuXuatKho) whose ChungTuGocID points at a sales document of type HoaDonBanHang, HoaDonBanLe,
 * HoaDonBanOnline or PhieuBanNoiBo. The constructor fixes the title, filter flags and column
 * settings, and NapLenh supplies the SQL, whose NULL-able parameters each switch one filter off.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.BanHang
{
    /// <summary>
    /// Sổ chi tiết bán hàng: từng dòng hàng của các hóa đơn bán (bán buôn, bán lẻ, online, nội bộ) trong kỳ, số lượng, doanh thu, giá vốn.
    /// </summary>
    public class FrmThamSoSoChiTietBanHang : FrmThamSoBaoCaoLuoi
    {
        public FrmThamSoSoChiTietBanHang()
            : base("Sổ chi tiết bán hàng", DieuKienBaoCao.Kho | DieuKienBaoCao.DoiTuong | DieuKienBaoCao.HangHoa)
        {
            _LocDoiTuong = "LaKhachHang";
            // The entry must match the [Đơn giá] alias in the query exactly, so renaming either
            // means renaming both.
            _CotKhongCong = new string[] { "Đơn giá" };
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // The inner joins drop sales documents without a PhieuXuatKho child, while a missing
            // customer or warehouse only leaves its name NULL. Giá vốn is Value1 × Value2 and Lãi
            // gộp is Value7 minus that, so quantity 3, Value2 40 and Value7 150 give 120 and 30.
            cmd.CommandText = @"SELECT A.ChungTuID, A.Ngay AS [Ngày], A.So AS [Số hóa đơn], L.Ten AS [Loại], D.Ma AS [Mã khách hàng], D.Ten AS [Tên khách hàng],
       V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT], K.Ten AS [Kho],
       ISNULL(C.Value1, 0) AS [Số lượng], C.Value6 AS [Đơn giá], ISNULL(C.Value7, 0) AS [Doanh thu],
       ISNULL(C.Value1, 0) * ISNULL(C.Value2, 0) AS [Giá vốn], ISNULL(C.Value7, 0) - ISNULL(C.Value1, 0) * ISNULL(C.Value2, 0) AS [Lãi gộp]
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
ORDER BY A.Ngay, A.So, C.ThuTuKhoanMucTrongChungTu";
            ThemThamSoChung(cmd);
        }
    }
}
