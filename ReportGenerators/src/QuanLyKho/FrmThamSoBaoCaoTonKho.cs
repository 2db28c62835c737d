/*
 * Shows the stock of each item at the end of the period, valued at the item's current purchase
 * price. SQL works out the quantity from the last closing snapshot plus later movements.
 * XuLyKetQua multiplies by the price and drops the items with zero stock.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.QuanLyKho
{
    /// <summary>
    /// Tồn kho từng mặt hàng tại cuối kỳ, giá trị theo giá mua hiện tại.
    /// </summary>
    public class FrmThamSoBaoCaoTonKho : FrmThamSoBaoCaoLuoi
    {
        public FrmThamSoBaoCaoTonKho()
            : base("Báo cáo tồn kho", DieuKienBaoCao.Kho | DieuKienBaoCao.NhomHang | DieuKienBaoCao.HangHoa)
        {
            // The purchase price is a unit value, not an amount.
            _CotKhongCong = new string[] { "Giá mua" };
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // The stock is the TonKho snapshot at the latest ThoiDiemKhoaSo before @NgayKetThuc,
            // plus the net movements after that snapshot up to and including @NgayKetThuc. When
            // there is no such closing, the '19000101' floor counts every movement. @NgayBatDau
            // plays no part here.
            cmd.CommandText = @"SELECT V.ID AS VatTuHangHoaID, V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT], NH.Ten AS [Nhóm hàng],
       (ISNULL((SELECT SUM(T.SoLuong) FROM TonKho T INNER JOIN ThoiDiemKhoaSo TK ON TK.ID = T.ThoiDiemKhoaSoID
         WHERE T.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR T.KhoID = @KhoID) AND TK.ThoiDiem = (SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayKetThuc)), 0)
       + ISNULL((SELECT SUM(N.SoLuongNhap - N.SoLuongXuat) FROM NhatKyKhoChiCoSoLuong N
         WHERE N.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR N.KhoID = @KhoID)
           AND N.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayKetThuc), '19000101') AND N.Ngay <= @NgayKetThuc), 0)) AS [Tồn kho], V.GiaMuaHienTai AS [Giá mua],
       CAST(0 AS decimal(19, 4)) AS [Giá trị tồn]
FROM VatTuHangHoa V LEFT JOIN NhomVatTuHangHoa NH ON NH.ID = V.NhomVatTuHangHoaID
WHERE (@VatTuHangHoaID IS NULL OR V.ID = @VatTuHangHoaID) AND (@NhomID IS NULL OR V.NhomVatTuHangHoaID = @NhomID)
ORDER BY V.Ma";
            ThemThamSoChung(cmd);
        }

        /// <summary>
        /// The value is quantity × price. For example, 12 × 8,000 gives 96,000. Only rows whose
        /// stock is exactly zero are removed, so negative stock still appears. The loop runs
        /// backwards so that removals do not skip rows.
        /// </summary>
        protected override void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
            foreach (DataRow r in ketQua.Rows)
                r["Giá trị tồn"] = So(r["Tồn kho"]) * So(r["Giá mua"]);
            for (int i = ketQua.Rows.Count - 1; i >= 0; i--)
            {
                if (So(ketQua.Rows[i]["Tồn kho"]) == 0) ketQua.Rows.RemoveAt(i);
            }
        }
    }
}
