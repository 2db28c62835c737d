/*
 * Totals the quantity and value of goods received in the period for each item. The figures are
 * read straight from the NhatKyNhapKho receipt journal, with filters for warehouse, item group and
 * item.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.QuanLyKho
{
    /// <summary>
    /// Tổng hợp số lượng và tiền hàng nhập kho trong kỳ theo mặt hàng.
    /// </summary>
    public class FrmThamSoTongHopHangNhapKho : FrmThamSoBaoCaoLuoi
    {
        public FrmThamSoTongHopHangNhapKho()
            : base("Tổng hợp hàng nhập kho", DieuKienBaoCao.Kho | DieuKienBaoCao.NhomHang | DieuKienBaoCao.HangHoa)
        {
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // Every receipt recorded in NhatKyNhapKho counts here, whatever document created it.
            // Rows are grouped on the item fields and the group name, so the group name appears on
            // each item's row.
            cmd.CommandText = @"SELECT V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT], NH.Ten AS [Nhóm hàng],
       SUM(ISNULL(N.SoLuong, 0)) AS [Số lượng nhập], SUM(ISNULL(N.ThanhTienQD, 0)) AS [Tiền nhập]
FROM NhatKyNhapKho N
     INNER JOIN VatTuHangHoa V ON V.ID = N.VatTuHangHoaID
     LEFT JOIN NhomVatTuHangHoa NH ON NH.ID = V.NhomVatTuHangHoaID
WHERE @NgayBatDau <= N.Ngay AND N.Ngay <= @NgayKetThuc AND (@KhoID IS NULL OR N.KhoID = @KhoID)
  AND (@VatTuHangHoaID IS NULL OR V.ID = @VatTuHangHoaID) AND (@NhomID IS NULL OR V.NhomVatTuHangHoaID = @NhomID)
GROUP BY V.Ma, V.Ten, V.DonViTinh, NH.Ten
ORDER BY V.Ma";
            ThemThamSoChung(cmd);
        }
    }
}
