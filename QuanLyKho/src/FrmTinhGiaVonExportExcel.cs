/*
 * Runs one parameterised query for the chosen date range and hands the resulting table to
 * ExportToExcel, titled with the two dates. The query does the costing itself. The button handler
 * only validates the range, fills a DataTable, and then either exports it or reports that nothing
 * moved in the period.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;
using BasicForms;

namespace QuanLyKho
{
    /// <summary>
    /// Cost price of the goods issued in a period, exported to Excel: per item, the receipts of the
    /// period give the average receipt price (receipt value / receipt quantity), and the issued
    /// quantity is costed at that price.
    /// </summary>
    public class FrmTinhGiaVonExportExcel : Form
    {
        private Label lblTuNgay;
        private DateTimePicker dtTuNgay;
        private Label lblDenNgay;
        private DateTimePicker dtDenNgay;
        private Button btnTinhVaXuat;
        private Button btnDong;

        public FrmTinhGiaVonExportExcel()
        {
            InitializeComponent();
        }

        private const string SqlGiaVon =
            "SELECT V.Ma AS [Mã hàng], V.Ten AS [Tên hàng], V.DonViTinh AS [ĐVT], " +
            "ISNULL(N.SoLuongNhap, 0) AS [SL nhập], ISNULL(N.GiaTriNhap, 0) AS [Giá trị nhập], " +
            "CASE WHEN ISNULL(N.SoLuongNhap, 0) = 0 THEN 0 ELSE N.GiaTriNhap / N.SoLuongNhap END AS [Giá vốn bình quân], " +
            "ISNULL(X.SoLuongXuat, 0) AS [SL xuất], " +
            "CASE WHEN ISNULL(N.SoLuongNhap, 0) = 0 THEN 0 ELSE ISNULL(X.SoLuongXuat, 0) * N.GiaTriNhap / N.SoLuongNhap END AS [Giá vốn hàng xuất] " +
            "FROM dbo.VatTuHangHoa V " +
            "LEFT JOIN (SELECT VatTuHangHoaID, SUM(SoLuong) AS SoLuongNhap, SUM(ThanhTienQD) AS GiaTriNhap FROM dbo.NhatKyNhapKho " +
            "WHERE Ngay >= @TuNgay AND Ngay < @DenNgay GROUP BY VatTuHangHoaID) N ON N.VatTuHangHoaID = V.ID " +
            "LEFT JOIN (SELECT VatTuHangHoaID, SUM(SoLuong) AS SoLuongXuat FROM dbo.NhatKyXuatKho " +
            "WHERE Ngay >= @TuNgay AND Ngay < @DenNgay GROUP BY VatTuHangHoaID) X ON X.VatTuHangHoaID = V.ID " +
            "WHERE N.VatTuHangHoaID IS NOT NULL OR X.VatTuHangHoaID IS NOT NULL " +
            "ORDER BY V.Ma";

        private void btnTinhVaXuat_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the date parts are compared, so equal dates pass and cover a single whole
                // day.
                if (dtTuNgay.Value.Date > dtDenNgay.Value.Date)
                    throw new CustomException("Ngày bắt đầu phải trước ngày kết thúc", ExceptionType.InvalidInputInfo);
                DataTable dt = new DataTable();
                using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
                using (SqlCommand cmd = new SqlCommand(SqlGiaVon, cnn))
                {
                    cmd.Parameters.AddWithValue("@TuNgay", dtTuNgay.Value.Date);
                    // The end date is moved one day forward because the query filters on Ngay <
                    // @DenNgay. A range of 01/03 to 31/03 therefore includes every time of day on
                    // 31/03.
                    cmd.Parameters.AddWithValue("@DenNgay", dtDenNgay.Value.Date.AddDays(1));
                    new SqlDataAdapter(cmd).Fill(dt);
                }
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có phát sinh nhập xuất trong khoảng thời gian này", "Thông báo");
                    return;
                }
                ExportToExcel.ExportDataToExcel(string.Format("TÍNH GIÁ VỐN TỪ NGÀY {0:dd/MM/yyyy} ĐẾN NGÀY {1:dd/MM/yyyy}", dtTuNgay.Value, dtDenNgay.Value), dt);
            }
            catch (SqlException ex)
            {
                FrmExceptionNotifier.ShowAndLog(new CustomException(CustomException.GetSqlExceptionMessage(ex)));
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The range defaults to the first day of the current month through today.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTuNgay = new Label();
            this.dtTuNgay = new DateTimePicker();
            this.lblDenNgay = new Label();
            this.dtDenNgay = new DateTimePicker();
            this.btnTinhVaXuat = new Button();
            this.btnDong = new Button();
            this.SuspendLayout();
            // 
            // lblTuNgay
            // 
            this.lblTuNgay.AutoSize = true;
            this.lblTuNgay.Location = new System.Drawing.Point(12, 17);
            this.lblTuNgay.Name = "lblTuNgay";
            this.lblTuNgay.Text = "Từ ngày";
            // 
            // dtTuNgay
            // 
            this.dtTuNgay.CustomFormat = "dd/MM/yyyy";
            this.dtTuNgay.Format = DateTimePickerFormat.Custom;
            this.dtTuNgay.Location = new System.Drawing.Point(80, 13);
            this.dtTuNgay.Name = "dtTuNgay";
            this.dtTuNgay.Size = new System.Drawing.Size(110, 20);
            this.dtTuNgay.TabIndex = 0;
            this.dtTuNgay.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // 
            // lblDenNgay
            // 
            this.lblDenNgay.AutoSize = true;
            this.lblDenNgay.Location = new System.Drawing.Point(210, 17);
            this.lblDenNgay.Name = "lblDenNgay";
            this.lblDenNgay.Text = "Đến ngày";
            // 
            // dtDenNgay
            // 
            this.dtDenNgay.CustomFormat = "dd/MM/yyyy";
            this.dtDenNgay.Format = DateTimePickerFormat.Custom;
            this.dtDenNgay.Location = new System.Drawing.Point(275, 13);
            this.dtDenNgay.Name = "dtDenNgay";
            this.dtDenNgay.Size = new System.Drawing.Size(110, 20);
            this.dtDenNgay.TabIndex = 1;
            this.dtDenNgay.Value = DateTime.Today;
            // 
            // btnTinhVaXuat
            // 
            this.btnTinhVaXuat.Location = new System.Drawing.Point(175, 50);
            this.btnTinhVaXuat.Name = "btnTinhVaXuat";
            this.btnTinhVaXuat.Size = new System.Drawing.Size(130, 23);
            this.btnTinhVaXuat.TabIndex = 2;
            this.btnTinhVaXuat.Text = "&Tính và xuất Excel";
            this.btnTinhVaXuat.Click += new EventHandler(this.btnTinhVaXuat_Click);
            // 
            // btnDong
            // 
            this.btnDong.Location = new System.Drawing.Point(310, 50);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(75, 23);
            this.btnDong.TabIndex = 3;
            this.btnDong.Text = "&Đóng";
            this.btnDong.Click += new EventHandler(this.btnDong_Click);
            // 
            // FrmTinhGiaVonExportExcel
            // 
            this.CancelButton = this.btnDong;
            this.ClientSize = new System.Drawing.Size(400, 86);
            this.Controls.Add(this.lblTuNgay);
            this.Controls.Add(this.dtTuNgay);
            this.Controls.Add(this.lblDenNgay);
            this.Controls.Add(this.dtDenNgay);
            this.Controls.Add(this.btnTinhVaXuat);
            this.Controls.Add(this.btnDong);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTinhGiaVonExportExcel";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tính giá vốn - xuất Excel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
