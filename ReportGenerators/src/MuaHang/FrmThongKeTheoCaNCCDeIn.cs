/*
 * Totals the quantities and amounts of goods received on purchase invoices in the period, for each
 * supplier and item, ready to print by supplier. Lines are reached through each invoice's child
 * stock-receipt slip. Warehouse and supplier are the filters offered.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.MuaHang
{
    /// <summary>
    /// Hàng nhập mua trong kỳ gộp theo nhà cung cấp và mặt hàng, để in theo từng nhà cung cấp.
    /// </summary>
    public class FrmThongKeTheoCaNCCDeIn : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeTheoCaNCCDeIn()
            : base("Thống kê hàng nhập theo nhà cung cấp để in", DieuKienBaoCao.Kho | DieuKienBaoCao.DoiTuong)
        {
            _LocDoiTuong = "LaNhaCungCap";
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // The totals are grouped on the invoice supplier's code and name together with the
            // item. Sorting by supplier code keeps each supplier's items together. Invoices
            // without a supplier form one group with a NULL code, which SQL Server sorts first.
            // Each line amount uses Value3 when present, and otherwise Value1 × Value2.
            cmd.CommandText = @"SELECT D.Ma AS [Mã NCC], D.Ten AS [Nhà cung cấp], V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT],
       SUM(ISNULL(C.Value1, 0)) AS [Số lượng], SUM(ISNULL(C.Value3, ISNULL(C.Value1, 0) * ISNULL(C.Value2, 0))) AS [Thành tiền]
FROM ChungTu A
     INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID AND L.Ma IN ('HoaDonMuaHang', 'PhieuMuaNoiBo')
     INNER JOIN ChungTu B ON B.ChungTuGocID = A.ChungTuID
     INNER JOIN LoaiChungTu LB ON LB.ID = B.LoaiChungTuID AND LB.Ma = 'PhieuNhapKho'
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
GROUP BY D.Ma, D.Ten, V.Ma, V.Ten, V.DonViTinh
ORDER BY D.Ma, V.Ma";
            ThemThamSoChung(cmd);
        }
    }
}
