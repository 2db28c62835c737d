/*
 * Lists equipment records in the base form's grid view, showing code, name, storage place and
 * purchase date. LoadData reloads DanhMucTrangThietBi from the database and binds the grid to the
 * DataView from GetAll. The form subscribes to the list's Change event in the constructor and
 * unsubscribes in Dispose, so every change runs LoadData again. Create and Edit open
 * FrmEditTrangThietBi with null or with the record for the first selected row. Delete asks for
 * confirmation, calls DeleteFromDB and writes a usage-log entry. Errors in LoadData and Delete go
 * to FrmExceptionNotifier; Create and Edit ignore them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using Lists;
using GeneralLibs;
using CustomSecurity;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;


namespace ListForms
{
    public class FrmDanhMucTrangThietBi : FrmBaseListForm
    {
        private IContainer components = null;

        public FrmDanhMucTrangThietBi()
        {
            InitializeComponent();
            // Paired with the removal in Dispose; each Change raised by the list reloads the grid
            // through Instance_Change.
            DanhMucTrangThietBi.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
        }

        private void Instance_Change()
        {
            LoadData();
        }

        /// <summary>
        /// Columns get visible positions 0 to 3 in the order added, through i++.
        /// </summary>
        public override void InitGridColumns()
        {
            {
                var i = 0;
                AddColumnToGridView(this.gridViewDsDoiTuong, "Mã", "Ma", 0, true, i++);
                AddColumnToGridView(this.gridViewDsDoiTuong, "Tên", "Ten", 0, true, i++);
                AddColumnToGridView(this.gridViewDsDoiTuong, "Địa điểm lưu", "DiaDiemLuu", 0, true, i++);
                AddColumnToGridView(this.gridViewDsDoiTuong, "Ngày mua", "NgayMua", 0, true, i++);
            }

        }
        public override void LoadData()
        {
            try
            {
                // Reloads from the database before binding, so the grid shows current rows rather
                // than an older cached copy.
                DanhMucTrangThietBi.Instance.LoadFromDB();
                gridDSDoiTuong.DataSource = DanhMucTrangThietBi.GetAll().DataView;
            } 
            catch (Exception ex) 
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The dialog result is ignored, and nothing here reloads the grid; only LoadData, directly
        /// or through the Change handler, refreshes it.
        /// </summary>
        public override void CreateNew()
        {
            try
            {
                FrmEditTrangThietBi obj = new FrmEditTrangThietBi(null);
                obj.ShowDialog();
            }
            catch { }
        }
        protected override void Edit()
        {
            try
            {
                // Only the first selected row is used; if nothing is selected, the method does
                // nothing.
                int[] selectedRows = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRows != null && selectedRows.Length > 0)
                {
                    int row = selectedRows[0];
                    object rowData = gridViewDsDoiTuong.GetRow(row);
                    if (rowData != null && rowData is System.Data.DataRowView)
                    {
                        // Expects the first column of the bound row to hold the record's Guid ID;
                        // any other type makes the cast throw, and the catch swallows it.
                        Guid id = (Guid)((System.Data.DataRowView)rowData)[0];
                        FrmEditTrangThietBi f = new FrmEditTrangThietBi(
                            DanhMucTrangThietBi.Instance.GetByID(id)
                            );
                        f.ShowDialog();
                    }
                }
            }
            catch { }
        }
        protected override void Delete()
        {
            try
            {
                int[] selectedRows = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRows != null && selectedRows.Length > 0)
                {
                    int row = selectedRows[0];
                    object rowData = gridViewDsDoiTuong.GetRow(row);
                    if (rowData != null && rowData is System.Data.DataRowView)
                    {
                        // Finds the record the same way Edit does, from the first column of the
                        // first selected row.
                        Guid id = (Guid)((System.Data.DataRowView)rowData)[0];
                        TrangThietBi dt = DanhMucTrangThietBi.Instance.GetByID(id);
                        string tenDoiTuong = dt.Ma;
                        if (dt != null)
                        {
                            if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;

                            // The code was read into tenDoiTuong before deletion, so the log entry
                            // below can still name the removed record.
                            dt.DeleteFromDB();
                            NhatKySuDung.Insert2DB("Xóa", string.Format("danh mục trang thiết bị - mã: {1}", User.CurUser.UserName, tenDoiTuong));
                        }
                    }
                }
            }
            catch (Exception ex) 
            {
                FrmExceptionNotifier.ShowAndLog (ex);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Must remove the same handler that the constructor added, so the list stops
                // calling LoadData on this form once it is disposed.
                DanhMucTrangThietBi.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDanhMucTrangThietBi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(642, 416);
            this.Name = "FrmDanhMucTrangThietBi";
            this.Text = "Danh sách trang thiết bị";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
