/*
 * Produces a detailed cash book for one chosen account and can print it. NapLenh loads the receipt
 * and payment entries. XuLyKetQua fetches the opening balance and fills the running Tồn. TaoMauIn
 * copies the result into a DsSoQuy dataset bound to XtraReportSoChiTietQuyTienMat. The printed
 * opening balance comes from _SoDuDauKy, which this class assigns only in XuLyKetQua, so it is
 * correct only after XuLyKetQua has run on the same instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicForms;

namespace ReportGenerators.QuanLyQuy
{
    /// <summary>
    /// Sổ chi tiết quỹ tiền mặt: thu, chi của tài khoản tiền mặt trong kỳ với tồn quỹ lũy kế từ tồn đầu kỳ; in theo mẫu XtraReportSoChiTietQuyTienMat.
    /// </summary>
    public class FrmThamSoSoChiTietQuyTienMat : FrmThamSoBaoCaoLuoi
    {
        public FrmThamSoSoChiTietQuyTienMat()
            : base("Sổ chi tiết quỹ tiền mặt", DieuKienBaoCao.TaiKhoan)
        {
            _LocTaiKhoan = new string[] { "111" };
            _CotKhongCong = new string[] { "Tồn" };
        }
        protected override bool KiemTraDieuKien()
        {
            // With no account chosen (Guid.Empty), the user is warned and false is returned so
            // nothing is queried.
            if (TaiKhoanID == Guid.Empty)
            {
                FrmWarning.Show("Cảnh báo", "Chưa chọn tài khoản");
                return false;
            }
            return true;
        }

        protected override DevExpress.XtraReports.UI.XtraReport TaoMauIn(DataTable ketQua, SqlCommand cmd)
        {
            ReportTemplates.QuanLyQuy.SoQuy.DsSoQuy ds = new ReportTemplates.QuanLyQuy.SoQuy.DsSoQuy();
            NapThongTinDoanhNghiep(ds, cmd);
            // Exactly one header row is added, carrying the period description, the chosen
            // account's code and the opening balance. The column names must exist in the DsSoQuy
            // tables, or the DataRow indexer throws ArgumentException.
            DataRow ct = ds.Tables["ChiTietSoQuyTienMat"].NewRow();
            ct["KyBaoCao"] = MoTaDieuKien();
            ct["TaiKhoan"] = MaDaChon(cmbTaiKhoan);
            // _SoDuDauKy is assigned only in XuLyKetQua here, so this header value reflects the
            // last XuLyKetQua run.
            ct["DuNoDauKy"] = _SoDuDauKy;
            ds.Tables["ChiTietSoQuyTienMat"].Rows.Add(ct);
            foreach (DataRow r in ketQua.Rows)
            {
                DataRow d = ds.Tables["KhoanMucSoQuyTienMat"].NewRow();
                d["Ngay"] = r["Ngày"];
                d["NgayGhiSo"] = r["Ngày"];
                // The document number goes into the receipt column only when Thu is non-zero, and
                // into the payment column only when Chi is non-zero. The other column gets an
                // empty string, so each printed line shows its number once.
                d["SoHieuChungTuThu"] = So(r["Thu"]) != 0 ? r["Số chứng từ"] : "";
                d["SoHieuChungTuChi"] = So(r["Chi"]) != 0 ? r["Số chứng từ"] : "";
                d["DienGiai"] = r["Diễn giải"];
                d["SoHieuTaiKhoanDoiUng"] = r["TK đối ứng"];
                // Thu maps to No and Chi to Co because a receipt debits the cash account. Tồn
                // carries over the running balance computed in XuLyKetQua.
                d["No"] = r["Thu"];
                d["Co"] = r["Chi"];
                d["Ton"] = r["Tồn"];
                ds.Tables["KhoanMucSoQuyTienMat"].Rows.Add(d);
            }
            ReportTemplates.QuanLyQuy.SoQuy.XtraReportSoChiTietQuyTienMat mau = new ReportTemplates.QuanLyQuy.SoQuy.XtraReportSoChiTietQuyTienMat();
            mau.DataSource = ds;
            return mau;
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // Receipts are entries with a matching GhiNo row, and payments are entries with a
            // matching GhiCo row; entries matching on both sides are left out. The counter account
            // is the entry's opposite side, and the amount prefers GiaTriQuyDoi. Ordering by date
            // and number fixes the order in which the running balance accumulates.
            cmd.CommandText = @"SELECT C.ChungTuID, A.Ngay AS [Ngày], C.So AS [Số chứng từ], D.Ma AS [Mã đối tượng], D.Ten AS [Tên đối tượng],
       ISNULL(A.DienGiai, C.DienGiai) AS [Diễn giải],
       CASE WHEN N.ButToanID IS NOT NULL THEN TC.SoHieu ELSE TN.SoHieu END AS [TK đối ứng],
       CASE WHEN N.ButToanID IS NOT NULL THEN ISNULL(A.GiaTriQuyDoi, A.GiaTri) ELSE CAST(0 AS decimal(19, 4)) END AS [Thu],
       CASE WHEN N.ButToanID IS NULL THEN ISNULL(A.GiaTriQuyDoi, A.GiaTri) ELSE CAST(0 AS decimal(19, 4)) END AS [Chi],
       CAST(0 AS decimal(19, 4)) AS [Tồn]
FROM ButToan A
     INNER JOIN ChungTu C ON C.ChungTuID = A.ChungTuID
     LEFT JOIN GhiNo N ON N.ButToanID = A.ID AND N.TaiKhoanID = @TaiKhoanID
     LEFT JOIN GhiCo K ON K.ButToanID = A.ID AND K.TaiKhoanID = @TaiKhoanID
     LEFT JOIN TaiKhoan TN ON TN.ID = A.TaiKhoanNoID
     LEFT JOIN TaiKhoan TC ON TC.ID = A.TaiKhoanCoID
     LEFT JOIN DoiTuongNghiepVu D ON D.ID = COALESCE(A.DoiTuongNghiepVuNoID, A.DoiTuongNghiepVuCoID, C.DoiTuongNghiepVu1ID)
WHERE (N.ButToanID IS NOT NULL OR K.ButToanID IS NOT NULL) AND NOT (N.ButToanID IS NOT NULL AND K.ButToanID IS NOT NULL)
  AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
ORDER BY A.Ngay, C.So";
            ThemThamSoChung(cmd);
        }

        protected override void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
            // Opening = DuNo − DuCo stored at the latest closing point before @NgayBatDau, plus
            // debits minus credits after that point and before @NgayBatDau. Without a closing
            // point, entries since '19000101' are summed.
            cmd.CommandText = @"SELECT (ISNULL((SELECT SUM(S.DuNo - S.DuCo) FROM SoDuTaiKhoan S INNER JOIN ThoiDiemKhoaSo TK ON TK.ID = S.ThoiDiemKhoaSoID
          WHERE S.TaiKhoanID = T.ID AND TK.ThoiDiem = (SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau)), 0)
      + ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiNo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = T.ID AND B.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau), '19000101') AND B.Ngay < @NgayBatDau), 0)
      - ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiCo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = T.ID AND B.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau), '19000101') AND B.Ngay < @NgayBatDau), 0)) FROM TaiKhoan T WHERE T.ID = @TaiKhoanID";
            cmd.Parameters.AddWithValue("NgayBatDau", _KyBaoCao.ThoiDiemDau);
            cmd.Parameters.Add("TaiKhoanID", SqlDbType.UniqueIdentifier).Value = ThamSo(TaiKhoanID);
            // For example, with opening 2,000,000, a payment of 300,000 and then a receipt of
            // 100,000 give Tồn of 1,700,000 and then 1,800,000.
            decimal ton = So(cmd.ExecuteScalar());
            _SoDuDauKy = ton;
            // #,##0.## groups thousands and drops trailing zero decimals, so 1800000 prints as
            // 1,800,000 under a culture that groups with commas.
            _ThongTinThem = "Tồn đầu kỳ: " + ton.ToString("#,##0.##");
            foreach (DataRow r in ketQua.Rows)
            {
                ton += So(r["Thu"]) - So(r["Chi"]);
                r["Tồn"] = ton;
            }
            _ThongTinThem += "; Tồn cuối kỳ: " + ton.ToString("#,##0.##");
        }
    }
}
