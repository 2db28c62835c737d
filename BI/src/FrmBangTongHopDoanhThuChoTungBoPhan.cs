/*
 * Builds a per-goods-group revenue table for a chosen date range and shows it in a grid with
 * overall totals. btnXem_Click checks the dates and calls TongHopDoanhThu. That method runs one
 * grouped query over the posted entries, joined to their accounts, voucher items, goods and goods
 * groups. It turns each group's four debit and credit sums into revenue, cost of goods sold and
 * gross profit. The click handler then binds the result and adds up revenue and profit for the
 * label, and any error goes to FrmExceptionNotifier.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicForms;
using GeneralLibs;

namespace BI
{
    /// <summary>
    /// Revenue summary per department, the department being the goods group (NhomVatTuHangHoa)
    /// of the items sold: for the chosen period, net revenue (credits to 511 less debits to 511
    /// other than the closing into 911), cost of goods sold (debits to 632 less credits other
    /// than the closing) and gross profit, from the posted entries of the sales vouchers.
    /// </summary>
    public partial class FrmBangTongHopDoanhThuChoTungBoPhan : FrmBase
    {
        public FrmBangTongHopDoanhThuChoTungBoPhan()
        {
            InitializeComponent();
        }

        private void FrmBangTongHopDoanhThuChoTungBoPhan_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            DateTime dd = CommonLib.GetSystemDateTime();
            dtNgayBatDau.DateTime = new DateTime(dd.Year, dd.Month, 1);
            dtNgayKetThuc.DateTime = dd.Date;
        }

        private void btnXem_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime ngayBatDau = dtNgayBatDau.DateTime.Date;
                // The end is pushed to 23:59:59 of the chosen day so entries timed during that day
                // still fall inside the range. A same-day range passes the check below; an end
                // date one day before the start gives start−1 23:59:59, which throws.
                DateTime ngayKetThuc = dtNgayKetThuc.DateTime.Date.AddDays(1).AddSeconds(-1);
                if (ngayKetThuc < ngayBatDau)
                    throw new CustomException("Ngày kết thúc phải sau ngày bắt đầu", ExceptionType.InvalidInputInfo);

                DataTable dt = TongHopDoanhThu(ngayBatDau, ngayKetThuc);
                grdDoanhThu.DataSource = dt;
                gridViewDoanhThu.PopulateColumns();
                FormatNumberInGridView(gridViewDoanhThu);

                // Both totals come from the built rows, so the decimal casts hold because
                // TongHopDoanhThu fills every row with decimals.
                decimal tongDoanhThu = 0, tongLai = 0;
                foreach (DataRow row in dt.Rows)
                {
                    tongDoanhThu += (decimal)row["Doanh thu"];
                    tongLai += (decimal)row["Lãi gộp"];
                }
                lblTong.Text = string.Format("Tổng doanh thu: {0}    Tổng lãi gộp: {1}", CommonLib.Decimal2Money(tongDoanhThu), CommonLib.Decimal2Money(tongLai));
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// One row per goods group with revenue, cost of goods sold and gross profit of the period.
        /// Entries not tied to an item fall under "(Không theo bộ phận)".
        /// </summary>
        public static DataTable TongHopDoanhThu(DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            // The WHERE keeps only entries touching 511 or 632. Debits to 511 and credits to 632
            // against 911 are left out so the period-end closing does not cancel the figures.
            // Through the LEFT JOINs, entries without an item or goods group get a NULL N.Ten and
            // are grouped into a single row.
            const string sql = @"SELECT N.Ten AS BoPhan,
    SUM(CASE WHEN TC.SoHieu LIKE '511%' THEN A.GiaTri ELSE 0 END) AS CoDoanhThu,
    SUM(CASE WHEN TN.SoHieu LIKE '511%' AND (TC.SoHieu IS NULL OR TC.SoHieu NOT LIKE '911%') THEN A.GiaTri ELSE 0 END) AS NoDoanhThu,
    SUM(CASE WHEN TN.SoHieu LIKE '632%' THEN A.GiaTri ELSE 0 END) AS NoGiaVon,
    SUM(CASE WHEN TC.SoHieu LIKE '632%' AND (TN.SoHieu IS NULL OR TN.SoHieu NOT LIKE '911%') THEN A.GiaTri ELSE 0 END) AS CoGiaVon
FROM ButToan A
    LEFT JOIN TaiKhoan TN ON A.TaiKhoanNoID = TN.ID
    LEFT JOIN TaiKhoan TC ON A.TaiKhoanCoID = TC.ID
    LEFT JOIN KhoanMucChungTu K ON A.KhoanMucChungTuID = K.KhoanMucChungTuID
    LEFT JOIN VatTuHangHoa V ON K.VatTuHangHoa1ID = V.ID
    LEFT JOIN NhomVatTuHangHoa N ON V.NhomVatTuHangHoaID = N.ID
WHERE A.Ngay >= @NgayBatDau AND A.Ngay <= @NgayKetThuc
    AND (TN.SoHieu LIKE '511%' OR TC.SoHieu LIKE '511%' OR TN.SoHieu LIKE '632%' OR TC.SoHieu LIKE '632%')
GROUP BY N.Ten
ORDER BY N.Ten";
            DataTable raw = new DataTable();
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            using (SqlCommand cmd = new SqlCommand(sql, cnn))
            {
                cmd.Parameters.AddWithValue("@NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("@NgayKetThuc", ngayKetThuc);
                // The adapter opens and closes the connection itself, so no explicit Open is
                // needed.
                new SqlDataAdapter(cmd).Fill(raw);
            }

            DataTable dt = new DataTable();
            dt.Columns.Add("Bộ phận", typeof(string));
            dt.Columns.Add("Doanh thu", typeof(decimal));
            dt.Columns.Add("Giá vốn", typeof(decimal));
            dt.Columns.Add("Lãi gộp", typeof(decimal));
            foreach (DataRow r in raw.Rows)
            {
                // For example, CoDoanhThu 100 and NoDoanhThu 10 give revenue 90; NoGiaVon 60 and
                // CoGiaVon 5 give cost 55; the gross profit is then 35.
                decimal doanhThu = CommonLib.ConvertToDecimal(r["CoDoanhThu"]) - CommonLib.ConvertToDecimal(r["NoDoanhThu"]);
                decimal giaVon = CommonLib.ConvertToDecimal(r["NoGiaVon"]) - CommonLib.ConvertToDecimal(r["CoGiaVon"]);
                // A NULL group name arrives as DBNull, which 'as string' turns into null, so it
                // takes the fallback label.
                string boPhan = r["BoPhan"] as string;
                dt.Rows.Add(string.IsNullOrEmpty(boPhan) ? "(Không theo bộ phận)" : boPhan, doanhThu, giaVon, doanhThu - giaVon);
            }
            return dt;
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
