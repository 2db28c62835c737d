/*
 * Shows and edits the patient-complaint ledger for one ledger type as a grid with date, patient
 * name and address, complaint, medicine, quantity, reason and handling. On load it takes the
 * single header for the ledger type given to the constructor, binds a copy of that header's item
 * rows to the grid and puts the form in the read-only Saved state. Edit makes the grid editable
 * with a new-item row. Save writes the header and every changed row in one SQL transaction, then
 * rebinds from the reloaded list and goes back to Saved. While editing, the Delete key passes
 * selected rows to DeleteSingleKhoanMucFromDB and drops them from the grid table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using BasicForms;
using GeneralLibs;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using CustomSecurity;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Lists;
using Lists.SOP;

namespace SOP
{
    public class FrmSOPSoTheoDoiKhieuNaiCuaBenhNhan : FrmSOPBase
    {
        #region Khai báo thành phần trên giao diện
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its DataSource is always assigned a DataTable copy, in both Load and Save, and is read
        /// back through _GridDataSource.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gridControlKhoanMucSmall;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewKhoanMucSmall;
        private DevExpress.XtraGrid.Columns.GridColumn colHoTen;
        private DevExpress.XtraGrid.Columns.GridColumn colTenThuoc;
        private DevExpress.XtraGrid.Columns.GridColumn colLyDo;
        private DevExpress.XtraGrid.Columns.GridColumn colNDKhieuNai;
        private DevExpress.XtraGrid.Columns.GridColumn colSLBan;
        private DevExpress.XtraGrid.Columns.GridColumn colDateGeneral;
        private DevExpress.XtraGrid.Columns.GridColumn colXuLy;
        #endregion

        #region Khới tạo
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each column's FieldName must match a column of the bound table, because Save reads the
        /// same names from each DataRow.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlKhoanMucSmall = new DevExpress.XtraGrid.GridControl();
            this.gridViewKhoanMucSmall = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDateGeneral = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHoTen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNDKhieuNai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSLBan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenThuoc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLyDo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colXuLy = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.lblTitle.Text = "SỔ THEO DÕI KHIẾU NẠI CỦA BỆNH NHÂN";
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
            this.colNDKhieuNai,
            this.colTenThuoc,
            this.colSLBan,
            this.colLyDo,
            this.colXuLy});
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
            this.colDateGeneral.Width = 73;
            // 
            // colHoTen
            // 
            this.colHoTen.Caption = "Họ tên bệnh nhân, địa chỉ";
            this.colHoTen.FieldName = "HoTen";
            this.colHoTen.Name = "colHoTen";
            this.colHoTen.Visible = true;
            this.colHoTen.VisibleIndex = 1;
            this.colHoTen.Width = 114;
            // 
            // colNDKhieuNai
            // 
            this.colNDKhieuNai.Caption = "Nội dung khiếu nại";
            this.colNDKhieuNai.FieldName = "NDKhieuNai";
            this.colNDKhieuNai.Name = "colNDKhieuNai";
            this.colNDKhieuNai.Visible = true;
            this.colNDKhieuNai.VisibleIndex = 2;
            this.colNDKhieuNai.Width = 204;
            // 
            // colSLBan
            // 
            this.colSLBan.Caption = "Số lượng";
            this.colSLBan.FieldName = "SLBan";
            this.colSLBan.Name = "colSLBan";
            this.colSLBan.Visible = true;
            this.colSLBan.VisibleIndex = 3;
            this.colSLBan.Width = 54;
            // 
            // colTenThuoc
            // 
            this.colTenThuoc.Caption = "Tên thuốc";
            this.colTenThuoc.FieldName = "TenThuoc";
            this.colTenThuoc.Name = "colTenThuoc";
            this.colTenThuoc.Visible = true;
            this.colTenThuoc.VisibleIndex = 4;
            this.colTenThuoc.Width = 135;
            // 
            // colLyDo
            // 
            this.colLyDo.Caption = "Lý do";
            this.colLyDo.FieldName = "LyDo";
            this.colLyDo.Name = "colLyDo";
            this.colLyDo.Visible = true;
            this.colLyDo.VisibleIndex = 5;
            this.colLyDo.Width = 77;
            // 
            // colXuLy
            // 
            this.colXuLy.Caption = "Xử lý của nhà thuốc";
            this.colXuLy.FieldName = "XuLy";
            this.colXuLy.Name = "colXuLy";
            this.colXuLy.Visible = true;
            this.colXuLy.VisibleIndex = 6;
            this.colXuLy.Width = 114;
            // 
            // FrmSOPSoTheoDoiKhieuNaiCuaBenhNhan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 596);
            this.Controls.Add(this.gridControlKhoanMucSmall);
            this.Name = "FrmSOPSoTheoDoiKhieuNaiCuaBenhNhan";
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
        /// <summary>
        /// The ledger type is kept so that Load can look up its header by ID and Save can write
        /// that ID into the header's LoaiSoSOPID.
        /// </summary>
        public FrmSOPSoTheoDoiKhieuNaiCuaBenhNhan(LoaiSoSOP loaiSoSOP)
        {
            InitializeComponent();
            this._LoaiSoSOP = loaiSoSOP;
        }
        #endregion

        #region Hàm
        /// <summary>
        /// For a bound DataTable this returns the grid's own table, so AcceptChanges and
        /// Rows.Remove act on the grid's rows. For a DataView it returns a new copy from ToTable,
        /// and for any other source it returns null.
        /// </summary>
        protected DataTable _GridDataSource
        {
            get
            {
                if (gridControlKhoanMucSmall.DataSource is DataTable)
                    return gridControlKhoanMucSmall.DataSource as DataTable;
                else if (gridControlKhoanMucSmall.DataSource is DataView)
                    return (gridControlKhoanMucSmall.DataSource as DataView).ToTable();
                else
                    return null;
            }
        }
        /// <summary>
        /// Exceptions raised while the base class handles a key are shown and logged here instead
        /// of escaping the message loop. Returning false reports the key as not handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception e)
            {
                FrmExceptionNotifier.ShowAndLog(e);
                return false;
            }
        }
        protected override void SetEditState(EditState editState)
        {
            try
            {
                // The state is stored first because Edit checks _EditState to decide whether
                // editing may start.
                this._EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    // Creating and modifying share one layout: saving is the only action enabled,
                    // and the grid accepts edits.
                    case EditState.CreatingNew:
                    case EditState.Modifying:

                        btnPrint.Enabled = false;
                        btnSaveLedger.Enabled = true;
                        btnExportToExcel.Enabled = false;
                        btnEdit.Enabled = false;

                        btnSaveLedger.ImageIndex = 0;
                        // The bottom new-item row lets the user append entries. Such rows have no
                        // ID, so Save inserts them rather than updating.
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = true;
                        // The Saved branch does not reset AllowEdit on the columns; there,
                        // Editable = false alone keeps the grid read-only.
                        foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridViewKhoanMucSmall.Columns)
                            column.OptionsColumn.AllowEdit = true;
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
            catch (Exception e)
            {
                // Errors here are only shown in a message box and are not rethrown.
                MessageBox.Show("Lỗi khi thay đổi trạng thái sổ: \n" + e.Message);
            }
        }
        protected override void Edit()
        {
            try
            {
                // Editing starts only from the Saved state and only when the current user holds
                // the Edit right for this form's Name; otherwise the call returns silently.
                if (this._EditState != EditState.Saved || !User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit)) return;
                base.SetEditState(EditState.Modifying);
                SetEditState(EditState.Modifying);
            }
            catch (Exception e)
            {
                FrmExceptionNotifier.ShowAndLog(e);
            }
        }
        private void FrmEditPhieuKiemKe_Load(object sender, EventArgs e)
        {
            // In the designer there is no data to load.
            if (this.DesignMode) return;
            try
            {
                DanhMucMainSOP danhMucMainSOP = DanhMucMainSOP.Instance.GetByLoaiSoSOPID(this._LoaiSoSOP.ID);
                DanhMucKhoanMucSOP danhMucKhoanMucSOP = null;

                // With no header yet, a new header object is used and the item list is fetched for
                // Guid.Empty. Save gives the header a real ID if it is still empty.
                if (danhMucMainSOP.Count == 0)
                {
                    _MainSOP = DanhMucMainSOP.Instance.NewDoiTuong();
                    danhMucKhoanMucSOP = DanhMucKhoanMucSOP.GetByMainSOPID(Guid.Empty);
                }
                else if (danhMucMainSOP.Count == 1)
                {
                    // With exactly one header, that header is used after the check for other users
                    // editing it. With two or more headers neither branch runs, danhMucKhoanMucSOP
                    // stays null, and binding it ends in the catch below.
                    _MainSOP = danhMucMainSOP[0];
                    danhMucKhoanMucSOP = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID);
                    _MainSOP.CheckBeingEditedByOtherUser();
                    _MainSOP.State = MainSOPState.Modifying;
                }

                Boolean markLaterReselectDocument;
                // When the out flag comes back true, loading stops before the grid is bound or the
                // state is set.
                this.PreventOpenMultiSameChungTuConcurrency(out markLaterReselectDocument);
                if (markLaterReselectDocument) return;

                // ToTable gives the grid its own table. AcceptChanges then marks every loaded row
                // Unchanged, so Save writes only rows the user added or edited after this point.
                this.gridControlKhoanMucSmall.DataSource = danhMucKhoanMucSOP.DataView.ToTable();
                _GridDataSource.AcceptChanges();

                this.SetEditState(EditState.Saved);

                SetNumberDisplayFormat();
                // Width 40 leaves room for the 1-based row numbers drawn by the indicator handler.
                gridViewKhoanMucSmall.IndicatorWidth = 40;
            }
            catch (Exception err)
            {
                FrmExceptionNotifier.ShowAndLog(err);
            }
        }
        /// <summary>
        /// No field is required; every save passes this check.
        /// </summary>
        protected override Boolean CheckFullInfo()
        {
            return true;
        }
        protected override void Save()
        {
            // The connection is closed in the finally block whatever the outcome.
            System.Data.SqlClient.SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            System.Data.SqlClient.SqlTransaction transaction = null;

            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();

                System.Data.SqlClient.SqlCommand command = connection.CreateCommand();
                command.Transaction = transaction;

                // The header row is always inserted first. A duplicate-key error from the insert,
                // i.e. the header already existing, falls back to an update on the same command and
                // transaction; any other error is rethrown.
                try
                {
                    // A header still carrying Guid.Empty gets a sequential ID here. That ID
                    // becomes the MainSOPID of every row written below.
                    if (this._MainSOP.ID == Guid.Empty) this._MainSOP.ID = CustomGuid.NewSequentialId();
                    this._MainSOP.LoaiSoSOPID = this._LoaiSoSOP.ID;
                    // Saves made by the SupAdmin account leave LastEditByUserID as it was.
                    if (User.CurUser.UserName != "SupAdmin")
                        this._MainSOP.LastEditByUserID = User.CurUser.ID;
                    this._MainSOP.InsertToDB(command);
                }
                catch (Exception exx)
                {
                    if (!(exx is SqlException && (((SqlException)exx).Number == 2627 || ((SqlException)exx).Number == 2601))) throw;
                    if (User.CurUser.UserName != "SupAdmin")
                        this._MainSOP.LastEditByUserID = User.CurUser.ID;
                    this._MainSOP.UpdateToDB(command);
                }

                // Only rows whose RowState is not Unchanged are written. For example, a row typed
                // into the new-item row is Added with a DBNull ID and goes to the insert branch,
                // while an edited loaded row is Modified with a Guid ID and goes to the update
                // branch.
                foreach (DataRow curRow in _GridDataSource.Rows)
                    if (curRow != null && curRow.RowState != DataRowState.Unchanged)
                    {
                        KhoanMucSOP curKhoanMuc = null;
                        if (curRow["ID"] is Guid && (Guid)curRow["ID"] != Guid.Empty)
                        {
                            decimal deci = 0;
                            int integer = 0;

                            curKhoanMuc = DanhMucKhoanMucSOP.Instance.GetByID((Guid)curRow["ID"]);

                            curKhoanMuc.MainSOPID = this._MainSOP.ID;
                            // A date cell that is not a DateTime, such as an empty one, leaves the
                            // object's existing date unchanged.
                            if (curRow["DateGeneral"] is DateTime) curKhoanMuc.DateGeneral = (DateTime)curRow["DateGeneral"];
                            curKhoanMuc.HoTen = curRow["HoTen"].ToString();
                            curKhoanMuc.NDKhieuNai = curRow["NDKhieuNai"].ToString();
                            curKhoanMuc.TenThuoc = curRow["TenThuoc"].ToString();
                            // The quantity is parsed from the cell text with the current culture.
                            // Empty or non-numeric text leaves SLBan unchanged instead of failing
                            // the save.
                            if (decimal.TryParse(curRow["SLBan"].ToString(), out deci)) curKhoanMuc.SLBan = deci;
                            curKhoanMuc.LyDo = curRow["LyDo"].ToString();
                            curKhoanMuc.XuLy = curRow["XuLy"].ToString();
                          
                            curKhoanMuc.UpdateToDB(command);
                        }
                        else
                        {
                            decimal deci = 0;
                            int integer = 0;

                            curKhoanMuc = DanhMucKhoanMucSOP.Instance.NewDoiTuong();
                            curKhoanMuc.ID = CustomGuid.NewSequentialId();

                            curKhoanMuc.MainSOPID = this._MainSOP.ID;
                            if (curRow["DateGeneral"] is DateTime) curKhoanMuc.DateGeneral = (DateTime)curRow["DateGeneral"];
                            curKhoanMuc.HoTen = curRow["HoTen"].ToString();
                            curKhoanMuc.NDKhieuNai = curRow["NDKhieuNai"].ToString();
                            curKhoanMuc.TenThuoc = curRow["TenThuoc"].ToString();
                            if (decimal.TryParse(curRow["SLBan"].ToString(), out deci)) curKhoanMuc.SLBan = deci;
                            curKhoanMuc.LyDo = curRow["LyDo"].ToString();
                            curKhoanMuc.XuLy = curRow["XuLy"].ToString() ;
                            // The next order number is read through the same command, and so
                            // inside the open transaction, before the row is inserted.
                            curKhoanMuc.ThuTuKhoanMuc =DanhMucKhoanMucSOP.Instance.GetNextThuTuKhoanMuc(command, this._MainSOP.ID);

                            curKhoanMuc.InsertToDB(command);
                        }
                    }

                // The commit happens only after the header and all changed rows have been written,
                // so an exception anywhere above rolls all of them back together.
                transaction.Commit();

                this.SetEditState(EditState.Saved);
                // The cache is reloaded and the grid rebound. Newly inserted rows then carry their
                // IDs, so a later save updates them instead of inserting them again.
                DanhMucKhoanMucSOP.Instance.LoadFromDB();
                this.gridControlKhoanMucSmall.DataSource = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID).DataView.ToTable();
                _GridDataSource.AcceptChanges();
            }
            catch (SqlException err)
            {
                // If the rollback itself fails while the transaction still has a connection, that
                // failure is reported in place of the original SQL error.
                try
                {
                    if (transaction != null) transaction.Rollback();
                }
                catch (SqlException rollbackErr)
                {
                    if (transaction.Connection != null)
                    {
                        throw new CustomException("An exception of type " + rollbackErr.GetType() + " was encountered while attempting to roll back the transaction.");
                    }
                }
                // The SQL error is turned into a user-facing message by
                // CustomException.GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(err));
            }
            catch (Exception err)
            {
                try
                {
                    if (transaction != null) transaction.Rollback();
                }
                catch (SqlException rollbackErr)
                {
                    if (transaction.Connection != null)
                    {
                        throw new CustomException("An exception of type " + rollbackErr.GetType() + " was encountered while attempting to roll back the transaction.");
                    }
                }

                // A CustomException passes through as is. Any other error is rethrown as a plain
                // Exception that carries only its message.
                if (err is CustomException) throw err;
                else throw new Exception(err.Message);
            }
            finally
            {
                connection.Close();
            }
        }  
        protected override void Print()
        {
            String strPageHeader = "";
            String strPageFooter = "";//Footer 
          
            // The grid is printed with the form title as its heading, and the page header and
            // footer are empty.
            base.PrintWithHeaderAndFooter(true, gridControlKhoanMucSmall, true, true, lblTitle.Text, strPageHeader, strPageFooter, "", "");
        }
        #endregion

        #region Sự kiện  
        /// <summary>
        /// Row numbers are 1-based, so row handle 0 is shown as 1. Negative handles, such as the
        /// new-item and auto-filter rows, keep their default indicator.
        /// </summary>
        private void gridViewKhoanMucSmall_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                if (e.RowHandle < 0) return;
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
            catch (Exception)
            {
            }
        }
        private void gridViewKhoanMucSmall_KeyUp(object sender, KeyEventArgs e)
        {
            int rowHandle = gridViewKhoanMucSmall.SelectedRowsCount > 0 ? ((DevExpress.XtraGrid.Views.Base.ColumnView)(gridViewKhoanMucSmall)).GetSelectedRows()[0] : -1;
            // Deletion happens only while the grid is editable and the first selected handle is a
            // data row, and only after the user confirms.
            if (e.KeyCode == Keys.Delete && gridViewKhoanMucSmall.SelectedRowsCount >= 1 && gridViewKhoanMucSmall.GetSelectedRows()[0] >= 0 && 
                gridViewKhoanMucSmall.OptionsBehavior.Editable)
                if (_GridDataSource != null && MessageBox.Show("Bạn có thực sự muốn xóa?", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The DataRows are collected before any removal, because removing rows changes
                    // the grid's selection and handles while the loop runs.
                    DataRow[] rowsToDelete = new DataRow[gridViewKhoanMucSmall.SelectedRowsCount];
                    for (int i = 0; i < gridViewKhoanMucSmall.SelectedRowsCount; i++)
                        rowsToDelete[i] = gridViewKhoanMucSmall.GetDataRow(gridViewKhoanMucSmall.GetSelectedRows()[i]);

                    try
                    {
                        foreach (DataRow curRow in rowsToDelete)
                        {
                            // Each row goes through DeleteSingleKhoanMucFromDB first and is then
                            // removed from the grid table. Save's transaction does not cover this
                            // deletion, and a removed row is not among the rows Save iterates.
                            DeleteSingleKhoanMucFromDB(curRow);
                            _GridDataSource.Rows.Remove(curRow);
                        }
                    }
                    finally
                    {
                    }
                }
        }
        #endregion
    }
}
