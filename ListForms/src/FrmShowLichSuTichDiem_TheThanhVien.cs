/*
 * Shows one member's points rows in a read-only grid. Frm_Load builds the header line, calls
 * InitColumns, fills a table through LoadLichSu on a fresh connection, binds it, and puts
 * TinhTong's text in the footer. These three hooks are virtual, so a subclass can change the
 * query, columns and summary while keeping the load flow. DieuKienThanhVien builds the shared
 * member filter and adds its parameters to the command it is given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;

namespace ListForms
{
    /// <summary>
    /// Points history of one loyalty member (name, phone, birthday): each document that added or
    /// used points, newest first, with the balance at the bottom. Read only.
    /// </summary>
    public class FrmShowLichSuTichDiem_TheThanhVien : FrmBase
    {
        protected DevExpress.XtraEditors.LabelControl lblThongTin;
        protected DevExpress.XtraEditors.LabelControl lblTong;
        protected DevExpress.XtraGrid.GridControl gridControl;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.ComponentModel.IContainer components = null;

        protected readonly string _HoTen;
        protected readonly string _DienThoai;
        protected readonly DateTime _NgaySinh;
        /// <summary>
        /// Appears only in the header line; it does not filter rows.
        /// </summary>
        protected readonly string _Nhom;

        /// <param name="id">the member key of the member lists (name - phone - birthday); the member
        /// is found by the three values themselves</param>
        public FrmShowLichSuTichDiem_TheThanhVien(string id, string hoTen, string dienThoai, DateTime ngaySinh, string nhom)
            : this(hoTen, dienThoai, ngaySinh, nhom)
        {
        }

        protected FrmShowLichSuTichDiem_TheThanhVien(string hoTen, string dienThoai, DateTime ngaySinh, string nhom)
        {
            // Nulls become empty strings so the ISNULL(..., '') comparisons match rows whose name
            // or phone is NULL.
            _HoTen = hoTen ?? "";
            _DienThoai = dienThoai ?? "";
            _NgaySinh = ngaySinh;
            _Nhom = nhom ?? "";
            InitializeComponent();
            this.Text = "Lịch sử tích điểm";
        }

        /// <summary>
        /// The member's rows of TheoDoiDiem, matched on name and phone, and on birthday when one
        /// is known.
        /// </summary>
        protected string DieuKienThanhVien(SqlCommand cmd, string alias)
        {
            // Adds parameters to cmd, so it should be called once per command; LoadLichSu does
            // this while building the query.
            cmd.Parameters.AddWithValue("@HoTen", _HoTen);
            cmd.Parameters.AddWithValue("@DienThoai", _DienThoai);
            string where = string.Format("ISNULL({0}.HoTen, '') = @HoTen AND ISNULL({0}.DienThoai, '') = @DienThoai", alias);
            // Birthdays on or before 1900-01-01 count as unknown and do not filter. A known one of
            // 1990-05-12 15:00 matches from 1990-05-12 00:00 up to, not including, 1990-05-13
            // 00:00.
            if (_NgaySinh > new DateTime(1900, 1, 1))
            {
                cmd.Parameters.AddWithValue("@NgaySinhTu", _NgaySinh.Date);
                cmd.Parameters.AddWithValue("@NgaySinhDen", _NgaySinh.Date.AddDays(1));
                where += string.Format(" AND {0}.NgaySinh >= @NgaySinhTu AND {0}.NgaySinh < @NgaySinhDen", alias);
            }
            // The alias prefixes each column, letting a subclass apply the filter to a joined
            // table.
            return where;
        }

        protected virtual DataTable LoadLichSu(SqlCommand cmd)
        {
            cmd.CommandText = "SELECT A.InsertDate, A.SoChungTu, A.DiemCong, A.DiemTruMuaHang, A.DiemTruTangQua, A.Nhom " +
                              "FROM TheoDoiDiem A WHERE " + DieuKienThanhVien(cmd, "A") + " ORDER BY A.InsertDate DESC";
            DataTable table = new DataTable();
            new SqlDataAdapter(cmd).Fill(table);
            return table;
        }

        protected virtual void InitColumns()
        {
            AddColumn("InsertDate", "Ngày", "dd/MM/yyyy HH:mm");
            AddColumn("SoChungTu", "Số chứng từ", null);
            AddColumn("DiemCong", "Điểm cộng", "#,##0.##");
            AddColumn("DiemTruMuaHang", "Điểm trừ mua hàng", "#,##0.##");
            AddColumn("DiemTruTangQua", "Điểm trừ tặng quà", "#,##0.##");
            AddColumn("Nhom", "Nhóm", null);
        }

        protected virtual string TinhTong(DataTable table)
        {
            decimal cong = 0, tru = 0;
            foreach (DataRow r in table.Rows)
            {
                cong += CommonLib.ConvertToDecimal(r["DiemCong"]);
                tru += CommonLib.ConvertToDecimal(r["DiemTruMuaHang"]) + CommonLib.ConvertToDecimal(r["DiemTruTangQua"]);
            }
            // Rows with 100 and 50 added, and 30+0 and 20+10 used, give 150 added, 60 used and 90
            // left.
            return string.Format("Tổng điểm cộng: {0:#,##0.##} - đã dùng: {1:#,##0.##} - còn: {2:#,##0.##}", cong, tru, cong - tru);
        }

        protected void AddColumn(string field, string caption, string format)
        {
            // VisibleIndex is the current column count, so columns show in the order AddColumn is
            // called.
            GridColumn col = new GridColumn() { Caption = caption, FieldName = field, Name = "col" + field, Visible = true, VisibleIndex = gridView.Columns.Count };
            if (format != null)
            {
                // A format containing "yyyy" is treated as a date and any other as numeric. A null
                // format leaves the column's default display.
                col.DisplayFormat.FormatType = format.Contains("yyyy") ? DevExpress.Utils.FormatType.DateTime : DevExpress.Utils.FormatType.Numeric;
                col.DisplayFormat.FormatString = format;
            }
            gridView.Columns.Add(col);
        }

        private void Frm_Load(object sender, EventArgs e)
        {
            // Keeps the designer from running queries while the form is edited.
            if (this.DesignMode) return;
            try
            {
                lblThongTin.Text = string.Format("{0} - {1}{2}{3}", _HoTen, _DienThoai,
                    _NgaySinh > new DateTime(1900, 1, 1) ? " - " + _NgaySinh.ToString("dd/MM/yyyy") : "",
                    _Nhom != "" ? " - nhóm " + _Nhom : "");
                // Columns are defined before the table is bound, so the grid uses these captions
                // and formats.
                InitColumns();
                DataTable table;
                using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
                {
                    cnn.Open();
                    // The table is filled before the using block closes the connection, so binding
                    // it afterwards needs no open connection.
                    table = LoadLichSu(cnn.CreateCommand());
                }
                gridControl.DataSource = table;
                lblTong.Text = TinhTong(table);
            }
            catch (Exception ex)
            {
                // Any failure is shown and logged; the grid and footer then stay as they were.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form even while the grid has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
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
            this.lblThongTin = new DevExpress.XtraEditors.LabelControl();
            this.lblTong = new DevExpress.XtraEditors.LabelControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            this.lblThongTin.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblThongTin.Location = new System.Drawing.Point(12, 10);
            this.lblThongTin.Name = "lblThongTin";
            this.lblThongTin.Text = "";
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(12, 34);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(736, 360);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView });
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.lblTong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTong.Location = new System.Drawing.Point(12, 405);
            this.lblTong.Name = "lblTong";
            this.lblTong.Text = "";
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(673, 400);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Đón&g";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(760, 435);
            this.Controls.Add(this.lblThongTin);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.lblTong);
            this.Controls.Add(this.btnClose);
            this.KeyPreview = true;
            this.Name = "FrmShowLichSuTichDiem_TheThanhVien";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
