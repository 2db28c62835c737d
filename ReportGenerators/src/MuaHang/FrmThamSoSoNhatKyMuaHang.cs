/*
 * Builds the purchase journal: one row for each purchase invoice in the period, with its goods
 * amount and credit account. NapLenh supplies the SQL and its parameters. The base form runs it
 * and passes the result table to TaoMauIn. TaoMauIn copies that table into the DsNhatKyMuaHang
 * dataset and binds it to the XtraReportSoNhatKyMuaHang print template.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ReportGenerators.MuaHang
{
    /// <summary>
    /// Sổ nhật ký mua hàng: mỗi hóa đơn mua trong kỳ một dòng (tài khoản ghi có của hóa đơn); in theo mẫu XtraReportSoNhatKyMuaHang.
    /// </summary>
    public class FrmThamSoSoNhatKyMuaHang : FrmThamSoBaoCaoLuoi
    {
        public FrmThamSoSoNhatKyMuaHang()
            : base("Sổ nhật ký mua hàng", DieuKienBaoCao.DoiTuong)
        {
            _LocDoiTuong = "LaNhaCungCap";
        }

        /// <summary>
        /// Fills one header row and one detail row for each result row, then returns the template
        /// with the dataset as its data source. The columns are read by the Vietnamese header
        /// aliases set in NapLenh, so renaming an alias there breaks this mapping.
        /// </summary>
        protected override DevExpress.XtraReports.UI.XtraReport TaoMauIn(DataTable ketQua, SqlCommand cmd)
        {
            ReportTemplates.MuaHang.SoNhatKyMuaHang.DsNhatKyMuaHang ds = new ReportTemplates.MuaHang.SoNhatKyMuaHang.DsNhatKyMuaHang();
            // Adds the company details to the dataset from the same command.
            NapThongTinDoanhNghiep(ds, cmd);
            DataRow ct = ds.Tables["ChiTietSoNhatKyMuaHang"].NewRow();
            // Only one header row is added; it carries the period text from MoTaDieuKien.
            ct["KyBaoCao"] = MoTaDieuKien();
            ds.Tables["ChiTietSoNhatKyMuaHang"].Rows.Add(ct);
            foreach (DataRow r in ketQua.Rows)
            {
                DataRow d = ds.Tables["KhoanMucSoNhatKyMuaHang"].NewRow();
                d["So"] = r["Số hóa đơn"];
                d["Ngay"] = r["Ngày"];
                // The posting date is set to the invoice date, because the query returns no
                // separate posting date.
                d["NgayGhiSo"] = r["Ngày"];
                // DBNull.ToString() returns an empty string, so both a NULL and an empty
                // description fall back to the supplier name.
                d["DienGiai"] = r["Diễn giải"].ToString() == "" ? r["Nhà cung cấp"] : r["Diễn giải"];
                d["TKGhiCo"] = r["TK ghi có"];
                d["SoTien"] = r["Tiền hàng"];
                ds.Tables["KhoanMucSoNhatKyMuaHang"].Rows.Add(d);
            }
            ReportTemplates.MuaHang.SoNhatKyMuaHang.XtraReportSoNhatKyMuaHang mau = new ReportTemplates.MuaHang.SoNhatKyMuaHang.XtraReportSoNhatKyMuaHang();
            mau.DataSource = ds;
            return mau;
        }

        protected override void NapLenh(SqlCommand cmd)
        {
            // Rows are grouped per invoice. For each line, Tiền hàng uses Value3 when it is
            // present; otherwise it uses Value1 × Value2, with missing values counted as zero. For
            // example, a line with Value3 NULL, quantity 2 and price 50 adds 100. TK ghi có is the
            // largest SoHieu among the invoice's ButToan credit accounts, compared as stored. It
            // is NULL when the invoice has no entries.
            cmd.CommandText = @"SELECT A.ChungTuID, A.Ngay AS [Ngày], A.So AS [Số hóa đơn], L.Ten AS [Loại], D.Ma AS [Mã NCC], D.Ten AS [Nhà cung cấp],
       A.DienGiai AS [Diễn giải], SUM(ISNULL(C.Value3, ISNULL(C.Value1, 0) * ISNULL(C.Value2, 0))) AS [Tiền hàng],
       (SELECT MAX(TC.SoHieu) FROM ButToan BT INNER JOIN TaiKhoan TC ON TC.ID = BT.TaiKhoanCoID WHERE BT.ChungTuID = A.ChungTuID) AS [TK ghi có]
FROM ChungTu A
     INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID AND L.Ma IN ('HoaDonMuaHang', 'PhieuMuaNoiBo')
     INNER JOIN ChungTu B ON B.ChungTuGocID = A.ChungTuID
     INNER JOIN LoaiChungTu LB ON LB.ID = B.LoaiChungTuID AND LB.Ma = 'PhieuNhapKho'
     INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID
     INNER JOIN VatTuHangHoa V ON V.ID = C.VatTuHangHoa1ID
     LEFT JOIN NhomVatTuHangHoa NH ON NH.ID = V.NhomVatTuHangHoaID
     LEFT JOIN DoiTuongNghiepVu D ON D.ID = A.DoiTuongNghiepVu1ID
     LEFT JOIN Kho K ON K.ID = B.Kho1ID
WHERE @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
  AND (@KhoID IS NULL OR B.Kho1ID = @KhoID)
  AND (@DoiTuongID IS NULL OR A.DoiTuongNghiepVu1ID = @DoiTuongID)
  AND (@VatTuHangHoaID IS NULL OR V.ID = @VatTuHangHoaID)
  AND (@NhomID IS NULL OR V.NhomVatTuHangHoaID = @NhomID)
GROUP BY A.ChungTuID, A.Ngay, A.So, L.Ten, D.Ma, D.Ten, A.DienGiai
ORDER BY A.Ngay, A.So";
            ThemThamSoChung(cmd);
        }
    }
}
