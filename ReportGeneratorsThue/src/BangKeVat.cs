using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace ReportGenerators.Thue
{
    /// <summary>
    /// VAT invoice lists of a period from the posted VAT entries: input VAT is every entry debiting
    /// 133 (deductible VAT of purchases), output VAT every entry crediting 3331 (VAT on sales),
    /// each with the invoice series, number and date, the partner and tax code, the amount before
    /// tax, the rate and the tax, grouped by rate and ordered by invoice date.
    /// </summary>
    public static class BangKeVat
    {
        public static DataTable LayBangKe(DateTime ngayBatDau, DateTime ngayKetThuc, bool dauVao)
        {
            string sql = @"SELECT A.KyHieuHoaDon, A.SoHieuHoaDon, A.NgayHoaDon, A.TenDoiTuong, A.MSTDoiTuong,
    C.So AS SoChungTu, C.Ngay AS NgayChungTu, T.Ten AS ThueSuat, T.MucThueSuat,
    A.DoanhSoChuaThue, A.GiaTri AS TienThue,
    (SELECT SUM(D.GiaTri) FROM ButToan D INNER JOIN TaiKhoan TD ON D.TaiKhoanCoID = TD.ID
     WHERE D.ChungTuID = A.ChungTuID AND TD.SoHieu LIKE '511%') AS DoanhThuChungTu
FROM ButToan A
    INNER JOIN TaiKhoan TK ON " + (dauVao ? "A.TaiKhoanNoID" : "A.TaiKhoanCoID") + @" = TK.ID
    LEFT JOIN ChungTu C ON A.ChungTuID = C.ChungTuID
    LEFT JOIN ThueSuat T ON A.ThueSuatID = T.ID
WHERE TK.SoHieu LIKE @SoHieu AND A.Ngay >= @NgayBatDau AND A.Ngay <= @NgayKetThuc
ORDER BY T.MucThueSuat, A.NgayHoaDon, A.SoHieuHoaDon";
            DataTable raw = new DataTable();
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            using (SqlCommand cmd = new SqlCommand(sql, cnn))
            {
                cmd.Parameters.AddWithValue("@SoHieu", dauVao ? "133%" : "3331%");
                cmd.Parameters.AddWithValue("@NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("@NgayKetThuc", ngayKetThuc);
                new SqlDataAdapter(cmd).Fill(raw);
            }

            DataTable dt = new DataTable(dauVao ? "BangKeVatDauVao" : "BangKeVatDauRa");
            dt.Columns.Add("STT", typeof(int));
            dt.Columns.Add("Ký hiệu HĐ", typeof(string));
            dt.Columns.Add("Số HĐ", typeof(string));
            dt.Columns.Add("Ngày HĐ", typeof(DateTime));
            dt.Columns.Add(dauVao ? "Người bán" : "Người mua", typeof(string));
            dt.Columns.Add("Mã số thuế", typeof(string));
            dt.Columns.Add("Chứng từ", typeof(string));
            dt.Columns.Add("Thuế suất", typeof(string));
            dt.Columns.Add("Doanh số chưa thuế", typeof(decimal));
            dt.Columns.Add("Thuế GTGT", typeof(decimal));
            int stt = 1;
            foreach (DataRow r in raw.Rows)
            {
                DataRow row = dt.NewRow();
                row["STT"] = stt++;
                row["Ký hiệu HĐ"] = r["KyHieuHoaDon"];
                row["Số HĐ"] = r["SoHieuHoaDon"];
                row["Ngày HĐ"] = r["NgayHoaDon"] is DateTime ? r["NgayHoaDon"] : r["NgayChungTu"];
                row[4] = r["TenDoiTuong"];
                row["Mã số thuế"] = r["MSTDoiTuong"];
                row["Chứng từ"] = r["SoChungTu"];
                row["Thuế suất"] = r["ThueSuat"] is string ? r["ThueSuat"] : (r["MucThueSuat"] is decimal ? ((decimal)r["MucThueSuat"]).ToString("0.##") + "%" : "");
                // The sales vouchers post their VAT entry without the amount before tax: it is then the
                // revenue (511) the same voucher posted.
                decimal doanhSo = CommonLib.ConvertToDecimal(r["DoanhSoChuaThue"]);
                if (doanhSo == 0 && !dauVao) doanhSo = CommonLib.ConvertToDecimal(r["DoanhThuChungTu"]);
                row["Doanh số chưa thuế"] = doanhSo;
                row["Thuế GTGT"] = CommonLib.ConvertToDecimal(r["TienThue"]);
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
