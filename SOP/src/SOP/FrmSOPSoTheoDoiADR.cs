/*
 * Shows one ADR tracking ledger as an editable grid, reading and writing its entries through the
 * SOP ledger lists. On load it finds or creates the single main ledger record for the ledger type
 * passed to the constructor, binds a copy of that ledger's entries to the grid and puts the form
 * in the read-only saved state. Edit switches to the modifying state, Save writes the main record
 * and every added or changed row in one SQL transaction and then reloads the grid, and the Delete
 * key removes selected rows from the database at once. The row state of the bound table links
 * these steps: Save writes only rows that are not Unchanged, so both load and save call
 * AcceptChanges after rebinding.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

using GeneralLibs;
using BasicForms;
using CustomSecurity;
using CustomControls;
using Vouchers;
using Lists.SOP;

namespace SOP
{
    public partial class FrmSOPSoTheoDoiADR : FrmSOPBase
    {
        /// <summary>
        /// Keeps the ledger type; load uses it to find the main record and Save stamps it on that
        /// record.
        /// </summary>
        public FrmSOPSoTheoDoiADR(Lists.SOP.LoaiSoSOP loaiSoSOP)
        {
            InitializeComponent();

            _LoaiSoSOP = loaiSoSOP;
        }

        /// <summary>
        /// Gives the grid's bound rows as a table: the bound table itself, a new table built from a
        /// bound view, or null for any other source.
        /// </summary>
        protected DataTable _GridDataSource
        {
            get
            {
                if (gridControlKhoanMucSmall.DataSource is DataTable)
                    return gridControlKhoanMucSmall.DataSource as DataTable;
                if (gridControlKhoanMucSmall.DataSource is DataView)
                    return (gridControlKhoanMucSmall.DataSource as DataView).ToTable();
                return null;
            }
        }

        /// <summary>
        /// Any exception thrown while the base form handles a shortcut key is shown and logged
        /// here, and the key is reported as not handled.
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
        /// Records the state, then sets buttons and grid editability to match it; states other than
        /// the three listed change only the stored and base state.
        /// </summary>
        protected override void SetEditState(GeneralLibs.EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);

                switch (editState)
                {
                    // Creating and modifying share one branch: the grid becomes editable with a
                    // new-item row at the bottom, and every column is unlocked.
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        btnPrint.Enabled = false;
                        btnSaveLedger.Enabled = true;
                        btnExportToExcel.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = true;
                        foreach (GridColumn column in gridViewKhoanMucSmall.Columns)
                            column.OptionsColumn.AllowEdit = true;
                        break;
                    // In the saved state the grid is read-only and has no new-item row, while
                    // print, export and edit are enabled and save is disabled.
                    case EditState.Saved:
                        btnPrint.Enabled = true;
                        btnSaveLedger.Enabled = false;
                        btnExportToExcel.Enabled = true;
                        btnEdit.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = false;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures are shown in a message box and not logged, so the form may be left
                // partly switched.
                MessageBox.Show("Lỗi khi thay đổi trạng thái sổ: \n" + ex.Message);
            }
        }

        /// <summary>
        /// Editing starts only from the saved state and only when the current user holds the Edit
        /// right for this form; otherwise nothing happens.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                if (_EditState == EditState.Saved && CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit))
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

        /// <summary>
        /// Form load: picks the main record, binds its entries and sets the saved state.
        /// </summary>
        private void FrmEditPhieuKiemKe_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            try
            {
                DanhMucMainSOP danhMucMainSOP = DanhMucMainSOP.Instance.GetByLoaiSoSOPID(_LoaiSoSOP.ID);
                DanhMucKhoanMucSOP danhMucKhoanMucSOP = null;
                // With no main record for this ledger type, a new one is created and the entry
                // list for Guid.Empty is loaded; with exactly one, that record is used, checked
                // for another user's edit and marked as modifying.
                if (danhMucMainSOP.Count == 0)
                {
                    _MainSOP = DanhMucMainSOP.Instance.NewDoiTuong();
                    danhMucKhoanMucSOP = DanhMucKhoanMucSOP.GetByMainSOPID(Guid.Empty);
                }
                else if (danhMucMainSOP.Count == 1)
                {
                    _MainSOP = danhMucMainSOP[0];
                    danhMucKhoanMucSOP = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID);
                    _MainSOP.CheckBeingEditedByOtherUser();
                    _MainSOP.State = MainSOPState.Modifying;
                }

                bool concurrency;
                // If the concurrency check reports that this ledger is already open, load stops
                // here and the grid stays unbound.
                PreventOpenMultiSameChungTuConcurrency(out concurrency);
                if (concurrency)
                    return;

                // The grid gets a copy of the entries, and AcceptChanges marks every loaded row
                // Unchanged so Save skips rows the user has not touched.
                gridControlKhoanMucSmall.DataSource = danhMucKhoanMucSOP.DataView.ToTable();
                _GridDataSource.AcceptChanges();

                SetEditState(EditState.Saved);

                SetNumberDisplayFormat();

                // Widens the row indicator for the row numbers drawn below and doubles the header
                // height so the long captions can wrap onto two lines.
                gridViewKhoanMucSmall.IndicatorWidth = 40;
                gridViewKhoanMucSmall.ColumnPanelRowHeight = gridViewKhoanMucSmall.ColumnPanelRowHeight * 2;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Reports the entries as complete without checking any field.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            return true;
        }

        /// <summary>
        /// Writes the main record and every added or modified grid row inside one transaction on
        /// one command, then reloads the entries from the database.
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

                try
                {
                    // The main record is inserted first. If the insert fails with a duplicate key,
                    // the catch below updates it instead on the same command and transaction, so a
                    // ledger that already exists is updated rather than duplicated.
                    if (_MainSOP.ID == Guid.Empty)
                        _MainSOP.ID = CustomGuid.NewSequentialId();
                    _MainSOP.LoaiSoSOPID = _LoaiSoSOP.ID;
                    // For the user named "SupAdmin" the last-editor field is left as it was, both
                    // here and in the update path below.
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin")
                        _MainSOP.LastEditByUserID = CustomSecurity.User.CurUser.ID;
                    _MainSOP.InsertToDB(command);
                }
                catch (Exception exx)
                {
                    // Only SQL Server duplicate-key errors 2627 and 2601 lead to the update; any
                    // other error is rethrown and rolls back the transaction.
                    if (!(exx is SqlException && (((SqlException)exx).Number == 2627 || ((SqlException)exx).Number == 2601))) throw;
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin")
                        _MainSOP.LastEditByUserID = CustomSecurity.User.CurUser.ID;
                    _MainSOP.UpdateToDB(command);
                }

                foreach (DataRow row in _GridDataSource.Rows)
                {
                    // Only rows whose state is Added or Modified are written; rows marked
                    // Unchanged at load or after the last save are skipped.
                    if (row != null && row.RowState != DataRowState.Unchanged)
                    {
                        KhoanMucSOP khoanMucSOP = null;
                        // A row that carries a non-empty Guid ID is an existing entry: it is
                        // fetched from the list, overwritten from the cells and updated.
                        if (row["ID"] is Guid && (Guid)row["ID"] != Guid.Empty)
                        {
                            decimal somoney;
                            int intValue;
                            khoanMucSOP = DanhMucKhoanMucSOP.Instance.GetByID((Guid)row["ID"]);
                            khoanMucSOP.MainSOPID = _MainSOP.ID;
                            if (row["DateGeneral"] is DateTime)
                                khoanMucSOP.DateGeneral = (DateTime)row["DateGeneral"];
                            khoanMucSOP.HoTen = row["HoTen"].ToString();
                            khoanMucSOP.TenThuoc = row["TenThuoc"].ToString();
                            // Numeric cells are parsed from their text; if parsing fails, for
                            // example on an empty cell or "abc", the property keeps its current
                            // value instead of raising an error.
                            if (Decimal.TryParse(row["SLBan"].ToString(), out somoney))
                                khoanMucSOP.SLBan = somoney;
                            khoanMucSOP.ThuocNghiADR = row["ThuocNghiADR"].ToString();
                            if (Int32.TryParse(row["LanSuDung"].ToString(), out intValue))
                                khoanMucSOP.LanSuDung = intValue;
                            khoanMucSOP.HienTuongADR = row["HienTuongADR"].ToString();
                            if (Int32.TryParse(row["LanHienTuong"].ToString(), out intValue))
                                khoanMucSOP.LanHienTuong = intValue;
                            khoanMucSOP.XuLy = row["XuLy"].ToString();
                            khoanMucSOP.UpdateToDB(command);
                        }
                        else
                        {
                            decimal somoney;
                            int intValue;
                            // A row without an ID is a new entry: it gets a new sequential ID and
                            // the next order number for this main record, read through the same
                            // transaction.
                            khoanMucSOP = DanhMucKhoanMucSOP.Instance.NewDoiTuong();
                            khoanMucSOP.ID = CustomGuid.NewSequentialId();

                            khoanMucSOP.MainSOPID = _MainSOP.ID;
                            if (row["DateGeneral"] is DateTime)
                                khoanMucSOP.DateGeneral = (DateTime)row["DateGeneral"];
                            khoanMucSOP.HoTen = row["HoTen"].ToString();
                            khoanMucSOP.TenThuoc = row["TenThuoc"].ToString();
                            if (Decimal.TryParse(row["SLBan"].ToString(), out somoney))
                                khoanMucSOP.SLBan = somoney;
                            khoanMucSOP.ThuocNghiADR = row["ThuocNghiADR"].ToString();
                            if (Int32.TryParse(row["LanSuDung"].ToString(), out intValue))
                                khoanMucSOP.LanSuDung = intValue;
                            khoanMucSOP.HienTuongADR = row["HienTuongADR"].ToString();
                            if (Int32.TryParse(row["LanHienTuong"].ToString(), out intValue))
                                khoanMucSOP.LanHienTuong = intValue;
                            khoanMucSOP.XuLy = row["XuLy"].ToString();
                            khoanMucSOP.ThuTuKhoanMuc = DanhMucKhoanMucSOP.Instance.GetNextThuTuKhoanMuc(command, _MainSOP.ID);
                            khoanMucSOP.InsertToDB(command);
                        }
                    }
                }
                transaction.Commit();
                SetEditState(EditState.Saved);

                // After commit the list is reloaded and the grid is rebound, and AcceptChanges
                // clears all row states so the next save writes only later edits.
                DanhMucKhoanMucSOP.Instance.LoadFromDB();
                gridControlKhoanMucSmall.DataSource = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID).DataView.ToTable();
                _GridDataSource.AcceptChanges();
            }
            catch (SqlException sqlEx)
            {
                // The transaction is rolled back first. If the rollback itself fails while the
                // connection is still set, that failure is thrown instead of the original error.
                try
                {
                    if (transaction != null)
                        transaction.Rollback();
                }
                catch (SqlException exRollback)
                {
                    if (transaction.Connection != null)
                    {
                        throw new CustomException("An exception of type " + exRollback.GetType() +
                          " was encountered while attempting to roll back the transaction.");
                    }
                }

                // SQL errors reach the caller as a CustomException whose message comes from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                try
                {
                    if (transaction != null)
                        transaction.Rollback();
                }
                catch (SqlException exRollback)
                {
                    if (transaction.Connection != null)
                    {
                        throw new CustomException("An exception of type " + exRollback.GetType() +
                          " was encountered while attempting to roll back the transaction.");
                    }
                }

                // A CustomException is passed on unchanged; any other error is rethrown as a plain
                // Exception carrying only its message.
                if (ex is CustomException)
                    throw ex;

                throw new Exception(ex.Message);
            }
            finally
            {
                // The connection is closed on every path, whether the save committed or failed.
                if (connection != null)
                    connection.Close();
            }
        }

        protected override void Print()
        {
            string DiaChi = "";
            string TenantDeNghi = "";
            // Prints the grid under the form title, with DiaChi and TenantDeNghi passed as empty
            // strings.
            PrintWithHeaderAndFooter(true, gridControlKhoanMucSmall, true, true, lblTitle.Text, DiaChi, TenantDeNghi, "", "");
        }

        private void gridViewKhoanMucSmall_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                // Only data rows get a number, one more than their handle, so handle 0 shows "1";
                // negative handles such as the filter and new-item rows keep their default text.
                if (e.RowHandle >= 0)
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
            catch (Exception)
            {
            }
        }

        private void gridViewKhoanMucSmall_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete works only while the grid is editable and the first selected handle is a data
            // row, not the filter row or the new-item row.
            if (e.KeyCode == Keys.Delete
                && gridViewKhoanMucSmall.SelectedRowsCount >= 1
                && gridViewKhoanMucSmall.GetSelectedRows()[0] >= 0
                && gridViewKhoanMucSmall.OptionsBehavior.Editable)
            {
                if (_GridDataSource != null && MessageBox.Show("Bạn có thực sự muốn xóa?", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The selected DataRows are collected before any removal, because removing a
                    // row changes the grid's row handles and selection.
                    DataRow[] cSelectedRows = new DataRow[gridViewKhoanMucSmall.SelectedRowsCount];
                    for (int i = 0; i < gridViewKhoanMucSmall.SelectedRowsCount; i++)
                        cSelectedRows[i] = gridViewKhoanMucSmall.GetDataRow(gridViewKhoanMucSmall.GetSelectedRows()[i]);
                    try
                    {
                        foreach (DataRow selectedRow in cSelectedRows)
                        {
                            // Each row is deleted from the database first and then removed from
                            // the table, which detaches it so Save no longer sees it.
                            DeleteSingleKhoanMucFromDB(selectedRow);
                            _GridDataSource.Rows.Remove(selectedRow);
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
