/*
 * Shows in a grid, for one chosen account, each object's opening balance, period debits and
 * credits, and closing balance, with the balances split into debit and credit columns. NapLenh
 * returns one row per object with a signed net opening balance in DauKy. XuLyKetQua turns that
 * into the final columns and drops objects with no figures.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicForms;

namespace ReportGenerators.CongNo
{
    /// <summary>
    /// Tổng hợp công nợ theo đối tượng: dư đầu kỳ, phát sinh nợ, có, dư cuối kỳ trên tài khoản công nợ chọn.
    /// </summary>
    public class FrmTongHopCongNoKetHop : FrmThamSoBaoCaoLuoi
    {
        public FrmTongHopCongNoKetHop()
            : base("Tổng hợp công nợ kết hợp", DieuKienBaoCao.TaiKhoan | DieuKienBaoCao.DoiTuong)
        {
            // Seven account codes are assigned to _LocTaiKhoan; the query itself uses only
            // TaiKhoanID.
            _LocTaiKhoan = new string[] { "131", "331", "136", "138", "141", "336", "338" };
        }
        protected override bool KiemTraDieuKien()
        {
            // The query filters every sum by @TaiKhoanID, so a missing account stops the run with
            // a warning.
            if (TaiKhoanID == Guid.Empty)
            {
                FrmWarning.Show("Cảnh báo", "Chưa chọn tài khoản");
                return false;
            }
            return true;
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // The opening balance combines the lock-point balance before @NgayBatDau with the
            // movements between that lock point and @NgayBatDau; a missing sum becomes 0. The four
            // zero decimal(19,4) columns are placeholders that XuLyKetQua overwrites.
            cmd.CommandText = @"SELECT D.ID AS DoiTuongNghiepVuID, D.Ma AS [Mã đối tượng], D.Ten AS [Tên đối tượng],
       (ISNULL((SELECT SUM(S.DuNo - S.DuCo) FROM SoDuTheoDoiTuong S INNER JOIN ThoiDiemKhoaSo TK ON TK.ID = S.ThoiDiemKhoaSoID
          WHERE S.TaiKhoanID = @TaiKhoanID AND S.DoiTuongNghiepVuID = D.ID AND TK.ThoiDiem = (SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau)), 0)
      + ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiNo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = @TaiKhoanID AND B.DoiTuongNghiepVuNoID = D.ID AND B.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau), '19000101') AND B.Ngay < @NgayBatDau), 0)
      - ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiCo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = @TaiKhoanID AND B.DoiTuongNghiepVuCoID = D.ID AND B.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau), '19000101') AND B.Ngay < @NgayBatDau), 0)) AS DauKy,
       ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiNo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = @TaiKhoanID AND B.DoiTuongNghiepVuNoID = D.ID AND @NgayBatDau <= B.Ngay AND B.Ngay <= @NgayKetThuc), 0) AS [Phát sinh nợ],
       ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiCo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = @TaiKhoanID AND B.DoiTuongNghiepVuCoID = D.ID AND @NgayBatDau <= B.Ngay AND B.Ngay <= @NgayKetThuc), 0) AS [Phát sinh có],
       CAST(0 AS decimal(19, 4)) AS [Dư nợ đầu kỳ], CAST(0 AS decimal(19, 4)) AS [Dư có đầu kỳ],
       CAST(0 AS decimal(19, 4)) AS [Dư nợ cuối kỳ], CAST(0 AS decimal(19, 4)) AS [Dư có cuối kỳ]
FROM DoiTuongNghiepVu D
WHERE (@DoiTuongID IS NULL OR D.ID = @DoiTuongID)
ORDER BY D.Ma";
            ThemThamSoChung(cmd);
        }

        protected override void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
            for (int i = ketQua.Rows.Count - 1; i >= 0; i--)
            {
                DataRow r = ketQua.Rows[i];
                // A row is kept if its opening balance, debits or credits are non-zero. Example:
                // DauKy 0, debits 200 and credits 200 give cuoi 0, yet the row stays because there
                // were movements.
                decimal dau = So(r["DauKy"]);
                decimal cuoi = dau + So(r["Phát sinh nợ"]) - So(r["Phát sinh có"]);
                if (dau == 0 && cuoi == 0 && So(r["Phát sinh nợ"]) == 0 && So(r["Phát sinh có"]) == 0)
                {
                    ketQua.Rows.RemoveAt(i);
                    continue;
                }
                r["Dư nợ đầu kỳ"] = dau > 0 ? dau : 0;
                r["Dư có đầu kỳ"] = dau < 0 ? -dau : 0;
                r["Dư nợ cuối kỳ"] = cuoi > 0 ? cuoi : 0;
                r["Dư có cuối kỳ"] = cuoi < 0 ? -cuoi : 0;
            }
            // Removed only after the loop, because the loop reads it.
            ketQua.Columns.Remove("DauKy");
        }
    }
}
