/*
 * Lists NhomDichVu records in a DevExpress grid bound to DanhMucNhomDichVu.Instance.DataView, and
 * hooks the base form's create, edit and delete actions to FrmEditNhomDichVuClinic and
 * DeleteFromDB. A lookup editor on the PhongBanID column turns each stored ID into a name taken
 * from DanhMucDoiTuongNghiepVu.Instance. The singleton's Change event rebinds the grid through
 * LoadData until Dispose detaches the handler. A successful delete also writes an entry through
 * NhatKySuDung.Insert2DB. Rows are identified by the Guid in column 0 of each DataRowView.
 */
using System;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using System.Windows.Forms;
using Lists;
using System.Data.SqlClient;

namespace ListForms._raldeDor
{
    public class FrmDanhMucNhomDichVuClinic : FrmBaseListForm
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucNhomDichVuClinic()
        {
            InitializeComponent();

            // The handler keeps this form referenced by the singleton until Dispose removes it.
            DanhMucNhomDichVu.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
        }

        void Instance_Change()
        {
            LoadData();
        }

        public override void InitGridColumns()
        {
            // Post-increment numbers the visible columns 0 to 3 in construction order.
            int selected = 0;

            var colMa = new GridColumn();
            colMa.Caption = "Mã";
            colMa.FieldName = "Ma";
            colMa.Name = "colMa";
            colMa.Width = 45;
            colMa.Visible = true;
            colMa.VisibleIndex = selected++;
            colMa.SummaryItem.SummaryType = SummaryItemType.Count;
            colMa.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";

            var colTen = new GridColumn();
            colTen.Caption = "Tên";
            colTen.FieldName = "Ten";
            colTen.Name = "colTen";
            // A non-negative SortIndex makes the view sort rows by name.
            colTen.SortIndex = 1;
            colTen.Width = 110;
            colTen.Visible = true;
            colTen.VisibleIndex = selected++;

            var colPhongBan = new GridColumn();
            colPhongBan.Caption = "Phòng chuyên môn";
            colPhongBan.FieldName = "PhongBanID";
            colPhongBan.Name = "colPhongBan";
            // The lookup matches the cell's PhongBanID against the ID field of
            // DanhMucDoiTuongNghiepVu's data view and shows that row's Ten; its drop-down has a
            // single column.
            LookUpColumnInfo lkie = new LookUpColumnInfo("Ten", "Tên", 20);
            RepositoryItemLookUpEdit ritxtLoaiPN = new RepositoryItemLookUpEdit();
            ritxtLoaiPN.Columns.Add(lkie);
            ritxtLoaiPN.ValueMember = "ID";
            ritxtLoaiPN.DisplayMember = "Ten";
            ritxtLoaiPN.DataSource = DanhMucDoiTuongNghiepVu.Instance.DataView;
            colPhongBan.ColumnEdit = ritxtLoaiPN;
            colPhongBan.Visible = true;
            colPhongBan.VisibleIndex = selected++;
            colPhongBan.Width = 80;
            // Filtering works on the shown name rather than the stored ID, so a user filters by
            // the text they see.
            colPhongBan.FilterMode = ColumnFilterMode.DisplayText;

            var colMoTa = new GridColumn();
            colMoTa.Caption = "Mô tả";
            colMoTa.FieldName = "MoTa";
            colMoTa.Name = "colMoTa";
            colMoTa.Width = 100;
            colMoTa.Visible = true;
            colMoTa.VisibleIndex = selected++;

            gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { colMa, colTen, colPhongBan, colMoTa });
        }

        public override void LoadData()
        {
            try
            {
                // Errors are swallowed, leaving the grid on its previous source.
                gridDSDoiTuong.DataSource = DanhMucNhomDichVu.Instance.DataView;
            }
            catch { }
        }

        public override void CreateNew()
        {
            try
            {
                // Passes null instead of an existing record; the catalogue is reloaded from the
                // database only when the dialog returns OK.
                FrmEditNhomDichVuClinic f = new FrmEditNhomDichVuClinic(null);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    DanhMucNhomDichVu.Instance.LoadFromDB();
                }
            }
            catch { }
        }

        protected override void Edit()
        {
            try
            {
                // Only the first selected row is edited; with no selection the method returns.
                int[] selectedRowHandles = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRowHandles == null || selectedRowHandles.Length == 0) return;
                int selectedRowHandle = selectedRowHandles[0];
                object rw = gridViewDsDoiTuong.GetRow(selectedRowHandle);
                if (rw != null && rw is System.Data.DataRowView)
                {
                    // Column 0 must hold the Guid; a cast failure or a dialog error is swallowed
                    // by the catch below.
                    Guid idDT = (Guid)((System.Data.DataRowView)rw)[0];
                    FrmEditNhomDichVuClinic f = new FrmEditNhomDichVuClinic(DanhMucNhomDichVu.Instance.GetByID(idDT));
                    f.ShowDialog();
                }
            }
            catch (Exception) { }
        }

        protected override void Delete()
        {
            try
            {
                int[] selectedRowHandles = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRowHandles == null || selectedRowHandles.Length == 0) return;
                int selectedRowHandle = selectedRowHandles[0];
                object rw = gridViewDsDoiTuong.GetRow(selectedRowHandle);
                if (rw != null && rw is System.Data.DataRowView)
                {
                    Guid idDT = (Guid)((System.Data.DataRowView)rw)[0];
                    // When GetByID returns null, no prompt is shown and nothing is deleted or
                    // logged.
                    NhomDichVu dt = DanhMucNhomDichVu.Instance.GetByID(idDT);
                    if (dt != null)
                    {
                        if (MessageBox.Show("Bạn có thực sự muốn xóa nhóm dịch vụ", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No) return;
                        // The description is built before DeleteFromDB, so the code and name are
                        // read while the record still exists.
                        string desc = string.Format("Nhóm dịch vụ: {0} - {1}", dt.Ma, dt.Ten);
                        dt.DeleteFromDB();
                        // Reached only when DeleteFromDB does not throw, so a failed delete writes
                        // no entry.
                        NhatKySuDung.Insert2DB("Xóa", desc);
                    }
                }
            }
            catch (SqlException e)
            {
                // Database errors become a CustomException with the text GetSqlExceptionMessage
                // derives from the SqlException.
                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            catch (Exception e)
            {
                // A CustomException passes through; anything else is rethrown as a plain Exception
                // with only its message.
                if (e is CustomException) throw e;
                throw new Exception(e.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Delegates compare equal by target and method, so this new instance removes the one
            // added in the constructor.
            if (disposing)
                DanhMucNhomDichVu.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the form's client size, name and caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDanhMucNhomDichVuClinic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 573);
            this.Name = "FrmDanhMucNhomDichVuClinic";
            this.Text = "Danh mục nhóm dịch vụ";
            this.ResumeLayout(false);
        }
    }
}
