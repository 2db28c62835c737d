/*
 * Compares, per item, the quantity on orders and sales documents in the range with the stock held
 * at the end date, then works out how much is still missing. NapLenh returns the delivered
 * quantity and the stock, with a zero placeholder for Cần mua. XuLyKetQua then fills that
 * placeholder row by row.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.BanHang
{
    /// <summary>
    /// Tổng hợp hàng phải giao theo các phiếu đặt/giao hàng trong kỳ so với tồn kho cuối kỳ: số cần mua thêm.
    /// </summary>
    public class FrmThongKeTongHopHangCanMuaTuPhieuGiaoHang : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeTongHopHangCanMuaTuPhieuGiaoHang()
            : base("Tổng hợp hàng cần mua từ phiếu giao hàng", DieuKienBaoCao.Kho | DieuKienBaoCao.DoiTuong)
        {
            _LocDoiTuong = "LaKhachHang";
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // B is any child of A of type PhieuXuatKho or PhieuDatHang, plus a PhieuDatHang
            // itself. Stock is the TonKho total at the latest closing point before @NgayKetThuc
            // plus net moves after it, up to @NgayKetThuc. With no closing point the first part is
            // 0 and moves count from 1900-01-01. @KhoID narrows only the stock, never Số lượng
            // giao.
            cmd.CommandText = @"SELECT V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT],
       SUM(ISNULL(C.Value1, 0)) AS [Số lượng giao], (ISNULL((SELECT SUM(T.SoLuong) FROM TonKho T INNER JOIN ThoiDiemKhoaSo TK ON TK.ID = T.ThoiDiemKhoaSoID
         WHERE T.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR T.KhoID = @KhoID) AND TK.ThoiDiem = (SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayKetThuc)), 0)
       + ISNULL((SELECT SUM(N.SoLuongNhap - N.SoLuongXuat) FROM NhatKyKhoChiCoSoLuong N
         WHERE N.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR N.KhoID = @KhoID)
           AND N.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayKetThuc), '19000101') AND N.Ngay <= @NgayKetThuc), 0)) AS [Tồn kho],
       CAST(0 AS decimal(19, 4)) AS [Cần mua]
FROM ChungTu A
     INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID AND L.Ma IN ('PhieuDatHang', 'HoaDonBanHang', 'HoaDonBanOnline')
     INNER JOIN ChungTu B ON B.ChungTuGocID = A.ChungTuID OR (L.Ma = 'PhieuDatHang' AND B.ChungTuID = A.ChungTuID)
     INNER JOIN LoaiChungTu LB ON LB.ID = B.LoaiChungTuID AND LB.Ma IN ('PhieuXuatKho', 'PhieuDatHang')
     INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID
     INNER JOIN VatTuHangHoa V ON V.ID = C.VatTuHangHoa1ID
WHERE @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
  AND (@DoiTuongID IS NULL OR A.DoiTuongNghiepVu1ID = @DoiTuongID)
GROUP BY V.ID, V.Ma, V.Ten, V.DonViTinh
ORDER BY V.Ma";
            ThemThamSoChung(cmd);
        }

        protected override void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
            foreach (DataRow r in ketQua.Rows)
            {
                // Delivery 10 with stock 4 gives 6, while delivery 3 with stock 5 gives -2, which
                // is written as 0.
                decimal can = So(r["Số lượng giao"]) - So(r["Tồn kho"]);
                r["Cần mua"] = can > 0 ? can : 0;
            }
        }
    }
}
