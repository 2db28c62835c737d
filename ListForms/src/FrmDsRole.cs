/*
 * Lists user roles in a grid and lets the user add, edit or delete them. LoadData rebuilds a
 * DataTable from RoleList.All and binds it to the grid. InitGridColumns shows only the Ten and
 * MoTa fields, while the unshown ID field lets Edit and Delete look the Role up again. CreateNew
 * and Edit open FrmEditRole and reload only when it returns OK, and Delete reloads after deleting.
 * SQL errors from Edit and Delete are rethrown as CustomException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using CustomSecurity;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Lists;
using GeneralLibs;
using BasicForms;
using System.Drawing.Imaging;

namespace ListForms
{
    public class FrmDsRole : FrmBaseListForm
    {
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
            this.SuspendLayout();
            // 
            // FrmDsRole
            // 
            this.ClientSize = new System.Drawing.Size(632, 428);
            this.Name = "FrmDsRole";
            this.Text = "Danh sách nhóm người dùng";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        public FrmDsRole()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each FieldName must match a column name created in Convert2DBSource, or its cells stay
        /// empty. ID gets no grid column but stays in the bound row data.
        /// </summary>
        public override void InitGridColumns()
        {
            GridColumn columnMa = new GridColumn();
            columnMa.Caption = "Tên nhóm người dùng";
            columnMa.FieldName = "Ten";
            columnMa.Name = "colMa";
            columnMa.Visible = true;
            columnMa.VisibleIndex = 0;
            GridColumn columnTen = new GridColumn();
            columnTen.Caption = "Mô tả";
            columnTen.FieldName = "MoTa";
            columnTen.Name = "colTen";
            columnTen.Visible = true;
            columnTen.VisibleIndex = 1;

            this.gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { columnMa, columnTen });
        }

        public override void LoadData()
        {
            // The whole data source is replaced, so any change made elsewhere is shown by calling
            // this again rather than by updating single rows.
            gridDSDoiTuong.DataSource = Convert2DBSource();
        }

        /// <summary>
        /// Copies each Role into one row holding its ID, Name and Description. An empty RoleList
        /// gives a table with its columns and no rows.
        /// </summary>
        private DataTable Convert2DBSource()
        {
            DataTable dtRole = new DataTable();
            dtRole.Columns.Add("ID", typeof(Guid));
            dtRole.Columns.Add("Ten", typeof(string));
            dtRole.Columns.Add("MoTa", typeof(string));
            int i = 0;
            foreach (Role role in RoleList.All.Values)
            {
                // The counter i is the index of the row just added, so for the third role i is 2
                // and the values go into Rows[2].
                dtRole.Rows.Add(dtRole.NewRow());
                dtRole.Rows[i]["ID"] = role.ID;
                dtRole.Rows[i]["Ten"] = role.Name;
                dtRole.Rows[i]["MoTa"] = role.Description;
                i++;
            }
            return dtRole;
        }

        public override void CreateNew()
        {
            // Passing null opens the editor for a new role rather than an existing one.
            FrmEditRole frm = new FrmEditRole(null);
            if (frm.ShowDialog() == DialogResult.OK)
                LoadData();
        }
        protected override void Delete()
        {
            try
            {
                // Only the first selected row is used, even when several are selected. With
                // nothing selected the method does nothing.
                int[] selected = gridViewDsDoiTuong.GetSelectedRows();
                if (selected != null && selected.Length > 0)
                {
                    int rowID = selected[0];
                    Object ob = gridViewDsDoiTuong.GetRow(rowID);
                    // Rows come back as DataRowView because the grid is bound to a DataTable.
                    if (ob != null && ob is DataRowView)
                    {
                        Guid ID = (Guid)(((DataRowView)ob)[("ID")]);
                        // The Role is fetched again by ID. If it is not found, nothing is deleted
                        // and no prompt is shown.
                        Role doiTuong = RoleList.GetByID(ID);
                        if (doiTuong != null)
                        {
                            // Answering No returns before DeleteFromDB, so the list is left
                            // unchanged.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa nhóm người dùng"
                                , "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;
                            doiTuong.DeleteFromDB();
                            LoadData();
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SQL errors become a CustomException carrying the message from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged. Any other exception is rethrown as a
                // plain Exception carrying only its message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        protected override void Edit()
        {
            try
            {
                int[] selected = gridViewDsDoiTuong.GetSelectedRows();
                if (selected != null && selected.Length > 0)
                {
                    int rowID = selected[0];
                    Object ob = gridViewDsDoiTuong.GetRow(rowID);
                    if (ob != null && ob is DataRowView)
                    {
                        Guid ID = (Guid)(((DataRowView)ob)[("ID")]);
                        Role doiTuong = RoleList.GetByID(ID);
                        if (doiTuong != null)
                        {
                            // The existing Role goes to the editor, and the grid reloads only when
                            // the dialog returns OK.
                            FrmEditRole frm = new FrmEditRole(doiTuong);
                            if (frm.ShowDialog() == DialogResult.OK)
                                LoadData();
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
    }
}
