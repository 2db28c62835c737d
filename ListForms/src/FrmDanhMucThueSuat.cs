/*
 * Shows the tax-rate catalog in a grid and lets the user add, edit and delete its entries through
 * the base list form's hooks. The constructor subscribes to the shared DanhMucThueSuat.Instance
 * Change event, so each change reloads the grid through LoadData, and Dispose removes that
 * handler. Edit and Delete both take the first selected grid row and read its first column as the
 * Guid key of the record. Adding and editing both open FrmEditThueSuat as a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using BasicForms;
using Lists;
using GeneralLibs;
using CustomControls;
using DevExpress.Utils;
using ReportTemplates;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace ListForms
{
    public class FrmDanhMucThueSuat : FrmBaseListForm
    {

        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucThueSuat()
        {
            this.InitializeComponent();
            // The singleton holds a reference to this form through this handler until Dispose
            // removes it.
            Lists.DanhMucThueSuat.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
        }

        public override void InitGridColumns()
        {
			DevExpress.XtraGrid.Columns.GridColumn colMa = new DevExpress.XtraGrid.Columns.GridColumn();
			colMa.Caption = "Mã";
			colMa.FieldName = "Ma";
			colMa.Name = "colMa";
			colMa.Visible = true;
			colMa.VisibleIndex = 0;
			DevExpress.XtraGrid.Columns.GridColumn colTen = new DevExpress.XtraGrid.Columns.GridColumn();
			colTen.Caption = "Tên";
			colTen.FieldName = "Ten";
			colTen.Name = "colTen";
			colTen.Visible = true;
			colTen.VisibleIndex = 1;
			DevExpress.XtraEditors.Repository.RepositoryItemTextEdit lkeMucApDung = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			lkeMucApDung.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			lkeMucApDung.DisplayFormat.FormatString = "p2";
			lkeMucApDung.NullText = "";
			DevExpress.XtraGrid.Columns.GridColumn colMucThueSuat = new DevExpress.XtraGrid.Columns.GridColumn();
			colMucThueSuat.Caption = "Mức thuế suất";
			colMucThueSuat.FieldName = "MucThueSuat";
			colMucThueSuat.Name = "colMucThueSuat";
			colMucThueSuat.Visible = true;
			colMucThueSuat.VisibleIndex = 2;
			// Columns appear in the order Ma, Ten, MucThueSuat, matching VisibleIndex 0, 1, 2.
			this.gridViewDsDoiTuong.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colMa,
            colTen,
            colMucThueSuat});
        }

        public override void LoadData()
        {
            try
            {
                // Any exception is swallowed, so on failure the grid keeps its previous data
                // source and no message is shown.
                this.gridDSDoiTuong.DataSource = Lists.DanhMucThueSuat.GetAll().DataView;
            }
            catch { }

        }

        public override void CreateNew()
        {
            try
            {
                // Passing null opens the dialog for a new record; no reload follows here, so the
                // grid refreshes only through Instance_Change.
                FrmEditThueSuat frm = new FrmEditThueSuat(null);
                frm.ShowDialog();
            }
            catch { }

        }

        protected override void Edit()
        {
            try
            {
                // GetSelectedRows returns row handles; only the first handle is used, so with
                // several rows selected only one is edited.
                int[] smallestIndex = gridViewDsDoiTuong.GetSelectedRows();
                if (smallestIndex != null && smallestIndex.Length > 0)
                {
                    int id = smallestIndex[0];
                    object obj = gridViewDsDoiTuong.GetRow(id);
                    if (obj != null && obj is DataRowView)
                    {
                        // The key is read from column 0 of the underlying row; if that value is
                        // not a Guid the cast throws and the outer catch swallows it.
                        Guid iD = (Guid)(obj as DataRowView)[0];
                        FrmEditThueSuat frm = new FrmEditThueSuat(Lists.DanhMucThueSuat.Instance.GetByID(iD));
                        frm.ShowDialog();

                    }
                }


            }
            catch { }

        }

        protected override void Delete()
        {
            try
            {
                int[] smallestIndex = gridViewDsDoiTuong.GetSelectedRows();
                if (smallestIndex != null && smallestIndex.Length > 0)
                {
                    int id = smallestIndex[0];
                    object obj = gridViewDsDoiTuong.GetRow(id);
                    if (obj != null && obj is DataRowView)
                    {
                        Guid iD = (Guid)(obj as DataRowView)[0];
                        ThueSuat thue = Lists.DanhMucThueSuat.Instance.GetByID(iD);
                        if (thue != null)
                        {
                            // Answering No returns without deleting; Yes goes on to DeleteFromDB.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa ThueSuat", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No) return;
                            thue.DeleteFromDB();
                        }

                    }
                }


            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SQL errors are turned into a CustomException carrying the message built by
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged; any other exception is rethrown as a
                // plain Exception with the same message.
                if (ex is CustomException)
                    throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Change handler; reloads the whole list rather than updating single rows.
        /// </summary>
        void Instance_Change()
        {
            this.LoadData();
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate for the same target and method compares equal to the one added in the
            // constructor, so this removes it.
            if (disposing)
                Lists.DanhMucThueSuat.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the client size, name and window caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDanhMucThueSuat
            // 
            this.ClientSize = new System.Drawing.Size(642, 416);
            this.Name = "FrmDanhMucThueSuat";
            this.Text = "Danh sách thuế suất";
            this.ResumeLayout(false);

        }

    }
}
