/*
 * Shows and edits a list of companies (name, address, phone) that belong to one main record,
 * picked by the ledger type passed to the constructor. Load finds that main record, or creates a
 * new one when none exists, binds a DataTable copy of its items to the grid and starts read-only
 * in the Saved state. Edit moves to Modifying, which unlocks the grid and adds a new-item row.
 * Save writes the main record and every added or changed row in one SQL transaction, then reloads
 * and returns to Saved. While editable, the Delete key removes selected rows from both the
 * database and the grid table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;
using Lists.SOP;
using DevExpress.XtraPrinting;
using CustomSecurity;

namespace SOP
{
    public partial class FrmSOPSoTheoDoiCacNhaCungCap : FrmSOPBase
    {
        /// <summary>
        /// The ledger type is kept for Load, which looks up the main record by its ID, and for
        /// Save, which writes that ID into LoaiSoSOPID.
        /// </summary>
        public FrmSOPSoTheoDoiCacNhaCungCap(LoaiSoSOP loaiSoSOP)
        {
            InitializeComponent();
            this._LoaiSoSOP = loaiSoSOP;
        }

        /// <summary>
        /// A DataTable source is returned as the same instance, so AcceptChanges and row removals
        /// act on what the grid shows; a DataView source yields a new copy from ToTable on every
        /// call; any other source gives null.
        /// </summary>
        protected System.Data.DataTable _GridDataSource
        {
            get
            {
                if (this.gridControlKhoanMucSmall.DataSource is System.Data.DataTable)
                {
                    return this.gridControlKhoanMucSmall.DataSource as System.Data.DataTable;
                }
                if (this.gridControlKhoanMucSmall.DataSource is System.Data.DataView)
                {
                    return (this.gridControlKhoanMucSmall.DataSource as System.Data.DataView).ToTable();
                }
                return null;
            }
        }

        /// <summary>
        /// An exception thrown while a shortcut key is handled is shown and logged, and the key is
        /// reported as unhandled instead of escaping the message loop.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }

        /// <summary>
        /// The state is stored before base runs, so the rest of the form sees the new value. States
        /// other than the three listed get only the base behaviour, and errors show in a message
        /// box instead of being rethrown.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                this._EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        this.btnPrint.Enabled = false;
                        this.btnSaveLedger.Enabled = true;
                        this.btnExportToExcel.Enabled = false;
                        this.btnEdit.Enabled = false;
                        this.btnSaveLedger.ImageIndex = 0;
                        // The bottom new-item row is how the user adds entries; Save sees those
                        // rows as Added.
                        this.gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
                        this.gridViewKhoanMucSmall.OptionsBehavior.Editable = true;
                        foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.gridViewKhoanMucSmall.Columns)
                            column.OptionsColumn.AllowEdit = true;
                        break;
                    case EditState.Saved:
                        this.btnPrint.Enabled = true;
                        this.btnSaveLedger.Enabled = false;
                        this.btnExportToExcel.Enabled = true;
                        this.btnEdit.Enabled = true;
                        this.btnSaveLedger.ImageIndex = 1;
                        this.gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
                        // Turning off Editable on the whole view locks the grid, so the per-column
                        // AllowEdit flags set while editing can stay as they are.
                        this.gridViewKhoanMucSmall.OptionsBehavior.Editable = false;
                        break;
                }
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
                // Editing starts only from Saved and only when the current user has the Edit right
                // on this form's Name; otherwise nothing happens and no message is shown.
                if ((this._EditState == EditState.Saved) && User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit))
                {
                    base.SetEditState(EditState.Modifying);
                    this.SetEditState(EditState.Modifying);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void FrmEditPhieuKiemKe_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where there is no database to load from.
            if (this.DesignMode)
                return;
            try
            {
                DanhMucMainSOP mainSOPs = DanhMucMainSOP.Instance.GetByLoaiSoSOPID(this._LoaiSoSOP.ID);
                DanhMucKhoanMucSOP khoanMucSOPs = null;
                // No main record for this ledger type: a new object is made, and Save later gives
                // it a real ID once it sees Guid.Empty.
                if (mainSOPs.Count == 0)
                {
                    this._MainSOP = DanhMucMainSOP.Instance.NewDoiTuong();
                    khoanMucSOPs = DanhMucKhoanMucSOP.GetByMainSOPID(Guid.Empty);
                }
                else if (mainSOPs.Count == 1)
                {
                    // Exactly one record: it is used, its items are loaded, other users' editing
                    // is checked, and it is marked Modifying.
                    this._MainSOP = mainSOPs[0];
                    khoanMucSOPs = DanhMucKhoanMucSOP.GetByMainSOPID(this._MainSOP.ID);
                    this._MainSOP.CheckBeingEditedByOtherUser();
                    this._MainSOP.State = MainSOPState.Modifying;
                }

                bool sameIsOpened;
                this.PreventOpenMultiSameChungTuConcurrency(out sameIsOpened);
                // When the same ledger is already open, the load stops before binding, so the grid
                // stays empty.
                if (sameIsOpened)
                    return;

                // The grid gets a copy, so unsaved edits do not touch the cached list;
                // AcceptChanges marks every loaded row Unchanged, so Save writes only the rows the
                // user adds or edits.
                this.gridControlKhoanMucSmall.DataSource = khoanMucSOPs.DataView.ToTable();
                this._GridDataSource.AcceptChanges();

                this.SetEditState(EditState.Saved);

                this.SetNumberDisplayFormat();
                // Widens the indicator column to fit the row numbers drawn by the
                // CustomDrawRowIndicator handler.
                this.gridViewKhoanMucSmall.IndicatorWidth = 40;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override bool CheckFullInfo()
        {
            // No field is required, so rows with blank cells are saved as they are.
            return true;
        }

        protected override void Save()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            try
            {
                // Connect to database
                conn.Open();
                trans = conn.BeginTransaction();
                SqlCommand comm = conn.CreateCommand();
                comm.Transaction = trans;

                // Insert or Update MainSOP first
                try
                {
                    // The insert is tried first; a main record created in Load has no ID yet and
                    // gets a sequential one here.
                    if (this._MainSOP.ID == Guid.Empty)
                        this._MainSOP.ID = CustomGuid.NewSequentialId();
                    this._MainSOP.LoaiSoSOPID = this._LoaiSoSOP.ID;
                    // Edits made by the "SupAdmin" account leave LastEditByUserID unchanged.
                    if (User.CurUser.UserName != "SupAdmin")
                        this._MainSOP.LastEditByUserID = User.CurUser.ID;
                    this._MainSOP.InsertToDB(comm);
                }
                catch (Exception ex)
                {
                    // Only duplicate-key errors (SQL Server 2627 unique constraint, 2601 unique
                    // index) mean the record already exists, so it is updated on the same command;
                    // any other error goes to the outer handlers.
                    if (!(ex is SqlException && (((SqlException)ex).Number == 2627 || ((SqlException)ex).Number == 2601))) throw;
                    if (User.CurUser.UserName != "SupAdmin")
                        this._MainSOP.LastEditByUserID = User.CurUser.ID;
                    this._MainSOP.UpdateToDB(comm);
                }

                // Update or insert if necessary
                KhoanMucSOP khoanMucSOP = null;
                foreach (System.Data.DataRow row in this._GridDataSource.Rows)
                {
                    // Unchanged rows are skipped. Rows removed with the Delete key are already
                    // gone from the table, so only Added and Modified rows reach the code below.
                    if (row == null || row.RowState == System.Data.DataRowState.Unchanged)
                        continue;

                    khoanMucSOP = null;
                    // A row with a non-empty Guid ID is an existing item and is updated in place.
                    // A row from the new-item row has no such ID, so it gets a new ID and its
                    // ordering value.
                    if (row["ID"] is Guid && (Guid)row["ID"] != Guid.Empty)
                    {
                        khoanMucSOP = DanhMucKhoanMucSOP.Instance.GetByID((Guid)row["ID"]);
                        khoanMucSOP.MainSOPID = this._MainSOP.ID;
                        khoanMucSOP.TenCty = row["TenCty"].ToString();
                        khoanMucSOP.DiaChi = row["DiaChi"].ToString();
                        khoanMucSOP.SDT = row["SDT"].ToString();
                        khoanMucSOP.UpdateToDB(comm);
                    }
                    else
                    {
                        khoanMucSOP = DanhMucKhoanMucSOP.Instance.NewDoiTuong();
                        khoanMucSOP.ID = CustomGuid.NewSequentialId();
                        khoanMucSOP.MainSOPID = this._MainSOP.ID;
                        khoanMucSOP.TenCty = row["TenCty"].ToString();
                        khoanMucSOP.DiaChi = row["DiaChi"].ToString();
                        khoanMucSOP.SDT = row["SDT"].ToString();
                        // The next order number is taken through the transactional command, so it
                        // is read inside the same transaction as the inserts.
                        khoanMucSOP.ThuTuKhoanMuc = DanhMucKhoanMucSOP.Instance.GetNextThuTuKhoanMuc(comm, this._MainSOP.ID);
                        khoanMucSOP.InsertToDB(comm);
                    }
                }
                // The commit comes before the state change and the reload, so the form returns to
                // Saved only after the writes are stored.
                trans.Commit();
                this.SetEditState(EditState.Saved);

                // The cached list is reloaded from the database, rebound as a copy as in Load, and
                // accepted, so the rows just saved count as Unchanged.
                DanhMucKhoanMucSOP.Instance.LoadFromDB();

                this.gridControlKhoanMucSmall.DataSource = DanhMucKhoanMucSOP.GetByMainSOPID(this._MainSOP.ID).DataView.ToTable();
                this._GridDataSource.AcceptChanges();
            }
            catch (SqlException ex)
            {
                try
                {
                    // On a SQL error the transaction is rolled back and the error is rethrown as a
                    // CustomException. If the rollback itself fails while the transaction still
                    // has a connection, that failure is thrown instead.
                    if (trans != null)
                        trans.Rollback();
                }
                catch (SqlException errRollback)
                {
                    if (trans.Connection != null)
                    {
                        throw new CustomException("An exception of type " + errRollback.GetType() + " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                try
                {
                    if (trans != null)
                        trans.Rollback();
                }
                catch (SqlException errRollback)
                {
                    if (trans.Connection != null)
                    {
                        throw new CustomException("An exception of type " + errRollback.GetType() + " was encountered while attempting to roll back the transaction.");
                    }
                }
                // A CustomException is rethrown as is; any other error is wrapped in a new
                // Exception that keeps only its message.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                // The connection is closed on every path, whether the save succeeds or fails.
                conn.Close();
            }
        }

        protected override void Print()
        {
            string lenhDieuDong = "";
            string bienBan = "";
            // The grid is printed with the title label's text as its heading; the two named
            // strings and the last two arguments are passed empty.
            this.PrintWithHeaderAndFooter(false, this.gridControlKhoanMucSmall, true, true, this.lblTitle.Text, lenhDieuDong, bienBan, "", "");
        }

        private void gridViewKhoanMucSmall_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                // Only data rows have handles of zero or more, so handle 0 shows "1"; negative
                // handles, such as the filter and new-item rows, keep their default text.
                if (e.RowHandle >= 0)
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
            catch (Exception)
            {
            }
        }

        private void gridViewKhoanMucSmall_KeyUp(object sender, KeyEventArgs e)
        {
            // Acts only while the grid is editable and the first selected handle is a data row.
            if (e.KeyCode == Keys.Delete && this.gridViewKhoanMucSmall.SelectedRowsCount >= 1 && this.gridViewKhoanMucSmall.GetSelectedRows()[0] >= 0 && this.gridViewKhoanMucSmall.OptionsBehavior.Editable)
            {
                if (this._GridDataSource != null)
                {
                    if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Cảnh báo", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The DataRows are collected first, so the loop below works on fixed row
                        // objects and not on handles that the removals would shift.
                        System.Data.DataRow[] selectedRows = new System.Data.DataRow[this.gridViewKhoanMucSmall.SelectedRowsCount];
                        for (int i = 0; i < this.gridViewKhoanMucSmall.SelectedRowsCount; i++)
                            selectedRows[i] = this.gridViewKhoanMucSmall.GetDataRow(this.gridViewKhoanMucSmall.GetSelectedRows()[i]);
                        try
                        {
                            foreach (System.Data.DataRow row in selectedRows)
                            {
                                // Each row is deleted from the database and then removed (not just
                                // marked deleted) from the table, so a later Save never sees it.
                                this.DeleteSingleKhoanMucFromDB(row);
                                this._GridDataSource.Rows.Remove(row);
                            }
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }
    }
}
