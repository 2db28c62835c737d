/*
 * Builds the direct-method cash flow report by grouping entries that move money into or out of
 * accounts 111 and 112, per counter account, for the reporting period. Receipts carry positive
 * amounts and payments negative ones, so the grid's footer sum is the net cash flow.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.BaoCaoTaiChinh
{
    /// <summary>
    /// Lưu chuyển tiền tệ trực tiếp: tiền thu vào và chi ra của tài khoản tiền (111, 112) trong kỳ theo tài khoản đối ứng; lưu chuyển thuần là tổng.
    /// </summary>
    public class FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep : FrmThamSoBaoCaoLuoi
    {
        public FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep()
            : base("Báo cáo lưu chuyển tiền tệ (phương pháp trực tiếp)", DieuKienBaoCao.None)
        {
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // An entry counts only when exactly one side is a 111/112 account, so transfers
            // between cash accounts drop out. Debit 111 / credit 131 for 5,000,000 gives "Tiền
            // thu", counter account 131, +5,000,000. Debit 331 / credit 112 for 2,000,000 gives
            // "Tiền chi", counter account 331, -2,000,000. The converted value is used when
            // present. Ordering column 1 descending puts receipts before payments.
            cmd.CommandText = @"SELECT CASE WHEN TN.SoHieu LIKE '111%' OR TN.SoHieu LIKE '112%' THEN N'Tiền thu' ELSE N'Tiền chi' END AS [Luồng tiền],
       CASE WHEN TN.SoHieu LIKE '111%' OR TN.SoHieu LIKE '112%' THEN TC.SoHieu ELSE TN.SoHieu END AS [TK đối ứng],
       CASE WHEN TN.SoHieu LIKE '111%' OR TN.SoHieu LIKE '112%' THEN TC.Ten ELSE TN.Ten END AS [Tên tài khoản],
       SUM(CASE WHEN TN.SoHieu LIKE '111%' OR TN.SoHieu LIKE '112%' THEN ISNULL(A.GiaTriQuyDoi, A.GiaTri) ELSE -ISNULL(A.GiaTriQuyDoi, A.GiaTri) END) AS [Số tiền]
FROM ButToan A
     INNER JOIN TaiKhoan TN ON TN.ID = A.TaiKhoanNoID
     INNER JOIN TaiKhoan TC ON TC.ID = A.TaiKhoanCoID
WHERE @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
  AND ((TN.SoHieu LIKE '111%' OR TN.SoHieu LIKE '112%') OR (TC.SoHieu LIKE '111%' OR TC.SoHieu LIKE '112%'))
  AND NOT ((TN.SoHieu LIKE '111%' OR TN.SoHieu LIKE '112%') AND (TC.SoHieu LIKE '111%' OR TC.SoHieu LIKE '112%'))
GROUP BY CASE WHEN TN.SoHieu LIKE '111%' OR TN.SoHieu LIKE '112%' THEN N'Tiền thu' ELSE N'Tiền chi' END,
         CASE WHEN TN.SoHieu LIKE '111%' OR TN.SoHieu LIKE '112%' THEN TC.SoHieu ELSE TN.SoHieu END,
         CASE WHEN TN.SoHieu LIKE '111%' OR TN.SoHieu LIKE '112%' THEN TC.Ten ELSE TN.Ten END
ORDER BY 1 DESC, 2";
            // Only the period dates are used here; the ID parameters are NULL because this form
            // has no filter dropdowns.
            ThemThamSoChung(cmd);
        }
    }
}
