/*
 * Shows the drug quality-control entries of one main SOP record for the given ledger type in a
 * grid, lets the user edit them, and writes them to SQL Server in one transaction. Load finds the
 * main record for the ledger type, or creates an unsaved one if there is none. It binds the
 * entries as a standalone DataTable whose changes are accepted, then opens read-only. Edit
 * switches to Modifying through SetEditState, which toggles the buttons and grid editability. Save
 * upserts the main record, writes only added or modified rows, commits, then rebinds freshly
 * loaded data. The Delete key removes selected rows from the database at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using CrystalDecisions.CrystalReports.Engine;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Lists;
using Lists.SOP;
using GeneralLibs;

using BasicForms;

using CustomControls;

using CustomSecurity;

namespace SOP
{
    public partial class FrmSOPSoKiemSoatChatLuongThuoc : FrmSOPBase
    {
        public FrmSOPSoKiemSoatChatLuongThuoc(LoaiSoSOP loaiSoSOP)
        {
            InitializeComponent();
            _LoaiSoSOP = loaiSoSOP;
        }

        #region Props
        /// <summary>
        /// For a DataTable source this returns the bound instance. For a DataView it returns a new
        /// copy from ToTable, so AcceptChanges or Rows.Remove on it would not reach the grid. Load
        /// and Save always bind a DataTable for that reason.
        /// </summary>
        protected DataTable _GridDataSource
        {
            get
            {
                if (gridControlKhoanMucSmall.DataSource is DataTable) return gridControlKhoanMucSmall.DataSource as DataTable;
                else if (gridControlKhoanMucSmall.DataSource is DataView) return (gridControlKhoanMucSmall.DataSource as DataView).ToTable();
                else return null;
            }
        }

        #endregion

        #region Event Handlers
        #region Keydowns
        /// <summary>
        /// Any exception thrown while the base class handles a key, including the shortcuts
        /// advertised in the tooltips, is shown and logged, and the key is reported as not handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }
        #endregion


        /// <summary>
        /// Only Modifying, CreatingNew and Saved change the UI; other states leave buttons and grid
        /// as they were. The Saved branch does not reset AllowEdit, because Editable = false
        /// already blocks editing.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);

                #region In/chinh sửa
                switch (editState)
                {
                    case EditState.Modifying:
                    case EditState.CreatingNew:
                        btnPrint.Enabled = false;
                        btnSaveLedger.Enabled = true;
                        btnExportToExcel.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;

                        // The bottom new-item row is where entries are added; such rows have no ID
                        // yet, which makes Save insert them.
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = true;
                        foreach (GridColumn col in gridViewKhoanMucSmall.Columns) col.OptionsColumn.AllowEdit = true;
                        break;
                    case EditState.Saved:
                        btnPrint.Enabled = true;
                        btnSaveLedger.Enabled = false;
                        btnExportToExcel.Enabled = true;
                        btnEdit.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;

                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = false;
                        break;
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi thay đổi trạng thái sổ: \n" + ex.Message);
            }
        }

        protected override void Edit()
        {
            try
            {
                // Nothing happens unless the form is Saved and the user holds the Edit right for
                // this form's Name.
                if (_EditState == EditState.Saved && User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit))
                {
                    base.SetEditState(EditState.Modifying);
                    SetEditState(EditState.Modifying);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void FrmEditPhieuKiemKe_Load(object sender, EventArgs e)
        {
            // Skips database access when the form is hosted by the designer.
            if (DesignMode) return;

            try
            {
                DanhMucMainSOP danhMucMainSOP = DanhMucMainSOP.Instance.GetByLoaiSoSOPID(_LoaiSoSOP.ID);
                DanhMucKhoanMucSOP danhMucKhoanMucSOP = null;
                // With more than one main record neither branch runs, danhMucKhoanMucSOP stays
                // null, and the binding below throws into the catch that shows and logs the
                // exception.
                if (danhMucMainSOP.Count == 0) // new
                {
                    _MainSOP = DanhMucMainSOP.Instance.NewDoiTuong();

                    // The new main record has no ID yet, so items are queried with Guid.Empty;
                    // Save assigns a real ID while it is still Guid.Empty.
                    danhMucKhoanMucSOP = DanhMucKhoanMucSOP.GetByMainSOPID(Guid.Empty);
                }
                else if (danhMucMainSOP.Count == 1) // edit
                {
                    _MainSOP = danhMucMainSOP[0];
                    danhMucKhoanMucSOP = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID);

                    _MainSOP.CheckBeingEditedByOtherUser();

                    _MainSOP.State = MainSOPState.Modifying;
                }

                #region Dectect object concurrency
                bool preventOpenMultiSameSOPConcurrency = false;
                this.PreventOpenMultiSameChungTuConcurrency(out preventOpenMultiSameSOPConcurrency);
                // When the helper reports the same record is already open, Load returns before
                // binding, leaving the grid empty and no edit state set.
                if (preventOpenMultiSameSOPConcurrency) return;
                #endregion

                #region Page title
                // Copying the view into a DataTable lets _GridDataSource return this same
                // instance. AcceptChanges marks every loaded row Unchanged, so Save writes only
                // rows changed afterwards.
                gridControlKhoanMucSmall.DataSource = danhMucKhoanMucSOP.DataView.ToTable();
                _GridDataSource.AcceptChanges();
                #endregion

                #region Trạng thái sửa
                SetEditState(EditState.Saved);
                #endregion

                SetNumberDisplayFormat();

                // Widens the indicator column to fit the row numbers drawn by
                // CustomDrawRowIndicator.
                gridViewKhoanMucSmall.IndicatorWidth = 40;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region New/Edit
        /// <summary>
        /// No validation is done, so rows with empty cells are saved as they are.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            return true;
        }

        /// <summary>
        /// One connection, transaction and command are shared by the main record and all item
        /// writes, so they commit or roll back together.
        /// </summary>
        protected override void Save()
        {
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();

                SqlCommand command = connection.CreateCommand();
                command.Transaction = transaction;

                #region Phiếu kiểm kê
                try
                {
                    if (_MainSOP.ID == Guid.Empty) _MainSOP.ID = CustomGuid.NewSequentialId();
                    _MainSOP.LoaiSoSOPID = _LoaiSoSOP.ID;
                    // For the SupAdmin account LastEditByUserID is left as it was.
                    if (User.CurUser.UserName != "SupAdmin") _MainSOP.LastEditByUserID = User.CurUser.ID;
                    _MainSOP.InsertToDB(command);
                }
                catch (Exception exx)
                {
                    // SQL Server errors 2627 and 2601 are duplicate-key violations, meaning the
                    // main record already exists, so it is updated instead. Any other error goes
                    // to the outer handler, which rolls back.
                    if (!(exx is SqlException && (((SqlException)exx).Number == 2627 || ((SqlException)exx).Number == 2601))) throw;
                    if (User.CurUser.UserName != "SupAdmin") _MainSOP.LastEditByUserID = User.CurUser.ID;
                    _MainSOP.UpdateToDB(command);
                }
                #endregion

                #region Phiếu kiểm kê chi tiết
                foreach (DataRow row in _GridDataSource.Rows)
                {
                    // Example: three loaded rows, the user edits one and adds one, so this loop
                    // performs one UpdateToDB and one InsertToDB.
                    if (row == null || row.RowState == DataRowState.Unchanged) continue;
                    
                    KhoanMucSOP phieukKiemKeChiTiet = null;
                    // A row holding a non-empty Guid in ID is an existing entry. Rows typed into
                    // the new-item row have DBNull there and take the insert branch.
                    if (row["ID"] is Guid && (Guid)row["ID"] != Guid.Empty) //edit
                    {
                        #region Edit
                        phieukKiemKeChiTiet = DanhMucKhoanMucSOP.Instance.GetByID((Guid)row["ID"]);
                        phieukKiemKeChiTiet.MainSOPID = _MainSOP.ID;

                        // Date cells are copied only when they hold a DateTime, so a cleared date
                        // keeps the entity's previous value. Text cells holding DBNull become
                        // empty strings through ToString.
                        if (row["DateGeneral"] is DateTime) phieukKiemKeChiTiet.DateGeneral = (DateTime)row["DateGeneral"];
                        phieukKiemKeChiTiet.TenThuoc = row["TenThuoc"].ToString();
                        phieukKiemKeChiTiet.DVT = row["DVT"].ToString();
                        phieukKiemKeChiTiet.NSX = row["NSX"].ToString();
                        phieukKiemKeChiTiet.SoLo = row["SoLo"].ToString();
                        if (row["HSD"] is DateTime) phieukKiemKeChiTiet.HSD = (DateTime)row["HSD"];
                        phieukKiemKeChiTiet.ChatLuongCamQuan = row["ChatLuongCamQuan"].ToString();
                        phieukKiemKeChiTiet.Note = row["Note"].ToString();

                        phieukKiemKeChiTiet.UpdateToDB(command);
                        #endregion
                    }
                    else
                    {
                        #region New
                        phieukKiemKeChiTiet = DanhMucKhoanMucSOP.Instance.NewDoiTuong();
                        phieukKiemKeChiTiet.ID = CustomGuid.NewSequentialId();
                        phieukKiemKeChiTiet.MainSOPID = _MainSOP.ID;
                        
                        if (row["DateGeneral"] is DateTime) phieukKiemKeChiTiet.DateGeneral = (DateTime)row["DateGeneral"];
                        phieukKiemKeChiTiet.TenThuoc = row["TenThuoc"].ToString();
                        phieukKiemKeChiTiet.DVT = row["DVT"].ToString();
                        phieukKiemKeChiTiet.NSX = row["NSX"].ToString();
                        phieukKiemKeChiTiet.SoLo = row["SoLo"].ToString();
                        if (row["HSD"] is DateTime) phieukKiemKeChiTiet.HSD = (DateTime)row["HSD"];
                        phieukKiemKeChiTiet.ChatLuongCamQuan = row["ChatLuongCamQuan"].ToString();
                        phieukKiemKeChiTiet.Note = row["Note"].ToString();
                        // The order number is fetched with the open transactional command, once
                        // for each new row.
                        phieukKiemKeChiTiet.ThuTuKhoanMuc = DanhMucKhoanMucSOP.Instance.GetNextThuTuKhoanMuc(command, _MainSOP.ID);

                        phieukKiemKeChiTiet.InsertToDB(command);
                        #endregion
                    }
                }
                #endregion

                transaction.Commit();

                SetEditState(EditState.Saved);
                DanhMucKhoanMucSOP.Instance.LoadFromDB();
                // Rebinding to freshly loaded data gives newly inserted rows their IDs, so a later
                // save updates them instead of inserting again.
                gridControlKhoanMucSmall.DataSource = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID).DataView.ToTable();
                _GridDataSource.AcceptChanges();
            }
            catch (SqlException sqlEx)
            {
                // If the rollback itself fails while the transaction still has a connection, that
                // error replaces the original. Otherwise the SQL error is rethrown as a
                // CustomException built from its message.
                try
                {
                    if (transaction != null) transaction.Rollback();
                }
                catch (SqlException ex)
                {
                    if (transaction.Connection != null)
                    {
                        throw new CustomException("An exception of type " + ex.GetType() +
                                                  " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception e)
            {
                try
                {
                    if (transaction != null) transaction.Rollback();
                }
                catch (SqlException ex)
                {
                    if (transaction.Connection != null)
                    {
                        throw new CustomException("An exception of type " + ex.GetType() +
                             " was encountered while attempting to roll back the transaction.");
                    }
                }

                // CustomExceptions propagate unchanged; any other exception is rethrown as a plain
                // Exception carrying only its message.
                if (e is CustomException) throw e;
                else throw new Exception(e.Message);
            }
            finally
            {
                // Runs on every path, so the connection is closed after commit as well as after
                // failure.
                connection.Close();
            }
        }
        #endregion

        #region Print
        protected override void Print()
        {
            string txtLien1 = String.Empty;
            string txtLien2 = String.Empty;
            string evenLabels = String.Format("Ds phụ trách chuyên môn \n (ký và ghi rõ họ tên)    ", DateTime.Now);

            // Prints the grid under the form title, with a right-aligned signature caption taken
            // from evenLabels; both copy-label strings are empty.
            this.PrintWithHeaderAndFooter(true, gridControlKhoanMucSmall, true, true, lblTitle.Text, txtLien1, string.Empty, string.Empty, txtLien2, 2, string.Empty, string.Empty, evenLabels, "RIGHT");
        }
        #endregion
        #endregion

        #region Grid
        private void gridViewKhoanMucSmall_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                // Numbers rows from 1, so handle 0 shows "1". The new-item row and the auto-filter
                // row have negative handles and get no number; errors are ignored so drawing
                // continues.
                if (e.RowHandle >= 0) e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
            catch (Exception)
            {
            }
        }

        private void gridViewKhoanMucSmall_KeyUp(object sender, KeyEventArgs e)
        {
            // The first selected handle must be non-negative, because the auto-filter and new-item
            // rows have no DataRow. Deleting is also allowed only while the grid is editable.
            if (e.KeyCode == Keys.Delete && gridViewKhoanMucSmall.SelectedRowsCount >= 1 && gridViewKhoanMucSmall.GetSelectedRows()[0] >= 0 && gridViewKhoanMucSmall.OptionsBehavior.Editable)
            {
                if (_GridDataSource != null)
                {
                    if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // DataRows are collected before any removal, because removing rows while
                        // reading selected handles would shift the remaining handles.
                        DataRow[] rows = new DataRow[gridViewKhoanMucSmall.SelectedRowsCount];
                        for (int index = 0; index < gridViewKhoanMucSmall.SelectedRowsCount; index++)
                        {
                            rows[index] = gridViewKhoanMucSmall.GetDataRow(gridViewKhoanMucSmall.GetSelectedRows()[index]);
                        }
                        try
                        {
                            foreach (DataRow row in rows)
                            {
                                // Each row is passed to DeleteSingleKhoanMucFromDB right away,
                                // outside Save's transaction. It is then removed from the table
                                // instead of marked Deleted, so Save never sees it.
                                DeleteSingleKhoanMucFromDB(row);
                                _GridDataSource.Rows.Remove(row);
                            }
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }
        #endregion
    }
}
