using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators
{
    /// <summary>
    /// Giá thấp nhất, cao nhất, trung bình của từng mặt hàng trong các báo giá nhà cung cấp có hiệu lực trong kỳ.
    /// </summary>
    public class FrmThongKeBaoGiaMaxMin : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeBaoGiaMaxMin()
            : base("Thống kê giá báo cao nhất - thấp nhất", DieuKienBaoCao.DoiTuong | DieuKienBaoCao.HangHoa)
        {
            _LocDoiTuong = "LaNhaCungCap";
            _CotKhongCong = new string[] { "Giá thấp nhất", "Giá cao nhất", "Giá trung bình" };
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            cmd.CommandText = @"SELECT V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT], COUNT(*) AS [Số báo giá],
       MIN(BG.Gia) AS [Giá thấp nhất], MAX(BG.Gia) AS [Giá cao nhất], AVG(BG.Gia) AS [Giá trung bình]
FROM A0_ChiTietBaoGiaNhaCungCap BG
     INNER JOIN A0_BaoGia B ON B.ID = BG.BaoGiaID
     INNER JOIN VatTuHangHoa V ON V.ID = BG.VatTuHanghoaID
WHERE B.NgayBatDau <= @NgayKetThuc AND (B.NgayKetThuc IS NULL OR @NgayBatDau <= B.NgayKetThuc)
  AND (@DoiTuongID IS NULL OR BG.DoiTuongNghiepVuID = @DoiTuongID) AND (@VatTuHangHoaID IS NULL OR V.ID = @VatTuHangHoaID)
GROUP BY V.Ma, V.Ten, V.DonViTinh
ORDER BY V.Ma";
            ThemThamSoChung(cmd);
        }
    }
}
