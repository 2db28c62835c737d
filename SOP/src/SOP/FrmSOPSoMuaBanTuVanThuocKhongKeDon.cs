/*
 * Shows and edits a purchase-and-sale register (header plus line items) for one medicine chosen in
 * a dropdown, under the register type given at construction. Picking a medicine in cmbMaHang loads
 * the header for that register type and medicine into the inherited _MainSOP and binds a DataTable
 * copy of its line items to the grid. Edit switches the grid to editable, and Save writes the
 * header and every added or modified row in one SQL transaction, then marks the rows accepted. The
 * Delete key removes selected rows from the database at once, outside that transaction. A static
 * field keeps a single open instance, which is cleared when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Lists.SOP;

namespace SOP {
    /// <summary>
    /// Derives from FrmSOPBase, which supplies the buttons, _EditState, _MainSOP and _LoaiSoSOP
    /// used here, and whose Edit, Save, Print, CheckFullInfo and SetEditState hooks are overridden
    /// below.
    /// </summary>
    public class FrmSOPSoMuaBanTuVanThuocKhongKeDon : FrmSOPBase {
        /// <summary>
        /// Its DataSource is replaced with a new DataTable each time a medicine is chosen, so code
        /// should read rows through _GridDataSource rather than keep a reference to an older table.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gridControlKhoanMucSmall;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewKhoanMucSmall;
        private GridColumn colLyDo;
        private GridColumn coLSLMua;
        private GridColumn colSoKSHanDung;
        private GridColumn colDateGeneral;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit txtTenThuocHamLuong;
        private DevExpress.XtraEditors.TextEdit txtDonViTinh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// ValueColumn is set to ID in Load, so EditValue holds the medicine's Guid. DisplayColumn
        /// is Ma, so Text holds the code that Print, KeyPress and EditValueChanged look the
        /// medicine up by.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbMaHang;
        private GridColumn colNSX;
        private GridColumn colSLBan;
        private GridColumn colChatLuongCamQuan;
        private GridColumn colNote;
        private Label label1;
        protected DevExpress.XtraEditors.LabelControl labelControl1;

        /// <summary>
        /// Shared by every caller of InstanceSingleTon. It is set there and reset to null only by
        /// the FormClosed handler.
        /// </summary>
        private static FrmSOPSoMuaBanTuVanThuocKhongKeDon aForm = null;

        /// <summary>
        /// Only one instance of the form exists at a time. The same form is returned until it is
        /// closed, even if a different loaiSoSOP is passed in.
        /// </summary>
        public static FrmSOPSoMuaBanTuVanThuocKhongKeDon InstanceSingleTon(LoaiSoSOP loaiSoSOP) {
            if (aForm == null) { aForm = new FrmSOPSoMuaBanTuVanThuocKhongKeDon(loaiSoSOP); }
            return aForm;
        }

        /// <summary>
        /// The instance is cleared on close so that the next request builds a new form.
        /// </summary>
        private void FrmSOPSoMuaBanTuVanThuocKhongKeDon_FormClosed(object sender, FormClosedEventArgs e) {
            aForm = null;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// _LoaiSoSOP is stored after InitializeComponent. EditValueChanged and Save use it to find
        /// and tag the header.
        /// </summary>
        public FrmSOPSoMuaBanTuVanThuocKhongKeDon(LoaiSoSOP loaiSoSOP) {
            InitializeComponent();
            this._LoaiSoSOP = loaiSoSOP;
        }

        /// <summary>
        /// Load, Save and the Delete handler all go through this property. Load and
        /// EditValueChanged always bind a DataTable, so in practice the first branch returns the
        /// live bound table, and null means nothing is bound yet.
        /// </summary>
        protected DataTable _GridDataSource {
            get {
                if (gridControlKhoanMucSmall.DataSource is DataTable) return gridControlKhoanMucSmall.DataSource as DataTable;
                // ToTable builds a new table, so changes to the returned table do not reach a grid
                // that is bound to a DataView.
                if (gridControlKhoanMucSmall.DataSource is DataView) return (gridControlKhoanMucSmall.DataSource as DataView).ToTable();
                return null;
            }
        }

        /// <summary>
        /// Exceptions from keyboard shortcut handlers are shown and logged here instead of escaping
        /// the message loop. Returning false lets the key be processed normally.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            try {
                return base.ProcessCmdKey(ref msg, keyData);
            } catch (Exception exc) {
                FrmExceptionNotifier.ShowAndLog(exc);
                return false;
            }
        }

        /// <summary>
        /// The state is stored first, then the base class runs, then the buttons and grid are set
        /// for the state. States other than the three listed leave the buttons as the base left
        /// them. Errors are shown in a message box and are not rethrown.
        /// </summary>
        protected override void SetEditState(EditState editState) {
            try {
                this._EditState = editState;
                base.SetEditState(editState);
                switch (editState) {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        this.btnPrint.Enabled = false;
                        this.btnSaveLedger.Enabled = true;
                        this.btnExportToExcel.Enabled = false;
                        this.btnEdit.Enabled = false;
                        this.btnSaveLedger.ImageIndex = 0;
                        // The bottom new-item row is where the user types new line items. Those
                        // rows have no ID, so Save inserts them.
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = true;
                        // Every column is reopened for editing here. The OLD_SAVED branch turns
                        // off editing for the whole view instead of per column.
                        foreach (GridColumn col in gridViewKhoanMucSmall.Columns) { col.OptionsColumn.AllowEdit = true; }
                        break;
                    case EditState.Saved:
                        this.btnPrint.Enabled = true;
                        this.btnSaveLedger.Enabled = false;
                        this.btnExportToExcel.Enabled = true;
                        this.btnEdit.Enabled = true;
                        this.btnSaveLedger.ImageIndex = 1;
                        // Removing the new-item row and making the view read-only together stop
                        // any typing while the register is saved.
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = false;
                        break;
                }
                // Name, strength and unit are always read-only in every state, because they are
                // filled only from the chosen medicine.
                txtDonViTinh.Properties.ReadOnly = true;
                txtTenThuocHamLuong.Properties.ReadOnly = true;
            } catch (Exception ex) {
                MessageBox.Show("Lỗi khi thay đổi trạng thái sổ: \n" + ex.Message);
            }
        }

        /// <summary>
        /// Does nothing, with no message, unless the form is in Saved state and the current user
        /// has the Edit right for this form's Name.
        /// </summary>
        protected override void Edit() {
            try {
                if (this._EditState == EditState.Saved && User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit)) {
                    // The base state is set first, and then this override adjusts the buttons and
                    // the grid for the editable state.
                    base.SetEditState(EditState.Modifying);
                    this.SetEditState(EditState.Modifying);
                }
            } catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }

        /// <summary>
        /// Fills the medicine dropdown with items currently in use, sets its columns and search
        /// mode, and binds a starting table to the grid. It ends in Saved state, so the user must
        /// choose a medicine and press Edit before typing rows.
        /// </summary>
        private void FrmEditPhieuKiemKe_Load(object sender, EventArgs e) {
            if (this.DesignMode) { return; }
            try {
                cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                cmbMaHang.PopupWidth = 550;
                cmbMaHang.PopupHeight = 200;
                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbMaHang.AddVisibleColumn("Ten", "Tên", 150, 2);
                cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                cmbMaHang.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);

                // Number search in the dropdown follows a global configuration switch, with any
                // value other than DuocPhep turning it off.
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep) cmbMaHang.SearchWithNumber = true;
                else cmbMaHang.SearchWithNumber = false;

                DanhMucKhoanMucSOP danhMucKhoanMucSOP = null;
                // The table fetched for Guid.Empty is what the grid starts with before any
                // medicine is chosen, and it gives the grid its column layout.
                danhMucKhoanMucSOP = DanhMucKhoanMucSOP.GetByMainSOPID(Guid.Empty);


                bool canEditResult;
                PreventOpenMultiSameChungTuConcurrency(out canEditResult);
                // When the concurrency check reports true, loading stops before the grid is bound
                // and before the edit state is set.
                if (canEditResult) return;

                gridControlKhoanMucSmall.DataSource = danhMucKhoanMucSOP.DataView.ToTable();
                // The empty table is marked Unchanged so that Save has nothing to write until the
                // user adds rows.
                this._GridDataSource.AcceptChanges();
                // Starting in Saved state keeps the grid read-only and enables Print and Edit, as
                // set in SetEditState.
                this.SetEditState(EditState.Saved);
                this.SetNumberDisplayFormat();

                // The wider indicator leaves room for the row numbers drawn in
                // gridViewKhoanMucSmall_CustomDrawRowIndicator.
                gridViewKhoanMucSmall.IndicatorWidth = 40;
            } catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }

        /// <summary>
        /// Only the medicine selection is checked. Grid cells are not validated here, and Save
        /// reads their numeric cells through TryParse.
        /// </summary>
        protected override bool CheckFullInfo() {
            // An empty Guid counts as no selection. The method throws instead of returning false,
            // so callers must catch the exception.
            if (!(this.cmbMaHang.EditValue is Guid) || (Guid)this.cmbMaHang.EditValue == Guid.Empty) {
                this.cmbMaHang.Focus();
                throw new CustomException("Phải chọn thuốc để phần mềm mở đúng sổ", ExceptionType.GeneralUserError);
            }
            return true;
        }

        /// <summary>
        /// Opens its own connection, writes the header and then each changed line item through one
        /// command bound to one transaction, and commits. Any failure rolls back and is rethrown,
        /// and the connection is closed in finally on both paths.
        /// </summary>
        protected override void Save() {
            SqlConnection sqlConn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction sqlTrans = null;
            try {
                sqlConn.Open();
                sqlTrans = sqlConn.BeginTransaction();
                SqlCommand sqlComm = sqlConn.CreateCommand();
                sqlComm.Transaction = sqlTrans;

                // CheckFullInfo runs inside the try after the transaction has begun, so its
                // exception (no medicine chosen) goes through the rollback path below rather than
                // leaving the transaction open.
                this.CheckFullInfo();
                //***********
                try { //Insert new
                    // A header loaded in EditValueChanged keeps its stored ID, so the insert below
                    // hits a duplicate key and control moves to the update branch. Only a new
                    // header gets a fresh sequential ID.
                    if (this._MainSOP.ID == Guid.Empty) this._MainSOP.ID = CustomGuid.NewSequentialId();
                    this._MainSOP.LoaiSoSOPID = this._LoaiSoSOP.ID;
                    // The SupAdmin account never overwrites LastEditByUserID, so the last ordinary
                    // user to edit stays recorded.
                    if (User.CurUser.UserName != "SupAdmin") this._MainSOP.LastEditByUserID = User.CurUser.ID;
                    this._MainSOP.VatTuHangHoaID = (Guid)this.cmbMaHang.EditValue;
                    this._MainSOP.InsertToDB(sqlComm);
                } catch (Exception exc) {//Update
                    // 2627 and 2601 are SQL Server's duplicate-key numbers for a unique constraint
                    // and a unique index. Any other error is rethrown to the outer handlers, which
                    // roll back. For example, re-saving an existing header raises 2627, and the
                    // header is then updated.
                    if (!(exc is SqlException && (((SqlException)exc).Number == 2627 || ((SqlException)exc).Number == 2601))) throw;
                    if (User.CurUser.UserName != "SupAdmin") this._MainSOP.LastEditByUserID = User.CurUser.ID;
                    // The update uses the same command, so it runs inside the same transaction as
                    // the line items that follow.
                    this._MainSOP.UpdateToDB(sqlComm);
                }
                //***********
                foreach (DataRow rowData in this._GridDataSource.Rows) {
                    // Only added or modified rows are written. This relies on AcceptChanges having
                    // been called after loading and after each successful save, which marks every
                    // row Unchanged.
                    if (rowData == null || rowData.RowState == DataRowState.Unchanged) continue;
                    KhoanMucSOP danhMucKhoanMucSOP = null;
                    // A row with a non-empty Guid ID came from the database and is updated. A row
                    // with a missing or empty ID was typed into the new-item row and is inserted.
                    if (rowData["ID"] is Guid && (Guid)rowData["ID"] != Guid.Empty) {//update
                        decimal SLMuaDecimal = 0;
                        // The stored item is reloaded by its ID, and only the grid's columns are
                        // copied onto it, so fields without a grid column keep their stored
                        // values.
                        danhMucKhoanMucSOP = DanhMucKhoanMucSOP.Instance.GetByID((Guid)rowData["ID"]);
                        danhMucKhoanMucSOP.MainSOPID = this._MainSOP.ID;
                        // A cell that does not hold a DateTime, such as DBNull, leaves DateGeneral
                        // as it was on the object.
                        if (rowData["DateGeneral"] is DateTime) danhMucKhoanMucSOP.DateGeneral = (DateTime)rowData["DateGeneral"];
                        danhMucKhoanMucSOP.LyDo = rowData["LyDo"].ToString();
                        // If the cell is blank or not a number, TryParse fails and SLMua keeps its
                        // value from the loaded object. The same applies to SLBan below.
                        if (decimal.TryParse(rowData["SLMua"].ToString(), out SLMuaDecimal)) danhMucKhoanMucSOP.SLMua = SLMuaDecimal;
                        danhMucKhoanMucSOP.SoKSHanDung = rowData["SoKSHanDung"].ToString();
                        danhMucKhoanMucSOP.NSX = rowData["NSX"].ToString();
                        if (decimal.TryParse(rowData["SLBan"].ToString(), out SLMuaDecimal)) danhMucKhoanMucSOP.SLBan = SLMuaDecimal;
                        danhMucKhoanMucSOP.ChatLuongCamQuan = rowData["ChatLuongCamQuan"].ToString();
                        danhMucKhoanMucSOP.Note = rowData["Note"].ToString();
                        danhMucKhoanMucSOP.UpdateToDB(sqlComm);
                    } else {//insert new
                        decimal SLMuaDecimal = 0;
                        danhMucKhoanMucSOP = DanhMucKhoanMucSOP.Instance.NewDoiTuong();
                        // Each inserted item gets its own sequential ID and is tied to the header
                        // saved above through MainSOPID.
                        danhMucKhoanMucSOP.ID = CustomGuid.NewSequentialId();
                        danhMucKhoanMucSOP.MainSOPID = this._MainSOP.ID;
                        if (rowData["DateGeneral"] is DateTime) danhMucKhoanMucSOP.DateGeneral = (DateTime)rowData["DateGeneral"];
                        danhMucKhoanMucSOP.LyDo = rowData["LyDo"].ToString();
                        if (decimal.TryParse(rowData["SLMua"].ToString(), out SLMuaDecimal)) danhMucKhoanMucSOP.SLMua = SLMuaDecimal;
                        danhMucKhoanMucSOP.SoKSHanDung = rowData["SoKSHanDung"].ToString();
                        danhMucKhoanMucSOP.NSX = rowData["NSX"].ToString();
                        if (decimal.TryParse(rowData["SLBan"].ToString(), out SLMuaDecimal)) danhMucKhoanMucSOP.SLBan = SLMuaDecimal;
                        danhMucKhoanMucSOP.ChatLuongCamQuan = rowData["ChatLuongCamQuan"].ToString();
                        danhMucKhoanMucSOP.Note = rowData["Note"].ToString();
                        // The order number is read through the transaction's own command, so rows
                        // inserted earlier in this same loop are counted. For example, two new
                        // rows after an existing 3 could get 4 and 5, depending on
                        // GetNextThuTuKhoanMuc.
                        danhMucKhoanMucSOP.ThuTuKhoanMuc = DanhMucKhoanMucSOP.Instance.GetNextThuTuKhoanMuc(sqlComm, this._MainSOP.ID);
                        danhMucKhoanMucSOP.InsertToDB(sqlComm);
                    }
                }
                // The edit state is switched and the rows are accepted only after Commit succeeds.
                // If the commit throws, the rows stay marked as changed, and a later save sends
                // them again.
                sqlTrans.Commit();
                this.SetEditState(EditState.Saved);
                this._GridDataSource.AcceptChanges();
            } catch (SqlException sqlException) {
                try {
                    if (sqlTrans != null) sqlTrans.Rollback();
                } catch (SqlException exRollback) {
                    // A rollback error is reported only while the transaction still has a
                    // connection. Otherwise the original error is reported by the line below.
                    if (sqlTrans.Connection != null) {
                        throw new CustomException("An exception of type " + exRollback.GetType() + " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
            } catch (Exception exc) {
                try {
                    if (sqlTrans != null) sqlTrans.Rollback();
                } catch (SqlException exRollback) {
                    if (sqlTrans.Connection != null)
                        throw new CustomException("An exception of type " + exRollback.GetType() + " was encountered while attempting to roll back the transaction.");
                }
                if (exc is CustomException) throw exc;
                throw new Exception(exc.Message);
            } finally {
                // Closing here runs after commit or rollback, so the connection is released on
                // every path out of the try.
                sqlConn.Close();
            }
        }

        /// <summary>
        /// Needs a non-empty Guid selection. The header lines combine the medicine's name, strength
        /// and unit, and the inherited PrintWithHeaderAndFooter prints the grid under the fixed
        /// title.
        /// </summary>
        protected override void Print() {
            if (this.cmbMaHang.EditValue == null || !(this.cmbMaHang.EditValue is Guid) || (Guid)this.cmbMaHang.EditValue == Guid.Empty) {
                MessageBox.Show("Chưa chọn mã hàng");
                this.cmbMaHang.Focus();
            } else {
                // The medicine is looked up again by the typed code rather than by EditValue. If
                // the lookup finds nothing, nothing is printed and no message is shown.
                VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                if (vatTuHangHoa != null) {
                    string infoTenThuocHamLuong = "Tên thuốc, hàm lượng: " + vatTuHangHoa.Ten + ", " + vatTuHangHoa.HamLuong;
                    string infoDonViTinh = "Đơn vị tính:" + vatTuHangHoa.DonViTinh;
                    this.PrintWithHeaderAndFooter(true, gridControlKhoanMucSmall, true, true, "SỔ MUA BÁN", infoTenThuocHamLuong, infoDonViTinh, "", "");
                }
            }
        }

        private void gridViewKhoanMucSmall_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e) {
            try {
                // The row indicator shows a 1-based number (row handle 0 shows "1"). Negative
                // handles, such as the new-item and auto-filter rows, keep their default text.
                if (e.RowHandle >= 0) e.Info.DisplayText = (e.RowHandle + 1).ToString();
            } catch (Exception exc) { }
        }

        /// <summary>
        /// Handles the Delete key on the grid. After a Yes answer, each selected row is deleted
        /// from the database and removed from the bound table.
        /// </summary>
        private void gridViewKhoanMucSmall_KeyUp(object sender, KeyEventArgs e) {
            try {
                int gridViewFocusRow = gridViewKhoanMucSmall.GetSelectedRows()[0];
            } catch (Exception exc) { }
            // Delete works only while the grid is editable, that is in the NOT_SAVED states, and
            // only when a real data row, with a handle of 0 or more, is selected.
            if (e.KeyCode == Keys.Delete && gridViewKhoanMucSmall.SelectedRowsCount >= 1 && gridViewKhoanMucSmall.GetSelectedRows()[0] >= 0 && gridViewKhoanMucSmall.OptionsBehavior.Editable) {
                if (this._GridDataSource == null) return;
                if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    // The selected DataRows are collected before any removal, because removing
                    // rows shifts the handles that GetSelectedRows returns.
                    DataRow[] selectedRows = new DataRow[gridViewKhoanMucSmall.SelectedRowsCount];
                    // GetDataRow maps each selected row handle to the DataRow behind it in the
                    // bound table.
                    for (int i = 0; i < gridViewKhoanMucSmall.SelectedRowsCount; i++) { selectedRows[i] = gridViewKhoanMucSmall.GetDataRow(gridViewKhoanMucSmall.GetSelectedRows()[i]); }
                    try {
                        foreach (DataRow rowData in selectedRows) {
                            // Each row is deleted from the database at once, outside the Save
                            // transaction, and then removed from the grid's table.
                            DeleteSingleKhoanMucFromDB(rowData);
                            // Rows.Remove takes the row out of the table completely rather than
                            // marking it Deleted, so Save's loop never sees it again.
                            this._GridDataSource.Rows.Remove(rowData);
                        }
                    } finally {
                    }
                }
            }
        }

        /// <summary>
        /// Only the Enter key is acted on. An unknown code leaves the name and unit boxes as they
        /// were, and errors are shown and logged.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                if (e.KeyChar == '\r') {
                    // Enter fills name, strength and unit from the typed code, the same way as
                    // EditValueChanged, but without reloading the register.
                    VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                    if (vatTuHangHoa != null) {
                        this.txtTenThuocHamLuong.EditValue = vatTuHangHoa.Ten + ", " + vatTuHangHoa.HamLuong;
                        this.txtDonViTinh.EditValue = vatTuHangHoa.DonViTinh;
                    }
                }
            } catch (Exception exc) {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Runs each time the dropdown value changes and sets _MainSOP and the grid's table for the
        /// chosen medicine. If the typed code matches no medicine in use, nothing changes.
        /// Exceptions here are not caught in this method.
        /// </summary>
        private void cmbMaHang_EditValueChanged(object sender, EventArgs e) {

            VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (vatTuHangHoa != null) {
                this.txtTenThuocHamLuong.EditValue = vatTuHangHoa.Ten + ", " + vatTuHangHoa.HamLuong;
                this.txtDonViTinh.EditValue = vatTuHangHoa.DonViTinh;

                // The lookup is keyed by the register type stored in the constructor together with
                // the chosen medicine.
                DanhMucMainSOP danhMucMainSOP = DanhMucMainSOP.Instance.GetByLoaiSoSOPID_VatTuHangHoaID(this._LoaiSoSOP.ID, vatTuHangHoa.ID);
                // The register is opened only when exactly one header exists for this register
                // type and medicine. The header is checked for another user's edit lock before it
                // is marked BlockedForEdit. With no match, or more than one, a new empty header
                // and grid are used.
                if (danhMucMainSOP.Count == 1) {
                    // From here on Save works on this loaded header, so its ID is kept and the
                    // header is updated rather than inserted.
                    this._MainSOP = danhMucMainSOP[0];
                    DanhMucKhoanMucSOP danhMucKhoanMucSOP = DanhMucKhoanMucSOP.GetByMainSOPID(this._MainSOP.ID);
                    this._MainSOP.CheckBeingEditedByOtherUser();
                    this._MainSOP.State = MainSOPState.Modifying;
                    gridControlKhoanMucSmall.DataSource = danhMucKhoanMucSOP.DataView.ToTable();
                } else {
                    this._MainSOP = DanhMucMainSOP.Instance.NewDoiTuong();
                    DanhMucKhoanMucSOP danhMucKhoanMucSOP = DanhMucKhoanMucSOP.GetByMainSOPID(Guid.Empty);
                    gridControlKhoanMucSmall.DataSource = danhMucKhoanMucSOP.DataView.ToTable();
                }
                // Print is enabled whenever at least one header was found, whatever the current
                // edit state.
                if (danhMucMainSOP.DataView.Count > 0) this.btnPrint.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the handlers: row numbering and Delete on the grid,
        /// value change and Enter on the dropdown, and Load and FormClosed on the form. It runs in
        /// the constructor before _LoaiSoSOP is set.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSOPSoMuaBanTuVanThuocKhongKeDon));
            this.gridControlKhoanMucSmall = new DevExpress.XtraGrid.GridControl();
            this.gridViewKhoanMucSmall = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDateGeneral = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLyDo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coLSLMua = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoKSHanDung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNSX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSLBan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChatLuongCamQuan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTenThuocHamLuong = new DevExpress.XtraEditors.TextEdit();
            this.txtDonViTinh = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbMaHang = new CustomControls.MultiSearchDropDown();
            this.label1 = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMucSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMucSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenThuocHamLuong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonViTinh.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 538);
            this.divBottom.Size = new System.Drawing.Size(1003, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(1000, 24);
            this.lblTitle.Tag = "SoMuaBanTuVanThuocKhongKeDon";
            this.lblTitle.Text = "SỔ MUA BÁN";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(12, 556);
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(81, 556);
            this.btnExportToExcel.Visible = false;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(789, 556);
            this.toolTipShortCut.SetToolTip(this.btnEdit, "Phím tắt: F4");
            // 
            // btnSaveLedger
            // 
            this.btnSaveLedger.Location = new System.Drawing.Point(856, 556);
            this.toolTipShortCut.SetToolTip(this.btnSaveLedger, "Phím tắt: F6");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(925, 556);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // printableComponentLink
            // 
            // 
            // printableComponentLink.ImageCollection
            // 
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            // 
            // gridControlKhoanMucSmall
            // 
            this.gridControlKhoanMucSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlKhoanMucSmall.Location = new System.Drawing.Point(12, 141);
            this.gridControlKhoanMucSmall.MainView = this.gridViewKhoanMucSmall;
            this.gridControlKhoanMucSmall.Name = "gridControlKhoanMucSmall";
            this.gridControlKhoanMucSmall.Size = new System.Drawing.Size(976, 400);
            this.gridControlKhoanMucSmall.TabIndex = 2097;
            this.gridControlKhoanMucSmall.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewKhoanMucSmall});
            // 
            // gridViewKhoanMucSmall
            // 
            this.gridViewKhoanMucSmall.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDateGeneral,
            this.colLyDo,
            this.coLSLMua,
            this.colSoKSHanDung,
            this.colNSX,
            this.colSLBan,
            this.colChatLuongCamQuan,
            this.colNote});
            this.gridViewKhoanMucSmall.GridControl = this.gridControlKhoanMucSmall;
            this.gridViewKhoanMucSmall.Name = "gridViewKhoanMucSmall";
            this.gridViewKhoanMucSmall.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewKhoanMucSmall.OptionsView.ShowAutoFilterRow = true;
            this.gridViewKhoanMucSmall.OptionsView.ShowGroupPanel = false;
            this.gridViewKhoanMucSmall.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewKhoanMucSmall_CustomDrawRowIndicator);
            this.gridViewKhoanMucSmall.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewKhoanMucSmall_KeyUp);
            // 
            // colDateGeneral
            // 
            this.colDateGeneral.Caption = "Ngày tháng năm";
            this.colDateGeneral.FieldName = "DateGeneral";
            this.colDateGeneral.Name = "colDateGeneral";
            this.colDateGeneral.Visible = true;
            this.colDateGeneral.VisibleIndex = 0;
            this.colDateGeneral.Width = 87;
            // 
            // colLyDo
            // 
            this.colLyDo.Caption = "Lý do mua bán";
            this.colLyDo.FieldName = "LyDo";
            this.colLyDo.Name = "colLyDo";
            this.colLyDo.Visible = true;
            this.colLyDo.VisibleIndex = 1;
            this.colLyDo.Width = 196;
            // 
            // coLSLMua
            // 
            this.coLSLMua.Caption = "Số lượng mua";
            this.coLSLMua.FieldName = "SLMua";
            this.coLSLMua.Name = "coLSLMua";
            this.coLSLMua.Visible = true;
            this.coLSLMua.VisibleIndex = 2;
            this.coLSLMua.Width = 73;
            // 
            // colSoKSHanDung
            // 
            this.colSoKSHanDung.Caption = "Số KS Hạn dùng";
            this.colSoKSHanDung.FieldName = "SoKSHanDung";
            this.colSoKSHanDung.Name = "colSoKSHanDung";
            this.colSoKSHanDung.Visible = true;
            this.colSoKSHanDung.VisibleIndex = 3;
            this.colSoKSHanDung.Width = 87;
            // 
            // colNSX
            // 
            this.colNSX.Caption = "Nơi sản xuất";
            this.colNSX.FieldName = "NSX";
            this.colNSX.Name = "colNSX";
            this.colNSX.Visible = true;
            this.colNSX.VisibleIndex = 4;
            this.colNSX.Width = 124;
            // 
            // colSLBan
            // 
            this.colSLBan.Caption = "Số lượng bán";
            this.colSLBan.FieldName = "SLBan";
            this.colSLBan.Name = "colSLBan";
            this.colSLBan.Visible = true;
            this.colSLBan.VisibleIndex = 5;
            this.colSLBan.Width = 77;
            // 
            // colChatLuongCamQuan
            // 
            this.colChatLuongCamQuan.Caption = "Chất lượng theo cảm quan";
            this.colChatLuongCamQuan.FieldName = "ChatLuongCamQuan";
            this.colChatLuongCamQuan.Name = "colChatLuongCamQuan";
            this.colChatLuongCamQuan.Visible = true;
            this.colChatLuongCamQuan.VisibleIndex = 6;
            this.colChatLuongCamQuan.Width = 145;
            // 
            // colNote
            // 
            this.colNote.Caption = "Ghi chú";
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 7;
            this.colNote.Width = 169;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(14, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 13);
            this.label2.TabIndex = 2099;
            this.label2.Text = "Tên thuốc, hàm lượng:";
            // 
            // txtTenThuocHamLuong
            // 
            this.txtTenThuocHamLuong.Location = new System.Drawing.Point(136, 89);
            this.txtTenThuocHamLuong.Name = "txtTenThuocHamLuong";
            this.txtTenThuocHamLuong.Properties.ReadOnly = true;
            this.txtTenThuocHamLuong.Size = new System.Drawing.Size(465, 20);
            this.txtTenThuocHamLuong.TabIndex = 2100;
            // 
            // txtDonViTinh
            // 
            this.txtDonViTinh.Location = new System.Drawing.Point(136, 115);
            this.txtDonViTinh.Name = "txtDonViTinh";
            this.txtDonViTinh.Properties.ReadOnly = true;
            this.txtDonViTinh.Size = new System.Drawing.Size(180, 20);
            this.txtDonViTinh.TabIndex = 2102;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(14, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 2101;
            this.label3.Text = "Đơn vị tính";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(14, 66);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(62, 13);
            this.label18.TabIndex = 2119;
            this.label18.Text = "Chọn thuốc";
            // 
            // cmbMaHang
            // 
            this.cmbMaHang.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbMaHang.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbMaHang.Appearance.Options.UseBackColor = true;
            this.cmbMaHang.Appearance.Options.UseBorderColor = true;
            this.cmbMaHang.Appearance.Options.UseFont = true;
            this.cmbMaHang.Appearance.Options.UseForeColor = true;
            this.cmbMaHang.DataSource = null;
            this.cmbMaHang.DisplayColumn = null;
            this.cmbMaHang.EditValue = null;
            this.cmbMaHang.Location = new System.Drawing.Point(136, 63);
            this.cmbMaHang.Name = "cmbMaHang";
            this.cmbMaHang.PopupHeight = 293;
            this.cmbMaHang.PopupWidth = 328;
            this.cmbMaHang.SearchWithNumber = false;
            this.cmbMaHang.ShouldSkipChangingEnterToTab = true;
            this.cmbMaHang.ShowAddButton = false;
            this.cmbMaHang.Size = new System.Drawing.Size(180, 20);
            this.cmbMaHang.SortColumn = "";
            this.cmbMaHang.TabIndex = 2118;
            this.cmbMaHang.ValueColumn = null;
            this.cmbMaHang.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbMaHang_EditValueChanged);
            this.cmbMaHang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMaHang_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 23);
            this.label1.TabIndex = 2098;
            this.label1.Text = "Thuốc không kê đơn";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.labelControl1.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(0, 24);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(1000, 18);
            this.labelControl1.TabIndex = 2120;
            this.labelControl1.Text = "Thuốc không kê đơn";
            // 
            // FrmSOPSoMuaBanTuVanThuocKhongKeDon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 596);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cmbMaHang);
            this.Controls.Add(this.txtDonViTinh);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTenThuocHamLuong);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridControlKhoanMucSmall);
            this.Name = "FrmSOPSoMuaBanTuVanThuocKhongKeDon";
            this.Tag = "SoMuaBanTuVanThuocKhongKeDon";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSOPSoMuaBanTuVanThuocKhongKeDon_FormClosed);
            this.Load += new System.EventHandler(this.FrmEditPhieuKiemKe_Load);
            this.Controls.SetChildIndex(this.gridControlKhoanMucSmall, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtTenThuocHamLuong, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtDonViTinh, 0);
            this.Controls.SetChildIndex(this.cmbMaHang, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.btnSaveLedger, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMucSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMucSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenThuocHamLuong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonViTinh.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
