/*
 * Shows a small dialog with the count and total SoTienNT of today's documents whose type code is
 * HoaDonBanLe. The constructor adds two labels to the base form, next to its close button, and
 * hooks Load. The Load handler opens its own connection, runs one aggregate query and writes both
 * labels. Any exception goes to FrmExceptionNotifier.ShowAndLog, and the dialog still opens with
 * blank labels.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;

namespace BanLe
{
    /// <summary>
    /// Tổng bán lẻ trong ngày (phím F11 ở màn hình bán lẻ): số hóa đơn bán lẻ và tổng tiền đã bán
    /// hôm nay.
    /// </summary>
    public partial class FrmRowTotal : FrmClose
    {
        private DevExpress.XtraEditors.LabelControl lblSoHoaDon;
        private DevExpress.XtraEditors.LabelControl lblTongTien;

        public FrmRowTotal()
        {
            this.lblSoHoaDon = new DevExpress.XtraEditors.LabelControl();
            this.lblTongTien = new DevExpress.XtraEditors.LabelControl();
            this.lblSoHoaDon.Location = new Point(12, 15);
            this.lblTongTien.Location = new Point(12, 45);
            // The total label keeps the form's font family and is drawn larger and bold so the
            // amount stands out.
            this.lblTongTien.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
            this.ClientSize = new Size(360, 110);
            this.btnClose.Location = new Point(273, 78);
            this.Controls.Add(this.lblSoHoaDon);
            this.Controls.Add(this.lblTongTien);
            this.Text = "Tổng bán lẻ trong ngày";
            this.Load += FrmRowTotal_Load;
        }

        private void FrmRowTotal_Load(object sender, EventArgs e)
        {
            // Skips the database query while the form is shown in the designer.
            if (this.DesignMode) return;
            try
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    cn.Open();
                    // The half-open range from today 00:00 up to tomorrow 00:00 includes every
                    // time of day today: 23:59:59 counts, the next midnight does not. With no
                    // matching rows, COUNT gives 0 and ISNULL turns the NULL sum into 0.
                    SqlCommand cmd = new SqlCommand(@"SELECT COUNT(*), ISNULL(SUM(A.SoTienNT), 0) FROM ChungTu A
INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID
WHERE LCT.Ma = 'HoaDonBanLe' AND A.Ngay >= @TuNgay AND A.Ngay < @DenNgay", cn);
                    cmd.Parameters.AddWithValue("@TuNgay", DateTime.Today);
                    cmd.Parameters.AddWithValue("@DenNgay", DateTime.Today.AddDays(1));
                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        // An aggregate with no GROUP BY returns exactly one row, so this read
                        // succeeds even on a day with no invoices.
                        if (rd.Read())
                        {
                            lblSoHoaDon.Text = "Số hóa đơn: " + rd.GetValue(0);
                            // The #,##0 format rounds to whole units and groups thousands with the
                            // current culture's separator, so 1234567.5 shows as 1,234,568 under
                            // an English culture.
                            lblTongTien.Text = string.Format("Tổng tiền: {0:#,##0}", CommonLib.ConvertToDecimal(rd.GetValue(1)));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
