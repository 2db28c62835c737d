/*
 * Lists money receipt entries in the period and can print them. NapLenh selects journal entries
 * that bring money into cash or bank accounts. TaoMauIn copies the grid rows into a
 * DsSoNhatKyThuTien dataset bound to XtraReportSoNhatKyThuTien.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.QuanLyQuy
{
    /// <summary>
    /// Sổ nhật ký thu tiền: các bút toán ghi nợ tiền mặt, tiền gửi đối ứng tài khoản khác trong kỳ; in theo mẫu XtraReportSoNhatKyThuTien.
    /// </summary>
    public class FrmThamSoSoNhatKyThuTien : FrmThamSoBaoCaoLuoi
    {
        public FrmThamSoSoNhatKyThuTien()
            : base("Sổ nhật ký thu tiền", DieuKienBaoCao.DoiTuong)
        {
        }

        protected override DevExpress.XtraReports.UI.XtraReport TaoMauIn(DataTable ketQua, SqlCommand cmd)
        {
            ReportTemplates.QuanLyQuy.SoNhatKyThuTien.DsSoNhatKyThuTien ds = new ReportTemplates.QuanLyQuy.SoNhatKyThuTien.DsSoNhatKyThuTien();
            NapThongTinDoanhNghiep(ds, cmd);
            // There is one header row holding the period description, then one detail row per grid
            // row in grid order. The column names used must exist in the dataset's tables, or the
            // DataRow indexer throws ArgumentException.
            DataRow ct = ds.Tables["ChiTietSoNhatKyThuTien"].NewRow();
            ct["KyBaoCao"] = MoTaDieuKien();
            ds.Tables["ChiTietSoNhatKyThuTien"].Rows.Add(ct);
            foreach (DataRow r in ketQua.Rows)
            {
                DataRow d = ds.Tables["KhoanMucSoNhatKyThuTien"].NewRow();
                d["So"] = r["Số chứng từ"];
                d["Ngay"] = r["Ngày"];
                // The entry date fills both Ngay and NgayGhiSo.
                d["NgayGhiSo"] = r["Ngày"];
                d["DienGiai"] = r["Diễn giải"];
                d["SoHieuTaiKhoanNo"] = r["TK nợ"];
                d["SoHieuTaiKhoanCo"] = r["TK có"];
                d["GiaTri"] = r["Số tiền"];
                ds.Tables["KhoanMucSoNhatKyThuTien"].Rows.Add(d);
            }
            ReportTemplates.QuanLyQuy.SoNhatKyThuTien.XtraReportSoNhatKyThuTien mau = new ReportTemplates.QuanLyQuy.SoNhatKyThuTien.XtraReportSoNhatKyThuTien();
            mau.DataSource = ds;
            return mau;
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // Only entries that debit an account starting with 111 or 112 and credit an account
            // starting with neither are kept, so transfers between cash and bank accounts are left
            // out. The subject filter checks the document's DoiTuongNghiepVu1ID, and with
            // @DoiTuongID null every entry passes. The amount prefers GiaTriQuyDoi.
            cmd.CommandText = @"SELECT D.ChungTuID, A.Ngay AS [Ngày], D.So AS [Số chứng từ], E.Ma AS [Mã đối tượng], E.Ten AS [Tên đối tượng], A.DienGiai AS [Diễn giải],
       B.SoHieu AS [TK nợ], C.SoHieu AS [TK có], ISNULL(A.GiaTriQuyDoi, A.GiaTri) AS [Số tiền]
FROM ButToan A
     INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID AND (B.SoHieu LIKE '111%' OR B.SoHieu LIKE '112%')
     INNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID AND C.SoHieu NOT LIKE '111%' AND C.SoHieu NOT LIKE '112%'
     INNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID
     LEFT JOIN DoiTuongNghiepVu E ON D.DoiTuongNghiepVu1ID = E.ID
WHERE @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc AND (@DoiTuongID IS NULL OR D.DoiTuongNghiepVu1ID = @DoiTuongID)
ORDER BY A.Ngay, D.So";
            ThemThamSoChung(cmd);
        }
    }
}
