/*
 * Lists LoaiPhieu records in a DevExpress grid bound to the shared DanhMucLoaiPhieu.Instance data
 * view. It hooks the base list form's create, edit and delete actions to FrmEditLoaiPhieuClinic
 * and to the record's own DeleteFromDB. The constructor subscribes to the singleton's Change
 * event, so each change notification rebinds the grid through LoadData, and Dispose removes that
 * subscription. Rows are identified by the Guid in column 0 of each DataRowView, which GetByID
 * turns back into a LoaiPhieu.
 */
using System;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using System.Windows.Forms;
using Lists;
using System.Data.SqlClient;

namespace ListForms._raldeDor
{
    public class FrmDanhMucLoaiPhieuClinic : FrmBaseListForm
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucLoaiPhieuClinic()
        {
            InitializeComponent();

            // The singleton holds this handler, and with it the form, until Dispose detaches it.
            DanhMucLoaiPhieu.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
        }

        void Instance_Change()
        {
            LoadData();
        }

        public override void InitGridColumns()
        {
            // Post-increment gives the columns VisibleIndex 0, 1 and 2 in the order they are
            // built, so a column inserted between them shifts the later ones.
            int selected = 0;

            var colMa = new GridColumn();
            colMa.Caption = "Mã";
            colMa.FieldName = "Ma";
            colMa.Name = "colMa";
            colMa.Width = 45;
            colMa.Visible = true;
            colMa.VisibleIndex = selected++;
            // Counts the rows and shows that count as a summary under the code column.
            colMa.SummaryItem.SummaryType = SummaryItemType.Count;
            colMa.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";

            var colTen = new GridColumn();
            colTen.Caption = "Tên";
            colTen.FieldName = "Ten";
            colTen.Name = "colTen";
            colTen.SortIndex = 1;
            colTen.Width = 110;
            colTen.Visible = true;
            colTen.VisibleIndex = selected++;

            var colMoTa = new GridColumn();
            colMoTa.Caption = "Mô tả";
            colMoTa.FieldName = "MoTa";
            colMoTa.Name = "colMoTa";
            colMoTa.Width = 100;
            colMoTa.Visible = true;
            colMoTa.VisibleIndex = selected++;

            gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { colMa, colTen, colMoTa });
        }

        public override void LoadData()
        {
            try
            {
                // Any failure reading the data view is swallowed, leaving the grid on its previous
                // source.
                gridDSDoiTuong.DataSource = DanhMucLoaiPhieu.Instance.DataView;
            }
            catch { }
        }

        public override void CreateNew()
        {
            try
            {
                // Passes null instead of an existing record; the catalogue is reloaded from the
                // database only when the dialog returns OK.
                FrmEditLoaiPhieuClinic f = new FrmEditLoaiPhieuClinic(null);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    DanhMucLoaiPhieu.Instance.LoadFromDB();
                }
            }
            catch { }
        }

        protected override void Edit()
        {
            try
            {
                // Only the first selected row is edited; with nothing selected the method returns
                // quietly.
                int[] selectedRowHandles = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRowHandles == null || selectedRowHandles.Length == 0) return;
                int selectedRowHandle = selectedRowHandles[0];
                object rw = gridViewDsDoiTuong.GetRow(selectedRowHandle);
                if (rw != null && rw is System.Data.DataRowView)
                {
                    // Column 0 must hold the record's Guid; a cast failure or an error from the
                    // dialog is swallowed by the catch below.
                    Guid idDT = (Guid)((System.Data.DataRowView)rw)[0];
                    FrmEditLoaiPhieuClinic f = new FrmEditLoaiPhieuClinic(DanhMucLoaiPhieu.Instance.GetByID(idDT));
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
                    // When GetByID returns null, nothing is asked and nothing is deleted.
                    LoaiPhieu dt = DanhMucLoaiPhieu.Instance.GetByID(idDT);
                    if (dt != null)
                    {
                        if (MessageBox.Show("Bạn có thực sự muốn xóa loại phiếu", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No) return;
                        dt.DeleteFromDB();
                    }
                }
            }
            catch (SqlException e)
            {
                // Database errors become a CustomException carrying the text
                // GetSqlExceptionMessage builds from the SqlException.
                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            catch (Exception e)
            {
                // A CustomException passes through; any other error is rethrown as a plain
                // Exception with only its message.
                if (e is CustomException) throw e;
                throw new Exception(e.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Removing a fresh delegate works because delegates compare equal by target and
            // method, so this detaches the handler added in the constructor.
            if (disposing)
                DanhMucLoaiPhieu.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDanhMucLoaiPhieuClinic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 573);
            this.Name = "FrmDanhMucLoaiPhieuClinic";
            this.Text = "Danh mục loại phiếu";
            this.ResumeLayout(false);
        }
    }
}
