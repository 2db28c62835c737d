/*
 * Shows the patient list in a grid and lets the user add, edit and delete patients.
 * InitGridColumns builds a fixed set of grid columns, and LoadData fills the grid from a SQL query
 * on Clinic_BenhNhan. Create and edit open one of two edit dialogs, picked by
 * LocalSettings.SuDungLoaiPhieu. Delete asks for confirmation, removes the record and then writes
 * a usage-log entry. The constructor subscribes to DanhMucBenhNhan.Instance.Change so that each
 * change reloads the grid, and Dispose removes that subscription.
 */
using BasicForms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GeneralLibs;
using Lists;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ListForms._raldeDor
{
    public class FrmDanhMucBenhNhan : FrmBaseListForm
    {
        /// <summary>
        /// Stays null unless designer code assigns it, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucBenhNhan()
        {
            this.InitializeComponent();
            // The handler stays attached until the form is disposed. Each Change
            // reruns the full query in LoadData.
            Lists.DanhMucBenhNhan.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
        }

        /// <summary>
        /// Change handler that reruns LoadData, so the grid is rebuilt from the database rather
        /// than patched in place.
        /// </summary>
        private void Instance_Change()
        {
            LoadData();
        }

        public override void InitGridColumns()
        {
            #region Tạo cột và thêm
            // Each column takes the current value and then increments it, so columns appear in the
            // order they are created below.
            int visibleIndex = 0;

            GridColumn colMa = new GridColumn();
            colMa.Caption = "Mã";
            colMa.FieldName = "Ma";
            colMa.Name = "colMa";
            colMa.Visible = true;
            colMa.Width = 100;
            colMa.VisibleIndex = visibleIndex++;
            // The grid opens sorted by Ma with the highest code first. The footer shows a row
            // count under this column.
            colMa.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            colMa.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            colMa.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            colMa.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";

            GridColumn colTen = new GridColumn();
            colTen.Caption = "Tên";
            colTen.FieldName = "Ten";
            colTen.Name = "colTen";
            colTen.Visible = true;
            colTen.Width = 150;
            colTen.VisibleIndex = visibleIndex++;

            GridColumn colGT = new GridColumn();
            colGT.Caption = "Giới tính";
            colGT.FieldName = "GioiTinh";
            colGT.Name = "colGioiTinh";
            colGT.Visible = true;
            colGT.Width = 40;
            colGT.VisibleIndex = visibleIndex++;

            GridColumn colDT = new GridColumn();
            colDT.Caption = "Dân tộc";
            colDT.FieldName = "DanToc";
            colDT.Name = "colDanToc";
            colDT.Visible = true;
            colDT.Width = 70;
            colDT.VisibleIndex = visibleIndex++;

            GridColumn colAge = new GridColumn();
            colAge.Caption = "Tuổi";
            colAge.FieldName = "Tuoi";
            colAge.Name = "colTuoi";
            colAge.Visible = true;
            colAge.Width = 50;
            // Value mode makes the filter work on the stored age numbers rather than on their
            // display text.
            colAge.FilterMode = ColumnFilterMode.Value;
            colAge.VisibleIndex = visibleIndex++;

            GridColumn colPhone = new GridColumn();
            colPhone.Caption = "Điện thoại";
            colPhone.FieldName = "DienThoai";
            colPhone.Name = "colDienThoai";
            colPhone.Visible = true;
            colPhone.Width = 70;
            colPhone.VisibleIndex = visibleIndex++;

            GridColumn colDiaChi = new GridColumn();
            colDiaChi.Caption = "Địa chỉ";
            colDiaChi.FieldName = "DiaChi";
            colDiaChi.Name = "colDiaChi";
            colDiaChi.Visible = true;
            colDiaChi.Width = 100;
            colDiaChi.VisibleIndex = visibleIndex++;

            GridColumn colSoCMND = new GridColumn();
            colSoCMND.Caption = "Số CMND";
            colSoCMND.FieldName = "SoCMND";
            colSoCMND.Name = "colSoCMND";
            colSoCMND.Visible = true;
            colSoCMND.Width = 100;
            colSoCMND.VisibleIndex = visibleIndex++;

            // The lookup editor turns the stored CoQuanID into the agency name by matching it
            // against the ID field of DanhMucCoQuan's DataView.
            LookUpColumnInfo lupColTen = new LookUpColumnInfo("Ten", "Tên", 20);
            RepositoryItemLookUpEdit lupCo = new RepositoryItemLookUpEdit();
            lupCo.Columns.Add(lupColTen);
            lupCo.ValueMember = "ID";
            lupCo.DisplayMember = "Ten";
            lupCo.DataSource = DanhMucCoQuan.Instance.DataView;

            GridColumn colCoquan = new GridColumn();
            colCoquan.Caption = "Cơ quan";
            colCoquan.FieldName = "CoQuanID";
            colCoquan.Name = "colCoQuan";
            colCoquan.ColumnEdit = lupCo;
            colCoquan.Visible = true;
            colCoquan.VisibleIndex = visibleIndex++;
            colCoquan.Width = 100;
            colCoquan.VisibleIndex = visibleIndex++;
            // DisplayText mode makes the filter offer agency names, not the raw IDs.
            colCoquan.FilterMode = ColumnFilterMode.DisplayText;

            this.gridViewDsDoiTuong.Columns.AddRange(new GridColumn[]
                {colMa, colTen, colGT, colDT, colAge, colPhone,colDiaChi,colSoCMND,colCoquan});
            #endregion
        }

        public override void LoadData()
        {
            try
            {
                // ID must stay the first selected column, because Edit and Delete read the row's
                // key by index 0.
                string sql = @"SELECT [ID],[Ma],[Ten],[GioiTinh],[DanToc],[NgaySinh] 
	  , CASE WHEN [NgaySinh] IS NOT NULL THEN [Tuoi] ELSE NULL END [Tuoi] --Tuổi mà k điền là ra mấy nghìn tuổi 
	  ,[DienThoai],[Email],[NgheNghiep],[NoiLamViec],[NguoiThan],[DiaChi],[GhiChu] 
      ,[CoQuanID],[SoCMND],[Lastupdated],[NamSinh],[SoTheBHYT],[Created] 
FROM [Clinic_BenhNhan] 
";

                // The grid is bound to the DefaultView of the returned table. If the query throws,
                // the empty catch keeps the previous data source and shows no message.
                this.gridDSDoiTuong.DataSource = CommonLib.GetDataBySql(sql).DefaultView;
                // Runs after binding, so the number formatting applies to the newly bound data.
                FrmBase.FormatNumberInGridView(this.gridViewDsDoiTuong);
            }
            catch { }
        }

        public override void CreateNew()
        {
            try
            {
                System.Windows.Forms.Form frm = null;
                // A value of 2 selects the V2 dialog. Any other value falls back to the original
                // dialog. Passing null opens the dialog with no existing patient.
                if (GeneralLibs.LocalSettings.SuDungLoaiPhieu == 2)
                {
                    frm = new FrmEditBenhNhan_V2(null);
                }
                else
                {
                    frm = new FrmEditBenhNhan(null);
                }

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The list is reloaded from the database only when the dialog returns OK.
                    // Cancel leaves it unchanged.
                    Lists.DanhMucBenhNhan.Instance.LoadFromDB();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Edit()
        {
            try
            {
                // Only the first selected row is used. With no selection, or a row that is not a
                // DataRowView (such as a group row), the method returns silently.
                int[] iRows = this.gridViewDsDoiTuong.GetSelectedRows();
                if (iRows == null || iRows.Length == 0) return;
                int indexRow = iRows[0];
                object row = this.gridViewDsDoiTuong.GetRow(indexRow);
                if (row == null || (!(row is DataRowView))) return;
                // Assumes the ID column holds a Guid. Any other type throws InvalidCastException,
                // which the catch block reports.
                Guid id = (Guid)((DataRowView)row)[0];

                System.Windows.Forms.Form frm = null;
                if (GeneralLibs.LocalSettings.SuDungLoaiPhieu == 2)
                {
                    frm = new FrmEditBenhNhan_V2(Lists.DanhMucBenhNhan.GetByID(id));
                }
                else
                {
                    frm = new FrmEditBenhNhan(Lists.DanhMucBenhNhan.GetByID(id));
                }
                // The dialog result is ignored here, and this method itself never reloads the
                // grid.
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Delete()
        {
            try
            {
                int[] iRows = this.gridViewDsDoiTuong.GetSelectedRows();
                if (iRows == null || iRows.Length == 0) return;
                int indexRow = iRows[0];
                object row = this.gridViewDsDoiTuong.GetRow(indexRow);
                if (row == null || (!(row is DataRowView))) return;
                // Same first-selected-row lookup as Edit. If GetByID finds no patient, nothing
                // happens.
                Guid id = (Guid)((DataRowView)row)[0];
                BenhNhan dt = Lists.DanhMucBenhNhan.GetByID(id);
                if (dt != null)
                {

                    // Only answering No returns early. With YesNo buttons, that means only Yes
                    // goes on to delete.
                    if (MessageBox.Show(@"Bạn có thực sự muốn xóa bệnh nhân", "Xác nhận", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
                        return;

                    #region Ghi log
                    // The log text is built from the patient's code and name before the delete
                    // runs.
                    string noidung = string.Format(@"Bệnh nhân: {0} - {1}", dt.Ma, dt.Ten);
                    #endregion

                    dt.DeleteFromDB();

                    #region Ghi log
                    // The log entry is written only if DeleteFromDB returns without throwing. A
                    // failed delete goes to the catch block and is never logged.
                    Lists.NhatKySuDung.Insert2DB("Xóa", noidung);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Adds one visible grid column per DataTable column, using the column name as both caption
        /// and field name, and skipping ID and LastUpdated. The visible index counts only the added
        /// columns: for columns ID, Ma, Ten, Ma gets 0 and Ten gets 1.
        /// </summary>
        private void AutoGeneratedColumnsInGridControl(GridControl gridcontrol, DataTable dt)
        {
            int visibleIndex = 0;
            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.ColumnName == "ID" || dc.ColumnName == "LastUpdated") continue; // không hiển thị cột ID
                GridColumn col = new GridColumn();
                col.Caption = dc.ColumnName;
                col.FieldName = dc.ColumnName;
                col.Name = "col" + dc.ColumnName;
                col.Visible = true;
                col.VisibleIndex = visibleIndex++;
                this.gridViewDsDoiTuong.Columns.Add(col);
            }
        }

        private void FrmDanhMucBenhNhan_Load(object sender, EventArgs e)
        {
            try
            {
                // Sets value-based filtering on Tuoi again after load. Any exception is swallowed,
                // so a missing column does not stop the form from opening.
                this.gridViewDsDoiTuong.Columns["Tuoi"].FilterMode = ColumnFilterMode.Value;

            }
            catch (Exception)
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a new delegate instance works because delegates compare equal by target
                // and method. Without this line, the list singleton would keep the disposed form
                // alive and keep calling its LoadData.
                Lists.DanhMucBenhNhan.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code do designer sinh
        /// <summary>
        /// Sets the window's size, title and maximized state, and attaches the Load handler that
        /// sets the Tuoi filter mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDanhMucBenhNhan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(592, 416);
            this.Name = "FrmDanhMucBenhNhan";
            this.Text = "Danh sách bệnh nhân";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmDanhMucBenhNhan_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
