/*
 * Lists every item line of import and export documents in the period, one row per line. The
 * quantity goes into the import or the export column depending on the document type, and the
 * business type is read from the document's origin document.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.QuanLyKho.ThongKeChiTietNhapXuatKho
{
    /// <summary>
    /// Từng dòng hàng của các phiếu nhập, xuất kho trong kỳ.
    /// </summary>
    public class FrmThongKeChiTietNhapXuatKho : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeChiTietNhapXuatKho()
            : base("Thống kê chi tiết nhập xuất kho", DieuKienBaoCao.Kho | DieuKienBaoCao.HangHoa)
        {
            // Đơn giá is a per-unit figure, unlike the quantity and amount columns; it is the one
            // column named in _CotKhongCong.
            _CotKhongCong = new string[] { "Đơn giá" };
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // Each line fills either SL nhập or SL xuất, and the other column gets 0. Thành tiền
            // treats a missing quantity or price as 0, so 3 × 20,000 gives 60,000, for import and
            // export lines alike. Nghiệp vụ is null when there is no origin document. The
            // warehouse filter checks Kho1ID only.
            cmd.CommandText = @"SELECT A.ChungTuID, A.Ngay AS [Ngày], A.So AS [Số phiếu], L.Ten AS [Loại phiếu], LG.Ten AS [Nghiệp vụ], K.Ten AS [Kho],
       V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT],
       CASE WHEN L.Ma = 'PhieuNhapKho' THEN ISNULL(C.Value1, 0) ELSE CAST(0 AS decimal(19, 4)) END AS [SL nhập],
       CASE WHEN L.Ma = 'PhieuXuatKho' THEN ISNULL(C.Value1, 0) ELSE CAST(0 AS decimal(19, 4)) END AS [SL xuất],
       C.Value2 AS [Đơn giá], ISNULL(C.Value1, 0) * ISNULL(C.Value2, 0) AS [Thành tiền], A.DienGiai AS [Diễn giải]
FROM ChungTu A
     INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID AND L.Ma IN ('PhieuNhapKho', 'PhieuXuatKho')
     INNER JOIN KhoanMucChungTu C ON C.ChungTuID = A.ChungTuID
     INNER JOIN VatTuHangHoa V ON V.ID = C.VatTuHangHoa1ID
     LEFT JOIN ChungTu G ON G.ChungTuID = A.ChungTuGocID
     LEFT JOIN LoaiChungTu LG ON LG.ID = G.LoaiChungTuID
     LEFT JOIN Kho K ON K.ID = A.Kho1ID
WHERE @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc AND (@KhoID IS NULL OR A.Kho1ID = @KhoID)
  AND (@VatTuHangHoaID IS NULL OR V.ID = @VatTuHangHoaID)
ORDER BY A.Ngay, A.So";
            ThemThamSoChung(cmd);
        }
    }
}
