/*
 * Lists every period entry that hits the chosen receivable or payable account on exactly one side,
 * with the counter account and the party on that side. Rows come ordered by party code, then date
 * and document number. XuLyKetQua walks them in that order and keeps a running balance per party,
 * starting from the party's opening balance. It fetches that balance on the same command through
 * SoDuDauKyDoiTuong and puts the total of those openings into _ThongTinThem for the heading.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicForms;

namespace ReportGenerators.CongNo
{
    /// <summary>
    /// Chi tiết công nợ kết hợp phải thu và phải trả của đối tượng trên tài khoản chọn, số dư lũy kế theo đối tượng.
    /// </summary>
    public class FrmChiTietCongNoKetHop : FrmThamSoBaoCaoLuoi
    {
        public FrmChiTietCongNoKetHop()
            : base("Chi tiết công nợ kết hợp", DieuKienBaoCao.TaiKhoan | DieuKienBaoCao.DoiTuong)
        {
            // The account dropdown lists only accounts with these prefixes; the first is
            // preselected on load.
            _LocTaiKhoan = new string[] { "131", "331", "136", "138", "141", "336", "338" };
            // A running balance has no meaningful total, so it gets no footer sum.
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

        /// <summary>
        /// Reuses the command after clearing its parameters and text, so it must run on the open
        /// connection passed to XuLyKetQua. It looks the party up by code; an unknown code returns
        /// no row, and So turns that into 0.
        /// </summary>
        private decimal SoDuDauKyDoiTuong(SqlCommand cmd, string maDoiTuong)
        {
            cmd.Parameters.Clear();
            // Same opening-balance rule as the evaluation report: the last closing before the
            // start date, plus or minus entries between that closing and the start date.
            cmd.CommandText = @"SELECT (ISNULL((SELECT SUM(S.DuNo - S.DuCo) FROM SoDuTheoDoiTuong S INNER JOIN ThoiDiemKhoaSo TK ON TK.ID = S.ThoiDiemKhoaSoID
          WHERE S.TaiKhoanID = @TaiKhoanID AND S.DoiTuongNghiepVuID = D.ID AND TK.ThoiDiem = (SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau)), 0)
      + ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiNo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = @TaiKhoanID AND B.DoiTuongNghiepVuNoID = D.ID AND B.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau), '19000101') AND B.Ngay < @NgayBatDau), 0)
      - ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiCo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = @TaiKhoanID AND B.DoiTuongNghiepVuCoID = D.ID AND B.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau), '19000101') AND B.Ngay < @NgayBatDau), 0)) FROM DoiTuongNghiepVu D WHERE D.Ma = @Ma";
            cmd.Parameters.AddWithValue("NgayBatDau", _KyBaoCao.ThoiDiemDau);
            cmd.Parameters.Add("TaiKhoanID", SqlDbType.UniqueIdentifier).Value = ThamSo(TaiKhoanID);
            cmd.Parameters.AddWithValue("Ma", maDoiTuong);
            return So(cmd.ExecuteScalar());
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // The LEFT JOINs on GhiNo and GhiCo mark whether the entry debits or credits the
            // chosen account. When it is debited, the party and counter account come from the
            // credit side's counterpart; an entry that hits the account on both sides is excluded.
            // Rows whose party is missing get a NULL code, which XuLyKetQua reads as "".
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
ORDER BY D.Ma, A.Ngay, C.So";
            ThemThamSoChung(cmd);
        }

        protected override void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
            // Số dư lũy kế theo từng đối tượng, bắt đầu từ số dư đầu kỳ của đối tượng.
            System.Collections.Generic.Dictionary<string, decimal> soDu = new System.Collections.Generic.Dictionary<string, decimal>();
            // This relies on the ORDER BY: each party's rows arrive together and in date order.
            foreach (DataRow r in ketQua.Rows)
            {
                string ma = r["Mã đối tượng"].ToString();
                if (!soDu.ContainsKey(ma))
                    soDu[ma] = SoDuDauKyDoiTuong(cmd, ma);
                // An opening balance of 1,000, then a debit of 200, gives 1,200; a following
                // credit of 500 gives 700.
                soDu[ma] += So(r["Phát sinh nợ"]) - So(r["Phát sinh có"]);
                r["Số dư"] = soDu[ma];
            }
            decimal tongDau = 0;
            // Queries each opening balance again rather than reading the dictionary, which by now
            // holds closing balances. Only parties that have rows in the period are counted.
            foreach (string ma in soDu.Keys) tongDau += SoDuDauKyDoiTuong(cmd, ma);
            // An empty result gives "Số dư đầu kỳ: 0"; the text appears under the title in the
            // result form and on print.
            _ThongTinThem = "Số dư đầu kỳ: " + tongDau.ToString("#,##0.##");
        }
    }
}
