/*
 * Lets the user pick a store and edit which accounts and which warehouses are linked to it.
 * Loading the form fills the store grid; clicking a store rebuilds the account and warehouse
 * tables in _DsTaiKhoan, marks each row's Choose column from the reloaded store-link catalog and
 * binds both tables to the right-hand grids. OK walks both tables, inserting or deleting links so
 * the database matches the checkboxes, then rebuilds and re-marks the tables. _StoreID carries the
 * clicked store from the row click to OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Lists;
using BasicForms;
using GeneralLibs;
using ReportTemplates;
using ListForms.TaiKhoan;

namespace ListForms
{
    public partial class FrmEditPhanQuyenTheoChiNhanh : FrmOKCancel
    {
        /// <summary>
        /// Shared by every handler: the row click and OK rebuild its two tables, and the "choose
        /// all" boxes write to them.
        /// </summary>
        private DsTaiKhoan _DsTaiKhoan = new DsTaiKhoan();
        /// <summary>
        /// Stays -1 until a store row is clicked; OK uses whatever value it holds.
        /// </summary>
        private Int32 _StoreID = -1;

        public FrmEditPhanQuyenTheoChiNhanh()
        {
            InitializeComponent();
        }

        private void FrmEditPhanQuyenTheoChiNhanh_Load(object sender, EventArgs e)
        {
            gridControlDSStore.DataSource = DanhMucStore.GetAll().DataView;
        }

        private void gridViewDsStore_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            try
            {
                // Takes the first selected row handle; an empty selection makes selection[0]
                // throw, which the catch below reports.
                int[] selection = gridViewDsStore.GetSelectedRows();
                DataRowView selectedRow = (DataRowView)gridViewDsStore.GetRow(selection[0]);

                _StoreID = Convert.ToInt32(selectedRow["StoreID"].ToString());

                // Clearing before Merge drops rows left over from the previously clicked store, so
                // each table holds just the current catalog rows.
                _DsTaiKhoan.TaiKhoan.Clear();
                _DsTaiKhoan.TaiKhoan.Merge(((DanhMucDoiTuong)DanhMucTaiKhoanAll.Instance)
                                          .DataView.ToTable());
                _DsTaiKhoan.Kho.Clear();
                _DsTaiKhoan.Kho.Merge(((DanhMucDoiTuong)DanhMucKhoAll.Instance)
                                        .DataView.ToTable());
                ((DanhMucDoiTuong)  DanhMucStore_TaiKhoan.Instance).LoadFromDB();
                Store_TaiKhoan tmp;
                // The link catalog was reloaded from the database just above, so Choose is true
                // exactly when a saved link exists for this store and account.
                foreach (DataRow r in _DsTaiKhoan.TaiKhoan.Rows)
                {
                    tmp = DanhMucStore_TaiKhoan.Instance
                                                   .GetByStore_TaiKhoanID(_StoreID, (Guid)r["ID"]);
                    if (tmp != null)
                        r["Choose"] = true;
                    else r["Choose"] = false;
                }
                // Same marking for warehouses, matched by warehouse ID instead of account ID.
                foreach (DataRow r in _DsTaiKhoan.Kho.Rows)
                {
                    tmp = DanhMucStore_TaiKhoan.Instance
                                                .GetByStore_KhoID(_StoreID, (Guid)r["ID"]);
                    if (tmp != null)
                        r["Choose"] = true;
                    else r["Choose"] = false;
                }
                // Bound only after marking, so the grids first show the finished Choose values.
                gridControlDsTaiKhoan.DataSource = _DsTaiKhoan.TaiKhoan;
                gridControlDsKho.DataSource = _DsTaiKhoan.Kho;
            }
            catch (Exception ex)
            {
                // Any failure, including a bad StoreID or an ID that is not a Guid, is shown as a
                // message and leaves the grids as they were.
                MessageBox.Show(ex.Message);
            }
         
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Store_TaiKhoan tmp;
                foreach (DataRow r in _DsTaiKhoan.TaiKhoan.Rows)
                {
                    // Only a real true counts as checked; a DBNull or non-bool Choose falls to the
                    // delete branch, so such a row loses its saved link.
                    if (r["Choose"] is bool && (bool)r["Choose"])
                    {
                        tmp = DanhMucStore_TaiKhoan.Instance
                                                   .GetByStore_TaiKhoanID(_StoreID, (Guid)r["ID"]);
                        // Inserts only when no link exists yet, so pressing OK twice adds no
                        // duplicate.
                        if (tmp == null)
                        {
                            // The new link sets only StoreID and TaiKhoanID; warehouse links are
                            // separate records built below.
                            tmp = DanhMucStore_TaiKhoan.Instance.NewDoiTuong();
                            tmp.StoreID = _StoreID;
                            tmp.TaiKhoanID = (Guid)r["ID"];
                            tmp.InsertToDB();
                        }
                    }
                        
                    else
                    {
                        tmp = DanhMucStore_TaiKhoan.Instance
                                                   .GetByStore_TaiKhoanID(_StoreID, (Guid)r["ID"]);
                        if (tmp != null)
                        {
                            tmp.DeleteFromDB();
                        }
                    }
                          
                }
                // Warehouses follow the same insert-if-missing, delete-if-present rules, keyed by
                // KhoID.
                foreach (DataRow r in _DsTaiKhoan.Kho.Rows)
                {
                    if (r["Choose"] is bool && (bool)r["Choose"])
                    {
                        tmp = DanhMucStore_TaiKhoan.Instance
                                                   .GetByStore_KhoID(_StoreID, (Guid)r["ID"]);
                        if (tmp == null)
                        {
                            tmp = DanhMucStore_TaiKhoan.Instance.NewDoiTuong();
                            tmp.StoreID = _StoreID;
                            tmp.KhoID = (Guid)r["ID"];
                            tmp.InsertToDB();
                        }
                    }
                        
                    else
                    {
                        tmp = DanhMucStore_TaiKhoan.Instance
                                                   .GetByStore_KhoID(_StoreID, (Guid)r["ID"]);
                        if (tmp != null)
                        {
                            tmp.DeleteFromDB();
                        }
                    }
                          
                }
                // The message appears before the refresh, so a failure during the refresh is
                // reported after the save was already confirmed.
                MessageBox.Show("Đã lưu xong");
                // Rebuilds and re-marks both tables from the database so the grids show what was
                // actually saved.
                _DsTaiKhoan.TaiKhoan.Clear();
                _DsTaiKhoan.TaiKhoan.Merge(((DanhMucDoiTuong)DanhMucTaiKhoanAll.Instance)
                                          .DataView.ToTable());
                _DsTaiKhoan.Kho.Clear();
                _DsTaiKhoan.Kho.Merge(((DanhMucDoiTuong)DanhMucKhoAll.Instance)
                                        .DataView.ToTable());
                ((DanhMucDoiTuong)DanhMucStore_TaiKhoan.Instance).LoadFromDB();
                foreach (DataRow r in _DsTaiKhoan.TaiKhoan.Rows)
                {
                    tmp = DanhMucStore_TaiKhoan.Instance
                                                   .GetByStore_TaiKhoanID(_StoreID, (Guid)r["ID"]);
                    if (tmp != null)
                        r["Choose"] = true;
                    else r["Choose"] = false;
                }
                foreach (DataRow r in _DsTaiKhoan.Kho.Rows)
                {
                    tmp = DanhMucStore_TaiKhoan.Instance
                                                .GetByStore_KhoID(_StoreID, (Guid)r["ID"]);
                    if (tmp != null)
                        r["Choose"] = true;
                    else r["Choose"] = false;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void chkChooseAllTK_CheckedChanged(object sender, EventArgs e)
        {
            // Overwrites every row, so unchecking the box clears all marks rather than restoring
            // the earlier ones; nothing is saved until OK.
            foreach (DataRow r in _DsTaiKhoan.TaiKhoan.Rows)
                r["Choose"] = chkChooseAllTK.Checked;
        }

        private void chkChooseAllKho_CheckedChanged(object sender, EventArgs e)
        {
            // Same overwrite for the warehouse table.
            foreach (DataRow r in _DsTaiKhoan.Kho.Rows)
                r["Choose"] = chkChooseAllKho.Checked;
        }
    }
}
