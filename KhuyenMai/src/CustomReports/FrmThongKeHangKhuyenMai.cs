/*
 * Lists promotion voucher lines for a date range, for one program or for all, in a read-only grid.
 * Load sets the date editors to this month up to the end of today and fills the program list with
 * an all-programs entry first. Xem checks the range, runs one parameterized query into
 * _HangKhuyenMai and rebuilds the grid columns from it. Print previews the grid with a title and
 * the range as its header. Export writes _HangKhuyenMai, so it does nothing before the first Xem.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using BasicForms;
using GeneralLibs;

namespace KhuyenMai.CustomReports
{
    /// <summary>
    /// Goods sold under a promotion in a period: one line per voucher line that carries a
    /// ChuongTrinhKhuyenMaiID, with the program, voucher, item, quantity, list price, discount (%)
    /// and the amount after discount. Optionally limited to one program. Print preview and Excel
    /// export of the grid.
    /// </summary>
    public class FrmThongKeHangKhuyenMai : FrmBase
    {
        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private Label label2;
        private Label label3;
        private DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        private DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        private ComboBox cmbChuongTrinhKhuyenMai;
        private DevExpress.XtraEditors.SimpleButton btnLoad;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnExportExcel;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl gridControlHangKhuyenMai;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHangKhuyenMai;

        /// <summary>
        /// Table from the latest Xem. Export sends this table itself, so the grid's auto-filter row
        /// does not narrow what is exported.
        /// </summary>
        private DataTable _HangKhuyenMai;

        public FrmThongKeHangKhuyenMai()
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            this.cmbChuongTrinhKhuyenMai = new System.Windows.Forms.ComboBox();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlHangKhuyenMai = new DevExpress.XtraGrid.GridControl();
            this.gridViewHangKhuyenMai = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHangKhuyenMai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHangKhuyenMai)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Text = "Từ ngày";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 15);
            this.label2.Text = "Đến ngày";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(400, 15);
            this.label3.Text = "Chương trình";
            this.dtNgayBatDau.Location = new System.Drawing.Point(65, 12);
            this.dtNgayBatDau.Name = "dtNgayBatDau";
            this.dtNgayBatDau.Size = new System.Drawing.Size(120, 20);
            this.dtNgayBatDau.TabIndex = 1;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(262, 12);
            this.dtNgayKetThuc.Name = "dtNgayKetThuc";
            this.dtNgayKetThuc.Size = new System.Drawing.Size(120, 20);
            this.dtNgayKetThuc.TabIndex = 2;
            this.cmbChuongTrinhKhuyenMai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChuongTrinhKhuyenMai.Location = new System.Drawing.Point(480, 12);
            this.cmbChuongTrinhKhuyenMai.Name = "cmbChuongTrinhKhuyenMai";
            this.cmbChuongTrinhKhuyenMai.Size = new System.Drawing.Size(200, 21);
            this.cmbChuongTrinhKhuyenMai.TabIndex = 3;
            this.btnLoad.Location = new System.Drawing.Point(690, 11);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Text = "&Xem";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            this.gridControlHangKhuyenMai.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlHangKhuyenMai.Location = new System.Drawing.Point(9, 42);
            this.gridControlHangKhuyenMai.MainView = this.gridViewHangKhuyenMai;
            this.gridControlHangKhuyenMai.Name = "gridControlHangKhuyenMai";
            this.gridControlHangKhuyenMai.Size = new System.Drawing.Size(866, 400);
            this.gridControlHangKhuyenMai.TabIndex = 5;
            this.gridControlHangKhuyenMai.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHangKhuyenMai});
            this.gridViewHangKhuyenMai.GridControl = this.gridControlHangKhuyenMai;
            this.gridViewHangKhuyenMai.Name = "gridViewHangKhuyenMai";
            this.gridViewHangKhuyenMai.OptionsBehavior.Editable = false;
            this.gridViewHangKhuyenMai.OptionsView.ShowAutoFilterRow = true;
            this.gridViewHangKhuyenMai.OptionsView.ShowFooter = true;
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Location = new System.Drawing.Point(9, 450);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "&In";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportExcel.Location = new System.Drawing.Point(90, 450);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(100, 23);
            this.btnExportExcel.TabIndex = 7;
            this.btnExportExcel.Text = "Xuất ra Excel";
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(800, 450);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Đó&ng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 481);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtNgayBatDau);
            this.Controls.Add(this.dtNgayKetThuc);
            this.Controls.Add(this.cmbChuongTrinhKhuyenMai);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.gridControlHangKhuyenMai);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExportExcel);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmThongKeHangKhuyenMai";
            this.Text = "Thống kê hàng khuyến mại";
            this.Load += new System.EventHandler(this.FrmThongKeHangKhuyenMai_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHangKhuyenMai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHangKhuyenMai)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>One entry of the program list; Tat ca (all programs) has an empty ID.</summary>
        private class ChuongTrinhItem
        {
            public Guid ID;
            public string Text;
            /// <summary>
            /// The ComboBox has no DisplayMember set, so each entry is shown through this ToString.
            /// </summary>
            public override string ToString() { return Text; }
        }

        private void FrmThongKeHangKhuyenMai_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so that no program list is read there.
            if (DesignMode) return;
            try
            {
                DateTime now = DateTime.Now;
                // The range runs from the first of this month at 00:00 to today at 23:59:59; with
                // the query's <= on ct.Ngay, a voucher stamped 16:45 today is included.
                dtNgayBatDau.DateTime = new DateTime(now.Year, now.Month, 1);
                dtNgayKetThuc.DateTime = now.Date.AddDays(1).AddSeconds(-1);

                // Cleared first so a repeated Load adds no duplicates. The all-programs entry
                // stays at index 0, which SelectedIndex = 0 below picks, and null catalog entries
                // are skipped.
                cmbChuongTrinhKhuyenMai.Items.Clear();
                cmbChuongTrinhKhuyenMai.Items.Add(new ChuongTrinhItem { ID = Guid.Empty, Text = "Tất cả" });
                foreach (ChuongTrinhKhuyenMai ctkm in DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    if (ctkm == null) continue;
                    cmbChuongTrinhKhuyenMai.Items.Add(new ChuongTrinhItem { ID = ctkm.ID, Text = ctkm.Ma + " - " + ctkm.DienGiai });
                }
                cmbChuongTrinhKhuyenMai.SelectedIndex = 0;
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
                // Equal dates pass. A later start throws, and the catch shows it before anything
                // is queried, so the grid stays as it was.
                if (dtNgayBatDau.DateTime > dtNgayKetThuc.DateTime)
                    throw new CustomException("Ngày bắt đầu phải trước ngày kết thúc", ExceptionType.InvalidInputInfo);
                ChuongTrinhItem item = cmbChuongTrinhKhuyenMai.SelectedItem as ChuongTrinhItem;
                // With no selection this falls back to Guid.Empty, the same as the all-programs
                // entry.
                Guid chuongTrinhID = item != null ? item.ID : Guid.Empty;

                _HangKhuyenMai = new DataTable("HangKhuyenMai");
                using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
                {
                    cnn.Open();
                    SqlCommand cmd = cnn.CreateCommand();
                    cmd.CommandTimeout = Config.TimeOut;
                    // Amount = quantity × list price × (100 − discount) / 100 with NULL read as 0,
                    // e.g. 3 × 50,000 × 90 / 100 = 135,000; a NULL discount gives the full price.
                    // The inner join keeps only lines whose program ID matches a program. The left
                    // join keeps lines with no matching item, showing an empty code and name.
                    cmd.CommandText =
                        "SELECT ctkm.Ma AS [Mã CTKM], ct.So AS [Số chứng từ], ct.Ngay AS [Ngày], vt.Ma AS [Mã hàng], vt.Ten AS [Tên hàng], " +
                        "km.Value1 AS [Số lượng], km.Value12 AS [Giá bìa], km.Value8 AS [Chiết khấu (%)], " +
                        "ISNULL(km.Value1, 0) * ISNULL(km.Value12, 0) * (100 - ISNULL(km.Value8, 0)) / 100 AS [Thành tiền] " +
                        "FROM KhoanMucChungTu km " +
                        "INNER JOIN ChungTu ct ON ct.ChungTuID = km.ChungTuID " +
                        "INNER JOIN ChuongTrinhKhuyenMai ctkm ON ctkm.ID = km.ChuongTrinhKhuyenMaiID " +
                        "LEFT JOIN VatTuHangHoa vt ON vt.ID = km.VatTuHangHoa1ID " +
                        "WHERE ct.Ngay >= @NgayBatDau AND ct.Ngay <= @NgayKetThuc " +
                        "AND (@ChuongTrinhKhuyenMaiID IS NULL OR km.ChuongTrinhKhuyenMaiID = @ChuongTrinhKhuyenMaiID) " +
                        "ORDER BY ct.Ngay, ct.So";
                    cmd.Parameters.AddWithValue("@NgayBatDau", dtNgayBatDau.DateTime);
                    cmd.Parameters.AddWithValue("@NgayKetThuc", dtNgayKetThuc.DateTime);
                    SqlParameter p = cmd.Parameters.Add("@ChuongTrinhKhuyenMaiID", SqlDbType.UniqueIdentifier);
                    // Guid.Empty is sent as a typed SQL NULL, which makes '@ChuongTrinhKhuyenMaiID
                    // IS NULL' true, so every program's lines are returned.
                    p.Value = chuongTrinhID == Guid.Empty ? (object)DBNull.Value : chuongTrinhID;
                    // The table's columns take the bracketed aliases, which PopulateColumns turns
                    // into grid captions.
                    new SqlDataAdapter(cmd).Fill(_HangKhuyenMai);
                }
                // Old columns are dropped and rebuilt from the new table after binding;
                // FormatNumberInGridView is called last, once the new columns exist.
                gridViewHangKhuyenMai.Columns.Clear();
                gridControlHangKhuyenMai.DataSource = _HangKhuyenMai;
                gridViewHangKhuyenMai.PopulateColumns();
                FormatNumberInGridView(gridViewHangKhuyenMai);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrintingSystem printingSystem = new PrintingSystem();
                // A new printing system is built for each preview; the link prints the grid as
                // shown, on landscape A4.
                PrintableComponentLink link = new PrintableComponentLink(printingSystem);
                link.Component = gridControlHangKhuyenMai;
                link.PaperKind = PaperKind.A4;
                link.Landscape = true;
                link.CreateReportHeaderArea += delegate (object s, CreateAreaEventArgs a)
                {
                    // The date editors are read when the document is built. The title is centred
                    // in 14pt bold in a 30-unit band, with the range in dd/MM/yyyy below it.
                    a.Graph.StringFormat = new BrickStringFormat(System.Drawing.StringAlignment.Center);
                    a.Graph.Font = new System.Drawing.Font("Tahoma", 14, System.Drawing.FontStyle.Bold);
                    a.Graph.DrawString("THỐNG KÊ HÀNG KHUYẾN MẠI", System.Drawing.Color.Black,
                        new System.Drawing.RectangleF(0, 0, a.Graph.ClientPageSize.Width, 30), BorderSide.None);
                    a.Graph.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Regular);
                    a.Graph.DrawString(String.Format("Từ ngày {0:dd/MM/yyyy} đến ngày {1:dd/MM/yyyy}", dtNgayBatDau.DateTime, dtNgayKetThuc.DateTime),
                        System.Drawing.Color.Black, new System.Drawing.RectangleF(0, 30, a.Graph.ClientPageSize.Width, 20), BorderSide.None);
                };
                // The header handler runs while the document is built, before the preview opens.
                link.CreateDocument();
                link.ShowPreview();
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
                if (_HangKhuyenMai != null)
                    ExportToExcel.ExportDataToExcel(_HangKhuyenMai, "Thống kê hàng khuyến mại");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
