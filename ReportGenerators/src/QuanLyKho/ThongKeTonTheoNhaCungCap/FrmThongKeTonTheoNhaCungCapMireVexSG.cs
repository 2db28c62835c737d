/*
 * Gives the same per-supplier opening, in, out, closing and stock value as the plain supplier
 * stock report, and also shows each item's supplier code (V.MaHangKH) next to the internal code.
 * The query returns placeholders for Tồn cuối and Tiền tồn. XuLyKetQua computes them and removes
 * items with no quantity movement or opening stock.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap
{
    /// <summary>
    /// Nhập xuất tồn của hàng từng nhà cung cấp, kèm mã hàng của nhà cung cấp (cửa hàng kiểm tra mã hàng theo NCC).
    /// </summary>
    public class FrmThongKeTonTheoNhaCungCapMireVexSG : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeTonTheoNhaCungCapMireVexSG()
            : base("Thống kê tồn theo nhà cung cấp (theo mã hàng NCC)", DieuKienBaoCao.Kho | DieuKienBaoCao.DoiTuong)
        {
            _LocDoiTuong = "LaNhaCungCap";
            // Giá mua is a per-unit price and is the one column named in _CotKhongCong.
            _CotKhongCong = new string[] { "Giá mua" };
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // Mã hàng NCC is read as stored on the item and may be null. Items without a supplier
            // are dropped by the INNER JOIN. Opening is the snapshot at the latest closing point
            // before @NgayBatDau plus net movements strictly between that point and @NgayBatDau,
            // and it falls back to movements since '19000101' when no closing point exists.
            cmd.CommandText = @"SELECT NCC.Ma AS [Mã NCC], NCC.Ten AS [Nhà cung cấp], V.ID AS VatTuHangHoaID, V.Ma AS [Mã hàng], V.MaHangKH AS [Mã hàng NCC], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT],
       (ISNULL((SELECT SUM(T.SoLuong) FROM TonKho T INNER JOIN ThoiDiemKhoaSo TK ON TK.ID = T.ThoiDiemKhoaSoID
         WHERE T.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR T.KhoID = @KhoID) AND TK.ThoiDiem = (SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau)), 0)
       + ISNULL((SELECT SUM(N.SoLuongNhap - N.SoLuongXuat) FROM NhatKyKhoChiCoSoLuong N
         WHERE N.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR N.KhoID = @KhoID)
           AND N.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau), '19000101') AND N.Ngay < @NgayBatDau), 0)) AS [Tồn đầu], ISNULL((SELECT SUM(N.SoLuongNhap) FROM NhatKyKhoChiCoSoLuong N WHERE N.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR N.KhoID = @KhoID)
         AND @NgayBatDau <= N.Ngay AND N.Ngay <= @NgayKetThuc), 0) AS [Nhập], ISNULL((SELECT SUM(N.SoLuongXuat) FROM NhatKyKhoChiCoSoLuong N WHERE N.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR N.KhoID = @KhoID)
         AND @NgayBatDau <= N.Ngay AND N.Ngay <= @NgayKetThuc), 0) AS [Xuất], CAST(0 AS decimal(19, 4)) AS [Tồn cuối],
       V.GiaMuaHienTai AS [Giá mua], CAST(0 AS decimal(19, 4)) AS [Tiền tồn]
FROM VatTuHangHoa V INNER JOIN DoiTuongNghiepVu NCC ON NCC.ID = V.DoiTuongNghiepVuID
WHERE (@DoiTuongID IS NULL OR V.DoiTuongNghiepVuID = @DoiTuongID)
ORDER BY NCC.Ma, V.Ma";
            ThemThamSoChung(cmd);
        }

        protected override void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
            foreach (DataRow r in ketQua.Rows)
            {
                // Closing is set first because Tiền tồn multiplies it. For example, opening 0, in
                // 20 and out 4 give 16, and at a Giá mua of 3,000 the value is 48,000. A negative
                // closing gives a negative value.
                r["Tồn cuối"] = So(r["Tồn đầu"]) + So(r["Nhập"]) - So(r["Xuất"]);
                r["Tiền tồn"] = So(r["Tồn cuối"]) * So(r["Giá mua"]);
            }
            // Removes rows where opening, in and out are all 0, walking from the last row so
            // RemoveAt does not skip any row.
            for (int i = ketQua.Rows.Count - 1; i >= 0; i--)
            {
                DataRow r = ketQua.Rows[i];
                if (!(So(r["Tồn đầu"]) != 0 || So(r["Nhập"]) != 0 || So(r["Xuất"]) != 0)) ketQua.Rows.RemoveAt(i);
            }
        }
    }
}
