/*
 * Shows and edits one SOP register as rows in a single DevExpress grid, with columns for the
 * notice, drug name, lot, expiry, maker, sampling place, stock and action taken. On load it finds
 * the header record for the LoaiSoSOP given to the constructor, or creates a new one. It then
 * binds a new table of that header's detail rows and accepts changes, so every row starts
 * Unchanged. Edit unlocks the grid for users who hold the edit right. Save writes the header and
 * only the added or modified rows in one SQL transaction, then rebinds from a fresh reload. Delete
 * on selected rows hands them to DeleteSingleKhoanMucFromDB at once, outside Save, and removes
 * them from the table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using GeneralLibs;
using Lists;
using Lists.SOP;
using ReportTemplates;
using Vouchers;

namespace SOP
{
    /// <summary>
    /// Register form; _MainSOP, _LoaiSoSOP and _EditState are not declared here but come from
    /// FrmSOPBase, and this class reads and sets them.
    /// </summary>
    public class FrmSOPSoTheoDoiThuocDinhChiLuuHanh : FrmSOPBase
    {
        #region FormularDefn.
        /// <summary>
        /// Grid holding the register; code reaches its bound table through _GridDataSource.
        /// </summary>
        public GridControl gridControlKhoanMucSmall;
        public GridView gridViewKhoanMucSmall;
        /// <summary>
        /// Each column binds by FieldName to the table column of the same name, and Save reads
        /// those same names back from each DataRow.
        /// </summary>
        private GridColumn colSoCVDinhChi;
        private GridColumn coLSoLo;
        private GridColumn colHSD;
        private GridColumn colTenThuoc;
        private GridColumn colNSX;
        private GridColumn colNoiLayMau;
        private GridColumn colSLTon;
        private GridColumn colXuLy;
        #endregion
        /// <summary>
        /// Disposed in Dispose; InitializeComponent adds nothing to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region CreateDispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Lays out the inherited buttons and the grid and turns on the auto-filter row. It also
        /// wires the row-numbering and Delete handlers and the form's Load handler.
        /// </summary>
        private void InitializeComponent()
        {           
            this.gridControlKhoanMucSmall = new DevExpress.XtraGrid.GridControl();
            this.gridViewKhoanMucSmall = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSoCVDinhChi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenThuoc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coLSoLo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHSD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNSX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNoiLayMau = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colXuLy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSLTon = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMucSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMucSmall)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 538);
            this.divBottom.Size = new System.Drawing.Size(1003, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(1000, 24);
            this.lblTitle.Text = "SỔ THEO DÕI THUỐC BỊ ĐÌNH CHỈ LƯU HÀNH";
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
            // gridControlKhoanMucSmall
            // 
            this.gridControlKhoanMucSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlKhoanMucSmall.Location = new System.Drawing.Point(12, 30);
            this.gridControlKhoanMucSmall.MainView = this.gridViewKhoanMucSmall;
            this.gridControlKhoanMucSmall.Name = "gridControlKhoanMucSmall";
            this.gridControlKhoanMucSmall.Size = new System.Drawing.Size(976, 511);
            this.gridControlKhoanMucSmall.TabIndex = 2097;
            this.gridControlKhoanMucSmall.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewKhoanMucSmall});
            // 
            // gridViewKhoanMucSmall
            // 
            this.gridViewKhoanMucSmall.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSoCVDinhChi,
            this.colTenThuoc,
            this.coLSoLo,
            this.colHSD,
            this.colNSX,
            this.colNoiLayMau,
            this.colSLTon,
            this.colXuLy});
            this.gridViewKhoanMucSmall.GridControl = this.gridControlKhoanMucSmall;
            this.gridViewKhoanMucSmall.Name = "gridViewKhoanMucSmall";
            this.gridViewKhoanMucSmall.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewKhoanMucSmall.OptionsView.ShowAutoFilterRow = true;
            this.gridViewKhoanMucSmall.OptionsView.ShowGroupPanel = false;
            this.gridViewKhoanMucSmall.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewKhoanMucSmall_CustomDrawRowIndicator);
            this.gridViewKhoanMucSmall.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewKhoanMucSmall_KeyUp);
            // 
            // colSoCVDinhChi
            // 
            this.colSoCVDinhChi.Caption = "Số CV đình chỉ, ngày tháng năm ban hành";
            this.colSoCVDinhChi.FieldName = "SoCVDinhChi";
            this.colSoCVDinhChi.Name = "colSoCVDinhChi";
            this.colSoCVDinhChi.Visible = true;
            this.colSoCVDinhChi.VisibleIndex = 0;
            this.colSoCVDinhChi.Width =119;
            // 
            // colTenThuoc
            // 
            this.colTenThuoc.Caption = "Tên thuốc";
            this.colTenThuoc.FieldName = "TenThuoc";
            this.colTenThuoc.Name = "colTenThuoc";
            this.colTenThuoc.Visible = true;
            this.colTenThuoc.VisibleIndex = 1;
            this.colTenThuoc.Width = 213;
            // 
            // coLSoLo
            // 
            this.coLSoLo.Caption = "Số lô";
            this.coLSoLo.FieldName = "SoLo";
            this.coLSoLo.Name = "coLSoLo";
            this.coLSoLo.Visible = true;
            this.coLSoLo.VisibleIndex = 2;
            this.coLSoLo.Width = 77;
            // 
            // colHSD
            // 
            this.colHSD.Caption = "Hạn dùng";
            this.colHSD.FieldName = "HSD";
            this.colHSD.Name = "colHSD";
            this.colHSD.Visible = true;
            this.colHSD.VisibleIndex = 3;
            this.colHSD.Width = 90;
            // 
            // colNSX
            // 
            this.colNSX.Caption = "Nơi sản xuất";
            this.colNSX.FieldName = "NSX";
            this.colNSX.Name = "colNSX";
            this.colNSX.Visible = true;
            this.colNSX.VisibleIndex = 4;
            this.colNSX.Width = 101;
            // 
            // colNoiLayMau
            // 
            this.colNoiLayMau.Caption = "Nơi lấy mẫu";
            this.colNoiLayMau.FieldName = "NoiLayMau";
            this.colNoiLayMau.Name = "colNoiLayMau";
            this.colNoiLayMau.Visible = true;
            this.colNoiLayMau.VisibleIndex = 5;
            this.colNoiLayMau.Width = 115;
            // 
            // colXuLy
            // 
            this.colXuLy.Caption = "Xử lý của nhà thuốc";
            this.colXuLy.FieldName = "XuLy";
            this.colXuLy.Name = "colXuLy";
            this.colXuLy.Visible = true;
            this.colXuLy.VisibleIndex = 7;
            this.colXuLy.Width = 122;
            // 
            // colSLTon
            // 
            this.colSLTon.Caption = "Số lượng hiện có tại nhà thuốc";
            this.colSLTon.FieldName = "SLTon";
            this.colSLTon.Name = "colSLTon";
            this.colSLTon.Visible = true;
            this.colSLTon.VisibleIndex = 6;
            this.colSLTon.Width = 121;
            // 
            // FrmSOPSoTheoDoiThuocDinhChiLuuHanh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 596);
            this.Controls.Add(this.gridControlKhoanMucSmall);
            this.Name = "FrmSOPSoTheoDoiThuocDinhChiLuuHanh";
            this.Load += new System.EventHandler(this.FrmEditPhieuKiemKe_Load);
            this.Controls.SetChildIndex(this.gridControlKhoanMucSmall, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnSaveLedger, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMucSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMucSmall)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public FrmSOPSoTheoDoiThuocDinhChiLuuHanh(LoaiSoSOP loaiSoSOP)
        {
            // _LoaiSoSOP must be set before Load, which uses its ID to find the header; Save
            // stamps the same ID on it.
            InitializeComponent();
            _LoaiSoSOP = loaiSoSOP;
        }
              
        #region Properties
        protected DataTable _GridDataSource
        {
            get
            {
                // Both assignments in this form bind a DataTable, so this branch returns the bound
                // table itself.
                if (gridControlKhoanMucSmall.DataSource is DataTable)
                    return gridControlKhoanMucSmall.DataSource as DataTable;
                // A DataView source would yield a newly built table on every call, not the bound
                // one.
                return gridControlKhoanMucSmall.DataSource is DataView ? (gridControlKhoanMucSmall.DataSource as DataView).ToTable() : null;
            }
        }
        #endregion
        #region Functions
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Exceptions thrown while the base handles a key are shown and logged, and the key
                // is reported as not handled.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }
        protected override void SetEditState(EditState editState)
        {
            try
            {
                // Edit only proceeds while this value equals Saved.
                _EditState = editState;
                base.SetEditState(editState);
                // Any other state only stores the value and calls the base.
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        btnPrint.Enabled = false;
                        btnSaveLedger.Enabled = true;
                        btnExportToExcel.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;

                        // The bottom new-item row is how rows are added; Save later sees them as
                        // rows whose ID is not a Guid and inserts them.
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = true;
                        foreach (GridColumn gridColumn in gridViewKhoanMucSmall.Columns)
                            gridColumn.OptionsColumn.AllowEdit = true;
                        break;
                    case EditState.Saved:
                        btnPrint.Enabled = true;
                        btnSaveLedger.Enabled = false;
                        btnExportToExcel.Enabled = true;
                        btnEdit.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;

                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
                        // Column AllowEdit flags stay true; clearing the view's Editable flag
                        // alone locks every cell.
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = false;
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
                // Does nothing unless the register is Saved and the current user has the Edit
                // right on this form's Name.
                if (_EditState == EditState.Saved && CustomSecurity.User.CurUser.CheckPrivilege(Name, CustomSecurity.Right.Edit))
                {
                    // SetEditState also calls the base, so the base runs twice for this switch.
                    base.SetEditState(EditState.Modifying);
                    SetEditState(EditState.Modifying);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Events
        private void FrmEditPhieuKiemKe_Load(object sender, EventArgs e)
        {
            // Skips the database work when the designer loads the form.
            if (DesignMode) return;

            try
            {
                // Zero headers for the type means a new register; one means an existing register;
                // with more, checkChiTiet stays null and binding at 352 throws into the catch.
                var checkMainSOP = DanhMucMainSOP.Instance.GetByLoaiSoSOPID(_LoaiSoSOP.ID);
                DanhMucKhoanMucSOP checkChiTiet = null;
                if (checkMainSOP.Count == 0)
                {
                    _MainSOP = DanhMucMainSOP.Instance.NewDoiTuong();
                    // A new header has no ID yet, so the details are fetched for Guid.Empty.
                    checkChiTiet = DanhMucKhoanMucSOP.GetByMainSOPID(Guid.Empty);
                }
                else if (checkMainSOP.Count == 1)
                {
                    _MainSOP = checkMainSOP[0];
                    checkChiTiet = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID);
                    // Checks for other users before the header is marked Modifying.
                    _MainSOP.CheckBeingEditedByOtherUser();
                    _MainSOP.State = MainSOPState.Modifying;
                }

                var preventChungTuConcurrency = false;
                PreventOpenMultiSameChungTuConcurrency(out preventChungTuConcurrency);
                // When the base reports the same register already open, Load stops before the grid
                // is bound.
                if (preventChungTuConcurrency) return;

                gridControlKhoanMucSmall.DataSource = checkChiTiet.DataView.ToTable();
                // Marks every loaded row Unchanged so Save writes only rows the user adds or edits
                // afterwards.
                _GridDataSource.AcceptChanges();
                SetEditState(EditState.Saved);
                SetNumberDisplayFormat();
                // Widens the indicator column so it has room for the row numbers drawn in
                // CustomDrawRowIndicator.
                gridViewKhoanMucSmall.IndicatorWidth = 40;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        protected override bool CheckFullInfo()
        {
            // Reports every entry as complete, so no field is required.
            return true;
        }
        protected override void Save()
        {
            // The header, every row write and the order-number query share one command and
            // transaction on this connection.
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            try
            {
                cn.Open();
                trans = cn.BeginTransaction();
                SqlCommand cmd = cn.CreateCommand();
                cmd.Transaction = trans;

                try
                {
                    // The insert is tried first, and a duplicate-key error from it falls through to
                    // an update on the same command and transaction. A header that already exists
                    // therefore takes the update path; any other error is rethrown.
                    if (_MainSOP.ID == Guid.Empty) _MainSOP.ID = CustomGuid.NewSequentialId();
                    // The header is tied to this form's register type on both the insert path and
                    // the update path.
                    _MainSOP.LoaiSoSOPID = _LoaiSoSOP.ID;
                    // Saves made by the user named SupAdmin leave LastEditByUserID at its previous
                    // value.
                    if (User.CurUser.UserName != "SupAdmin") _MainSOP.LastEditByUserID = User.CurUser.ID;
                    _MainSOP.InsertToDB(cmd);
                }
                catch (Exception exx)
                {
                    if (!(exx is SqlException && (((SqlException)exx).Number == 2627 || ((SqlException)exx).Number == 2601))) throw;
                    if (User.CurUser.UserName != "SupAdmin") _MainSOP.LastEditByUserID = User.CurUser.ID;
                    _MainSOP.UpdateToDB(cmd);                    
                }

                foreach (DataRow row in _GridDataSource.Rows)
                {
                    // Loaded rows that were not touched are skipped. Removed rows are no longer in
                    // the collection, so nothing here re-saves them.
                    if (row == null || row.RowState == DataRowState.Unchanged) continue;                                                           
                    KhoanMucSOP khoanMuc = null;                         
                    // A non-empty Guid ID means the row came from the database and is updated; a
                    // new-item row has no Guid ID and takes the insert branch.
                    if (row["ID"] is Guid && (Guid)row["ID"] != Guid.Empty)
                    {
                        decimal slTon = 0;
                        // The cached catalog object is loaded and every field is overwritten from
                        // the row.
                        khoanMuc = DanhMucKhoanMucSOP.Instance.GetByID((Guid)row["ID"]);
                        khoanMuc.MainSOPID = _MainSOP.ID;
                        khoanMuc.SoCVDinhChi = row["SoCVDinhChi"].ToString();
                        khoanMuc.TenThuoc = row["TenThuoc"].ToString();
                        khoanMuc.SoLo = row["SoLo"].ToString();
                        // A blank expiry leaves HSD at its previous value instead of clearing it.
                        if (row["HSD"] is DateTime) khoanMuc.HSD = (DateTime)row["HSD"];
                        khoanMuc.NSX = row["NSX"].ToString();
                        khoanMuc.NoiLayMau = row["NoiLayMau"].ToString();
                        // HienTuongADR has no grid column, but the bound table must still contain
                        // it, or the indexer throws.
                        khoanMuc.HienTuongADR = row["HienTuongADR"].ToString();
                        // "12.5" parses to 12.5; an empty cell gives "" and fails to parse, so
                        // SLTon keeps its previous value.
                        if (decimal.TryParse(row["SLTon"].ToString(), out slTon)) khoanMuc.SLTon = slTon;
                        khoanMuc.XuLy = row["XuLy"].ToString();
                        khoanMuc.UpdateToDB(cmd);                    
                    }
                    else
                    {                        
                        decimal slTon = 0;
                        khoanMuc = DanhMucKhoanMucSOP.Instance.NewDoiTuong();
                        khoanMuc.ID = CustomGuid.NewSequentialId();
                        khoanMuc.MainSOPID = _MainSOP.ID;
                        khoanMuc.SoCVDinhChi = row["SoCVDinhChi"].ToString();
                        khoanMuc.TenThuoc = row["TenThuoc"].ToString();
                        khoanMuc.SoLo = row["SoLo"].ToString();
                        if (row["HSD"] is DateTime) khoanMuc.HSD = (DateTime)row["HSD"];
                        khoanMuc.NSX = row["NSX"].ToString();
                        khoanMuc.NoiLayMau = row["NoiLayMau"].ToString();
                        khoanMuc.HienTuongADR = row["HienTuongADR"].ToString();
                        if (decimal.TryParse(row["SLTon"].ToString(), out slTon)) khoanMuc.SLTon = slTon;
                        khoanMuc.XuLy = row["XuLy"].ToString();
                        // The next order number is queried through the transaction's command,
                        // after any rows inserted earlier in this loop.
                        khoanMuc.ThuTuKhoanMuc = DanhMucKhoanMucSOP.Instance.GetNextThuTuKhoanMuc(cmd, _MainSOP.ID);
                        khoanMuc.InsertToDB(cmd);                    
                    }                                                                
                }
                // After commit, the catalog is reloaded and the grid rebound, so new rows get
                // their database IDs and the next Save updates them instead of inserting again.
                trans.Commit();
                SetEditState(EditState.Saved);
                DanhMucKhoanMucSOP.Instance.LoadFromDB();
                gridControlKhoanMucSmall.DataSource = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID).DataView.ToTable();
                // The rebound rows are marked Unchanged, as in Load.
                _GridDataSource.AcceptChanges();
               
            }
            catch (SqlException e1)
            {
                try
                {
                    // Any failure rolls back the header and every row written so far.
                    if (trans != null) trans.Rollback();
                }
                catch (SqlException ex)
                {
                    // A rollback failure replaces the original error only while the transaction
                    // still has a connection.
                    if (trans.Connection != null)
                    {
                        throw new CustomException("An exception of type " + ex.GetType() + " was encountered while attempting to roll back the transaction.");
                    }
                }
                // SQL errors reach the caller as a CustomException carrying the message from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(e1));
            }

            catch (Exception e1)
            {
                try
                {
                    if (trans != null) trans.Rollback();
                }
                catch (SqlException ex)
                {
                    if (trans.Connection != null)
                    {
                        throw new CustomException("An exception of type " + ex.GetType() + " was encountered while attempting to roll back the transaction.");
                    }
                }

                // CustomExceptions are rethrown as they are; other errors are rethrown as a plain
                // Exception that keeps only the message.
                if (e1 is CustomException)
                    throw e1;
                else
                    throw new Exception(e1.Message);
            }
            finally
            {
                // Runs on success and on failure, so the connection is closed either way.
                cn.Close();
            }
        }
        protected override void Print()
        {
            string sectionNoGach = "";
            string sectionCo = "";                                       
            // Signature caption printed in the footer, with a line break before the signing
            // instruction.
            string footerTrai = string.Format("Ds phụ trách chuyên môn \n (ký và ghi rõ họ tên)    ");
            // Prints the grid as displayed, under the form's title.
            PrintWithHeaderAndFooter(true, gridControlKhoanMucSmall, true, true,lblTitle.Text,
                                    sectionNoGach, "", "", sectionCo, 2, "", "", footerTrai, "RIGHT");
        }
        #endregion

        private void gridViewKhoanMucSmall_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                // Negative handles are DevExpress's special rows, such as the new-item and
                // auto-filter rows, so they get no number.
                if (e.RowHandle < 0) return;
                // Handle 0 shows "1", so numbers are 1-based in display order.
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
            catch (Exception)
            {
            }
        }

        #region
        private void gridViewKhoanMucSmall_KeyUp(object sender, KeyEventArgs e)
        {
            // Acts only on Delete while the view is editable and the first selected handle is a
            // data row.
            if ((e.KeyCode == Keys.Delete && gridViewKhoanMucSmall.SelectedRowsCount >= 1 && gridViewKhoanMucSmall.GetSelectedRows()[0] >= 0) && gridViewKhoanMucSmall.OptionsBehavior.Editable)
            {
                if (_GridDataSource != null && MessageBox.Show("Bạn có thực sự muốn xóa?", "Cảnh báo",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // DataRows are collected before any removal so later handles cannot shift
                    // partway through the loop.
                    DataRow[] rowsToDelete = new DataRow[gridViewKhoanMucSmall.SelectedRowsCount];
                    for (int i = 0; i < gridViewKhoanMucSmall.SelectedRowsCount; i++)
                    {
                        rowsToDelete[i] = gridViewKhoanMucSmall.GetDataRow(gridViewKhoanMucSmall.GetSelectedRows()[i]);
                    }
                    try
                    {
                        foreach (DataRow row in rowsToDelete)
                        {
                            // Each row goes to DeleteSingleKhoanMucFromDB immediately, outside
                            // Save's transaction. It is then removed from the table, not marked
                            // Deleted, so Save never sees it.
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
        #endregion


    }
}
