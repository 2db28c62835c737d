using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.HanSuDung
{
    /// <summary>
    /// Các lô hàng còn tồn có hạn sử dụng đến hết ngày kết thúc của kỳ (cảnh báo hạn dùng), số ngày còn lại.
    /// </summary>
    public class FrmQuanLyHanSuDung : FrmThamSoBaoCaoLuoi
    {
        public FrmQuanLyHanSuDung()
            : base("Quản lý hạn sử dụng", DieuKienBaoCao.HangHoa)
        {
            _CotKhongCong = new string[] { "Số ngày còn lại" };
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            cmd.CommandText = @"SELECT H.ID, V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT], H.SoLo AS [Số lô], H.SoChungTu AS [Số phiếu nhập],
       H.NgayChungTu AS [Ngày nhập], H.DateExpire AS [Hạn sử dụng], DATEDIFF(day, GETDATE(), H.DateExpire) AS [Số ngày còn lại],
       H.SoLuongNhap AS [SL nhập], H.SoLuongTon AS [SL tồn], H.SoLuongTonTheoKhoDangText AS [Tồn theo kho]
FROM HanSuDung H INNER JOIN VatTuHangHoa V ON V.ID = H.VatTuHangHoaID
WHERE H.DateExpire IS NOT NULL AND H.DateExpire <= @NgayKetThuc AND ISNULL(H.SoLuongTon, 0) > 0
  AND (@VatTuHangHoaID IS NULL OR V.ID = @VatTuHangHoaID)
ORDER BY H.DateExpire, V.Ma";
            ThemThamSoChung(cmd);
        }
    }
}
