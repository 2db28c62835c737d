using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.Khac
{
    /// <summary>
    /// Nhật ký các thao tác xóa (hàng, hóa đơn bán lẻ) ghi trong nhật ký sử dụng trong kỳ.
    /// </summary>
    public class FrmThongKeHangXoaBanLe : FrmThamSoBaoCaoLuoi
    {
        public FrmThongKeHangXoaBanLe()
            : base("Nhật ký xóa hàng bán lẻ", DieuKienBaoCao.None)
        {
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            cmd.CommandText = @"SELECT N.ChungTuID, N.ThoiGian AS [Thời gian], N.UserName AS [Người dùng], N.FullName AS [Họ tên], N.DongTu AS [Thao tác],
       N.TanNgu AS [Đối tượng], N.DienGiai AS [Diễn giải]
FROM NhatKySuDung N
WHERE @NgayBatDau <= N.ThoiGian AND N.ThoiGian <= @NgayKetThuc
  AND (N.DongTu LIKE N'%Xóa%' OR N.DongTu LIKE N'%Xoa%' OR N.DongTu LIKE N'%Delete%')
ORDER BY N.ThoiGian";
            ThemThamSoChung(cmd);
        }
    }
}
