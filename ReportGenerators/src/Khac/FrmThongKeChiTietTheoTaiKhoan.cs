/*
 * Lists the period's journal entries that post to one chosen account, with the counter-account and
 * the object, plus a running balance starting from the account's opening balance. NapLenh fetches
 * the entries in date and number order with a zero Số dư column. XuLyKetQua then reuses the
 * command to compute the opening balance and fills Số dư row by row, so the balances depend on
 * that order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicForms;

namespace ReportGenerators.Khac
{
    /// <summary>
    /// Các bút toán của một tài khoản trong kỳ (đối ứng, đối tượng), số dư lũy kế từ số dư đầu kỳ của tài khoản.
    /// </summary>
    public class FrmThongKeChiTietTheoTaiKhoan : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeChiTietTheoTaiKhoan()
            : base("Thống kê chi tiết theo tài khoản", DieuKienBaoCao.TaiKhoan | DieuKienBaoCao.DoiTuong)
        {
            _CotKhongCong = new string[] { "Số dư" };
        }
        protected override bool KiemTraDieuKien()
        {
            if (TaiKhoanID == Guid.Empty)
            {
                FrmWarning.Show("Cảnh báo", "Chưa chọn tài khoản");
                return false;
            }
            return true;
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // An entry is kept only when exactly one of its debit or credit sides is the chosen
            // account; entries with both sides on it are excluded. The counter-account is taken
            // from the opposite side and the object from the side on the account. @DoiTuongID is
            // matched against the side on the account.
            cmd.CommandText = @"SELECT C.ChungTuID, A.Ngay AS [Ngày], C.So AS [Số chứng từ], D.Ma AS [Mã đối tượng], D.Ten AS [Tên đối tượng],
       ISNULL(A.DienGiai, C.DienGiai) AS [Diễn giải],
       CASE WHEN N.ButToanID IS NOT NULL THEN TC.SoHieu ELSE TN.SoHieu END AS [TK đối ứng],
       CASE WHEN N.ButToanID IS NOT NULL THEN ISNULL(A.GiaTriQuyDoi, A.GiaTri) ELSE CAST(0 AS decimal(19, 4)) END AS [Phát sinh nợ],
       CASE WHEN N.ButToanID IS NULL THEN ISNULL(A.GiaTriQuyDoi, A.GiaTri) ELSE CAST(0 AS decimal(19, 4)) END AS [Phát sinh có],
       CAST(0 AS decimal(19, 4)) AS [Số dư]
FROM ButToan A
     INNER JOIN ChungTu C ON C.ChungTuID = A.ChungTuID
     LEFT JOIN GhiNo N ON N.ButToanID = A.ID AND N.TaiKhoanID = @TaiKhoanID
     LEFT JOIN GhiCo K ON K.ButToanID = A.ID AND K.TaiKhoanID = @TaiKhoanID
     LEFT JOIN TaiKhoan TN ON TN.ID = A.TaiKhoanNoID
     LEFT JOIN TaiKhoan TC ON TC.ID = A.TaiKhoanCoID
     LEFT JOIN DoiTuongNghiepVu D ON D.ID = CASE WHEN N.ButToanID IS NOT NULL THEN A.DoiTuongNghiepVuNoID ELSE A.DoiTuongNghiepVuCoID END
WHERE (N.ButToanID IS NOT NULL OR K.ButToanID IS NOT NULL) AND NOT (N.ButToanID IS NOT NULL AND K.ButToanID IS NOT NULL)
  AND (@DoiTuongID IS NULL OR (N.ButToanID IS NOT NULL AND A.DoiTuongNghiepVuNoID = @DoiTuongID) OR (K.ButToanID IS NOT NULL AND A.DoiTuongNghiepVuCoID = @DoiTuongID))
  AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
ORDER BY A.Ngay, C.So";
            ThemThamSoChung(cmd);
        }

        protected override void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
            // Opening balance is the account balance at the latest lock point before the period,
            // plus debits and minus credits after that lock point and before the period.
            cmd.CommandText = @"SELECT (ISNULL((SELECT SUM(S.DuNo - S.DuCo) FROM SoDuTaiKhoan S INNER JOIN ThoiDiemKhoaSo TK ON TK.ID = S.ThoiDiemKhoaSoID
          WHERE S.TaiKhoanID = T.ID AND TK.ThoiDiem = (SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau)), 0)
      + ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiNo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = T.ID AND B.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau), '19000101') AND B.Ngay < @NgayBatDau), 0)
      - ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiCo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = T.ID AND B.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau), '19000101') AND B.Ngay < @NgayBatDau), 0)) FROM TaiKhoan T WHERE T.ID = @TaiKhoanID";
            cmd.Parameters.AddWithValue("NgayBatDau", _KyBaoCao.ThoiDiemDau);
            cmd.Parameters.Add("TaiKhoanID", SqlDbType.UniqueIdentifier).Value = ThamSo(TaiKhoanID);
            decimal ton = So(cmd.ExecuteScalar());
            _SoDuDauKy = ton;
            _ThongTinThem = "Số dư đầu kỳ: " + ton.ToString("#,##0.##");
            // Example: an opening balance of 1,000, then a row with debit 200 and a row with
            // credit 500, give Số dư 1,200 and then 700. The final value of ton is the closing
            // balance.
            foreach (DataRow r in ketQua.Rows)
            {
                ton += So(r["Phát sinh nợ"]) - So(r["Phát sinh có"]);
                r["Số dư"] = ton;
            }
            _ThongTinThem += "; Số dư cuối kỳ: " + ton.ToString("#,##0.##");
        }
    }
}
