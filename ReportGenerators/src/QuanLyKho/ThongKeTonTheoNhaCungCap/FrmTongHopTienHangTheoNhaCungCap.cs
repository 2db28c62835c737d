/*
 * Totals, for each supplier, the value of goods received, the cost of goods issued and the sales
 * revenue in the period, crediting each movement to the supplier recorded on the item. NapLenh
 * yields one row per supplier, and XuLyKetQua removes suppliers whose three totals are all zero.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap
{
    /// <summary>
    /// Tiền hàng nhập, xuất (giá vốn) và doanh thu bán trong kỳ của hàng từng nhà cung cấp.
    /// </summary>
    public class FrmTongHopTienHangTheoNhaCungCap : FrmThamSoBaoCaoLuoi
    {
        public FrmTongHopTienHangTheoNhaCungCap()
            : base("Tổng hợp tiền hàng theo nhà cung cấp", DieuKienBaoCao.Kho | DieuKienBaoCao.DoiTuong)
        {
            _LocDoiTuong = "LaNhaCungCap";
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // Doanh thu sums Value7 of the lines on documents whose ChungTuGocID points to a sales
            // document of one of the four listed types. The period is checked on the sales
            // document's date, and the warehouse on the child document's Kho1ID. Only rows with
            // LaNhaCungCap = 1 are listed, so a supplier chosen through @DoiTuongID without that
            // flag returns nothing.
            cmd.CommandText = @"SELECT D.ID AS DoiTuongNghiepVuID, D.Ma AS [Mã NCC], D.Ten AS [Nhà cung cấp],
       ISNULL((SELECT SUM(N.ThanhTienQD) FROM NhatKyNhapKho N INNER JOIN VatTuHangHoa X ON X.ID = N.VatTuHangHoaID
          WHERE X.DoiTuongNghiepVuID = D.ID AND (@KhoID IS NULL OR N.KhoID = @KhoID) AND @NgayBatDau <= N.Ngay AND N.Ngay <= @NgayKetThuc), 0) AS [Tiền nhập],
       ISNULL((SELECT SUM(N.ThanhTienQD) FROM NhatKyXuatKho N INNER JOIN VatTuHangHoa X ON X.ID = N.VatTuHangHoaID
          WHERE X.DoiTuongNghiepVuID = D.ID AND (@KhoID IS NULL OR N.KhoID = @KhoID) AND @NgayBatDau <= N.Ngay AND N.Ngay <= @NgayKetThuc), 0) AS [Tiền xuất (giá vốn)],
       ISNULL((SELECT SUM(C.Value7) FROM ChungTu A INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID AND L.Ma IN ('HoaDonBanHang', 'HoaDonBanLe', 'HoaDonBanOnline', 'PhieuBanNoiBo')
          INNER JOIN ChungTu B ON B.ChungTuGocID = A.ChungTuID INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID
          INNER JOIN VatTuHangHoa X ON X.ID = C.VatTuHangHoa1ID
          WHERE X.DoiTuongNghiepVuID = D.ID AND (@KhoID IS NULL OR B.Kho1ID = @KhoID) AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc), 0) AS [Doanh thu]
FROM DoiTuongNghiepVu D
WHERE D.LaNhaCungCap = 1 AND (@DoiTuongID IS NULL OR D.ID = @DoiTuongID)
ORDER BY D.Ma";
            ThemThamSoChung(cmd);
        }

        protected override void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
            // A supplier stays if any one of the three totals is non-zero; for example, revenue of
            // 1,000,000 with no receipts or issues is still shown. The loop runs backwards so
            // removal does not shift unchecked rows.
            for (int i = ketQua.Rows.Count - 1; i >= 0; i--)
            {
                DataRow r = ketQua.Rows[i];
                if (!(So(r["Tiền nhập"]) != 0 || So(r["Tiền xuất (giá vốn)"]) != 0 || So(r["Doanh thu"]) != 0)) ketQua.Rows.RemoveAt(i);
            }
        }
    }
}
