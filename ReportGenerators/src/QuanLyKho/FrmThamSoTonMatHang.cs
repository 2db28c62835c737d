/*
 * Shows the stock of the chosen item in every warehouse at the end of the period. It uses the
 * closing-snapshot-plus-movements formula with each warehouse's ID, so the warehouse filter is not
 * needed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicForms;

namespace ReportGenerators.QuanLyKho
{
    /// <summary>
    /// Tồn của một mặt hàng ở từng kho tại cuối kỳ.
    /// </summary>
    public class FrmThamSoTonMatHang : FrmThamSoBaoCaoLuoi
    {
        public FrmThamSoTonMatHang()
            : base("Tồn mặt hàng", DieuKienBaoCao.HangHoa)
        {
        }
        /// <summary>
        /// When no item is chosen, a warning is shown and the report does not run.
        /// </summary>
        protected override bool KiemTraDieuKien()
        {
            if (HangHoaID == Guid.Empty)
            {
                FrmWarning.Show("Cảnh báo", "Chưa chọn hàng hóa");
                return false;
            }
            return true;
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // CROSS JOIN pairs every warehouse with the single chosen item, so a warehouse with
            // zero stock still gets a row. The stock is the snapshot at the latest closing before
            // @NgayKetThuc, plus the net movements after it up to and including that date.
            cmd.CommandText = @"SELECT KK.Ma AS [Mã kho], KK.Ten AS [Kho], V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT],
       (ISNULL((SELECT SUM(T.SoLuong) FROM TonKho T INNER JOIN ThoiDiemKhoaSo TK ON TK.ID = T.ThoiDiemKhoaSoID
         WHERE T.VatTuHangHoaID = V.ID AND (KK.ID IS NULL OR T.KhoID = KK.ID) AND TK.ThoiDiem = (SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayKetThuc)), 0)
       + ISNULL((SELECT SUM(N.SoLuongNhap - N.SoLuongXuat) FROM NhatKyKhoChiCoSoLuong N
         WHERE N.VatTuHangHoaID = V.ID AND (KK.ID IS NULL OR N.KhoID = KK.ID)
           AND N.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayKetThuc), '19000101') AND N.Ngay <= @NgayKetThuc), 0)) AS [Tồn kho]
FROM Kho KK CROSS JOIN VatTuHangHoa V
WHERE V.ID = @VatTuHangHoaID
ORDER BY KK.Ma";
            ThemThamSoChung(cmd);
        }
    }
}
