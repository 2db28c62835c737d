/*
 * Builds a balance sheet from the top-level accounts whose number starts with 1 to 4. The SQL
 * returns a debit-positive opening balance (DauKy) and the movements of the period. XuLyKetQua
 * turns these into the shown opening and closing figures, drops idle accounts and removes the
 * helper column. It then puts the totals of both sides into _ThongTinThem.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.BaoCaoTaiChinh
{
    /// <summary>
    /// Bảng cân đối kế toán: số đầu kỳ và cuối kỳ của các tài khoản cấp 1 loại 1-4, tài sản (dư nợ) và nguồn vốn (dư có).
    /// </summary>
    public class FrmThamSoBangCanDoiKeToan : FrmThamSoBaoCaoLuoi
    {
        public FrmThamSoBangCanDoiKeToan()
            : base("Bảng cân đối kế toán", DieuKienBaoCao.None)
        {
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // DauKy is the DuNo − DuCo snapshot at the latest closing point before @NgayBatDau,
            // plus debits and minus credits dated after that point and before @NgayBatDau. Each
            // entry counts at GiaTriQuyDoi, or at GiaTri when that is NULL. With no earlier
            // closing point the snapshot adds 0 and entries count from 1900-01-01.
            cmd.CommandText = @"SELECT T.ID, T.SoHieu AS [Số hiệu], T.Ten AS [Tên tài khoản],
       CASE WHEN LEFT(T.SoHieu, 1) IN ('1', '2') THEN N'Tài sản' WHEN LEFT(T.SoHieu, 1) IN ('3', '4') THEN N'Nguồn vốn' ELSE N'Khác' END AS [Phần],
       (ISNULL((SELECT SUM(S.DuNo - S.DuCo) FROM SoDuTaiKhoan S INNER JOIN ThoiDiemKhoaSo TK ON TK.ID = S.ThoiDiemKhoaSoID
          WHERE S.TaiKhoanID = T.ID AND TK.ThoiDiem = (SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau)), 0)
      + ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiNo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = T.ID AND B.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau), '19000101') AND B.Ngay < @NgayBatDau), 0)
      - ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiCo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = T.ID AND B.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau), '19000101') AND B.Ngay < @NgayBatDau), 0)) AS DauKy,
       ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiNo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = T.ID AND @NgayBatDau <= B.Ngay AND B.Ngay <= @NgayKetThuc), 0) AS [Phát sinh nợ], ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiCo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = T.ID AND @NgayBatDau <= B.Ngay AND B.Ngay <= @NgayKetThuc), 0) AS [Phát sinh có],
       CAST(0 AS decimal(19, 4)) AS [Số đầu kỳ], CAST(0 AS decimal(19, 4)) AS [Số cuối kỳ]
FROM TaiKhoan T
WHERE T.TaiKhoanChaID IS NULL AND LEFT(T.SoHieu, 1) IN ('1', '2', '3', '4')
ORDER BY T.SoHieu";
            ThemThamSoChung(cmd);
        }

        protected override void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
            // The loop walks backwards so that RemoveAt does not shift rows it has yet to visit.
            for (int i = ketQua.Rows.Count - 1; i >= 0; i--)
            {
                DataRow r = ketQua.Rows[i];
                decimal dau = So(r["DauKy"]);
                decimal cuoi = dau + So(r["Phát sinh nợ"]) - So(r["Phát sinh có"]);
                bool nguonVon = r["Phần"].ToString() == "Nguồn vốn";
                // Nguồn vốn rows flip the sign so that credit balances print as positive. DauKy
                // −500, debits 200 and credits 300 give a closing −600, shown as 500 and 600.
                r["Số đầu kỳ"] = nguonVon ? -dau : dau;
                r["Số cuối kỳ"] = nguonVon ? -cuoi : cuoi;
                if (dau == 0 && cuoi == 0 && So(r["Phát sinh nợ"]) == 0 && So(r["Phát sinh có"]) == 0) ketQua.Rows.RemoveAt(i);
            }
            // The column is removed only after the loop, because the loop still reads it.
            ketQua.Columns.Remove("DauKy");
            decimal taiSan = 0, nguon = 0;
            foreach (DataRow r in ketQua.Rows)
            {
                if (r["Phần"].ToString() == "Tài sản") taiSan += So(r["Số cuối kỳ"]);
                else if (r["Phần"].ToString() == "Nguồn vốn") nguon += So(r["Số cuối kỳ"]);
            }
            // The format uses the current culture's separators, so 1234567.5 prints as 1,234,567.5
            // under an English culture.
            _ThongTinThem = "Tổng tài sản: " + taiSan.ToString("#,##0.##") + "; Tổng nguồn vốn: " + nguon.ToString("#,##0.##");
        }
    }
}
