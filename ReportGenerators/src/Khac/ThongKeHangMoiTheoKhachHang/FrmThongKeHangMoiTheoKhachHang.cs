/*
 * Lists, for each customer and item, the goods that customer took for the first time within the
 * report period. The SQL sums quantity and revenue over in-period sales whose invoice has a
 * stock-issue slip. It drops any customer–item pair that already appears in a sale before
 * @NgayBatDau. Filtering, running the command and showing the grid are left to
 * FrmThamSoBaoCaoLuoi.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.Khac.ThongKeHangMoiTheoKhachHang
{
    /// <summary>
    /// Hàng khách hàng mua lần đầu trong kỳ (chưa từng mua trước kỳ).
    /// </summary>
    public class FrmThongKeHangMoiTheoKhachHang : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeHangMoiTheoKhachHang()
            : base("Thống kê hàng mới theo khách hàng", DieuKienBaoCao.DoiTuong)
        {
            // The object filter is given the flag name "LaKhachHang"; the purchase reports in this
            // document give "LaNhaCungCap" instead.
            _LocDoiTuong = "LaKhachHang";
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // Sales reach their goods only through child PhieuXuatKho slips (B.ChungTuGocID =
            // A.ChungTuID), so an invoice with no issue slip contributes nothing. Suppose a
            // customer bought item X before the period and buys it again inside it: NOT EXISTS
            // finds the earlier sale, and X is left out for that customer. Ngày mua đầu is the
            // earliest date inside the period. When an invoice has a NULL customer, the equality
            // in the subquery cannot match, so that invoice's goods are never excluded.
            cmd.CommandText = @"SELECT D.Ma AS [Mã khách hàng], D.Ten AS [Tên khách hàng], V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT],
       MIN(A.Ngay) AS [Ngày mua đầu], SUM(ISNULL(C.Value1, 0)) AS [Số lượng], SUM(ISNULL(C.Value7, 0)) AS [Doanh thu]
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
  AND NOT EXISTS (SELECT 1 FROM ChungTu A2 INNER JOIN LoaiChungTu L2 ON L2.ID = A2.LoaiChungTuID AND L2.Ma IN ('HoaDonBanHang', 'HoaDonBanLe', 'HoaDonBanOnline', 'PhieuBanNoiBo')
        INNER JOIN ChungTu B2 ON B2.ChungTuGocID = A2.ChungTuID INNER JOIN KhoanMucChungTu C2 ON C2.ChungTuID = B2.ChungTuID
        WHERE A2.DoiTuongNghiepVu1ID = A.DoiTuongNghiepVu1ID AND C2.VatTuHangHoa1ID = V.ID AND A2.Ngay < @NgayBatDau)
GROUP BY D.Ma, D.Ten, V.Ma, V.Ten, V.DonViTinh
ORDER BY D.Ma, V.Ma";
            ThemThamSoChung(cmd);
        }
    }
}
