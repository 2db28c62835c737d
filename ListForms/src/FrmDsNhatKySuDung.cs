/*
 * Reads usage-log rows from the NhatKySuDung table for a day range chosen in two date boxes and
 * shows them in the base grid. LoadData runs a parameterised query over its own SqlConnection from
 * LocalSettings.ConnectString. The Xem button checks the range, calls LoadData and reports any
 * error through FrmExceptionNotifier. New and Open are hidden, so the user can only read the log.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;

namespace ListForms
{
    /// <summary>
    /// Usage log: who did what and when, between two dates (today by default), newest first.
    /// The log is only read here.
    /// </summary>
    public class FrmDsNhatKySuDung : FrmBaseListForm
    {
        private DevExpress.XtraEditors.PanelControl pnFilter;
        private DevExpress.XtraEditors.LabelControl lblTuNgay;
        private DevExpress.XtraEditors.LabelControl lblDenNgay;
        private DevExpress.XtraEditors.DateEdit dateTuNgay;
        private DevExpress.XtraEditors.DateEdit dateDenNgay;
        private DevExpress.XtraEditors.SimpleButton btnXem;
        private System.ComponentModel.IContainer components = null;

        public FrmDsNhatKySuDung()
        {
            InitializeComponent();
            this.barButtonItemNew.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemOpen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.dateTuNgay.DateTime = DateTime.Today;
            this.dateDenNgay.DateTime = DateTime.Today;
        }

        public override void InitGridColumns()
        {
            GridColumn colThoiGian = new GridColumn() { Caption = "Thời gian", FieldName = "ThoiGian", Name = "colThoiGian", Visible = true, VisibleIndex = 0 };
            colThoiGian.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // Shows the date with the day first and the time to the second on a 24-hour clock.
            colThoiGian.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            GridColumn colUserName = new GridColumn() { Caption = "Người dùng", FieldName = "UserName", Name = "colUserName", Visible = true, VisibleIndex = 1 };
            GridColumn colFullName = new GridColumn() { Caption = "Họ tên", FieldName = "FullName", Name = "colFullName", Visible = true, VisibleIndex = 2 };
            GridColumn colDongTu = new GridColumn() { Caption = "Thao tác", FieldName = "DongTu", Name = "colDongTu", Visible = true, VisibleIndex = 3 };
            GridColumn colDienGiai = new GridColumn() { Caption = "Diễn giải", FieldName = "DienGiai", Name = "colDienGiai", Visible = true, VisibleIndex = 4 };
            this.gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { colThoiGian, colUserName, colFullName, colDongTu, colDienGiai });
        }

        public override void LoadData()
        {
            DateTime tuNgay = dateTuNgay.DateTime.Date;
            // The end day becomes exclusive: one day is added, and .Date drops any time of day.
            // Picking the same day in both boxes gives ThoiGian >= that day 00:00 and < the next
            // day 00:00, a full 24 hours.
            DateTime denNgay = dateDenNgay.DateTime.Date.AddDays(1);
            DataTable table = new DataTable("NhatKySuDung");
            // The using block closes the connection once Fill has run; the table is bound to the
            // grid only after that.
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // The dates are passed as parameters rather than written into the SQL text; DESC
                // puts the newest entries first.
                cmd.CommandText = "SELECT ID, ThoiGian, UserName, FullName, DongTu, DienGiai FROM NhatKySuDung WHERE ThoiGian >= @TuNgay AND ThoiGian < @DenNgay ORDER BY ThoiGian DESC";
                cmd.Parameters.AddWithValue("@TuNgay", tuNgay);
                cmd.Parameters.AddWithValue("@DenNgay", denNgay);
                new SqlDataAdapter(cmd).Fill(table);
            }
            gridDSDoiTuong.DataSource = table;
        }

        private void btnXem_Click(object sender, EventArgs e)
        {
            try
            {
                // Equal days are allowed. Only an end day before the start day is rejected, and
                // the grid then keeps its old rows.
                if (dateDenNgay.DateTime.Date < dateTuNgay.DateTime.Date)
                    throw new CustomException("Ngày kết thúc phải sau ngày bắt đầu", ExceptionType.InvalidInputInfo);
                LoadData();
            }
            catch (Exception ex)
            {
                // Errors from the check or the query are shown and logged here rather than leaving
                // the click handler.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WinForms docks controls from the highest child index down, so the filter panel at index
        /// 1 claims the top strip before the grid at index 0 is laid out.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnFilter = new DevExpress.XtraEditors.PanelControl();
            this.lblTuNgay = new DevExpress.XtraEditors.LabelControl();
            this.lblDenNgay = new DevExpress.XtraEditors.LabelControl();
            this.dateTuNgay = new DevExpress.XtraEditors.DateEdit();
            this.dateDenNgay = new DevExpress.XtraEditors.DateEdit();
            this.btnXem = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnFilter)).BeginInit();
            this.pnFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnFilter
            // 
            this.pnFilter.Controls.Add(this.lblTuNgay);
            this.pnFilter.Controls.Add(this.dateTuNgay);
            this.pnFilter.Controls.Add(this.lblDenNgay);
            this.pnFilter.Controls.Add(this.dateDenNgay);
            this.pnFilter.Controls.Add(this.btnXem);
            this.pnFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFilter.Name = "pnFilter";
            this.pnFilter.Size = new System.Drawing.Size(642, 36);
            this.pnFilter.TabIndex = 19;
            this.lblTuNgay.Location = new System.Drawing.Point(10, 11);
            this.lblTuNgay.Name = "lblTuNgay";
            this.lblTuNgay.Text = "Từ ngày";
            this.dateTuNgay.Location = new System.Drawing.Point(60, 8);
            this.dateTuNgay.Name = "dateTuNgay";
            this.dateTuNgay.Size = new System.Drawing.Size(110, 20);
            this.dateTuNgay.TabIndex = 0;
            this.lblDenNgay.Location = new System.Drawing.Point(185, 11);
            this.lblDenNgay.Name = "lblDenNgay";
            this.lblDenNgay.Text = "Đến ngày";
            this.dateDenNgay.Location = new System.Drawing.Point(240, 8);
            this.dateDenNgay.Name = "dateDenNgay";
            this.dateDenNgay.Size = new System.Drawing.Size(110, 20);
            this.dateDenNgay.TabIndex = 1;
            this.btnXem.Location = new System.Drawing.Point(365, 7);
            this.btnXem.Name = "btnXem";
            this.btnXem.Size = new System.Drawing.Size(75, 23);
            this.btnXem.TabIndex = 2;
            this.btnXem.Text = "&Xem";
            this.btnXem.Click += new System.EventHandler(this.btnXem_Click);
            // 
            // FrmDsNhatKySuDung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(642, 416);
            this.Controls.Add(this.pnFilter);
            this.Controls.SetChildIndex(this.pnFilter, 1);
            this.Controls.SetChildIndex(this.gridDSDoiTuong, 0);
            this.Name = "FrmDsNhatKySuDung";
            this.Text = "Nhật ký sử dụng";
            ((System.ComponentModel.ISupportInitialize)(this.pnFilter)).EndInit();
            this.pnFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
