/*
 * Lists items that have no sale line in the period, together with their stock at period end. The
 * query does both the no-sale test and the stock figure, and XuLyKetQua then drops items whose
 * stock is exactly zero.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.ThongKe
{
    /// <summary>
    /// Các mặt hàng không có dòng bán nào trong kỳ, với tồn kho cuối kỳ.
    /// </summary>
    public class FrmThongKeCacMatHangKhongBanDuoc : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeCacMatHangKhongBanDuoc()
            : base("Thống kê các mặt hàng không bán được", DieuKienBaoCao.Kho | DieuKienBaoCao.NhomHang)
        {
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // Stock is measured at @NgayKetThuc: the snapshot at the latest closing point before
            // that date plus movements after the snapshot up to and including @NgayKetThuc. An
            // item counts as sold when a line on a document derived from one of the four sales
            // types, dated in range, names it. The warehouse filter applies both to the stock
            // figure and to the sale test.
            cmd.CommandText = @"SELECT V.ID AS VatTuHangHoaID, V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT], NH.Ten AS [Nhóm hàng],
       (ISNULL((SELECT SUM(T.SoLuong) FROM TonKho T INNER JOIN ThoiDiemKhoaSo TK ON TK.ID = T.ThoiDiemKhoaSoID
         WHERE T.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR T.KhoID = @KhoID) AND TK.ThoiDiem = (SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayKetThuc)), 0)
       + ISNULL((SELECT SUM(N.SoLuongNhap - N.SoLuongXuat) FROM NhatKyKhoChiCoSoLuong N
         WHERE N.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR N.KhoID = @KhoID)
           AND N.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayKetThuc), '19000101') AND N.Ngay <= @NgayKetThuc), 0)) AS [Tồn kho]
FROM VatTuHangHoa V LEFT JOIN NhomVatTuHangHoa NH ON NH.ID = V.NhomVatTuHangHoaID
WHERE (@NhomID IS NULL OR V.NhomVatTuHangHoaID = @NhomID)
  AND NOT EXISTS (SELECT 1 FROM ChungTu A
        INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID AND L.Ma IN ('HoaDonBanHang', 'HoaDonBanLe', 'HoaDonBanOnline', 'PhieuBanNoiBo')
        INNER JOIN ChungTu B ON B.ChungTuGocID = A.ChungTuID
        INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID
        WHERE C.VatTuHangHoa1ID = V.ID AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc AND (@KhoID IS NULL OR B.Kho1ID = @KhoID))
ORDER BY V.Ma";
            ThemThamSoChung(cmd);
        }

        protected override void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
            // Only an exact 0 is removed, so items with negative stock stay listed. The loop walks
            // backwards so RemoveAt leaves the rows not yet visited in place.
            for (int i = ketQua.Rows.Count - 1; i >= 0; i--)
            {
                if (So(ketQua.Rows[i]["Tồn kho"]) == 0) ketQua.Rows.RemoveAt(i);
            }
        }
    }
}
