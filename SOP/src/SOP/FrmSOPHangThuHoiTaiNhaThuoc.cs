/*
 * Edits a list of recalled items stored under one header record per LoaiSoSOP, shown in a grid
 * bound to a DataTable copy of the cached item list. On load the header is looked up by the
 * LoaiSoSOP ID: if none exists a new header object is made, and if one exists its items are loaded
 * and it is marked as being modified. The grid opens read-only; SetEditState switches the buttons
 * and grid editability between the Saved state and the editing states. Save writes the header and
 * every changed row in one transaction, then reloads the cache and rebinds. The Delete key removes
 * selected rows from the database and the grid at once, outside Save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using CustomSecurity;
using Lists.SOP;
using GeneralLibs;
using Lists;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace SOP
{
    public partial class FrmSOPHangThuHoiTaiNhaThuoc: FrmSOPBase
    {
        public FrmSOPHangThuHoiTaiNhaThuoc(LoaiSoSOP loaiSoSOP)
        
        {
            InitializeComponent();

            _LoaiSoSOP = loaiSoSOP;
        }

        #region fields
        /// <summary>
        /// Returns the bound table itself when DataSource is a DataTable, so edits through it reach
        /// the grid; for a DataView, ToTable builds a new copy on each call, so changes made to
        /// that result are not seen by the grid. Returns null for any other source.
        /// </summary>
        protected DataTable _GridDataSource
        {
            get 
            {
                if (gridControlKhoanMucSmall.DataSource is DataTable)
                    return (DataTable)gridControlKhoanMucSmall.DataSource;
                else if (gridControlKhoanMucSmall.DataSource is DataView)
                    return ((DataView)gridControlKhoanMucSmall.DataSource).ToTable();
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Any exception raised during base key processing is shown and logged here instead of
        /// escaping the message loop, and the key is then reported as not handled.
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

        /// <summary>
        /// Stores the state before calling base so other code reads the new value. States not
        /// listed in the switch only reach base. Errors are shown in a message box, not logged.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);

                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        btnPrint.Enabled = false;
                        btnSaveLedger.Enabled = true;
                        btnExportToExcel.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = true;
                        // Every column is made editable again, undoing any per-column read-only
                        // setting. The Saved branch does not reset this; there the view-level
                        // Editable = false blocks editing.
                        foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewKhoanMucSmall.Columns)
                            col.OptionsColumn.AllowEdit = true;
                        break;
                    case EditState.Saved:
                        btnPrint.Enabled = true;
                        btnSaveLedger.Enabled = false;
                        btnExportToExcel.Enabled = true;
                        btnEdit.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi thay đổi trạng thái sổ: \n" + ex.Message);
            }
        }

        /// <summary>
        /// Switches to editing only from Saved and only when the current user holds the Edit right
        /// for this form's Name; otherwise nothing happens.
        /// </summary>
        protected override void Edit()
        {
            try
            {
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
            // Skips database access when the form is opened in the designer.
            if (this.DesignMode) return;

            try
            {
                DanhMucMainSOP tmpDMMainSOP = DanhMucMainSOP.Instance.GetByLoaiSoSOPID(_LoaiSoSOP.ID);
                DanhMucKhoanMucSOP DMKhoanMuc = null;

                // No header yet: a new header object is created, and Save assigns it an ID if it
                // has none.
                if (tmpDMMainSOP.Count == 0)
                {
                    // chưng từ chưa được tạo-> Tạo mới
                    _MainSOP = DanhMucMainSOP.Instance.NewDoiTuong();
                    DMKhoanMuc = DanhMucKhoanMucSOP.GetByMainSOPID(Guid.Empty);
                }
                else if (tmpDMMainSOP.Count == 1) // Đã tạo Chưng từ-> Tải thông tin chứng từ
                {
                    _MainSOP = tmpDMMainSOP[0];
                    DMKhoanMuc = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID);

                    // Runs before the state is set, so an exception here goes to the catch below
                    // and the grid is left unbound.
                    _MainSOP.CheckBeingEditedByOtherUser();
                    _MainSOP.State = MainSOPState.Modifying;
                }

                bool bError = false;
                // When the check reports an error, the method returns before the grid is bound or
                // the state is set.
                PreventOpenMultiSameChungTuConcurrency(out bError); // chặn chứng từ đang mở
                if (bError) return;

                // Binds a copy, so grid edits do not change the cached item list. AcceptChanges
                // marks every loaded row Unchanged, so Save writes only rows the user adds or
                // edits afterwards.
                gridControlKhoanMucSmall.DataSource = DMKhoanMuc.DataView.ToTable();
                _GridDataSource.AcceptChanges();
                // The form opens read-only; the user must call Edit before changing rows.
                SetEditState(EditState.Saved);
                SetNumberDisplayFormat();
                gridViewKhoanMucSmall.IndicatorWidth = 40;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// No validation is done; any row content is accepted by Save.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            return true;
        }

        /// <summary>
        /// Header and items share one connection and transaction: any failure rolls back all writes
        /// and rethrows as a new exception, and the connection is closed in finally either way. On
        /// failure the form stays in its editing state because the Saved switch is never reached.
        /// </summary>
        protected override void Save()
        {
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            try
            {
                cn.Open();
                trans = cn.BeginTransaction();
                SqlCommand cmd = cn.CreateCommand();
                cmd.Transaction = trans;

                // Insert is tried first. A duplicate-key failure falls back to an update of the same
                // header on the same command and transaction, which covers a header that already
                // exists; any other failure is rethrown.
                try
                {
                    if (_MainSOP.ID == Guid.Empty) _MainSOP.ID = CustomGuid.NewSequentialId();
                    _MainSOP.LoaiSoSOPID = _LoaiSoSOP.ID;
                    // The SupAdmin account is never recorded as the last editor; the previous
                    // value is kept.
                    if (User.CurUser.UserName != "SupAdmin") _MainSOP.LastEditByUserID = User.CurUser.ID;
                    _MainSOP.InsertToDB(cmd);
                }
                catch (Exception exUpdate1)
                {
                    if (!(exUpdate1 is SqlException && (((SqlException)exUpdate1).Number == 2627 || ((SqlException)exUpdate1).Number == 2601))) throw;
                    if (User.CurUser.UserName != "SupAdmin") _MainSOP.LastEditByUserID = User.CurUser.ID;
                    _MainSOP.UpdateToDB(cmd);
                }

                // Rows left Unchanged since the last AcceptChanges are skipped. A row with a
                // non-empty Guid ID is updated through the cached item; a row added through the
                // new-item row has a DBNull ID, fails the Guid test, and is inserted.
                foreach (DataRow dr in _GridDataSource.Rows)
                {
                    if (dr == null || dr.RowState == DataRowState.Unchanged) continue;
                    KhoanMucSOP KhoanMucThanh = null;

                    if (dr["ID"] is Guid && (Guid)dr["ID"] != Guid.Empty)
                    {
                        KhoanMucThanh = DanhMucKhoanMucSOP.Instance.GetByID((Guid)dr["ID"]);

                        KhoanMucThanh.MainSOPID = _MainSOP.ID;
                        KhoanMucThanh.TenThuoc = dr["TenThuoc"].ToString();
                        // The date is copied only when the cell holds a DateTime; a blank cell
                        // leaves the item's existing date.
                        if (dr["NgayThuHoi"] is DateTime) KhoanMucThanh.NgayThuHoi = (DateTime)dr["NgayThuHoi"];
                        KhoanMucThanh.LyDo = dr["LyDo"].ToString();
                        KhoanMucThanh.Note = dr["Note"].ToString();
                        KhoanMucThanh.UpdateToDB(cmd);
                    }
                    else
                    {
                        KhoanMucThanh = DanhMucKhoanMucSOP.Instance.NewDoiTuong();
                        KhoanMucThanh.ID = CustomGuid.NewSequentialId();
                        KhoanMucThanh.MainSOPID = _MainSOP.ID;
                        KhoanMucThanh.TenThuoc = dr["TenThuoc"].ToString();
                        if (dr["NgayThuHoi"] is DateTime) KhoanMucThanh.NgayThuHoi = (DateTime)dr["NgayThuHoi"];
                        KhoanMucThanh.LyDo = dr["LyDo"].ToString();
                        KhoanMucThanh.Note = dr["Note"].ToString();
                        // Receives the transactional command, so any query it makes runs inside
                        // this transaction.
                        KhoanMucThanh.ThuTuKhoanMuc = DanhMucKhoanMucSOP.Instance.GetNextThuTuKhoanMuc(cmd, _MainSOP.ID);
                        KhoanMucThanh.InsertToDB(cmd);
                    }

                   
                }

                // Only after commit are the state, cache and grid refreshed.
                trans.Commit();

                SetEditState(EditState.Saved);
                // Reloading the cache gives the newly inserted rows their stored IDs; after
                // rebinding, a later save updates those rows instead of inserting them again. The
                // second AcceptChanges starts change tracking afresh.
                DanhMucKhoanMucSOP.Instance.LoadFromDB();
                gridControlKhoanMucSmall.DataSource = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID).DataView.ToTable();
                _GridDataSource.AcceptChanges();
            }
            catch (SqlException exSql)
            {
                try
                {
                    // When the rollback itself fails with the connection still open, that failure
                    // replaces the original SQL error; otherwise the SQL error is turned into a
                    // CustomException message.
                    if (trans != null) trans.Rollback();
                }
                catch (SqlException exTrans)
                {
                    if (trans.Connection != null)
                    {
                        throw new CustomException("An exception of type " + exTrans.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }

                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                try
                {
                    if (trans != null) trans.Rollback();
                }
                catch (SqlException exTrans)
                {
                    if (trans.Connection != null)
                    {
                        throw new CustomException("An exception of type " + exTrans.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }

                // CustomException passes through unchanged; any other exception is rewrapped
                // keeping only its message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                cn.Close();
            }
        }

        protected override void Print()
        {
            string strMaPhieu = "";
            string strTenPhieu = "";
            // Prints the grid under the form title with empty code and name strings.
            base.PrintWithHeaderAndFooter(false, gridControlKhoanMucSmall,true, true, lblTitle.Text, strMaPhieu, strTenPhieu, "", "");


        }

        private void gridViewKhoanMucSmall_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                // Shows 1-based numbers on data rows only, e.g. handle 0 shows "1"; negative
                // handles such as the new-item and filter rows keep their default text.
                // IndicatorWidth is set to 40 on load to make room.
                if (e.RowHandle >= 0) e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
            catch (Exception)
            { 
            }
        }

        private void gridViewKhoanMucSmall_KeyUp(object sender, KeyEventArgs e)
        {
            // Acts only while the grid is editable and at least one row is selected whose first
            // handle is a data row.
            if ((e.KeyCode == Keys.Delete)
                && (gridViewKhoanMucSmall.SelectedRowsCount >= 1)
                && (gridViewKhoanMucSmall.GetSelectedRows()[0] >= 0)
                && (gridViewKhoanMucSmall.OptionsBehavior.Editable == true))
            {
                if (_GridDataSource != null)
                    if (MessageBox.Show("Bạn có thực sự muốn xóa?",
                            "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        // All selected rows are collected before any removal, because removing
                        // rows shifts the grid's row handles.
                        DataRow[] slctDataRow = new DataRow[gridViewKhoanMucSmall.SelectedRowsCount];
                        for (int i = 0; i < gridViewKhoanMucSmall.SelectedRowsCount; i++)
                            slctDataRow[i] = gridViewKhoanMucSmall.GetDataRow(gridViewKhoanMucSmall.GetSelectedRows()[i]);

                        try
                        {
                            foreach (DataRow slctrow in slctDataRow)
                            {
                                // Each row is deleted from the database immediately, outside
                                // Save's transaction, so leaving edit mode without saving does not
                                // restore it.
                                DeleteSingleKhoanMucFromDB(slctrow);
                                // Remove detaches the row rather than marking it Deleted, so
                                // Save's loop never sees it.
                                _GridDataSource.Rows.Remove(slctrow);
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
