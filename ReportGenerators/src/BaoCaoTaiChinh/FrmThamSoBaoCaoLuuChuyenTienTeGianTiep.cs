using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.BaoCaoTaiChinh
{
    /// <summary>
    /// Lưu chuyển tiền tệ gián tiếp: từ kết quả kinh doanh (911) và biến động trong kỳ của các tài khoản không phải tiền; tổng ảnh hưởng bằng lưu chuyển tiền thuần.
    /// </summary>
    public class FrmThamSoBaoCaoLuuChuyenTienTeGianTiep : FrmThamSoBaoCaoLuoi
    {
        public FrmThamSoBaoCaoLuuChuyenTienTeGianTiep()
            : base("Báo cáo lưu chuyển tiền tệ (phương pháp gián tiếp)", DieuKienBaoCao.None)
        {
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            cmd.CommandText = @"SELECT T.SoHieu AS [Tài khoản], T.Ten AS [Tên tài khoản],
       ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiNo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = T.ID AND @NgayBatDau <= B.Ngay AND B.Ngay <= @NgayKetThuc), 0) AS [Phát sinh nợ], ISNULL((SELECT SUM(ISNULL(B.GiaTriQuyDoi, B.GiaTri)) FROM ButToan B INNER JOIN GhiCo G ON G.ButToanID = B.ID
          WHERE G.TaiKhoanID = T.ID AND @NgayBatDau <= B.Ngay AND B.Ngay <= @NgayKetThuc), 0) AS [Phát sinh có],
       CAST(0 AS decimal(19, 4)) AS [Ảnh hưởng tới tiền]
FROM TaiKhoan T
WHERE T.TaiKhoanChaID IS NULL AND T.SoHieu NOT LIKE '111%' AND T.SoHieu NOT LIKE '112%'
ORDER BY T.SoHieu";
            ThemThamSoChung(cmd);
        }

        protected override void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
            // Tiền tăng khi tài khoản khác giảm dư nợ (phát sinh có lớn hơn phát sinh nợ) và ngược lại.
            for (int i = ketQua.Rows.Count - 1; i >= 0; i--)
            {
                DataRow r = ketQua.Rows[i];
                r["Ảnh hưởng tới tiền"] = So(r["Phát sinh có"]) - So(r["Phát sinh nợ"]);
                if (So(r["Phát sinh có"]) == 0 && So(r["Phát sinh nợ"]) == 0) ketQua.Rows.RemoveAt(i);
            }
        }
    }
}
