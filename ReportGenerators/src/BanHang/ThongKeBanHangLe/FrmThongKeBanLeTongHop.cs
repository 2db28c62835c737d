/*
 * Totals retail sales (HoaDonBanLe only) per item over the range, read through the PhieuXuatKho
 * children of each invoice. For each item it gives the list-price amount, the discount and the net
 * amount.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.BanHang.ThongKeBanHangLe
{
    /// <summary>
    /// Thống kê bán lẻ tổng hợp theo mặt hàng: số lượng, tiền giá bìa, chiết khấu, thành tiền.
    /// </summary>
    public class FrmThongKeBanLeTongHop : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeBanLeTongHop()
            : base("Thống kê bán lẻ tổng hợp", DieuKienBaoCao.Kho | DieuKienBaoCao.NhomHang)
        {
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // Số hóa đơn counts distinct invoices, because one invoice can contribute several
            // lines of the same item. Chiết khấu is Value13 minus Value7 per line, so list 100 and
            // net 90 give 10. The group name comes from a left join, so items without a group
            // still appear, with an empty group.
            cmd.CommandText = @"SELECT V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT], NH.Ten AS [Nhóm hàng],
       COUNT(DISTINCT A.ChungTuID) AS [Số hóa đơn], SUM(ISNULL(C.Value1, 0)) AS [Số lượng], SUM(ISNULL(C.Value13, 0)) AS [Tiền giá bìa],
       SUM(ISNULL(C.Value13, 0) - ISNULL(C.Value7, 0)) AS [Chiết khấu], SUM(ISNULL(C.Value7, 0)) AS [Thành tiền]
FROM ChungTu A
     INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID AND L.Ma IN ('HoaDonBanLe')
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
GROUP BY V.Ma, V.Ten, V.DonViTinh, NH.Ten
ORDER BY V.Ma";
            ThemThamSoChung(cmd);
        }
    }
}
