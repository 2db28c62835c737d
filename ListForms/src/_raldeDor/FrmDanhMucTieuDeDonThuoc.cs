/*
 * Shows the shared DanhMucTieuDeDonThuoc catalog in a single-column grid and handles the new, edit
 * and delete actions of the base list form. The grid is bound to the catalog's DataView, and the
 * catalog's Change event reloads it until Dispose removes the handler. Edit and Delete take the
 * Guid in column 0 of the first selected row and look the record up through GetByID. Creating
 * opens FrmEditTieuDeDonThuoc with null and reloads the catalog from the database after an OK
 * result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;

namespace ListForms._raldeDor
{
    public class FrmDanhMucTieuDeDonThuoc : FrmBaseListForm
    {
        private IContainer components = null;

        public FrmDanhMucTieuDeDonThuoc()
        {
            InitializeComponent();
            // The handler is attached to a shared instance and detached in Dispose, so the
            // instance holds a reference to this form until it is disposed.
            DanhMucTieuDeDonThuoc.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
        }

        void Instance_Change()
        {
            LoadData();
        }

        public override void InitGridColumns()
        {
            // j assigns visible positions in order, so with one column "Ten" gets index 0.
            int j = 0;
            GridColumn col2 = new GridColumn();
            col2.Caption = "Tên tiêu đề đơn thuốc";
            col2.FieldName = "Ten";
            col2.Name = "colTen";
            col2.Visible = true;
            col2.VisibleIndex = j++;
            // The Count summary shows the number of rows, with digits grouped in threes by spaces.
            col2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            col2.SummaryItem.DisplayFormat = @"Tổng số = {0:### ### ### ###}";
            gridViewDsDoiTuong.Columns.Add(col2);

        }

        public override void LoadData()
        {
            try
            {
                // Any exception here is swallowed, so the grid keeps its previous data source.
                gridDSDoiTuong.DataSource = DanhMucTieuDeDonThuoc.Instance.DataView;
            }
            catch { }
        }

        public override void CreateNew()
        {
            try
            {
                // Passing null gives the editor no existing record.
                FrmEditTieuDeDonThuoc frm = new FrmEditTieuDeDonThuoc(null);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The catalog is reloaded only when the dialog returns OK; a cancelled dialog
                    // leaves it unchanged.
                    DanhMucTieuDeDonThuoc.Instance.LoadFromDB();
                }

            }
            catch { }
        }

        protected override void Edit()
        {
            try
            {
                // With several rows selected, only the first is edited.
                int[] Selection = gridViewDsDoiTuong.GetSelectedRows();
                if ((Selection != null) && (Selection.Length > 0))
                {
                    int rowHandle = Selection[0];
                    object DataRow = gridViewDsDoiTuong.GetRow(rowHandle);
                    if ((DataRow != null) && (DataRow is DataRowView))
                    {
                        // This assumes column 0 of the bound row is a Guid; a failed cast is
                        // caught below and ignored.
                        Guid Id = (Guid)(((DataRowView)DataRow)[0]);
                        FrmEditTieuDeDonThuoc frm = new FrmEditTieuDeDonThuoc(DanhMucTieuDeDonThuoc.Instance.GetByID(Id));
                        // The dialog result is not checked, and this method does not reload
                        // anything itself.
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        protected override void Delete()
        {
            try
            {
                int[] Selection = gridViewDsDoiTuong.GetSelectedRows();
                if ((Selection != null) && (Selection.Length > 0))
                {
                    int rowHandle = Selection[0];
                    object DataRow = gridViewDsDoiTuong.GetRow(rowHandle);
                    if ((DataRow != null) && (DataRow is DataRowView))
                    {
                        Guid Id = (Guid)(((DataRowView)DataRow)[0]);
                        TieuDeDonThuoc DoiTuong = DanhMucTieuDeDonThuoc.Instance.GetByID(Id);
                        // If GetByID finds no record, the method does nothing.
                        if (DoiTuong != null)
                        {
                            // Answering No returns before anything is deleted.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa nhật ký tư vấn", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;
                            DoiTuong.DeleteFromDB();
                        }
                    }
                }
            }
            catch (SqlException exSql)
            {
                // Database errors are rethrown as a CustomException with the message from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception exc)
            {
                // A CustomException passes through; any other exception is rethrown as a plain
                // Exception that keeps only its message.
                if (exc is CustomException)
                    throw exc;
                else
                    throw new Exception(exc.Message);
            }
        }



        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a new delegate works because delegates compare equal when their target
                // and method match.
                DanhMucTieuDeDonThuoc.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDanhMucKenhDangKyKham
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Name = "FrmDanhMucKenhDangKyKham";
            this.Text = "Danh mục Tiêu đề đơn thuốc";
            this.ResumeLayout(false);
            this.WindowState = FormWindowState.Maximized;
        }

        #endregion
    }
}
