/*
 * Shows and edits one table of recalled drugs for a single ledger type, backed by one header
 * record and its list of item rows. On load the form finds the header for the ledger type or, if
 * none exists, starts a new one seeded with the default items, then binds a copy of the items to
 * the grid in read-only state. Edit switches the grid to editable if the user has the edit right,
 * and Save writes the header and the new or changed rows in one SQL transaction, then reloads and
 * rebinds. The _LaSoMoi flag set at load decides whether Save inserts everything or only writes
 * changed rows, and AcceptChanges after each bind is what marks rows as already stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;
using GeneralLibs;
using DevExpress.XtraEditors.Controls;
using BasicForms;
using DevExpress.XtraEditors;
using CustomSecurity;
using Lists.SOP;
using CustomControls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Lists;
using DevExpress.XtraPrinting;
using ReportTemplates;

namespace SOP
{
    /// <summary>
    /// Bảng thuốc bị thu hồi 
    /// là sổ có 3 trạng thái: Thêm mới, Ghi sổ, Lưu Nháp
    /// </summary>
    public partial class FrmSOPBangThuocBiThuHoi : FrmSOPBase
    {
        #region ■■■■■■■■■■  Constructors & Init  ■■■■■■■■■■
        // True while this ledger type has no stored header yet and the grid holds the default items.
        private bool _LaSoMoi = false;

        public FrmSOPBangThuocBiThuHoi(LoaiSoSOP loaiSoSOP)
        {
            InitializeComponent();

            // Kept for the load lookup, which finds the header by this type's ID, and for Save,
            // which stamps that ID on the header.
            _LoaiSoSOP = loaiSoSOP;
        }

        /// <summary>
        /// Nguồn dữ liệu cho GridControlKhoanMucBig
        /// </summary>
        protected DataTable _GridDataSource
        {
            get
            {
                // Every bind in this form assigns a DataTable, so the first branch is the one
                // normally taken; a DataView source would yield a new table from ToTable.
                if (gridControlKhoanMucSmall.DataSource is DataTable)
                    return gridControlKhoanMucSmall.DataSource as DataTable;
                else if (gridControlKhoanMucSmall.DataSource is DataView)
                    return (gridControlKhoanMucSmall.DataSource as DataView).ToTable();
                else
                    return null;
            }
        }


        /// <summary>
        /// Các phương thức để xử lý bàn phím
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Exceptions raised while the base class dispatches shortcut keys are shown and
                // logged here; returning false reports the key as not handled.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Thiết lập trạng thái 'Thêm mới': EditState = 1
        ///                    'Ghi sổ': EditState = 2
        ///                    'Lưu Nháp': EditState = 3
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);

                // CreatingNew and Modifying share one layout: saving on, printing and export off,
                // a blank new-item row at the bottom, and all columns editable. Saved reverses it
                // and makes the view read-only.
                switch (editState)
                {
                    case EditState.CreatingNew: // Thêm mới
                    case EditState.Modifying: // Ghi sổ
                        btnPrint.Enabled = false;
                        btnSaveLedger.Enabled = true;
                        btnExportToExcel.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
                        
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = true;
                        // cho lưới khoản mục Big editable
                        foreach (DevExpress.XtraGrid.Columns.GridColumn colKM in gridViewKhoanMucSmall.Columns)
                            colKM.OptionsColumn.AllowEdit = true;
                        break;

                    case EditState.Saved: // Lưu Nháp
                        btnPrint.Enabled = true;
                        btnSaveLedger.Enabled = false;
                        btnExportToExcel.Enabled = true;
                        btnEdit.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
                        
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, a failure here is only shown in a message box and not
                // logged.
                MessageBox.Show("Lỗi khi thay đổi trạng thái sổ: \n" + ex.Message);
            }
        }

        protected override void Edit()
        {
            try
            {
                // Only a Saved ledger can be opened for editing, and only when the current user
                // holds the Edit right for this form's name; otherwise nothing changes.
                if (_EditState == EditState.Saved)
                {
                    // Kiểm tra xem người login có quyền edit hay không?
                    if (User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit))
                    {
                        // Chỉnh sửa: Ghi sổ
                        base.SetEditState(EditState.Modifying);
                        SetEditState(EditState.Modifying);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region ■■■■■■■■■■  Events  ■■■■■■■■■■
        private void FrmEditPhieuKiemKe_Load(object sender, EventArgs e)
        {
            // Skips the database access when the form is hosted in the designer.
            if (this.DesignMode)
                return;

            try
            {
                DanhMucMainSOP danhMucSOPThatBai = DanhMucMainSOP.Instance.GetByLoaiSoSOPID(_LoaiSoSOP.ID);
                DanhMucKhoanMucSOP danhMucKhoanMucSOP = null;
                // No stored header for this type yet: a fresh header is created and the items
                // stored under Guid.Empty serve as the starting rows.
                if (danhMucSOPThatBai.Count == 0)
                {
                    // new
                    _MainSOP = DanhMucMainSOP.Instance.NewDoiTuong();
                    _LaSoMoi = true;
                    // Tạo khoản mục mặc định
                    danhMucKhoanMucSOP = DanhMucKhoanMucSOP.GetByMainSOPID(Guid.Empty);
                }
                else if (danhMucSOPThatBai.Count == 1)
                {
                    _MainSOP = danhMucSOPThatBai[0];
                    danhMucKhoanMucSOP = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID);
                    // An existing header is checked for another user's edit before being marked
                    // Modifying.
                    _MainSOP.CheckBeingEditedByOtherUser();
                    _MainSOP.State = MainSOPState.Modifying;
                }

                // check open the same ledger at this time
                bool sameIsOpened = false;
                // If this ledger is already open elsewhere, loading stops here and the grid stays
                // unbound.
                PreventOpenMultiSameChungTuConcurrency(out sameIsOpened);
                if (sameIsOpened) return;

                gridControlKhoanMucSmall.DataSource = danhMucKhoanMucSOP.DataView.ToTable();
                // Marks every loaded row Unchanged, so the first Save writes only rows the user
                // adds or edits, unless the ledger is new.
                _GridDataSource.AcceptChanges();

                SetEditState(EditState.Saved);
                SetNumberDisplayFormat();

                // Widens the row indicator so the row numbers drawn by the CustomDrawRowIndicator
                // handler fit.
                gridViewKhoanMucSmall.IndicatorWidth = 40;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region ■■■■■■■■■■  Thông tin đầy đủ  ■■■■■■■■■■
        /// <summary>
        /// Kiểm tra thông tin đầy đủ?
        /// </summary>
        /// <returns>Đầy đủ hay không đầy đủ</returns>
        protected override bool CheckFullInfo()
        {
            // No validation is done, so any row content, including blank cells, reaches Save.
            return true;
        }
        #endregion

        #region ■■■■■■■■■■  Save - Ghi sổ  ■■■■■■■■■■
        /// <summary>
        /// Save - Ghi sổ
        /// </summary>
        protected override void Save()
        {
            // The header and every item write share this one connection, transaction and command,
            // so a failure anywhere rolls back the whole save.
            using (SqlConnection connection = new SqlConnection(LocalSettings.ConnectString))
            {
                SqlTransaction transaction = null;
                try
                {
                    connection.Open();

                    transaction = connection.BeginTransaction();

                    SqlCommand cmd = connection.CreateCommand();
                    cmd.Transaction = transaction;

                    // Insert is tried first and, unless the ledger is new, an exception from it falls
                    // through to UpdateToDB on the same command and transaction, so an existing
                    // header row is written by update rather than insert.
                    try
                    {
                        if (_MainSOP.ID == Guid.Empty)
                            _MainSOP.ID = CustomGuid.NewSequentialId();
                        _MainSOP.LoaiSoSOPID = _LoaiSoSOP.ID;

                        // Saves by the user named SupAdmin leave LastEditByUserID as it was.
                        if (User.CurUser.UserName != "SupAdmin")
                            _MainSOP.LastEditByUserID = User.CurUser.ID;

                        _MainSOP.InsertToDB(cmd);
                    }
                    catch (Exception)
                    {
                        // For a new ledger there is no stored row to update, so an insert failure
                        // is passed on and the transaction is rolled back.
                        if (_LaSoMoi)
                            throw;

                        if (User.CurUser.UserName != "SupAdmin")
                            _MainSOP.LastEditByUserID = User.CurUser.ID;

                        _MainSOP.UpdateToDB(cmd);
                    }


                    // Save khoản mục: hoặc xóa tất, hoặc lưu mới 
                    // do giá trị Filter cho lên gridview khi save xong sẽ thay đổi giá trị datasource 
                    // và không biết thay đổi nào đã lưu nên không hiệu quả, nên làm theo hướng lưu tất
                    foreach (DataRow row in _GridDataSource.Rows)
                    {
                        // Only rows that are Added or Modified are written; Unchanged rows are
                        // skipped unless the ledger is new, which depends on AcceptChanges having
                        // been called after each load and save.
                        if (row == null || (row.RowState == DataRowState.Unchanged && !_LaSoMoi)) continue;

                        KhoanMucSOP itemKM = null;
                        // Reached only for an existing ledger and a row with a non-empty Guid ID,
                        // which is a stored item, so it is fetched and updated in place. New rows
                        // from the grid's new-item row, and all rows of a new ledger including the
                        // seeded defaults, go to the insert branch and get fresh IDs under this
                        // header.
                        if (!_LaSoMoi && row["ID"] is Guid && ((Guid)row["ID"] != Guid.Empty))
                        {
                            decimal temp = 0;
                            itemKM = DanhMucKhoanMucSOP.Instance.GetByID((Guid)row["ID"]);
                            itemKM.MainSOPID = _MainSOP.ID;
                            // A DBNull date is skipped, leaving the item's previous date as it
                            // was.
                            if (row["DateGeneral"] is DateTime)
                                itemKM.DateGeneral = (DateTime)row["DateGeneral"];
                            itemKM.TenThuoc = row["TenThuoc"].ToString();
                            // Parsing goes through the cell's text: "12" gives 12, while an empty
                            // or non-numeric cell leaves the stored quantity unchanged.
                            if (decimal.TryParse(row["SLThuHoi"].ToString(), out temp))
                                itemKM.SLThuHoi = temp;
                            itemKM.SoHoaDon = row["SoHoaDon"].ToString();
                            itemKM.LyDo = row["LyDo"].ToString();
                            itemKM.NguoiThuHoi_ChuKy = row["NguoiThuHoi_ChuKy"].ToString();

                            itemKM.UpdateToDB(cmd);
                        }
                        else
                        {
                            // The insert path fills the same fields from the row as the update
                            // path, so any new column must be copied in both places.
                            decimal temp = 0;
                            itemKM = DanhMucKhoanMucSOP.Instance.NewDoiTuong();
                            itemKM.ID = CustomGuid.NewSequentialId();
                            itemKM.MainSOPID = _MainSOP.ID;
                            if (row["DateGeneral"] is DateTime)
                                itemKM.DateGeneral = (DateTime)row["DateGeneral"];
                            itemKM.TenThuoc = row["TenThuoc"].ToString();
                            if (decimal.TryParse(row["SLThuHoi"].ToString(), out temp))
                                itemKM.SLThuHoi = temp;
                            itemKM.SoHoaDon = row["SoHoaDon"].ToString();
                            itemKM.LyDo = row["LyDo"].ToString();
                            itemKM.NguoiThuHoi_ChuKy = row["NguoiThuHoi_ChuKy"].ToString();

                            // The sequence number is fetched through the transaction's own
                            // command, once per inserted row.
                            itemKM.ThuTuKhoanMuc = DanhMucKhoanMucSOP.Instance.GetNextThuTuKhoanMuc(cmd, _MainSOP.ID);

                            itemKM.InsertToDB(cmd);
                        }
                    }

                    transaction.Commit();
                    // Cleared only after commit, so the next Save takes the update path for the
                    // header and skips unchanged rows.
                    _LaSoMoi = false;

                    SetEditState(EditState.Saved);

                    // The whole item list is reloaded and rebound, so the grid shows the stored
                    // IDs and sequence numbers, and AcceptChanges resets all rows to Unchanged.
                    DanhMucKhoanMucSOP.Instance.LoadFromDB();
                    gridControlKhoanMucSmall.DataSource = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID).DataView.ToTable();
                    _GridDataSource.AcceptChanges();
                }
                catch (SqlException ex)
                {
                    try
                    {
                        if (transaction != null)
                            transaction.Rollback();
                    }
                    catch (SqlException exRoll)
                    {
                        // A rollback that itself fails while the transaction still has a
                        // connection is reported in place of the original error; otherwise the
                        // original SQL error is rethrown below.
                        if (transaction.Connection != null)
                        {
                            throw new CustomException(
                                "An exception of type " + exRoll.GetType() +
                                " was encountered while attempting to roll back the transaction.");
                        }
                    }

                    // The SQL error is turned into the CustomException text that
                    // GetSqlExceptionMessage builds.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    try
                    {
                        if (transaction != null)
                            transaction.Rollback();
                    }
                    catch (SqlException exRoll)
                    {
                        if (transaction.Connection != null)
                        {
                            throw new CustomException(
                                "An exception of type " + exRoll.GetType() +
                                " was encountered while attempting to roll back the transaction.");
                        }
                    }

                    // CustomException instances are rethrown as they are; any other exception is
                    // rewrapped keeping only its message.
                    if (ex is CustomException)
                        throw ex;
                    else
                        throw new Exception(ex.Message);
                }
            }
        }
        #endregion

        #region ■■■■■■■■■■  Print  ■■■■■■■■■■
        /// <summary>
        /// Chỉ in khi đang lưu nháp
        /// </summary>
        protected override void Print()
        {
            string filter = "";
            string printOption = "";
            // The grid itself is printed with this title, with empty filter and option text. The
            // button is enabled only in the Saved state.
            base.PrintWithHeaderAndFooter(true, this.gridControlKhoanMucSmall, true, true,
                "BẢNG THÔNG BÁO THUỐC BỊ THU HỒI", filter, printOption, "", "");
        }
        #endregion

        #region ■■■■■■■■■■  Custom  ■■■■■■■■■■
        private void gridViewKhoanMucSmall_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                // Data rows are numbered from 1 (handle 0 shows "1"); negative handles such as the
                // auto filter and new-item rows keep their default text.
                if (e.RowHandle >= 0)
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
            catch (Exception) { }
        }

        private void gridViewKhoanMucSmall_KeyUp(object sender, KeyEventArgs e)
        {
            // Acts only while the view is editable, which is in the CreatingNew and Modifying
            // states, and only when the first selected handle is a real data row rather than a
            // special row.
            if (e.KeyCode == Keys.Delete
                && gridViewKhoanMucSmall.SelectedRowsCount >= 1 && gridViewKhoanMucSmall.GetSelectedRows()[0] >= 0
                && gridViewKhoanMucSmall.OptionsBehavior.Editable)
            {
                if (_GridDataSource != null)
                {
                    if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Cảnh báo",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // All selected DataRows are collected before any removal, since removing
                        // rows shifts the grid's row handles and selection.
                        DataRow[] rowsToDel = new DataRow[gridViewKhoanMucSmall.SelectedRowsCount];
                        for (int i = 0; i < gridViewKhoanMucSmall.SelectedRowsCount; i++)
                            rowsToDel[i] = gridViewKhoanMucSmall.GetDataRow(gridViewKhoanMucSmall.GetSelectedRows()[i]);
                        try
                        {
                            foreach (DataRow row in rowsToDel)
                            {
                                DeleteSingleKhoanMucFromDB(row); // xóa theo id khoản mục
                                // Rows.Remove takes the row out of the table entirely instead of
                                // marking it Deleted, so Save never sees it.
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
