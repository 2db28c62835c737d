/*
 * Ledger of a single item: each line of a receipt or issue slip in the period, with a running
 * stock balance. A query returns the lines in date order. XuLyKetQua then fetches the opening
 * balance with a second scalar query and accumulates the balance row by row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicForms;

namespace ReportGenerators.QuanLyKho
{
    /// <summary>
    /// Sổ chi tiết một vật tư hàng hóa: các phiếu nhập, xuất trong kỳ với tồn lũy kế từ tồn đầu kỳ.
    /// </summary>
    public class FrmThamSoSoChiTietVatTuHangHoa : FrmThamSoBaoCaoLuoi
    {
        public FrmThamSoSoChiTietVatTuHangHoa()
            : base("Sổ chi tiết vật tư hàng hóa", DieuKienBaoCao.Kho | DieuKienBaoCao.HangHoa)
        {
            // These columns hold a unit price or a running balance, not amounts.
            _CotKhongCong = new string[] { "Đơn giá", "SL tồn" };
        }
        /// <summary>
        /// The ledger needs one item. When none is chosen, a warning is shown and false is
        /// returned.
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
            // Each slip line puts its quantity and amount under either the receipt columns or the
            // issue columns, and zero in the other pair. The amount is Value1 × Value2; Value3 is
            // not used. On the same date, receipts sort before issues, so the running balance
            // takes in the day's receipts before it is reduced by the day's issues.
            cmd.CommandText = @"SELECT A.ChungTuID, A.Ngay AS [Ngày], A.So AS [Số phiếu], A.DienGiai AS [Diễn giải], K.Ten AS [Kho],
       CASE WHEN L.Ma = 'PhieuNhapKho' THEN ISNULL(C.Value1, 0) ELSE CAST(0 AS decimal(19, 4)) END AS [SL nhập],
       CASE WHEN L.Ma = 'PhieuNhapKho' THEN ISNULL(C.Value1, 0) * ISNULL(C.Value2, 0) ELSE CAST(0 AS decimal(19, 4)) END AS [Tiền nhập],
       CASE WHEN L.Ma = 'PhieuXuatKho' THEN ISNULL(C.Value1, 0) ELSE CAST(0 AS decimal(19, 4)) END AS [SL xuất],
       CASE WHEN L.Ma = 'PhieuXuatKho' THEN ISNULL(C.Value1, 0) * ISNULL(C.Value2, 0) ELSE CAST(0 AS decimal(19, 4)) END AS [Tiền xuất],
       C.Value2 AS [Đơn giá], CAST(0 AS decimal(19, 4)) AS [SL tồn]
FROM ChungTu A
     INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID AND L.Ma IN ('PhieuNhapKho', 'PhieuXuatKho')
     INNER JOIN KhoanMucChungTu C ON C.ChungTuID = A.ChungTuID
     LEFT JOIN Kho K ON K.ID = A.Kho1ID
WHERE C.VatTuHangHoa1ID = @VatTuHangHoaID AND (@KhoID IS NULL OR A.Kho1ID = @KhoID)
  AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
ORDER BY A.Ngay, CASE WHEN L.Ma = 'PhieuNhapKho' THEN 0 ELSE 1 END, A.So";
            ThemThamSoChung(cmd);
        }

        /// <summary>
        /// Reuses cmd to get the opening balance with the same formula as the other stock reports:
        /// the last closing snapshot before the start plus the net movements after it. The result
        /// is the starting point for the running balance.
        /// </summary>
        protected override void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
            cmd.CommandText = @"SELECT (ISNULL((SELECT SUM(T.SoLuong) FROM TonKho T INNER JOIN ThoiDiemKhoaSo TK ON TK.ID = T.ThoiDiemKhoaSoID
         WHERE T.VatTuHangHoaID = @VatTuHangHoaID AND (@KhoID IS NULL OR T.KhoID = @KhoID) AND TK.ThoiDiem = (SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau)), 0)
       + ISNULL((SELECT SUM(N.SoLuongNhap - N.SoLuongXuat) FROM NhatKyKhoChiCoSoLuong N
         WHERE N.VatTuHangHoaID = @VatTuHangHoaID AND (@KhoID IS NULL OR N.KhoID = @KhoID)
           AND N.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau), '19000101') AND N.Ngay < @NgayBatDau), 0))";
            cmd.Parameters.AddWithValue("NgayBatDau", _KyBaoCao.ThoiDiemDau);
            cmd.Parameters.Add("KhoID", SqlDbType.UniqueIdentifier).Value = ThamSo(KhoID);
            cmd.Parameters.Add("VatTuHangHoaID", SqlDbType.UniqueIdentifier).Value = ThamSo(HangHoaID);
            // So turns the scalar into a decimal.
            decimal ton = So(cmd.ExecuteScalar());
            // With the format "#,##0.##", for example, 1234.5 is shown as "1,234.5", using the
            // current culture's separators.
            _ThongTinThem = "Tồn đầu kỳ: " + ton.ToString("#,##0.##");
            foreach (DataRow r in ketQua.Rows)
            {
                // The balance accumulates in row order. For example, opening 20, then a receipt of
                // 15 gives 35, then an issue of 8 gives 27. The final value is the closing balance
                // shown below.
                ton += So(r["SL nhập"]) - So(r["SL xuất"]);
                r["SL tồn"] = ton;
            }
            _ThongTinThem += "; Tồn cuối kỳ: " + ton.ToString("#,##0.##");
        }
    }
}
