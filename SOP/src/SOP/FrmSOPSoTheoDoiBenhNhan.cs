/*
 * Shows one ledger, picked by the LoaiSoSOP passed to the constructor, as an editable DevExpress
 * grid of entries. On load it finds the ledger's header (or creates one when none exists), copies
 * its entries into a DataTable, marks every row unchanged and locks the grid. Edit unlocks the
 * grid for users with the edit right. Save writes the header and every added or modified row in
 * one SQL transaction, then reloads the entries and locks the grid again. The Delete key handles
 * removal separately: each selected row goes to DeleteSingleKhoanMucFromDB and is then dropped
 * from the table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel;
using CustomSecurity;
using Application = System.Windows.Forms.Application;

using GeneralLibs;
using Lists.SOP;
using BasicForms;
namespace SOP
{
    public class FrmSOPSoTheoDoiBenhNhan : FrmSOPBase
    {
        #region Constructor
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// _LoaiSoSOP is read later by the Load handler to find the header and by Save to stamp the
        /// header's LoaiSoSOPID, so it must be set before the form is shown.
        /// </summary>
        public FrmSOPSoTheoDoiBenhNhan(LoaiSoSOP loaiSoSOP)
        {
            InitializeComponent();
            _LoaiSoSOP = loaiSoSOP;
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The six columns are bound by FieldName to the DataTable columns that Save reads back
        /// (DateGeneral, HoTen, HoTenBacSy, ChuanDoanBS, TenThuoc, SLBan). VisibleIndex puts the
        /// date first. The grid shows an auto-filter row and no group panel, and the Excel button
        /// is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlKhoanMucSmall = new DevExpress.XtraGrid.GridControl();
            this.gridViewKhoanMucSmall = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHoTen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coLHoTenBacSy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChuanDoanBS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenThuoc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSLBan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateGeneral = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.lblTitle.Text = "SỔ THEO DÕI BỆNH NHÂN";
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
            this.colDateGeneral,
            this.colHoTen,
            this.coLHoTenBacSy,
            this.colChuanDoanBS,
            this.colTenThuoc,
            this.colSLBan});
            this.gridViewKhoanMucSmall.GridControl = this.gridControlKhoanMucSmall;
            this.gridViewKhoanMucSmall.Name = "gridViewKhoanMucSmall";
            this.gridViewKhoanMucSmall.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewKhoanMucSmall.OptionsView.ShowAutoFilterRow = true;
            this.gridViewKhoanMucSmall.OptionsView.ShowGroupPanel = false;
            this.gridViewKhoanMucSmall.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewKhoanMucSmall_CustomDrawRowIndicator);
            this.gridViewKhoanMucSmall.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewKhoanMucSmall_KeyUp);
            // 
            // colHoTen
            // 
            this.colHoTen.Caption = "Họ tên bệnh nhân, tuổi, địa chỉ";
            this.colHoTen.FieldName = "HoTen";
            this.colHoTen.Name = "colHoTen";
            this.colHoTen.Visible = true;
            this.colHoTen.VisibleIndex = 1;
            this.colHoTen.Width = 205;
            // 
            // coLHoTenBacSy
            // 
            this.coLHoTenBacSy.Caption = "Họ tên, địa chỉ BS kê đơn";
            this.coLHoTenBacSy.FieldName = "HoTenBacSy";
            this.coLHoTenBacSy.Name = "coLHoTenBacSy";
            this.coLHoTenBacSy.Visible = true;
            this.coLHoTenBacSy.VisibleIndex = 2;
            this.coLHoTenBacSy.Width = 205;
            // 
            // colChuanDoanBS
            // 
            this.colChuanDoanBS.Caption = "Chuẩn đoán BS kê đơn";
            this.colChuanDoanBS.FieldName = "ChuanDoanBS";
            this.colChuanDoanBS.Name = "colChuanDoanBS";
            this.colChuanDoanBS.Visible = true;
            this.colChuanDoanBS.VisibleIndex = 3;
            this.colChuanDoanBS.Width = 199;
            // 
            // colTenThuoc
            // 
            this.colTenThuoc.Caption = "Tên thuốc";
            this.colTenThuoc.FieldName = "TenThuoc";
            this.colTenThuoc.Name = "colTenThuoc";
            this.colTenThuoc.Visible = true;
            this.colTenThuoc.VisibleIndex = 4;
            this.colTenThuoc.Width = 188;
            // 
            // colSLBan
            // 
            this.colSLBan.Caption = "Số lượng";
            this.colSLBan.FieldName = "SLBan";
            this.colSLBan.Name = "colSLBan";
            this.colSLBan.Visible = true;
            this.colSLBan.VisibleIndex = 5;
            this.colSLBan.Width = 70;
            // 
            // colDateGeneral
            // 
            this.colDateGeneral.Caption = "Ngày tháng năm";
            this.colDateGeneral.FieldName = "DateGeneral";
            this.colDateGeneral.Name = "colDateGeneral";
            this.colDateGeneral.Visible = true;
            this.colDateGeneral.VisibleIndex = 0;
            this.colDateGeneral.Width = 91;
            // 
            // FrmSOPSoTheoDoiBenhNhan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 596);
            this.Controls.Add(this.gridControlKhoanMucSmall);
            this.Name = "FrmSOPSoTheoDoiBenhNhan";
            this.Load += new System.EventHandler(this.FrmEditPhieuKiemKe_Load);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnSaveLedger, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.gridControlKhoanMucSmall, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMucSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMucSmall)).EndInit();
            this.ResumeLayout(false);
        }

        public DevExpress.XtraGrid.GridControl gridControlKhoanMucSmall;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewKhoanMucSmall;
        private DevExpress.XtraGrid.Columns.GridColumn colHoTen;
        private DevExpress.XtraGrid.Columns.GridColumn coLHoTenBacSy;
        private DevExpress.XtraGrid.Columns.GridColumn colChuanDoanBS;
        private DevExpress.XtraGrid.Columns.GridColumn colTenThuoc;
        private DevExpress.XtraGrid.Columns.GridColumn colSLBan;
        private DevExpress.XtraGrid.Columns.GridColumn colDateGeneral;
        #endregion

        #region Protected Properties
        /// <summary>
        /// Returns the bound table itself when the DataSource is a DataTable, as Load and Save
        /// always set it. A DataView is converted with ToTable, which builds a new table on every
        /// call, and any other source yields null.
        /// </summary>
        protected DataTable _GridDataSource
        {
            get
            {
                if (gridControlKhoanMucSmall.DataSource is DataTable)
                    return (DataTable)gridControlKhoanMucSmall.DataSource;
                else if (gridControlKhoanMucSmall.DataSource is DataView)
                    return ((DataView)gridControlKhoanMucSmall.DataSource).ToTable();
                else
                    return null;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Exceptions raised while the base class handles a shortcut key are shown and logged. The
        /// method then returns false, so WinForms treats the key as unhandled.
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
        /// Records the state, lets the base class react, then switches buttons and grid editing.
        /// Save is the only action while creating or modifying, and the reverse applies once saved.
        /// Other states get only the base handling.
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

                        // Rows appended through the bottom new-item row carry no Guid in ID, so
                        // Save takes its insert path for them.
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = true;
                        foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewKhoanMucSmall.Columns)
                            col.OptionsColumn.AllowEdit = true;
                        break;

                    case EditState.Saved:
                        btnPrint.Enabled = true;
                        btnSaveLedger.Enabled = false;
                        btnExportToExcel.Enabled = true;
                        btnEdit.Enabled = true;

                        btnSaveLedger.ImageIndex =  1;

                        // Removing the new-item row and turning off Editable makes the grid
                        // read-only. Column AllowEdit flags stay on, so the next Modifying state
                        // only needs Editable.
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

        protected override void Edit()
        {
            try
            {
                // Runs only from the Saved state and only when the current user holds the Edit
                // right for this form's Name. this.SetEditState calls base.SetEditState again, so
                // the base sees Modifying twice.
                if (_EditState == EditState.Saved && User.CurUser.CheckPrivilege(Name, CustomSecurity.Right.Edit))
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
        /// Loading stops in design mode, where no ledger data exists.
        /// </summary>
        private void FrmEditPhieuKiemKe_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            try
            {
                DanhMucMainSOP danhMucData = DanhMucMainSOP.Instance.GetByLoaiSoSOPID(_LoaiSoSOP.ID);



                DanhMucKhoanMucSOP danhMucKhoanMuc = null;

                // No header for this ledger type means a new ledger. The entries are fetched for
                // Guid.Empty because the new header has no saved ID yet, and Save replaces an
                // empty ID with a sequential one. With exactly one header, its entries are loaded
                // and it is flagged as being modified after the check for other editors.
                if (danhMucData.Count == 0)
                {
                    // a new =  ledger
                    _MainSOP = DanhMucMainSOP.Instance.NewDoiTuong();

                    danhMucKhoanMuc = DanhMucKhoanMucSOP.GetByMainSOPID(Guid.Empty);
                }
                else if (danhMucData.Count == 1)
                {
                    _MainSOP = danhMucData[0];

                    danhMucKhoanMuc = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID);

                    // xem chứng từ này đã có user nào đang sửa hay chưa
                    _MainSOP.CheckBeingEditedByOtherUser();
                    // đánh dấu là sổ này đang được sửa
                    _MainSOP.State = MainSOPState.Modifying;
                }
                else
                {
                    // không cần check gì        
                }

                bool cancelled = false;
                // When the base class cancels, the form returns with the grid unbound and no edit
                // state set.
                PreventOpenMultiSameChungTuConcurrency(out cancelled);
                if (cancelled)
                    return;

                // The grid edits a copy of the entry list. AcceptChanges marks every row
                // Unchanged, so Save later writes only rows the user adds or edits after this
                // point.
                this.gridControlKhoanMucSmall.DataSource = danhMucKhoanMuc.DataView.ToTable();
                _GridDataSource.AcceptChanges();

                SetEditState(EditState.Saved);

                SetNumberDisplayFormat();

                // Widens the indicator column to fit the row numbers drawn by
                // gridViewKhoanMucSmall_CustomDrawRowIndicator.
                gridViewKhoanMucSmall.IndicatorWidth = 40;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Reports the data as complete unconditionally, so no field is rejected before saving.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            return true;
        }

        /// <summary>
        /// The header and all detail writes share one connection, command and transaction. Either
        /// everything commits, or the error handlers roll back and rethrow.
        /// </summary>
        protected override void Save()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                cnn.Open();

                // begin transaction
                transaction = cnn.BeginTransaction();

                // khởi tạo command
                SqlCommand cmd = cnn.CreateCommand();
                cmd.Transaction = transaction; // gán transaction vào command


                // cập nhật và lấy ID chứng từ




                // insert / update main data
                try
                {
                    // The ledger header is inserted first. If the insert fails because the record
                    // already exists, the catch below updates the same record on the same command
                    // and transaction instead; any other error is rethrown.
                    if (_MainSOP.ID == Guid.Empty)
                        _MainSOP.ID = CustomGuid.NewSequentialId();

                    _MainSOP.LoaiSoSOPID = _LoaiSoSOP.ID;

                    // Saves made under the SupAdmin user name leave LastEditByUserID as it was.
                    if (User.CurUser.UserName != "SupAdmin")
                        _MainSOP.LastEditByUserID = User.CurUser.ID;

                    _MainSOP.InsertToDB(cmd);
                }
                catch (Exception exx)
                {
                    // 2627 and 2601 are the SQL Server duplicate-key error numbers, for a unique
                    // constraint and a unique index.
                    if (!(exx is SqlException && (((SqlException)exx).Number == 2627 || ((SqlException)exx).Number == 2601))) throw;
                    if (User.CurUser.UserName != "SupAdmin")
                        _MainSOP.LastEditByUserID = User.CurUser.ID;

                    _MainSOP.UpdateToDB(cmd);
                }


                // insert / update chi tiết
                foreach (DataRow dr in _GridDataSource.Rows)
                {
                    // Unchanged rows are skipped. Rows removed with the Delete key are no longer
                    // in the table, so they never reach this loop.
                    if (dr == null || dr.RowState == DataRowState.Unchanged)
                        continue;

                    KhoanMucSOP khoanMuc = null;

                    // A non-empty Guid in ID marks an entry that already exists. A DBNull or empty
                    // ID takes the insert branch.
                    if (dr["ID"] is Guid && (Guid)dr["ID"] != Guid.Empty)
                    {
                        decimal temp = 0;
                        // The stored entry comes from the in-memory list, and every grid field is
                        // copied onto it before the update.
                        khoanMuc = DanhMucKhoanMucSOP.Instance.GetByID((Guid)dr["ID"]);
                        khoanMuc.MainSOPID = _MainSOP.ID;

                        // A DBNull date leaves the entry's previous DateGeneral in place.
                        if (dr["DateGeneral"] is DateTime)
                            khoanMuc.DateGeneral = (DateTime)dr["DateGeneral"];


                        khoanMuc.HoTen = dr["HoTen"].ToString();
                        khoanMuc.HoTenBacSy = dr["HoTenBacSy"].ToString();
                        khoanMuc.ChuanDoanBS = dr["ChuanDoanBS"].ToString();
                        khoanMuc.TenThuoc = dr["TenThuoc"].ToString();
                        // DBNull converts to "", which fails to parse, so SLBan keeps its old
                        // value. A cell holding 3 gives SLBan 3.
                        if (Decimal.TryParse(dr["SLBan"].ToString(), out temp))
                            khoanMuc.SLBan = temp;

                        khoanMuc.UpdateToDB(cmd);
                    }
                    else
                    {
                        decimal temp = 0;

                        khoanMuc = DanhMucKhoanMucSOP.Instance.NewDoiTuong();
                        khoanMuc.ID = CustomGuid.NewSequentialId();
                        khoanMuc.MainSOPID = _MainSOP.ID;

                        if (dr["DateGeneral"] is DateTime)
                            khoanMuc.DateGeneral = (DateTime)dr["DateGeneral"];


                        khoanMuc.HoTen = dr["HoTen"].ToString();
                        khoanMuc.HoTenBacSy = dr["HoTenBacSy"].ToString();
                        khoanMuc.ChuanDoanBS = dr["ChuanDoanBS"].ToString();
                        khoanMuc.TenThuoc = dr["TenThuoc"].ToString();
                        if (Decimal.TryParse(dr["SLBan"].ToString(), out temp))
                            khoanMuc.SLBan = temp;


                        // The order number is requested through the transactional command, once
                        // for each new row.
                        khoanMuc.ThuTuKhoanMuc = DanhMucKhoanMucSOP.Instance.GetNextThuTuKhoanMuc(cmd, _MainSOP.ID);

                        khoanMuc.InsertToDB(cmd);
                    }
                }

                // commit
                transaction.Commit();

                // After the commit, the grid is locked, the shared entry list is reloaded from the
                // database, and the grid is rebound to a fresh copy marked unchanged.
                SetEditState(EditState.Saved);

                DanhMucKhoanMucSOP.Instance.LoadFromDB();
                this.gridControlKhoanMucSmall.DataSource = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID).DataView.ToTable();
           
                _GridDataSource.AcceptChanges();
            }
            catch (SqlException ex)
            {
                // attempt to roll back the transaction. 
                try
                {
                    // A rollback failure with the connection still set is reported as its own
                    // CustomException. Otherwise the SQL error is rethrown as a CustomException
                    // message. An exception thrown in this handler does not pass to the general
                    // handler below.
                    if (transaction != null)
                        transaction.Rollback();
                }
                catch (SqlException exc)
                {
                    if (transaction.Connection != null)
                    {
                        throw new CustomException("An exception of type " + exc.GetType() +
                                                  " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // attempt to roll back the transaction. 
                try
                {
                    if (transaction != null)
                        transaction.Rollback();
                }
                catch (SqlException exc)
                {
                    if (transaction.Connection != null)
                    {
                        throw new CustomException("An exception of type " + exc.GetType() +
                                                  " was encountered while attempting to roll back the transaction.");
                    }
                }
                // CustomException is rethrown as it is. Any other exception is rethrown as a plain
                // Exception that carries only its message.
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally 
            {
                // Runs on success and on every error path, so the connection never stays open.
                cnn.Close();
            }
        }

        protected override void Print()
        {
            string phieuBan = "";
            string nguoiLapPhieu = "";

            // Prints the grid under the ledger title, with the remaining header and footer texts
            // left empty.
            base.PrintWithHeaderAndFooter(false, this.gridControlKhoanMucSmall, true, true,
                "SỔ THEO DÕI BỆNH NHÂN", phieuBan, nguoiLapPhieu, "", "");


        }

        #endregion

        private void gridViewKhoanMucSmall_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                // Numbers data rows from 1, so row handle 0 shows "1". Negative handles, such as
                // the new-item and auto-filter rows, keep their default text.
                if (e.RowHandle >= 0)
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Deletion needs the Delete key, at least one selected data row, an editable grid (so only
        /// while modifying) and a Yes answer.
        /// </summary>
        private void gridViewKhoanMucSmall_KeyUp(object sender, KeyEventArgs e)
        {
            int rowHandle = gridViewKhoanMucSmall.SelectedRowsCount > 0 ? gridViewKhoanMucSmall.GetSelectedRows()[0] : -1;

            if (e.KeyCode == Keys.Delete && gridViewKhoanMucSmall.SelectedRowsCount >= 1 &&
                gridViewKhoanMucSmall.GetSelectedRows()[0] >= 0 && gridViewKhoanMucSmall.OptionsBehavior.Editable)
            {
                if (_GridDataSource != null)
                {
                    if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The DataRows are collected before any removal, because removing a row
                        // shifts the handles that GetSelectedRows returns.
                        DataRow[] rowsToDelete = new DataRow[gridViewKhoanMucSmall.SelectedRowsCount];

                        for (int i = 0; i < gridViewKhoanMucSmall.SelectedRowsCount; i++)
                            rowsToDelete[i] = gridViewKhoanMucSmall.GetDataRow(gridViewKhoanMucSmall.GetSelectedRows()[i]);

                        try
                        {
                            foreach (DataRow dr in rowsToDelete)
                            {
                                DeleteSingleKhoanMucFromDB(dr);

                                // Each row is removed from the table right after
                                // DeleteSingleKhoanMucFromDB returns. If that call throws, the
                                // rows not yet handled stay in the grid.
                                _GridDataSource.Rows.Remove(dr);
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
