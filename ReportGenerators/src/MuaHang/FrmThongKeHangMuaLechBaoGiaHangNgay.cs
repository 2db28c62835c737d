/*
 * Lists the purchase lines in the period whose unit price differs from the supplier's daily quoted
 * price for that item. It matches each line against the quotes whose validity covers the invoice
 * date, and shows the price gap and its total effect. The query runs on the shared parameters, and
 * the base form does the rest.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.MuaHang
{
    /// <summary>
    /// Dòng hàng mua có giá khác giá trong báo giá hằng ngày của nhà cung cấp đang hiệu lực tại ngày mua.
    /// </summary>
    public class FrmThongKeHangMuaLechBaoGiaHangNgay : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeHangMuaLechBaoGiaHangNgay()
            : base("Thống kê hàng mua lệch báo giá hằng ngày", DieuKienBaoCao.DoiTuong)
        {
            _LocDoiTuong = "LaNhaCungCap";
            // These columns hold unit prices or a per-unit gap, not amounts.
            _CotKhongCong = new string[] { "Giá mua", "Giá báo", "Chênh lệch" };
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // The inner joins keep a line only when there is a quote for the same item and the
            // same supplier whose header starts on or before the invoice date and ends on or after
            // it. A NULL NgayKetThuc means the quote has no end date. If several quotes are valid
            // on that day, the line appears once for each quote. A NULL purchase price counts as 0
            // in the comparison and in the gap, but shows as NULL under Giá mua. For example, 5
            // units bought at 110 against a quote of 100 give a gap of 10 and 50 in total.
            cmd.CommandText = @"SELECT A.ChungTuID, A.Ngay AS [Ngày], A.So AS [Số hóa đơn], D.Ten AS [Nhà cung cấp], V.Ma AS [Mã hàng], V.Ten AS [Tên hàng],
       ISNULL(C.Value1, 0) AS [Số lượng], C.Value2 AS [Giá mua], BG.Gia AS [Giá báo], ISNULL(C.Value2, 0) - BG.Gia AS [Chênh lệch],
       ISNULL(C.Value1, 0) * (ISNULL(C.Value2, 0) - BG.Gia) AS [Tiền chênh lệch]
FROM ChungTu A
     INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID AND L.Ma IN ('HoaDonMuaHang', 'PhieuMuaNoiBo')
     INNER JOIN ChungTu B ON B.ChungTuGocID = A.ChungTuID
     INNER JOIN LoaiChungTu LB ON LB.ID = B.LoaiChungTuID AND LB.Ma = 'PhieuNhapKho'
     INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID
     INNER JOIN VatTuHangHoa V ON V.ID = C.VatTuHangHoa1ID
     LEFT JOIN NhomVatTuHangHoa NH ON NH.ID = V.NhomVatTuHangHoaID
     LEFT JOIN DoiTuongNghiepVu D ON D.ID = A.DoiTuongNghiepVu1ID
     INNER JOIN A0_ChiTietBaoGiaHangNgay BG ON BG.VatTuHanghoaID = V.ID AND BG.DoiTuongNghiepVuID = A.DoiTuongNghiepVu1ID
     INNER JOIN A0_BaoGia BGG ON BGG.ID = BG.BaoGiaID AND BGG.NgayBatDau <= A.Ngay AND (BGG.NgayKetThuc IS NULL OR A.Ngay <= BGG.NgayKetThuc)
WHERE @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
  AND (@KhoID IS NULL OR B.Kho1ID = @KhoID)
  AND (@DoiTuongID IS NULL OR A.DoiTuongNghiepVu1ID = @DoiTuongID)
  AND (@VatTuHangHoaID IS NULL OR V.ID = @VatTuHangHoaID)
  AND (@NhomID IS NULL OR V.NhomVatTuHangHoaID = @NhomID)
  AND ISNULL(C.Value2, 0) <> BG.Gia
ORDER BY A.Ngay, A.So";
            ThemThamSoChung(cmd);
        }
    }
}
