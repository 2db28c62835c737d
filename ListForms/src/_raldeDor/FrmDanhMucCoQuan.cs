/*
 * Shows the shared DanhMucCoQuan list in the inherited grid and routes the base list form's
 * create, edit and delete actions to FrmEditCoQuan or to the selected CoQuan object. The grid is
 * bound to the list's DataView. The form subscribes to the list's Change event so each change it
 * reports rebinds the grid, and Dispose removes that subscription. Edit and Delete act only on the
 * first selected row, reading its ID from column 0 of the underlying DataRowView.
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
using DevExpress.Data;

namespace ListForms._raldeDor
{
    public class FrmDanhMucCoQuan : FrmBaseListForm
    {
        /// <summary>
        /// Designer container that InitializeComponent never assigns, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucCoQuan()
        {
            InitializeComponent();
            // The singleton holds a reference to this form through the handler until Dispose
            // removes it.
            DanhMucCoQuan.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
        }

        /// <summary>
        /// Handler for the list's Change event; rebinding picks up whatever the list's DataView now
        /// holds.
        /// </summary>
        void Instance_Change()
        {
            LoadData();
        }

        public override void InitGridColumns()
        {
            // Gives each column its VisibleIndex in declaration order, so Ma, Ten, DiaChi, GhiChu
            // and MaSoThue show as 0 through 4; a new column takes its place by where it is
            // declared.
            int i = 0;
            DevExpress.XtraGrid.Columns.GridColumn gridColumnMa = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Caption = "Mã",
                FieldName = "Ma",
                Name = "colMa",
                Width = 45,
                Visible = true,
                VisibleIndex = i++,
            };
            // The footer count sits under the code column, and the spaces in the format set the
            // count off in groups of three digits.
            gridColumnMa.SummaryItem.SummaryType = SummaryItemType.Count;
            gridColumnMa.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";

            // Ten is the only column given a SortIndex.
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
            DevExpress.XtraGrid.Columns.GridColumn gridColumnDiaChi = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Caption = "Địa chỉ",
                FieldName = "DiaChi",
                Name = "colDiaChi",
                Visible = true,
                Width = 150,
                VisibleIndex = i++,
            };
            DevExpress.XtraGrid.Columns.GridColumn gridColumnGhiChu = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Caption = "Ghi chú",
                FieldName = "GhiChu",
                Name = "colGhiChu",
                Visible = true,
                Width = 150,
                VisibleIndex = i++,
            };
            DevExpress.XtraGrid.Columns.GridColumn gridColumnMaSoThue = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Caption = "Mã số thuế",
                FieldName = "MaSoThue",
                Name = "colMaSoThue",
                Visible = true,
                Width = 90,
                VisibleIndex = i++,
            };

            // Each FieldName must match a column name in the bound DataView, or that column shows
            // empty.
            gridViewDsDoiTuong.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumnMa
            ,gridColumnTen
            ,gridColumnDiaChi
            ,gridColumnGhiChu
            ,gridColumnMaSoThue});
        }

        public override void LoadData()
        {
            try
            {
                // Any failure is swallowed, leaving the previous DataSource in place.
                gridDSDoiTuong.DataSource = DanhMucCoQuan.Instance.DataView;
            }
            catch
            { }
        }

        public override void CreateNew()
        {
            try
            {
                // Passing null opens the editor with no existing object, and only an OK result
                // triggers a reload from the database.
                FrmEditCoQuan frm = new FrmEditCoQuan(null);
                if (frm.ShowDialog() == DialogResult.OK)
                    DanhMucCoQuan.Instance.LoadFromDB();
            }
            catch
            { }
        }

        protected override void Edit()
        {
            try
            {
                // Only the first selected handle is used even if several rows are selected; with
                // nothing selected the method returns quietly.
                int[] selectedRows = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRows == null || selectedRows.Length < 1)
                {
                    return;
                }
                int rowSelected = selectedRows[0];
                object row = gridViewDsDoiTuong.GetRow(rowSelected);
                if (row != null && row is DataRowView)
                {
                    // Column 0 of the row view must hold the Guid key; any other type throws here,
                    // and the catch below discards the exception.
                    Guid ID = (Guid)(row as DataRowView)[0];

                    // GetByID's result goes to the editor unchecked. Unlike CreateNew, the dialog
                    // result is ignored and no reload is requested here.
                    FrmEditCoQuan frm = new FrmEditCoQuan(DanhMucCoQuan.Instance.GetByID(ID));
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

                    CoQuan CoQuan = DanhMucCoQuan.Instance.GetByID(ID);
                    if (CoQuan != null)
                    {
                        // Answering No leaves the record untouched and writes nothing to the log.
                        if (MessageBox.Show("Bạn có thực sự muốn xóa cơ quan", "Xác nhận",
                            MessageBoxButtons.YesNo) == DialogResult.No) return;

                        // GHI NHẬT KÝ
                        string ghiChu = string.Format("Cơ quan: {0} - {1}", CoQuan.Ma, CoQuan.Ten);

                        // END GHI NHẬT KÝ

                        CoQuan.DeleteFromDB();
                        // The log entry is written only after DeleteFromDB returns, so a delete
                        // that throws is not logged; the note was built beforehand from the
                        // object's code and name.
                        Lists.NhatKySuDung.Insert2DB("Xóa", ghiChu);
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SQL errors become a CustomException carrying the message from
                // GetSqlExceptionMessage, for the caller to handle.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException passes through; any other exception is replaced by a plain
                // Exception holding only its message.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate for the same method and target removes the one added in the
            // constructor; without this the singleton would keep calling LoadData on a disposed
            // form.
            if (disposing)
                DanhMucCoQuan.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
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
            this.Name = "FrmDanhMucCoQuan";
            this.Text = "Danh mục cơ quan";
            this.ResumeLayout(false);
        }
    }
}
