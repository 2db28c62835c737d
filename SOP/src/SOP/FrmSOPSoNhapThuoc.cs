/*
 * Shows one ledger of drug-intake entries for a given LoaiSoSOP in an editable grid, and saves the
 * header record and its changed rows to SQL Server. On Load it looks up the header records for
 * that type. With none it starts a new header over an empty entry table. With one it loads that
 * header and its entries, checks whether another user is editing it, and marks it Modifying.
 * SetEditState switches the buttons and the grid between a read-only saved view and an editing
 * view. Edit enters editing mode and Save leaves it, writing the header and every added or
 * modified row in one transaction before reloading the grid. The Delete key sends selected rows to
 * DeleteSingleKhoanMucFromDB at once, separately from Save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Microsoft.Win32;
using System.Data.SqlClient;
using Lists.SOP;
using BasicForms;
using Vouchers;
using CustomSecurity;
using Lists;
using DevExpress.XtraGrid.Columns;

namespace SOP
{
    public class FrmSOPSoNhapThuoc : FrmSOPBase
    {
        /// <summary>
        /// Holds the entry table. The other members reach its rows through _GridDataSource.
        /// </summary>
        public GridControl gridControlKhoanMucSmall;
        public GridView gridViewKhoanMucSmall;
        private GridColumn colDVT;
        private GridColumn coLQuyCach;
        private GridColumn colNSX;
        private GridColumn colTenThuoc;
        private GridColumn colSoChungTu;
        private GridColumn colSoDangKy;
        private GridColumn colSoKS;
        private GridColumn colHSD;
        private GridColumn colSoHoaDon;
        private GridColumn colSLMua;
        private GridColumn colNote;
        private IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds each of the 11 columns to a field of the entry table through FieldName and orders
        /// them by VisibleIndex, not by the order of AddRange. It also hooks the grid's row-number
        /// drawing, the Delete key handler and the form's Load handler.
        /// </summary>
        private void InitializeComponent()
        {
           this.gridControlKhoanMucSmall = new DevExpress.XtraGrid.GridControl();
           this.gridViewKhoanMucSmall = new DevExpress.XtraGrid.Views.Grid.GridView();
           this.colDVT = new DevExpress.XtraGrid.Columns.GridColumn();
           this.colTenThuoc = new DevExpress.XtraGrid.Columns.GridColumn();
           this.colSoChungTu = new DevExpress.XtraGrid.Columns.GridColumn();
           this.coLQuyCach = new DevExpress.XtraGrid.Columns.GridColumn();
           this.colNSX = new DevExpress.XtraGrid.Columns.GridColumn();
           this.colSoDangKy = new DevExpress.XtraGrid.Columns.GridColumn();
           this.colSoKS = new DevExpress.XtraGrid.Columns.GridColumn();
           this.colHSD = new DevExpress.XtraGrid.Columns.GridColumn();
           this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
           this.colSLMua = new DevExpress.XtraGrid.Columns.GridColumn();
           this.colSoHoaDon = new DevExpress.XtraGrid.Columns.GridColumn();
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
           this.lblTitle.Text = "SỔ NHẬP THUỐC";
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
           this.gridViewKhoanMucSmall.ColumnPanelRowHeight = 40;
           this.gridViewKhoanMucSmall.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTenThuoc, this.colDVT, this.colSoChungTu, this.coLQuyCach, this.colNSX, this.colSoDangKy, this.colSoKS, this.colHSD, this.colSoHoaDon, this.colSLMua, this.colNote});
           this.gridViewKhoanMucSmall.GridControl = this.gridControlKhoanMucSmall;
           this.gridViewKhoanMucSmall.Name = "gridViewKhoanMucSmall";
           this.gridViewKhoanMucSmall.OptionsSelection.EnableAppearanceFocusedCell = false;
           this.gridViewKhoanMucSmall.OptionsView.ShowAutoFilterRow = true;
           this.gridViewKhoanMucSmall.OptionsView.ShowGroupPanel = false;
           this.gridViewKhoanMucSmall.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewKhoanMucSmall_CustomDrawRowIndicator);
           this.gridViewKhoanMucSmall.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewKhoanMucSmall_KeyUp);
           // 
           // colDVT
           // 
           this.colDVT.Caption = "ĐVT";
           this.colDVT.CustomizationCaption = "Đơn vị tính";           
           this.colDVT.FieldName = "DVT";
           this.colDVT.Name = "colDVT";
           this.colDVT.Visible = true;
           this.colDVT.VisibleIndex = 1;
           this.colDVT.Width = 46;
           // 
           // colTenThuoc
           // 
           this.colTenThuoc.Caption = "Tên thuốc";
           this.colTenThuoc.CustomizationCaption = "Tên thuốc";
           this.colTenThuoc.FieldName = "TenThuoc";
           this.colTenThuoc.Name = "colTenThuoc";
           this.colTenThuoc.Visible = true;
           this.colTenThuoc.VisibleIndex = 0;
           this.colTenThuoc.Width = 176;
           // 
           // colSoChungTu
           // 
           this.colSoChungTu.Caption = "Số chứng từ";           
           this.colSoChungTu.FieldName = "SoChungTu";
           this.colSoChungTu.Name = "colSoChungTu";
           this.colSoChungTu.Visible = true;
           this.colSoChungTu.VisibleIndex = 2;
           this.colSoChungTu.Width = 89;
           // 
           // coLQuyCach
           // 
           this.coLQuyCach.Caption = "Quy cách đóng gói";           
           this.coLQuyCach.FieldName = "QuyCach";
           this.coLQuyCach.Name = "coLQuyCach";
           this.coLQuyCach.Visible = true;
           this.coLQuyCach.VisibleIndex = 3;
           this.coLQuyCach.Width = 116;
           // 
           // colNSX
           // 
           this.colNSX.Caption = "Nơi sản xuất";
           this.colNSX.CustomizationCaption = "Nơi sản xuất";
           this.colNSX.FieldName = "NSX";
           this.colNSX.Name = "colNSX";
           this.colNSX.Visible = true;
           this.colNSX.VisibleIndex = 4;
           this.colNSX.Width = 67;
           // 
           // colSoDangKy
           // 
           this.colSoDangKy.Caption = "Sổ đăng ký";
           this.colSoDangKy.CustomizationCaption = "Sổ đăng ký";
           this.colSoDangKy.FieldName = "SoDangKy";
           this.colSoDangKy.Name = "colSoDangKy";
           this.colSoDangKy.Visible = true;
           this.colSoDangKy.VisibleIndex = 5;
           this.colSoDangKy.Width = 105;
           // 
           // colSoKS
           // 
           this.colSoKS.Caption = "Sổ kiểm soát";
           this.colSoKS.CustomizationCaption = "Sổ kiểm soát";
           this.colSoKS.FieldName = "SoKS";
           this.colSoKS.Name = "colSoKS";
           this.colSoKS.Visible = true;
           this.colSoKS.VisibleIndex = 6;
           this.colSoKS.Width = 73;
           // 
           // colHSD
           // 
           this.colHSD.Caption = "Hạn dùng";
           this.colHSD.CustomizationCaption = "Hạn sử dụng";
           this.colHSD.FieldName = "HSD";
           this.colHSD.Name = "colHSD";
           this.colHSD.Visible = true;
           this.colHSD.VisibleIndex = 7;
           this.colHSD.Width = 90;
           // 
           // colNote
           // 
           this.colNote.Caption = "Ghi chú";
           this.colNote.CustomizationCaption = "Ghi chú";
           this.colNote.FieldName = "Note";
           this.colNote.Name = "colNote";
           this.colNote.Visible = true;
           this.colNote.VisibleIndex = 10;
           this.colNote.Width = 53;
           // 
           // colSLMua
           // 
           this.colSLMua.Caption = "Thực nhập";         
           this.colSLMua.FieldName = "SLMua";
           this.colSLMua.Name = "colSLMua";
           this.colSLMua.Visible = true;
           this.colSLMua.VisibleIndex = 9;
           this.colSLMua.Width = 64;
           // 
           // colSoHoaDon
           // 
           this.colSoHoaDon.Caption = "Hóa đơn";                      
           this.colSoHoaDon.FieldName = "SoHoaDon";
           this.colSoHoaDon.Name = "colSoHoaDon";
           this.colSoHoaDon.Visible = true;
           this.colSoHoaDon.VisibleIndex = 8;
           this.colSoHoaDon.Width = 79;
           // 
           // FrmSOPSoNhapThuoc
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
           this.ClientSize = new System.Drawing.Size(1000, 596);
           this.Controls.Add(this.gridControlKhoanMucSmall);
           this.Name = "FrmSOPSoNhapThuoc";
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

        /// <summary>
        /// The ledger type is stored before Load runs, because Load uses its ID to find the header
        /// and Save stamps it onto the header.
        /// </summary>
        public FrmSOPSoNhapThuoc(LoaiSoSOP loaiSoSOP)
        {
            InitializeComponent();
            _LoaiSoSOP = loaiSoSOP;
        }

        /// <summary>
        /// Re-reads the grid's DataSource on every access. For a DataView it returns a new detached
        /// table, so edits to that copy would not reach the grid. Both places in this form that
        /// bind the grid assign a DataTable, so the first branch is the one used here.
        /// </summary>
        protected DataTable _GridDataSource
        {
            get
            {
                if (gridControlKhoanMucSmall.DataSource is DataTable)
                    return (gridControlKhoanMucSmall.DataSource as DataTable);
                else if (gridControlKhoanMucSmall.DataSource is DataView)
                    return ((gridControlKhoanMucSmall.DataSource as DataView).ToTable());
                else
                    return (null);
            }
        }

        /// <summary>
        /// Any exception thrown while the base form handles a shortcut key is shown and logged, and
        /// the key is reported as unhandled instead of crashing the form.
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
        /// Stores the state before calling the base, so that Edit's guard sees the new value.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);

                switch (editState)
                {
                    // New and modified ledgers share one layout: only Save is enabled, a new-item
                    // row appears at the bottom, and every column is editable.
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        btnPrint.Enabled = false;                       
                        btnSaveLedger.Enabled = true;
                        btnExportToExcel.Enabled = false;
                        btnEdit.Enabled = false;

                        btnSaveLedger.ImageIndex = 0;
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;

                        gridViewKhoanMucSmall.OptionsBehavior.Editable = true;
                        foreach (GridColumn col in gridViewKhoanMucSmall.Columns)
                            col.OptionsColumn.AllowEdit = true;

                        break;
                    // Turning Editable off for the whole grid is enough to lock it, so the
                    // per-column AllowEdit flags set while editing are left as they are.
                    case EditState.Saved:
                        btnPrint.Enabled = true;                        
                        btnSaveLedger.Enabled = false;
                        btnExportToExcel.Enabled = true;
                        btnEdit.Enabled = true;

                        btnSaveLedger.ImageIndex = 1;
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = false;
                        break;
                    // Any other state leaves the buttons and the grid unchanged.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures here are shown in a message box rather than rethrown, so the caller
                // carries on.
                System.Windows.Forms.MessageBox.Show("Lỗi khi thay đổi trạng thái sổ: \n" + ex.Message);
            }
        }
        protected override void Edit()
        {
            try
            {
                // Editing can start only from the saved view and only for a user holding the ADD
                // right on this form. Otherwise the call does nothing and gives no message.
                if (_EditState != EditState.Saved || !User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.ADD))
                    return;

                // The base state is set directly and then again through the override, so the base
                // runs twice with Modifying.
                base.SetEditState(EditState.Modifying);
                SetEditState(EditState.Modifying);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void FrmEditPhieuKiemKe_Load(object sender, EventArgs e)
        {            
            if (DesignMode)
                return;

            try
            {
                // Only a count of 0 or 1 headers assigns _MainSOP and the entry list.
                DanhMucMainSOP mainSOPs = DanhMucMainSOP.Instance.GetByLoaiSoSOPID(_LoaiSoSOP.ID);
                DanhMucKhoanMucSOP khoanMucs = null;

                if (mainSOPs.Count == 0)
                {
                    _MainSOP = DanhMucMainSOP.Instance.NewDoiTuong(); // this is a new main                    
                    khoanMucs = DanhMucKhoanMucSOP.GetByMainSOPID(Guid.Empty); // create an empty khoan muc table for new MainSOP   
                }
                else if (mainSOPs.Count == 1) // If chung tu exists then load it
                {
                    _MainSOP = mainSOPs[0];
                    
                    khoanMucs = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID);

                    _MainSOP.CheckBeingEditedByOtherUser();

                    _MainSOP.State = MainSOPState.Modifying;
                }
                #region This portion of code is used to ensure only 1 instance of an opened ChungTu
                // When PreventOpenMultiSameChungTuConcurrency reports that this ledger is already
                // open, Load returns before binding, and the grid stays empty.
                bool prevent = false;
                PreventOpenMultiSameChungTuConcurrency(out prevent);
                if (prevent)
                    return;
                #endregion

                // The grid gets a detached copy of the entry list. AcceptChanges then marks every
                // loaded row Unchanged, so Save writes only later edits. For example, with 5 rows
                // loaded, editing one and adding one gives Save 2 rows to write.
                gridControlKhoanMucSmall.DataSource = khoanMucs.DataView.ToTable();
                _GridDataSource.AcceptChanges();
                
                SetEditState(EditState.Saved);
                SetNumberDisplayFormat();
                gridViewKhoanMucSmall.IndicatorWidth = 40;
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// No validation is done, so Save always proceeds.
        /// </summary>
        protected override bool CheckFullInfo()
        {         
            return (true);
        }

        protected override void Save()
        {
            #region Connection based save
            // One connection and one transaction cover the header write and every row write, so a
            // failure in any of them rolls back all of them.
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                cn.Open();
                transaction = cn.BeginTransaction();
                SqlCommand cmd = cn.CreateCommand();
                cmd.Transaction = transaction;

                #region save MainChungTu
                try
                {
                    // Try an insert first; a duplicate-key error from InsertToDB, i.e. the row already
                    // existing, falls through to UpdateToDB on the same command and transaction.
                    if (_MainSOP.ID == Guid.Empty) // tạo mới
                        _MainSOP.ID = CustomGuid.NewSequentialId();

                    // Every save stamps the header with this form's ledger type.
                    _MainSOP.LoaiSoSOPID = _LoaiSoSOP.ID;

                    // A user named SupAdmin saves without overwriting LastEditByUserID.
                    if (User.CurUser.UserName != "SupAdmin")
                        _MainSOP.LastEditByUserID = User.CurUser.ID;

                    _MainSOP.InsertToDB(cmd);
                }
                catch (Exception exx)
                {
                    // 2627 and 2601 are SQL Server's duplicate-key errors for a unique constraint
                    // and a unique index. Any other error is rethrown to the outer handlers, which
                    // roll back.
                    if (!(exx is SqlException && (((SqlException)exx).Number == 2627 || ((SqlException)exx).Number == 2601))) throw;
                    if (User.CurUser.UserName != "SupAdmin")
                        _MainSOP.LastEditByUserID = User.CurUser.ID;

                    _MainSOP.UpdateToDB(cmd);
                }
                #endregion

                //Update to database                
                foreach (DataRow dr in _GridDataSource.Rows)
                {

                    // Removed rows no longer exist in the table, so only Added and Modified rows
                    // reach this point.
                    if (dr != null && dr.RowState != DataRowState.Unchanged)
                    {
                        KhoanMucSOP khoanMuc = null;
                        // A row with a non-empty Guid ID is updated through the cached entry
                        // fetched by that ID. A new grid row, whose ID is not a Guid or is empty,
                        // takes the insert branch.
                        if ((dr["ID"] is Guid) && ((Guid)dr["ID"] != Guid.Empty)) //update non-empty rows back to DB                        
                        {
                            Decimal tmpSLMua = 0;

                            khoanMuc = DanhMucKhoanMucSOP.Instance.GetByID((Guid)dr["ID"]);
                            khoanMuc.MainSOPID = _MainSOP.ID;                            

                            khoanMuc.TenThuoc = dr["TenThuoc"].ToString();
                            khoanMuc.DVT = dr["DVT"].ToString();
                            khoanMuc.SoChungTu = dr["SoChungTu"].ToString();
                            khoanMuc.QuyCach = dr["QuyCach"].ToString();
                            khoanMuc.NSX = dr["NSX"].ToString();
                            khoanMuc.SoDangKy = dr["SoDangKy"].ToString();
                            khoanMuc.SoKS = dr["SoKS"].ToString();
                            // HSD is copied only when the cell holds a DateTime, so clearing the
                            // date in the grid keeps the entry's previous value.
                            if (dr["HSD"] is DateTime)
                                khoanMuc.HSD = (DateTime)dr["HSD"];
                            khoanMuc.SoHoaDon = dr["SoHoaDon"].ToString();
                            // SLMua is parsed from the cell text. Empty or unparsable text keeps
                            // the entry's existing quantity instead of failing the save.
                            if (Decimal.TryParse(dr["SLMua"].ToString(), out tmpSLMua))
                                khoanMuc.SLMua = tmpSLMua;                            
                            khoanMuc.Note = dr["Note"].ToString();
                            

                            khoanMuc.UpdateToDB(cmd);
                        }
                        else //insert from grid source or add another row into khoan muc detail grid
                        {
                            Decimal tmpSLMua = 0;

                            khoanMuc = DanhMucKhoanMucSOP.Instance.NewDoiTuong();

                            khoanMuc.ID = CustomGuid.NewSequentialId();
                            khoanMuc.MainSOPID = _MainSOP.ID;                            

                            khoanMuc.TenThuoc = dr["TenThuoc"].ToString();
                            khoanMuc.DVT = dr["DVT"].ToString();
                            khoanMuc.SoChungTu = dr["SoChungTu"].ToString();
                            khoanMuc.QuyCach = dr["QuyCach"].ToString();
                            khoanMuc.NSX = dr["NSX"].ToString();
                            khoanMuc.SoDangKy = dr["SoDangKy"].ToString();
                            khoanMuc.SoKS = dr["SoKS"].ToString();
                            if (dr["HSD"] is DateTime)
                                khoanMuc.HSD = (DateTime)dr["HSD"];
                            khoanMuc.SoHoaDon = dr["SoHoaDon"].ToString();
                            if (Decimal.TryParse(dr["SLMua"].ToString(), out tmpSLMua))
                                khoanMuc.SLMua = tmpSLMua;                            
                            khoanMuc.Note = dr["Note"].ToString();

                            // The entry's order number is taken from GetNextThuTuKhoanMuc through
                            // the same command and transaction as the inserts.
                            khoanMuc.ThuTuKhoanMuc = DanhMucKhoanMucSOP.Instance.GetNextThuTuKhoanMuc(cmd, _MainSOP.ID);

                            khoanMuc.InsertToDB(cmd);
                        }
                    }
                }

                ///commit phần save
                transaction.Commit();
                // After the commit, the cache is reloaded from the database and the grid is
                // rebound to a fresh copy. Rows added in the grid then show their new IDs, and
                // AcceptChanges marks them all clean again.
                SetEditState(EditState.Saved);

                DanhMucKhoanMucSOP.Instance.LoadFromDB();
                gridControlKhoanMucSmall.DataSource = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID).DataView.ToTable();
                _GridDataSource.AcceptChanges();
            }
            catch (SqlException ex)
            {
                // Attempt to roll back the transaction. 
                try
                {
                    // Rollback is skipped when the failure came before BeginTransaction, for
                    // example when Open failed.
                    if (transaction != null)
                        transaction.Rollback();
                }
                catch (SqlException sqlExRollback)
                {
                    // Throws an InvalidOperationException if the connection  
                    // is closed or the transaction has already been rolled  
                    // back on the server.
                    if (transaction.Connection != null)
                    {
                        // A failed rollback is reported only while the transaction still has a
                        // connection. Otherwise the original error is reported below.
                        throw new CustomException("An exception of type " + sqlExRollback.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                // SQL errors reach the caller as CustomException, with the message built by
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // Attempt to roll back the transaction. 
                try
                {
                    if (transaction != null)
                        transaction.Rollback();
                }
                catch (SqlException sqlExRollback)
                {
                    // Throws an InvalidOperationException if the connection  
                    // is closed or the transaction has already been rolled  
                    // back on the server.
                    if (transaction.Connection != null)
                    {
                        throw new CustomException("An exception of type " + sqlExRollback.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                // A CustomException is passed on as it is. Any other error is rethrown as a plain
                // Exception that carries only its message.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                // The connection is closed on success and on every failure path.
                cn.Close();
            }
            #endregion                
        }        

        protected override void Print()
        {
            string BranchLabel = string.Empty;
            string BranchAddress = string.Empty;
            // The grid is printed under the form title, with an empty branch label and address.
            base.PrintWithHeaderAndFooter(true, gridControlKhoanMucSmall, true, true,
                                 this.lblTitle.Text, BranchLabel, BranchAddress, string.Empty, string.Empty);
        }

        /// <summary>
        /// Numbers data rows from 1 in the row indicator: row handle 0 shows "1" and handle 4 shows
        /// "5". Negative handles, such as the new-item and auto-filter rows, keep the default
        /// drawing.
        /// </summary>
        private void gridViewKhoanMucSmall_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                if (e.RowHandle < 0)
                    return;
                
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
            catch (Exception) { }
        }

        private void gridViewKhoanMucSmall_KeyUp(object sender, KeyEventArgs e)
        {
            // Deletion works only while the grid is editable and the first selected handle is a
            // data row.
            if (e.KeyCode == Keys.Delete &&
                gridViewKhoanMucSmall.SelectedRowsCount >= 1 &&
                gridViewKhoanMucSmall.GetSelectedRows()[0] >= 0 &&
                gridViewKhoanMucSmall.OptionsBehavior.Editable)
            {
                if (_GridDataSource != null)
                {
                    #region Delete selected row in data source
                    if (MessageBox.Show(
                      "Bạn có thực sự muốn xóa?", "Cảnh báo",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The DataRows are collected before any removal, because removing rows
                        // shifts the grid's row handles and later indexes would then point at
                        // other rows.
                        DataRow[] deleteRows = new DataRow[gridViewKhoanMucSmall.SelectedRowsCount];
                        for (int i = 0; i < gridViewKhoanMucSmall.SelectedRowsCount; i++)
                            deleteRows[i] = gridViewKhoanMucSmall.GetDataRow(gridViewKhoanMucSmall.GetSelectedRows()[i]);

                        try
                        {
                            foreach (DataRow dr in deleteRows)
                            {
                                // Each row goes to DeleteSingleKhoanMucFromDB outside Save's
                                // transaction. Rows.Remove then drops the row from the table
                                // instead of marking it Deleted, so Save never sees it.
                                DeleteSingleKhoanMucFromDB(dr);

                                _GridDataSource.Rows.Remove(dr);
                            }
                        }
                        finally { }
                    }
                    #endregion
                }
            }
        }
    }
}
