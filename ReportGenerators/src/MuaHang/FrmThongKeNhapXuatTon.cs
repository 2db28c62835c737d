/*
 * Reports, for each item, the opening stock, the quantities and amounts received and issued in the
 * period, and the closing stock. SQL works out the opening stock from the last closing snapshot
 * plus later movements, and sums movements inside the period from the stock journals. XuLyKetQua
 * then derives the closing stock and removes items with no activity.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.MuaHang
{
    /// <summary>
    /// Nhập xuất tồn từng mặt hàng trong kỳ: tồn đầu, nhập, xuất (số lượng và tiền), tồn cuối.
    /// </summary>
    public class FrmThongKeNhapXuatTon : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeNhapXuatTon()
            : base("Thống kê nhập xuất tồn", DieuKienBaoCao.Kho | DieuKienBaoCao.NhomHang | DieuKienBaoCao.HangHoa)
        {
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // Tồn đầu is the TonKho snapshot at the latest ThoiDiemKhoaSo before @NgayBatDau, plus
            // the net movements after that snapshot and before the start. When there is no earlier
            // closing, the '19000101' floor takes in all earlier movements. For example, a
            // snapshot of 100 with +30 and −10 afterwards gives 120. Quantities come from
            // NhatKyKhoChiCoSoLuong, while amounts come from NhatKyNhapKho and NhatKyXuatKho.
            // Every item matching the filters is returned, with Tồn cuối left as a decimal
            // placeholder.
            cmd.CommandText = @"SELECT V.ID AS VatTuHangHoaID, V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT], NH.Ten AS [Nhóm hàng],
       (ISNULL((SELECT SUM(T.SoLuong) FROM TonKho T INNER JOIN ThoiDiemKhoaSo TK ON TK.ID = T.ThoiDiemKhoaSoID
         WHERE T.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR T.KhoID = @KhoID) AND TK.ThoiDiem = (SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau)), 0)
       + ISNULL((SELECT SUM(N.SoLuongNhap - N.SoLuongXuat) FROM NhatKyKhoChiCoSoLuong N
         WHERE N.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR N.KhoID = @KhoID)
           AND N.Ngay > ISNULL((SELECT MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau), '19000101') AND N.Ngay < @NgayBatDau), 0)) AS [Tồn đầu],
       ISNULL((SELECT SUM(N.SoLuongNhap) FROM NhatKyKhoChiCoSoLuong N WHERE N.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR N.KhoID = @KhoID)
         AND @NgayBatDau <= N.Ngay AND N.Ngay <= @NgayKetThuc), 0) AS [Nhập],
       ISNULL((SELECT SUM(N.ThanhTienQD) FROM NhatKyNhapKho N WHERE N.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR N.KhoID = @KhoID)
         AND @NgayBatDau <= N.Ngay AND N.Ngay <= @NgayKetThuc), 0) AS [Tiền nhập],
       ISNULL((SELECT SUM(N.SoLuongXuat) FROM NhatKyKhoChiCoSoLuong N WHERE N.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR N.KhoID = @KhoID)
         AND @NgayBatDau <= N.Ngay AND N.Ngay <= @NgayKetThuc), 0) AS [Xuất],
       ISNULL((SELECT SUM(N.ThanhTienQD) FROM NhatKyXuatKho N WHERE N.VatTuHangHoaID = V.ID AND (@KhoID IS NULL OR N.KhoID = @KhoID)
         AND @NgayBatDau <= N.Ngay AND N.Ngay <= @NgayKetThuc), 0) AS [Tiền xuất],
       CAST(0 AS decimal(19, 4)) AS [Tồn cuối]
FROM VatTuHangHoa V LEFT JOIN NhomVatTuHangHoa NH ON NH.ID = V.NhomVatTuHangHoaID
WHERE (@VatTuHangHoaID IS NULL OR V.ID = @VatTuHangHoaID) AND (@NhomID IS NULL OR V.NhomVatTuHangHoaID = @NhomID)
ORDER BY V.Ma";
            ThemThamSoChung(cmd);
        }

        /// <summary>
        /// The closing stock is opening + received − issued. For example, 120 + 50 − 70 gives 100.
        /// </summary>
        protected override void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
            foreach (DataRow r in ketQua.Rows)
                r["Tồn cuối"] = So(r["Tồn đầu"]) + So(r["Nhập"]) - So(r["Xuất"]);
            // The loop runs backwards so that RemoveAt does not shift rows that have not been
            // checked yet.
            for (int i = ketQua.Rows.Count - 1; i >= 0; i--)
            {
                DataRow r = ketQua.Rows[i];
                // A row is removed only when opening, received and issued are all zero, and in
                // that case its closing stock is zero too.
                if (!(So(r["Tồn đầu"]) != 0 || So(r["Nhập"]) != 0 || So(r["Xuất"]) != 0)) ketQua.Rows.RemoveAt(i);
            }
        }
    }
}
