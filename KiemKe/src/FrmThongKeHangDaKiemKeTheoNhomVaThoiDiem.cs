/*
 * Builds, when Xem is clicked, one summary table from SQL Server of stock-count vouchers dated
 * within the chosen range. The table covers every warehouse when "Tất cả" is picked, otherwise
 * only the chosen one. The Load handler fills the default range and the warehouse list.
 * btnLoad_Click fills _ThongKe and binds it to the grid, regenerating its columns each time.
 * Printing uses the grid as shown, while Excel export uses _ThongKe, so export does nothing until
 * a load has run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace KiemKe
{
    /// <summary>
    /// Counted goods by product group and by stock-count voucher (its time point) in a period,
    /// optionally for one warehouse: number of items, quantity, value at list price and cost value.
    /// Print preview with the company header, and Excel export.
    /// </summary>
    public class FrmThongKeHangDaKiemKeTheoNhomVaThoiDiem : FrmSupportPrintableComponents
    {
        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private Label label2;
        private Label label3;
        private DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        private DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        private ComboBox cmbKho;
        private DevExpress.XtraEditors.SimpleButton btnLoad;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnExportExcel;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;

        /// <summary>
        /// Result of the last load; null until Xem is first clicked, and replaced by a new table on
        /// every load.
        /// </summary>
        private DataTable _ThongKe;

        public FrmThongKeHangDaKiemKeTheoNhomVaThoiDiem()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            this.cmbKho = new System.Windows.Forms.ComboBox();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportExcel = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Text = "Từ ngày";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 15);
            this.label2.Text = "Đến ngày";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(400, 15);
            this.label3.Text = "Kho";
            this.dtNgayBatDau.Location = new System.Drawing.Point(65, 12);
            this.dtNgayBatDau.Name = "dtNgayBatDau";
            this.dtNgayBatDau.Size = new System.Drawing.Size(120, 20);
            this.dtNgayBatDau.TabIndex = 1;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(262, 12);
            this.dtNgayKetThuc.Name = "dtNgayKetThuc";
            this.dtNgayKetThuc.Size = new System.Drawing.Size(120, 20);
            this.dtNgayKetThuc.TabIndex = 2;
            this.cmbKho.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKho.Location = new System.Drawing.Point(435, 12);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.Size = new System.Drawing.Size(200, 21);
            this.cmbKho.TabIndex = 3;
            this.btnLoad.Location = new System.Drawing.Point(645, 11);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Text = "&Xem";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(9, 42);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(866, 400);
            this.gridControl.TabIndex = 5;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsView.ShowFooter = true;
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.Location = new System.Drawing.Point(9, 450);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 6;
            this.btnPreview.Text = "&In";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            this.btnExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportExcel.Location = new System.Drawing.Point(90, 450);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(100, 23);
            this.btnExportExcel.TabIndex = 7;
            this.btnExportExcel.Text = "Xuất ra Excel";
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            this.ClientSize = new System.Drawing.Size(884, 481);
            this.btnClose.Location = new System.Drawing.Point(800, 450);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtNgayBatDau);
            this.Controls.Add(this.dtNgayKetThuc);
            this.Controls.Add(this.cmbKho);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnExportExcel);
            this.Name = "FrmThongKeHangDaKiemKeTheoNhomVaThoiDiem";
            this.Text = "Thống kê hàng đã kiểm kê theo nhóm và thời điểm";
            this.Load += new System.EventHandler(this.FrmThongKeHangDaKiemKeTheoNhomVaThoiDiem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>One warehouse of the list; "Tất cả" (all warehouses) has an empty ID.</summary>
        private class KhoItem
        {
            /// <summary>
            /// Guid.Empty marks the all-warehouses entry; btnLoad_Click turns it into SQL NULL.
            /// </summary>
            public Guid ID;
            public string Text;
            /// <summary>
            /// The combo box shows ToString, so the warehouse name is what appears.
            /// </summary>
            public override string ToString() { return Text; }
        }

        private void FrmThongKeHangDaKiemKeTheoNhomVaThoiDiem_Load(object sender, EventArgs e)
        {
            // Keeps the designer from querying server time and the warehouse list.
            if (DesignMode) return;
            try
            {
                DateTime now = CommonLib.GetSystemDateTime();
                dtNgayBatDau.DateTime = new DateTime(now.Year, now.Month, 1);
                // Default range runs from 00:00 on day 1 of the current month to the last second
                // of today. For example, at 10:20 on day 15 it is day 1 00:00:00 to day 15
                // 23:59:59, and the query includes both ends.
                dtNgayKetThuc.DateTime = now.Date.AddDays(1).AddSeconds(-1);

                cmbKho.Items.Clear();
                cmbKho.Items.Add(new KhoItem { ID = Guid.Empty, Text = "Tất cả" });
                foreach (Kho kho in DanhMucKho.Instance)
                {
                    if (kho != null) cmbKho.Items.Add(new KhoItem { ID = kho.ID, Text = kho.Ten });
                }
                // Index 0 is "Tất cả", so the first load covers all warehouses.
                cmbKho.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // Equal start and end are accepted. A later start throws CustomException, which
                // the catch below shows.
                if (dtNgayBatDau.DateTime > dtNgayKetThuc.DateTime)
                    throw new CustomException("Ngày bắt đầu phải trước ngày kết thúc", ExceptionType.InvalidInputInfo);
                KhoItem kho = cmbKho.SelectedItem as KhoItem;
                // With nothing selected, the filter falls back to all warehouses.
                Guid khoID = kho != null ? kho.ID : Guid.Empty;

                _ThongKe = new DataTable("ThongKeKiemKeTheoNhom");
                using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
                {
                    cnn.Open();
                    SqlCommand cmd = cnn.CreateCommand();
                    cmd.CommandTimeout = Config.TimeOut;
                    // Grouping by group name, voucher date, number and warehouse gives one row per
                    // product group per voucher. Through the LEFT JOINs, lines whose item or group
                    // is missing land in a row with a NULL group. Số mặt hàng counts distinct
                    // items, and Thành tiền giá bìa multiplies Value1 by Value12 per line before
                    // summing. The aliases become grid captions through PopulateColumns.
                    cmd.CommandText =
                        "SELECT E.Ten AS [Nhóm hàng], A.Ngay AS [Thời điểm], A.So AS [Số phiếu], K.Ten AS [Kho], " +
                        "COUNT(DISTINCT C.VatTuHangHoa1ID) AS [Số mặt hàng], SUM(C.Value1) AS [Số lượng], " +
                        "SUM(C.Value1 * C.Value12) AS [Thành tiền giá bìa], SUM(C.Value3) AS [Thành tiền vốn] " +
                        "FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID " +
                        "INNER JOIN KhoanMucChungTu C ON A.ChungTuID = C.ChungTuID " +
                        "LEFT JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID " +
                        "LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID " +
                        "LEFT JOIN Kho K ON A.Kho1ID = K.ID " +
                        "WHERE LCT.Ma = @MaLoaiChungTu AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi " +
                        "AND (@KhoID IS NULL OR A.Kho1ID = @KhoID) " +
                        "GROUP BY E.Ten, A.Ngay, A.So, K.Ten " +
                        "ORDER BY E.Ten, A.Ngay";
                    cmd.Parameters.AddWithValue("@MaLoaiChungTu", "PhieuKiemKe");
                    cmd.Parameters.AddWithValue("@ThoiDiemDau", dtNgayBatDau.DateTime);
                    cmd.Parameters.AddWithValue("@ThoiDiemCuoi", dtNgayKetThuc.DateTime);
                    // The parameter is typed explicitly so that the DBNull case still has a SQL
                    // type; NULL makes "@KhoID IS NULL" true and switches the warehouse filter
                    // off.
                    SqlParameter p = cmd.Parameters.Add("@KhoID", SqlDbType.UniqueIdentifier);
                    p.Value = khoID == Guid.Empty ? (object)DBNull.Value : khoID;
                    new SqlDataAdapter(cmd).Fill(_ThongKe);
                }
                // Drops the previous result's columns so PopulateColumns builds them afresh from
                // the new table.
                gridView.Columns.Clear();
                gridControl.DataSource = _ThongKe;
                gridView.PopulateColumns();
                FormatNumberInGridView(gridView);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The subtitle prints only the date part of each end, so the default range reads
                // as day 1 to today.
                PrintWithHeader(true, gridControl, true, true, "THỐNG KÊ HÀNG ĐÃ KIỂM KÊ THEO NHÓM VÀ THỜI ĐIỂM",
                    String.Format("Từ ngày {0:dd/MM/yyyy} đến ngày {1:dd/MM/yyyy}", dtNgayBatDau.DateTime, dtNgayKetThuc.DateTime));
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Before the first load there is nothing to export, and the click is ignored.
                if (_ThongKe != null)
                    ExportToExcel.ExportDataToExcel(_ThongKe, "Thống kê hàng đã kiểm kê theo nhóm");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
