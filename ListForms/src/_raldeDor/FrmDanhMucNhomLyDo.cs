/*
 * Lists the shared DanhMucNhomLyDo entries by name only and routes the base list form's create,
 * edit and delete actions to FrmEditNhomLyDo or to the selected NhomLyDo object. The grid is bound
 * to the list's DataView and rebinds whenever the list raises Change. That subscription is made in
 * the constructor and dropped in Dispose. Edit and Delete use only the first selected row, taking
 * its Guid ID from column 0 of the DataRowView.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GeneralLibs;
using CustomControls;
using BasicForms;
using Lists;
using System.Drawing;
using CustomSecurity;

namespace ListForms._raldeDor
{
    public class FrmDanhMucNhomLyDo : FrmBaseListForm
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucNhomLyDo()
        {
            InitializeComponent();
            // The singleton keeps a reference to this form through the handler until Dispose
            // removes it.
            DanhMucNhomLyDo.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
        }

        void Instance_Change()
        {
            LoadData();
        }

        public override void InitGridColumns()
        {
            int i = 0;
            // This is the single visible column, and its FieldName must match a column of the
            // bound DataView.
            DevExpress.XtraGrid.Columns.GridColumn gridColumnTen = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Caption = "Tên",
                FieldName = "Ten",
                Name = "colTen",
                SortIndex = 1,
                Width = 110,
                Visible = true,
                VisibleIndex = i++
            };

            gridViewDsDoiTuong.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumnTen });
        }

        public override void LoadData()
        {
            try
            {
                // Failures are ignored, so the grid keeps its previous source.
                gridDSDoiTuong.DataSource = DanhMucNhomLyDo.Instance.DataView;
            }
            catch
            { }
        }

        public override void CreateNew()
        {
            try
            {
                // Null opens the editor without an existing object; a reload from the database
                // follows only on OK.
                FrmEditNhomLyDo frm = new FrmEditNhomLyDo(null);
                if (frm.ShowDialog() == DialogResult.OK)
                    DanhMucNhomLyDo.Instance.LoadFromDB();
            }
            catch
            { }
        }

        protected override void Edit()
        {
            try
            {
                int[] selectedRows = gridViewDsDoiTuong.GetSelectedRows();
                // With no selection the method returns without doing anything.
                if (selectedRows == null || selectedRows.Length < 1)
                {
                    return;
                }
                int rowSelected = selectedRows[0];
                object row = gridViewDsDoiTuong.GetRow(rowSelected);
                if (row != null && row is DataRowView)
                {
                    // The cast needs a Guid in column 0; a mismatch throws and the empty catch
                    // swallows it.
                    Guid ID = (Guid)(row as DataRowView)[0];

                    FrmEditNhomLyDo frm = new FrmEditNhomLyDo(DanhMucNhomLyDo.Instance.GetByID(ID));
                    // The dialog result is ignored, and no reload is requested after editing.
                    frm.ShowDialog();
                }
            }
            catch (Exception)
            { }
        }

        protected override void Delete()
        {
            try
            {
                int[] selectedRows = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRows == null || selectedRows.Length < 1)
                {
                    return;
                }
                int rowSelected = selectedRows[0];
                object row = gridViewDsDoiTuong.GetRow(rowSelected);
                if (row != null && row is DataRowView)
                {
                    Guid ID = (Guid)(row as DataRowView)[0];

                    NhomLyDo NhomLyDo = DanhMucNhomLyDo.Instance.GetByID(ID);
                    if (NhomLyDo != null)
                    {
                        // Answering No cancels before both the delete and the log entry.
                        if (MessageBox.Show("Bạn có thực sự muốn xóa nhóm lý do", "Xác nhận",
                            MessageBoxButtons.YesNo) == DialogResult.No) return;

                        // GHI NHẬT KÝ
                        string ghiChu = string.Format("Nhóm lý do: {0}", NhomLyDo.Ten);

                        // END GHI NHẬT KÝ

                        NhomLyDo.DeleteFromDB();
                        // Logged only if DeleteFromDB did not throw; the note records the group's
                        // name, read before deletion.
                        Lists.NhatKySuDung.Insert2DB("Xóa", ghiChu);
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // A SqlException becomes a CustomException carrying the translated message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException is rethrown as is; others are replaced by a plain Exception
                // holding only the message.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches the handler so the singleton stops calling LoadData on this disposed form
            // and no longer keeps it referenced.
            if (disposing)
                DanhMucNhomLyDo.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Name = "FrmDanhMucNhomLyDo";
            this.Text = "Danh mục nhóm lý do";
            this.ResumeLayout(false);
        }
    }
}
