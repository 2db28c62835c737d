/*
 * A list form that shows the rows of the BangChamCong table in a grid, newest Nam and Thang first,
 * and lets the user add, edit or delete them. OnLoad calls LoadData, which runs a SQL query and
 * binds the result to gridDSDoiTuong; InitGridColumns defines the five visible columns of
 * gridViewDsDoiTuong. CreateNew and Edit open FrmEditKhoanMucBangChamCong as a dialog and reload
 * the grid only when it returns OK. Edit and Delete read the hidden ID of the first selected row
 * and fetch the record through DanhMucBangChamCong.Instance.GetByID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Lists;

namespace ListForms._raldeDor
{
    public class FrmDanhMucBangChamCong : FrmBaseListForm
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucBangChamCong()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The grid is filled only after base.OnLoad has run, so it is refreshed each time the
            // form loads.
            LoadData();
        }

        public override void InitGridColumns()
        {
            // The index is post-incremented, so the columns appear in creation order with indexes
            // 0 through 4.
            int visibleIndex = 0;

            // Tháng, Năm
            GridColumn colThang = new GridColumn();
            colThang.Caption = "Tháng";
            colThang.FieldName = "Thang";
            colThang.Name = "colThang";
            colThang.Visible = true;
            colThang.Width = 60;
            colThang.VisibleIndex = visibleIndex++;

            GridColumn colNam = new GridColumn();
            colNam.Caption = "Năm";
            colNam.FieldName = "Nam";
            colNam.Name = "colNam";
            colNam.Visible = true;
            colNam.Width = 60;
            colNam.VisibleIndex = visibleIndex++;

            // Ngày tạo, Người tạo
            GridColumn colNgayTao = new GridColumn();
            colNgayTao.Caption = "Ngày tạo";
            colNgayTao.FieldName = "NgayTao";
            colNgayTao.Name = "colNgayTao";
            colNgayTao.Visible = true;
            colNgayTao.Width = 100;
            colNgayTao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // A creation time shows as, for example, 05/03/2024 14:30: day and month first, with a
            // 24-hour clock.
            colNgayTao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            colNgayTao.VisibleIndex = visibleIndex++;

            GridColumn colNguoiTao = new GridColumn();
            colNguoiTao.Caption = "Người tạo";
            colNguoiTao.FieldName = "NguoiTao";
            colNguoiTao.Name = "colNguoiTao";
            colNguoiTao.Visible = true;
            colNguoiTao.Width = 100;
            colNguoiTao.VisibleIndex = visibleIndex++;

            // Ghi chú
            GridColumn colGhiChu = new GridColumn();
            colGhiChu.Caption = "Ghi chú";
            colGhiChu.FieldName = "GhiChu";
            colGhiChu.Name = "colGhiChu";
            colGhiChu.Visible = true;
            colGhiChu.Width = 200;
            colGhiChu.VisibleIndex = visibleIndex++;

            gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] {
                colThang, colNam, colNgayTao, colNguoiTao, colGhiChu
            });
        }

        public override void LoadData()
        {
            try
            {
                // ID is selected but has no grid column; Edit and Delete read it from the bound
                // row. The sort puts month 1 of 2025 ahead of month 12 of 2024.
                string sql = "SELECT [ID],[Thang],[Nam],[NgayTao],[NguoiTao],[GhiChu] FROM [BangChamCong] ORDER BY [Nam] DESC, [Thang] DESC";
                // Any query error is swallowed, so the grid keeps whatever data source it had
                // before.
                gridDSDoiTuong.DataSource = GeneralLibs.CommonLib.GetDataBySql(sql).DefaultView;
            }
            catch (Exception) { }
        }

        public override void CreateNew()
        {
            try
            {
                // Passing null opens the dialog for a new record rather than an existing one.
                var form = new FrmEditKhoanMucBangChamCong(null);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Edit()
        {
            try
            {
                int[] selectedRows = gridViewDsDoiTuong.GetSelectedRows();
                // Only the first selected row is used, even when several rows are selected.
                if (selectedRows == null || selectedRows.Length == 0) return;

                int index = selectedRows[0];
                object obj = gridViewDsDoiTuong.GetRow(index);
                if (obj != null && obj is DataRowView drv)
                {
                    // The cast needs the ID column to hold a Guid; otherwise the exception is
                    // caught below and shown in a message box.
                    Guid id = (Guid)drv["ID"];
                    var form = new FrmEditKhoanMucBangChamCong(DanhMucBangChamCong.Instance.GetByID(id));
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        LoadData();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Delete()
        {
            try
            {
                int[] selectedRows = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRows == null || selectedRows.Length == 0) return;

                int index = selectedRows[0];
                object obj = gridViewDsDoiTuong.GetRow(index);
                if (obj != null && obj is DataRowView drv)
                {
                    Guid id = (Guid)drv["ID"];
                    // If no record matches the ID, nothing is deleted, but the grid is still
                    // reloaded.
                    BangChamCong tmp = (BangChamCong)DanhMucBangChamCong.Instance.GetByID(id);

                    if (tmp != null)
                    {
                        // Answering No returns before anything is deleted or logged.
                        if (MessageBox.Show("Bạn có thực sự muốn xóa bảng chấm công tháng đã chọn?", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                            return;
                        // The log text is built before the delete, while the record's Thang and
                        // Nam values are still in hand.
                        string strLog = string.Format("Bảng chấm công: tháng {0} năm {1}", tmp.Thang, tmp.Nam);
                        ((DoiTuong)tmp).DeleteFromDB();

                        // The usage log is written only after DeleteFromDB returns; if the delete
                        // throws, no log entry is made.
                        NhatKySuDung.Insert2DB("Xóa", strLog);
                    }

                }
                // The grid is reloaded after any Delete that gets this far, whether or not a row
                // was removed.
                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Sets up the form window: it opens maximized, with its icon read from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDanhMucBangChamCong));
            this.SuspendLayout();
            // 
            // FrmDanhMucBangChamCong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmDanhMucBangChamCong.IconOptions.Icon")));
            this.Name = "FrmDanhMucBangChamCong";
            this.Text = "Quản lý Bảng chấm công";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
