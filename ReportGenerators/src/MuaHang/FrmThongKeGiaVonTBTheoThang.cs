/*
 * Reports, for each month and item, the average purchase cost in the period, taken from purchase
 * invoices and their stock-receipt slips. SQL returns quantity and amount per year, month and
 * item, with a zero placeholder for the average. XuLyKetQua then divides the amount by the
 * quantity in each row.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.MuaHang
{
    /// <summary>
    /// Giá vốn trung bình của hàng nhập mua từng tháng (tiền nhập / số lượng nhập).
    /// </summary>
    public class FrmThongKeGiaVonTBTheoThang : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeGiaVonTBTheoThang()
            : base("Thống kê giá vốn trung bình theo tháng", DieuKienBaoCao.Kho | DieuKienBaoCao.HangHoa)
        {
            // These columns hold labels or a unit cost, not amounts.
            _CotKhongCong = new string[] { "Năm", "Tháng", "Giá vốn TB" };
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // The average is returned as CAST(0 AS decimal(19, 4)) so that the column exists with
            // a decimal type for XuLyKetQua to overwrite. Line amounts fall back to Value1 ×
            // Value2 when Value3 is NULL.
            cmd.CommandText = @"SELECT YEAR(A.Ngay) AS [Năm], MONTH(A.Ngay) AS [Tháng], V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT],
       SUM(ISNULL(C.Value1, 0)) AS [Số lượng nhập], SUM(ISNULL(C.Value3, ISNULL(C.Value1, 0) * ISNULL(C.Value2, 0))) AS [Tiền nhập],
       CAST(0 AS decimal(19, 4)) AS [Giá vốn TB]
FROM ChungTu A
     INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID AND L.Ma IN ('HoaDonMuaHang', 'PhieuMuaNoiBo')
     INNER JOIN ChungTu B ON B.ChungTuGocID = A.ChungTuID
     INNER JOIN LoaiChungTu LB ON LB.ID = B.LoaiChungTuID AND LB.Ma = 'PhieuNhapKho'
     INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID
     INNER JOIN VatTuHangHoa V ON V.ID = C.VatTuHangHoa1ID
     LEFT JOIN NhomVatTuHangHoa NH ON NH.ID = V.NhomVatTuHangHoaID
     LEFT JOIN DoiTuongNghiepVu D ON D.ID = A.DoiTuongNghiepVu1ID
     LEFT JOIN Kho K ON K.ID = B.Kho1ID
WHERE @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
  AND (@KhoID IS NULL OR B.Kho1ID = @KhoID)
  AND (@DoiTuongID IS NULL OR A.DoiTuongNghiepVu1ID = @DoiTuongID)
  AND (@VatTuHangHoaID IS NULL OR V.ID = @VatTuHangHoaID)
  AND (@NhomID IS NULL OR V.NhomVatTuHangHoaID = @NhomID)
GROUP BY YEAR(A.Ngay), MONTH(A.Ngay), V.Ma, V.Ten, V.DonViTinh
ORDER BY YEAR(A.Ngay), MONTH(A.Ngay), V.Ma";
            ThemThamSoChung(cmd);
        }

        /// <summary>
        /// Computes the average in place. For example, 10 units costing 1,250,000 give 125,000. A
        /// row with zero quantity keeps the placeholder 0, which avoids a division by zero.
        /// </summary>
        protected override void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
            foreach (DataRow r in ketQua.Rows)
                if (So(r["Số lượng nhập"]) != 0) r["Giá vốn TB"] = So(r["Tiền nhập"]) / So(r["Số lượng nhập"]);
        }
    }
}
