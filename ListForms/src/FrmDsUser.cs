/*
 * Shows the users held in UserList.Instance in a grid and lets the operator create, edit or delete
 * one. LoadData builds a new DataTable from that collection on every call, and it runs again after
 * a dialog returns OK or after a delete. Edit and Delete find the selected user by reading the ID
 * field of the first selected row and looking it up again in UserList. SQL errors are rethrown as
 * CustomException, with the message taken from CustomException.GetSqlExceptionMessage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using CustomSecurity;
using GeneralLibs;
using System.Data.SqlClient;

namespace ListForms
{
    public partial class FrmDsUser : FrmBaseListForm
    {

        public FrmDsUser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only UserName and FullName get visible columns. The ID field stays in the data source
        /// for lookups but is not displayed.
        /// </summary>
        public override void InitGridColumns()
        {
            DevExpress.XtraGrid.Columns.GridColumn gridId = new DevExpress.XtraGrid.Columns.GridColumn();
            gridId.Caption = "Tên truy cập";
            gridId.FieldName = "UserName";
            gridId.Name = "colMa";
            gridId.Visible = true;
            gridId.VisibleIndex = 0;

            DevExpress.XtraGrid.Columns.GridColumn gridName = new DevExpress.XtraGrid.Columns.GridColumn();
            gridName.Caption = "Tên đầy đủ";
            gridName.FieldName = "FullName";
            gridName.Name = "colTen";
            gridName.Visible = true;
            gridName.VisibleIndex = 1;
            
            gridViewDsDoiTuong.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]{ gridId, gridName});
        }

        public override void LoadData()
        {
            // Replaces the data source with a fresh table on each call instead of updating the
            // existing rows.
            gridDSDoiTuong.DataSource = Convert2DBSource();
        }

        /// <summary>
        /// Builds one row per user in UserList.Instance.Values. If the list is empty, the table
        /// still has all three columns but no rows.
        /// </summary>
        private DataTable Convert2DBSource()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID", Type.GetType("System.Guid"));
            table.Columns.Add("UserName", Type.GetType("System.String"));
            table.Columns.Add("FullName", Type.GetType("System.String"));
            // Each row is added blank and then filled by index, so rowIndex must always point at
            // the row just added. For example, with three users it takes the values 0, 1 and 2.
            int rowIndex = 0;
            foreach (User item in UserList.Instance.Values)
            {
                table.Rows.Add(table.NewRow());
                table.Rows[rowIndex]["ID"] = item.ID;
                table.Rows[rowIndex]["UserName"] = item.UserName;
                table.Rows[rowIndex]["FullName"] = item.FullName;

                rowIndex++;
            }
            return table;
        }

        public override void CreateNew()
        {
            // Opens the edit dialog with no user passed in. The list reloads only if the dialog
            // returns OK.
            FrmEditUser frm = new FrmEditUser(null);
            if (frm.ShowDialog() == DialogResult.OK)
                LoadData();
        }

        protected override void Delete()
        {
            try
            {
                int[] rows = gridViewDsDoiTuong.GetSelectedRows();
                if (rows != null && rows.Length > 0)
                {
                    // Only the first selected row is used, even when several rows are selected.
                    int row = rows[0];
                    object obj = gridViewDsDoiTuong.GetRow(row);
                    if (obj != null && obj is DataRowView)
                    {
                        // The cast relies on the ID column being created with type Guid in
                        // Convert2DBSource.
                        Guid id = (Guid)((DataRowView)obj)["ID"];
                        User item =UserList.Instance.GetByID(id);
                        // If the user is no longer in UserList, nothing happens and no message is
                        // shown.
                        if (item != null)
                        {
                            // Answering No leaves the record as it is and skips the reload.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa người dùng", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No) return;
                            item.DeleteFromDB();
                            LoadData();
                        }
                    }
                }
            }
            catch (SqlException exx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exx));
            }
            catch (Exception ex)
            {
                // A CustomException is passed on unchanged. Any other exception is replaced by a
                // plain Exception that keeps only its message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        protected override void Edit()
        {
            try
            {
                int[] rows = gridViewDsDoiTuong.GetSelectedRows();
                if (rows != null && rows.Length > 0)
                {
                    int row = rows[0];
                    object obj = gridViewDsDoiTuong.GetRow(row);
                    if (obj != null && obj is DataRowView)
                    {
                        Guid id = (Guid)((DataRowView)obj)["ID"];
                        User item = UserList.Instance.GetByID(id);
                        if (item != null)
                        {
                            // Uses the same dialog as CreateNew, but passes the user that was
                            // found.
                            FrmEditUser frm = new FrmEditUser(item);
                            if (frm.ShowDialog() == DialogResult.OK)
                                LoadData();
                        }
                    }
                }
            }
            catch (SqlException exx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

    }
}
