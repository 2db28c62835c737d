/*
 * Builds one stock-transfer listing, one row per item line of each transfer document dated within
 * the period, with its source and destination warehouse. NapLenh only sets the query text and then
 * calls ThemThamSoChung, so that call is where the @ parameters the query uses are bound.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.QuanLyKho
{
    /// <summary>
    /// Các dòng hàng của phiếu chuyển kho trong kỳ (kho xuất, kho nhập).
    /// </summary>
    public class FrmThongKeChuyenKho : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeChuyenKho()
            : base("Thống kê chuyển kho", DieuKienBaoCao.Kho | DieuKienBaoCao.HangHoa)
        {
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // A transfer appears when the chosen warehouse is either its source (Kho1ID) or its
            // destination (Kho2ID), so filtering on one warehouse shows moves both out of it and
            // into it. With @KhoID null, every transfer in range is kept. Both date bounds are
            // inclusive. A warehouse that is missing leaves its name null, and a missing quantity
            // shows as 0.
            cmd.CommandText = @"SELECT A.ChungTuID, A.Ngay AS [Ngày], A.So AS [Số phiếu], K1.Ten AS [Kho xuất], K2.Ten AS [Kho nhập],
       V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT], ISNULL(C.Value1, 0) AS [Số lượng], A.DienGiai AS [Diễn giải]
FROM ChungTu A
     INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID AND L.Ma = 'PhieuChuyenKho'
     INNER JOIN KhoanMucChungTu C ON C.ChungTuID = A.ChungTuID
     INNER JOIN VatTuHangHoa V ON V.ID = C.VatTuHangHoa1ID
     LEFT JOIN Kho K1 ON K1.ID = A.Kho1ID
     LEFT JOIN Kho K2 ON K2.ID = A.Kho2ID
WHERE @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc AND (@KhoID IS NULL OR A.Kho1ID = @KhoID OR A.Kho2ID = @KhoID)
  AND (@VatTuHangHoaID IS NULL OR V.ID = @VatTuHangHoaID)
ORDER BY A.Ngay, A.So";
            ThemThamSoChung(cmd);
        }
    }
}
