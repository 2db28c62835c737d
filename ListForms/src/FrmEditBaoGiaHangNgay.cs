/*
 * Edits one daily supplier quote: header dates and description, a checked flag for each supplier,
 * and a price for each item in use. On load, the form builds the rows of the _DsBaoGia tables
 * A0_BaoGiaDoiTuong and A0_ChiTietBaoGia from catalogue lookups, accepts the price changes and
 * binds both grids. Grid edits, the choose-all box and Excel import then change those rows in
 * memory. CheckFullInfo validates the header and the supplier choice. SetProperties writes the
 * header, the supplier links, the price lines and log entries in one SQL transaction, using
 * RowState to skip rows that were not touched. _BaoGiaID and _EditState tie these steps together,
 * and SetEditState and AllowEdit decide what the user may change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Lists;
using BasicForms;
using GeneralLibs;
using CustomSecurity;
using System.Data.SqlClient;

namespace ListForms
{
    /// <summary>
    /// Daily variant of the quote editor. It overrides the base form's load, validation, save,
    /// edit-state, import and print hooks, and works on the _DsBaoGia data set that the base form
    /// declares.
    /// </summary>
    public class FrmEditBaoGiaHangNgay : FrmEditBaoGia
    {
        /// <summary>
        /// Releases the designer container's components first, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Product price grid. Its designer DataSource is replaced at Load with the
        /// A0_ChiTietBaoGia table, and SetEditState turns its editing on or off.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlHangHoa;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHangHoa;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpTenVatTuHangHoa;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        /// <summary>
        /// Designer-time data source for the product grid, with DataMember TonKho. Load overwrites
        /// the grid's DataSource, so this source does not feed the grid at run time.
        /// </summary>
        private System.Windows.Forms.BindingSource tonKhoBindingSource;
        /// <summary>
        /// Start of the quote period. CheckFullInfo requires it and requires it to be no later than
        /// ngayKetthuc.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit ngayBatDau;
        /// <summary>
        /// End of the quote period. A date picked from its popup is moved to the end of that day,
        /// and AllowEdit compares the stored value against the current time.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit ngayKetthuc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit txtDienGiai;
        private DevExpress.XtraGrid.Columns.GridColumn colMa;
        private DevExpress.XtraGrid.Columns.GridColumn colTenHang;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBia;
        private DividerPanel.Divider divider1;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpMaVatTuHangHoa;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit3View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpGiaBia;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit4View;
        private System.Windows.Forms.BindingSource vatTuHangHoaBindingSource;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Creation time. It is always read-only. Load fills it from the stored header or with the
        /// current time, and SetProperties writes it only when inserting a new header.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit ngayTao;
        /// <summary>
        /// Opens a print preview of the product grid as it is currently shown, including any active
        /// filter.
        /// </summary>
        protected DevExpress.XtraEditors.SimpleButton btnXemBaoCao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        /// <summary>
        /// Toggles a view filter that hides products whose price is not above zero.
        /// </summary>
        private System.Windows.Forms.CheckBox chkFilter;
        /// <summary>
        /// Supplier grid. Load binds it to A0_BaoGiaDoiTuong, with one row for each supplier.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlNhaCungCapThamGia;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewNhaCungCapThamGia;
        private DevExpress.XtraGrid.Columns.GridColumn colMaDoiTuong;
        private DevExpress.XtraGrid.Columns.GridColumn colTenDoiTuong;
        /// <summary>
        /// Bound to the Checked field. It is the only supplier column not marked AllowEdit = false,
        /// so it is where the user picks the suppliers that take part in the quote.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colThamGiaKhuyenMai;
        /// <summary>
        /// Sets Checked on every supplier row at once. SetEditState enables it only in the editing
        /// states.
        /// </summary>
        private System.Windows.Forms.CheckBox chkChooseAll;
        private DevExpress.XtraGrid.Columns.GridColumn DonViTinh;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditBaoGiaHangNgay));
            this.gridControlHangHoa = new DevExpress.XtraGrid.GridControl();
            this.tonKhoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewHangHoa = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DonViTinh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemGridLookUpTenVatTuHangHoa = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpMaVatTuHangHoa = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit3View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpGiaBia = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit4View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ngayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.ngayKetthuc = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDienGiai = new DevExpress.XtraEditors.TextEdit();
            this.divider1 = new DividerPanel.Divider();
            this.vatTuHangHoaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ngayTao = new DevExpress.XtraEditors.DateEdit();
            this.btnXemBaoCao = new DevExpress.XtraEditors.SimpleButton();
            this.chkFilter = new System.Windows.Forms.CheckBox();
            this.gridControlNhaCungCapThamGia = new DevExpress.XtraGrid.GridControl();
            this.gridViewNhaCungCapThamGia = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMaDoiTuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenDoiTuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThamGiaKhuyenMai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkChooseAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._DsBaoGia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHangHoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHangHoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenVatTuHangHoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpMaVatTuHangHoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit3View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpGiaBia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit4View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienGiai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlNhaCungCapThamGia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNhaCungCapThamGia)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(9, 506);
            this.divBottom.Size = new System.Drawing.Size(1261, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(1284, 22);
            this.lblTitle.Text = "BÁO GIÁ CHO NHÀ CUNG CẤP - HÀNG NGÀY";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(1140, 527);
            this.toolTipShortCut.SetToolTip(this.btnSave, "Phím tắt: F5");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1209, 527);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(9, 527);
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(213, 527);
            this.btnExportToExcel.Size = new System.Drawing.Size(103, 23);
            // 
            // btnReadFromExcelFile
            // 
            this.btnReadFromExcelFile.Location = new System.Drawing.Point(10, 527);
            this.btnReadFromExcelFile.Size = new System.Drawing.Size(129, 23);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(1071, 527);
            this.toolTipShortCut.SetToolTip(this.btnEdit, "Phím tắt F4");
            // 
            // gridControlHangHoa
            // 
            this.gridControlHangHoa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlHangHoa.DataSource = this.tonKhoBindingSource;
            this.gridControlHangHoa.Location = new System.Drawing.Point(9, 126);
            this.gridControlHangHoa.MainView = this.gridViewHangHoa;
            this.gridControlHangHoa.Name = "gridControlHangHoa";
            this.gridControlHangHoa.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemGridLookUpTenVatTuHangHoa,
            this.rItemGridLookUpMaVatTuHangHoa,
            this.rItemGridLookUpGiaBia});
            this.gridControlHangHoa.Size = new System.Drawing.Size(876, 386);
            this.gridControlHangHoa.TabIndex = 147;
            this.gridControlHangHoa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHangHoa});
            // 
            // tonKhoBindingSource
            // 
            this.tonKhoBindingSource.DataMember = "TonKho";
            // 
            // gridViewHangHoa
            // 
            this.gridViewHangHoa.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMa,
            this.colTenHang,
            this.DonViTinh,
            this.gridColumn1,
            this.gridColumn2,
            this.colGiaBia});
            this.gridViewHangHoa.GridControl = this.gridControlHangHoa;
            this.gridViewHangHoa.Name = "gridViewHangHoa";
            this.gridViewHangHoa.OptionsView.AllowCellMerge = true;
            this.gridViewHangHoa.OptionsView.ShowAutoFilterRow = true;
            this.gridViewHangHoa.OptionsView.ShowFooter = true;
            this.gridViewHangHoa.OptionsView.ShowGroupPanel = false;
            // 
            // colMa
            // 
            this.colMa.Caption = "Mã hàng";
            this.colMa.FieldName = "Ma";
            this.colMa.Name = "colMa";
            this.colMa.OptionsColumn.AllowEdit = false;
            this.colMa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMa.Visible = true;
            this.colMa.VisibleIndex = 0;
            this.colMa.Width = 83;
            // 
            // colTenHang
            // 
            this.colTenHang.Caption = "Tên hàng";
            this.colTenHang.FieldName = "Ten";
            this.colTenHang.Name = "colTenHang";
            this.colTenHang.OptionsColumn.AllowEdit = false;
            this.colTenHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenHang.Visible = true;
            this.colTenHang.VisibleIndex = 1;
            this.colTenHang.Width = 252;
            // 
            // DonViTinh
            // 
            this.DonViTinh.Caption = "Đơn vị tính";
            this.DonViTinh.FieldName = "DonViTinh";
            this.DonViTinh.Name = "DonViTinh";
            this.DonViTinh.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.DonViTinh.Visible = true;
            this.DonViTinh.VisibleIndex = 4;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Mã hàng KH";
            this.gridColumn1.FieldName = "MaHangKH";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gridColumn1.Width = 89;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Tên hàng KH";
            this.gridColumn2.FieldName = "TenHangKH";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 249;
            // 
            // colGiaBia
            // 
            this.colGiaBia.Caption = "Báo giá khách hàng";
            this.colGiaBia.FieldName = "Gia";
            this.colGiaBia.Name = "colGiaBia";
            this.colGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaBia.Visible = true;
            this.colGiaBia.VisibleIndex = 5;
            this.colGiaBia.Width = 116;
            // 
            // rItemGridLookUpTenVatTuHangHoa
            // 
            this.rItemGridLookUpTenVatTuHangHoa.AutoHeight = false;
            this.rItemGridLookUpTenVatTuHangHoa.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpTenVatTuHangHoa.DisplayMember = "Ten";
            this.rItemGridLookUpTenVatTuHangHoa.Name = "rItemGridLookUpTenVatTuHangHoa";
            this.rItemGridLookUpTenVatTuHangHoa.ValueMember = "ID";
            this.rItemGridLookUpTenVatTuHangHoa.View = this.repositoryItemGridLookUpEdit2View;
            // 
            // repositoryItemGridLookUpEdit2View
            // 
            this.repositoryItemGridLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit2View.Name = "repositoryItemGridLookUpEdit2View";
            this.repositoryItemGridLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpMaVatTuHangHoa
            // 
            this.rItemGridLookUpMaVatTuHangHoa.AutoHeight = false;
            this.rItemGridLookUpMaVatTuHangHoa.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpMaVatTuHangHoa.DisplayMember = "Ma";
            this.rItemGridLookUpMaVatTuHangHoa.Name = "rItemGridLookUpMaVatTuHangHoa";
            this.rItemGridLookUpMaVatTuHangHoa.ValueMember = "VatTuHangHoaID";
            this.rItemGridLookUpMaVatTuHangHoa.View = this.repositoryItemGridLookUpEdit3View;
            // 
            // repositoryItemGridLookUpEdit3View
            // 
            this.repositoryItemGridLookUpEdit3View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit3View.Name = "repositoryItemGridLookUpEdit3View";
            this.repositoryItemGridLookUpEdit3View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit3View.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpGiaBia
            // 
            this.rItemGridLookUpGiaBia.AutoHeight = false;
            this.rItemGridLookUpGiaBia.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpGiaBia.DisplayMember = "GiaBia";
            this.rItemGridLookUpGiaBia.Name = "rItemGridLookUpGiaBia";
            this.rItemGridLookUpGiaBia.ValueMember = "ID";
            this.rItemGridLookUpGiaBia.View = this.repositoryItemGridLookUpEdit4View;
            // 
            // repositoryItemGridLookUpEdit4View
            // 
            this.repositoryItemGridLookUpEdit4View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit4View.Name = "repositoryItemGridLookUpEdit4View";
            this.repositoryItemGridLookUpEdit4View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit4View.OptionsView.ShowGroupPanel = false;
            // 
            // ngayBatDau
            // 
            this.ngayBatDau.EditValue = null;
            this.ngayBatDau.EnterMoveNextControl = true;
            this.ngayBatDau.Location = new System.Drawing.Point(472, 40);
            this.ngayBatDau.Name = "ngayBatDau";
            this.ngayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayBatDau.Size = new System.Drawing.Size(168, 20);
            this.ngayBatDau.TabIndex = 151;
            // 
            // ngayKetthuc
            // 
            this.ngayKetthuc.EditValue = null;
            this.ngayKetthuc.EnterMoveNextControl = true;
            this.ngayKetthuc.Location = new System.Drawing.Point(839, 40);
            this.ngayKetthuc.Name = "ngayKetthuc";
            this.ngayKetthuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayKetthuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayKetthuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayKetthuc.Size = new System.Drawing.Size(140, 20);
            this.ngayKetthuc.TabIndex = 152;
            this.ngayKetthuc.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.ngayKetthuc_QueryCloseUp);
            this.ngayKetthuc.EditValueChanged += new System.EventHandler(this.ngayKetthuc_EditValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(394, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 153;
            this.label2.Text = "Ngày bắt đầu";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(744, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 154;
            this.label3.Text = "Ngày kết thúc";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 156;
            this.label5.Text = "Diễn giải";
            // 
            // txtDienGiai
            // 
            this.txtDienGiai.EnterMoveNextControl = true;
            this.txtDienGiai.Location = new System.Drawing.Point(77, 14);
            this.txtDienGiai.Name = "txtDienGiai";
            this.txtDienGiai.Size = new System.Drawing.Size(563, 20);
            this.txtDienGiai.TabIndex = 158;
            // 
            // divider1
            // 
            this.divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider1.DisplayText = "Chi tiết báo giá";
            this.divider1.Location = new System.Drawing.Point(10, 101);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(1262, 19);
            this.divider1.TabIndex = 160;
            this.divider1.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ngayTao);
            this.panel1.Controls.Add(this.txtDienGiai);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ngayBatDau);
            this.panel1.Controls.Add(this.ngayKetthuc);
            this.panel1.Location = new System.Drawing.Point(14, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1258, 70);
            this.panel1.TabIndex = 2008;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 160;
            this.label1.Text = "Ngày tạo";
            // 
            // ngayTao
            // 
            this.ngayTao.EditValue = null;
            this.ngayTao.EnterMoveNextControl = true;
            this.ngayTao.Location = new System.Drawing.Point(77, 40);
            this.ngayTao.Name = "ngayTao";
            this.ngayTao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayTao.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayTao.Properties.ReadOnly = true;
            this.ngayTao.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayTao.Size = new System.Drawing.Size(161, 20);
            this.ngayTao.TabIndex = 159;
            // 
            // btnXemBaoCao
            // 
            this.btnXemBaoCao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnXemBaoCao.Location = new System.Drawing.Point(145, 527);
            this.btnXemBaoCao.Name = "btnXemBaoCao";
            this.btnXemBaoCao.Size = new System.Drawing.Size(156, 23);
            this.btnXemBaoCao.TabIndex = 2033;
            this.btnXemBaoCao.TabStop = false;
            this.btnXemBaoCao.Text = "Xem báo cáo phần đang hiện";
            this.toolTipShortCut.SetToolTip(this.btnXemBaoCao, "Phím tắt:  Ctrl + P");
            this.btnXemBaoCao.Click += new System.EventHandler(this.btnXemBaoCao_Click);
            // 
            // chkFilter
            // 
            this.chkFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkFilter.AutoSize = true;
            this.chkFilter.Location = new System.Drawing.Point(744, 533);
            this.chkFilter.Name = "chkFilter";
            this.chkFilter.Size = new System.Drawing.Size(141, 17);
            this.chkFilter.TabIndex = 2034;
            this.chkFilter.Text = "Lọc hàng có báo giá > 0";
            this.chkFilter.UseVisualStyleBackColor = true;
            this.chkFilter.CheckedChanged += new System.EventHandler(this.chkFilter_CheckedChanged);
            // 
            // gridControlNhaCungCapThamGia
            // 
            this.gridControlNhaCungCapThamGia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlNhaCungCapThamGia.Location = new System.Drawing.Point(891, 149);
            this.gridControlNhaCungCapThamGia.MainView = this.gridViewNhaCungCapThamGia;
            this.gridControlNhaCungCapThamGia.Name = "gridControlNhaCungCapThamGia";
            this.gridControlNhaCungCapThamGia.Size = new System.Drawing.Size(381, 363);
            this.gridControlNhaCungCapThamGia.TabIndex = 2035;
            this.gridControlNhaCungCapThamGia.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewNhaCungCapThamGia});
            // 
            // gridViewNhaCungCapThamGia
            // 
            this.gridViewNhaCungCapThamGia.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMaDoiTuong,
            this.colTenDoiTuong,
            this.colThamGiaKhuyenMai});
            this.gridViewNhaCungCapThamGia.GridControl = this.gridControlNhaCungCapThamGia;
            this.gridViewNhaCungCapThamGia.Name = "gridViewNhaCungCapThamGia";
            this.gridViewNhaCungCapThamGia.OptionsView.AllowCellMerge = true;
            this.gridViewNhaCungCapThamGia.OptionsView.ShowAutoFilterRow = true;
            this.gridViewNhaCungCapThamGia.OptionsView.ShowFooter = true;
            this.gridViewNhaCungCapThamGia.OptionsView.ShowGroupPanel = false;
            // 
            // colMaDoiTuong
            // 
            this.colMaDoiTuong.Caption = "Mã NCC";
            this.colMaDoiTuong.FieldName = "MaDoiTac";
            this.colMaDoiTuong.Name = "colMaDoiTuong";
            this.colMaDoiTuong.OptionsColumn.AllowEdit = false;
            this.colMaDoiTuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMaDoiTuong.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colMaDoiTuong.Visible = true;
            this.colMaDoiTuong.VisibleIndex = 0;
            this.colMaDoiTuong.Width = 93;
            // 
            // colTenDoiTuong
            // 
            this.colTenDoiTuong.Caption = "Tên NCC";
            this.colTenDoiTuong.FieldName = "TenDoiTac";
            this.colTenDoiTuong.Name = "colTenDoiTuong";
            this.colTenDoiTuong.OptionsColumn.AllowEdit = false;
            this.colTenDoiTuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenDoiTuong.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colTenDoiTuong.Visible = true;
            this.colTenDoiTuong.VisibleIndex = 1;
            this.colTenDoiTuong.Width = 199;
            // 
            // colThamGiaKhuyenMai
            // 
            this.colThamGiaKhuyenMai.Caption = "Được báo giá";
            this.colThamGiaKhuyenMai.FieldName = "Checked";
            this.colThamGiaKhuyenMai.Name = "colThamGiaKhuyenMai";
            this.colThamGiaKhuyenMai.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThamGiaKhuyenMai.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colThamGiaKhuyenMai.Visible = true;
            this.colThamGiaKhuyenMai.VisibleIndex = 2;
            this.colThamGiaKhuyenMai.Width = 71;
            // 
            // chkChooseAll
            // 
            this.chkChooseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkChooseAll.AutoSize = true;
            this.chkChooseAll.Location = new System.Drawing.Point(1204, 126);
            this.chkChooseAll.Name = "chkChooseAll";
            this.chkChooseAll.Size = new System.Drawing.Size(68, 17);
            this.chkChooseAll.TabIndex = 2036;
            this.chkChooseAll.Text = "Chọn tất";
            this.chkChooseAll.UseVisualStyleBackColor = true;
            this.chkChooseAll.CheckedChanged += new System.EventHandler(this.chkChooseAll_CheckedChanged);
            // 
            // FrmEditBaoGiaHangNgay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 562);
            this.Controls.Add(this.chkChooseAll);
            this.Controls.Add(this.gridControlHangHoa);
            this.Controls.Add(this.gridControlNhaCungCapThamGia);
            this.Controls.Add(this.chkFilter);
            this.Controls.Add(this.btnXemBaoCao);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.divider1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditBaoGiaHangNgay";
            this.Text = "Thông tin báo giá cho nhà cung cấp - HÀNG NGÀY";
            this.Load += new System.EventHandler(this.FrmEditBaoGia_Load);
            this.Controls.SetChildIndex(this.divider1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnXemBaoCao, 0);
            this.Controls.SetChildIndex(this.chkFilter, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.btnReadFromExcelFile, 0);
            this.Controls.SetChildIndex(this.gridControlNhaCungCapThamGia, 0);
            this.Controls.SetChildIndex(this.gridControlHangHoa, 0);
            this.Controls.SetChildIndex(this.chkChooseAll, 0);
            ((System.ComponentModel.ISupportInitialize)(this._DsBaoGia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHangHoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHangHoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenVatTuHangHoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpMaVatTuHangHoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit3View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpGiaBia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit4View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienGiai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlNhaCungCapThamGia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNhaCungCapThamGia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        
        /// <summary>
        /// Key of the quote being edited. Both constructors set it, and it is written into BaoGiaID
        /// of every row and used in every catalogue lookup and database write.
        /// </summary>
        Guid _BaoGiaID = Guid.Empty;
        /// <summary>
        /// An empty ID opens a new quote. Any other ID is looked up and opened straight in the
        /// Modifying state, so the user can edit without pressing Edit.
        /// </summary>
        public FrmEditBaoGiaHangNgay(Guid baoGiaID)
        {
            InitializeComponent();
            if (baoGiaID != Guid.Empty)
            {
                _BaoGiaID = baoGiaID;
                // _BaoGia may be null when the ID is not in the catalogue. Load does its own
                // lookup and shows a warning in that case.
                _BaoGia = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
                // In the Modifying state, Load fills the header from the database and SetEditState
                // unlocks the fields.
                _EditState = EditState.Modifying;
            }
            else
            {
                // A new quote gets a sequential GUID up front, so the detail rows built during
                // Load can already refer to it.
                _BaoGiaID = CustomGuid.NewSequentialId();
                _EditState = EditState.CreatingNew;
            }
        }

        /// <summary>
        /// A quote passed in opens read-only, and the user must press Edit to change it. A null
        /// quote opens a new one with a fresh sequential ID.
        /// </summary>
        public FrmEditBaoGiaHangNgay(BaoGia BaoGia)
        {
            InitializeComponent();
            if (BaoGia != null)
            {                
                _BaoGia = BaoGia;
                if (BaoGia != null) _BaoGiaID = BaoGia.ID;
                // In the Saved state, Load fills the header from the database and SetEditState
                // makes the fields read-only until Edit is pressed.
                _EditState = EditState.Saved;
            }
            else
            {
                _BaoGiaID = CustomGuid.NewSequentialId();
                _EditState = EditState.CreatingNew;
            }
        }
        
        /// <summary>
        /// Runs once when the form loads. It sets filter conditions, fills the header, builds the
        /// supplier and price rows, accepts changes, binds the grids and applies the current edit
        /// state. Every failure is shown and logged here instead of leaving the event handler.
        /// </summary>
        private void FrmEditBaoGia_Load(object sender, EventArgs e)
        {
            // Returns at once in the designer, so the designer never opens a database connection
            // or queries a catalogue.
            if (this.DesignMode)
                return;

            try 
            {
                // Every product column filters by "contains", so typing part of a code or name in
                // the filter row matches.
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewHangHoa.Columns)
                {
                    col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                }


                // The progress window stays open for the whole load. It is closed after the inner
                // try, even when that block failed and its catch handled the error.
                FrmProgressBar.StartShowProgress();
                SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
                try
                {                    
                    connection.Open();
                    SqlCommand command = connection.CreateCommand();

                    // Counts the price rows added so far. Together with total it forms the status
                    // text, for example "Đã xử lý 3/120 mặt hàng".
                    int count = 0;
                    int total = 0;

                    // The total is used only for the progress text. If counting the items fails,
                    // the total stays 0 and loading continues.
                    try
                    {
                        total = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().Count;
                    }
                    catch (Exception ex) { object a = ex.Source; }
                    #region Lấy các thiết lập cho báo giá
                    // The header fields are filled from the database for a stored quote, opened
                    // read-only or for editing. A new quote starts with the current time, empty
                    // start and end dates and an empty description.
                    if ((_BaoGiaID != Guid.Empty) && (_EditState == EditState.Saved || _EditState == EditState.Modifying))
                    {
                        // The header is read again by ID, independently of the _BaoGia field set
                        // in the constructor.
                        BaoGia _Baogia = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
                        if (_Baogia != null)
                        {
                            if (_Baogia.NgayTao.HasValue) ngayTao.DateTime = _Baogia.NgayTao.Value; 
                            if (_Baogia.NgayBatDau.HasValue) ngayBatDau.DateTime = _Baogia.NgayBatDau.Value;
                            if (_Baogia.NgayKetThuc.HasValue) ngayKetthuc.DateTime = _Baogia.NgayKetThuc.Value;
                            txtDienGiai.EditValue = _Baogia.DienGiai;
                        }
                        else
                        {
                            // After the warning, loading goes on. The header editors keep their
                            // designer defaults, so the dates stay empty.
                            FrmWarning.Show("Sự cố", "Có sự cố khi Load báo giá"); 
                        }
                    }
                    else
                    {
                        // For a new quote, this time becomes the stored NgayTao when SetProperties
                        // inserts the header.
                        ngayTao.DateTime = DateTime.Now;
                        ngayBatDau.EditValue = null;
                        ngayKetthuc.EditValue = null;
                        txtDienGiai.EditValue = "";
                    }
                    #endregion

                    #region Lấy danh sách nhà cung cấp
                    // Every supplier is listed. Checked starts from the stored participation
                    // record, or false when there is none, so the grid always shows all suppliers.
                    foreach (var tempValue in DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap())
                    {
                        // Catalogue entries that are not DoiTuongNghiepVu are skipped and get no
                        // row.
                        DoiTuongNghiepVu ve = tempValue as DoiTuongNghiepVu;
                        if (ve != null)
                        {
                            DataRow row = _DsBaoGia.A0_BaoGiaDoiTuong.NewRow();
                            row["BaoGiaID"] = _BaoGiaID;
                            row["DoiTuongNghiepVuID"] = ve.ID;
                            row["MaDoiTac"] = ve.Ma;
                            row["TenDoiTac"] = ve.Ten;

                            BaoGiaDoiTuong doit = DanhMucBaoGiaDoiTuong.Instance.GetByIDs(_BaoGiaID, ve.ID);
                            if (doit != null)
                            {
                                row["Checked"] = doit.Checked;
                            }
                            else
                            {
                                row["Checked"] = false;
                            }
                            // The row keeps the Added state, because only the price and header
                            // tables are accepted later.
                            _DsBaoGia.A0_BaoGiaDoiTuong.Rows.Add(row);
                        }
                    }                    
                    #endregion
                    #region Tạo chi tiết báo giá
                    // One price row is built for every item in use. Its price comes from the
                    // stored line, or 0 when there is none. A price of 0 therefore means "not
                    // quoted", and saving never stores it.
                    foreach (var tempValue in DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung())
                    {
                        // Entries that are not VatTuHangHoa are skipped without adding a row or
                        // moving the counter.
                        Lists.VatTuHangHoa item = tempValue as Lists.VatTuHangHoa;
                        try
                        {
                            if (item != null)
                            {
                                DataRow row = _DsBaoGia.A0_ChiTietBaoGia.NewRow();
                                row["BaoGiaID"] = _BaoGiaID;
                                row["VatTuHangHoaID"] = item.ID;
                                row["Ma"] = item.Ma;
                                row["Ten"] = item.Ten;
                                row["MaHangKH"] = item.MaHangKH;
                                row["DonViTinh"] = item.DonViTinh;
                                row["TenHangKH"] = item.TenHangKH;

                                // The stored price line is found by the pair of quote ID and item
                                // ID.
                                ChiTietBaoGiaHangNgay ctbgct = DanhMucChiTietBaoGiaHangNgay.Instance.GetByKey( _BaoGiaID, item.ID);

                                if (ctbgct != null)
                                {
                                    row["Gia"] = ctbgct.Gia;
                                }
                                else
                                {
                                    row["Gia"] = 0;
                                }
                                _DsBaoGia.A0_ChiTietBaoGia.Rows.Add(row);
                                FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng", ++count, total);
                            }
                        }

                        catch (SqlException ev)
                        {
                            // SQL errors are turned into a CustomException with a readable
                            // message. Other exceptions keep only their message.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ev));
                    
                        }
                        catch (Exception ev)
                        {
                            // The rethrown exception leaves the loop, so the first failing item
                            // stops all later rows. The outer catch then skips the AcceptChanges
                            // and binding steps below, and the grids stay unbound.
                            if (ev is CustomException)
                                throw ev;
                            else
                                throw new Exception(ev.Message);
                        }
                    }
                    #endregion


                    // The price rows loaded from the database are marked Unchanged here. At save,
                    // only the prices the user edited or imported have a RowState other than
                    // Unchanged, so untouched items cause no database work.
                    _DsBaoGia.A0_ChiTietBaoGia.AcceptChanges();
                    // Only the price table and the header table are accepted. The supplier rows
                    // added above keep the Added state, so every supplier row passes the RowState
                    // test when saving.
                    _DsBaoGia.A0_BaoGia.AcceptChanges();

                    // The grids are bound straight to the DataTables, so cell edits change the
                    // rows whose RowState SetProperties later tests.
                    gridControlHangHoa.DataSource = _DsBaoGia.A0_ChiTietBaoGia;
                    gridControlNhaCungCapThamGia.DataSource = _DsBaoGia.A0_BaoGiaDoiTuong;
            
                    // This runs after binding, so the Editable setting and the focus apply to the
                    // grid that is now filled.
                    SetEditState(_EditState);
                    FrmBase.FormatNumberInGridView(gridViewHangHoa); 
                    FrmBase.FormatNumberInGridView(gridViewNhaCungCapThamGia); 
                }
                catch (Exception ex)
                {
                    // The failure is shown and logged, and the form stays open with whatever rows
                    // were built before it.
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    // The connection is closed whether loading succeeded or not.
                    connection.Close();        
                }
                FrmProgressBar.FinishShowProgress();
                // BeginInit and EndInit force the grid to rebuild after its data source was
                // replaced above.
                gridControlHangHoa.BeginInit();
                gridControlHangHoa.EndInit();

                // Number formatting is applied again after the grid rebuild above.
                FrmBase.FormatNumberInGridView(gridViewHangHoa);
            }
            catch (Exception ev)
            {
                FrmExceptionNotifier.ShowAndLog(ev);
            }
        }

        /// <summary>
        /// Reports problems by throwing a CustomException of type LackOfInputInfo, and returns true
        /// when all checks pass. It never returns false.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            try
            {
                bool IsChecked = false;
                // An empty Text means no date was entered, because the date editors start with a
                // null EditValue.
                if (ngayBatDau.Text == "")
                    throw new CustomException("Chưa nhập ngày bắt đầu báo giá", ExceptionType.LackOfInputInfo);
                if (ngayKetthuc.Text == "")
                    throw new CustomException("Chưa nhập ngày kết thúc báo giá", ExceptionType.LackOfInputInfo);
                // Equal start and end times pass. For example, a start of 10:00 and an end of
                // 09:00 on the same day throws.
                if (ngayBatDau.DateTime > ngayKetthuc.DateTime)
                    throw new CustomException("Ngày giờ bắt đầu báo giá phải sau ngày giờ kết thúc", ExceptionType.LackOfInputInfo);
                // At least one supplier must be checked before saving.
                foreach (DataRow row in _DsBaoGia.A0_BaoGiaDoiTuong.Rows)
                {
                    // The cast expects a bool, which Load and chkChooseAll always store. Any other
                    // value makes the cast throw, and the catch below turns that into a plain
                    // Exception.
                    if ((bool)row["Checked"])
                    {
                        IsChecked = true;
                        break;                        
                    }                        
                }
                if(!IsChecked)
                    throw new CustomException("Chưa nhập khách hàng nào được tham gia báo giá", ExceptionType.LackOfInputInfo);

            }
            catch (SqlException ev)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ev));
            }
            catch (Exception ev)
            {
                // A CustomException is rethrown unchanged. Any other exception is replaced by a
                // new Exception that keeps only the message text.
                if (ev is CustomException)
                    throw ev;
                else
                    throw new Exception(ev.Message);
            }

            return true;
        }

        /// <summary>
        /// Writes the whole quote in one transaction: the header is updated or inserted, the
        /// supplier links are inserted or deleted, and the price lines are inserted, updated or
        /// deleted. Log entries are written through the same command. Rows that are Unchanged are
        /// skipped.
        /// </summary>
        protected override void SetProperties()
        {
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            // Stays null until BeginTransaction succeeds, so the catch blocks roll back only a
            // transaction that really exists.
            SqlTransaction transaction = null;
            #region Kiểm tra cập nhật chi tiết báo giá
            
            FrmProgressBar.StartShowProgress();
            try
            {
                #region Cài đặt info cho báo giá
                connection.Open();
                transaction = connection.BeginTransaction();
                SqlCommand command = connection.CreateCommand();
                // Every InsertToDB, UpdateToDB, DeleteFromDB and NhatKySuDung.Insert2DB call below
                // receives this command, so all of them take part in this transaction.
                command.Transaction = transaction;

                // The header is looked up again from the catalogue. If it exists, it is updated.
                // If not, a new one is inserted with the creation time taken from the read-only
                // ngayTao field.
                BaoGia _baogia = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
                if (_baogia != null)
                {
                    _baogia.ID = _BaoGiaID;
                    _baogia.NgayBatDau = ngayBatDau.DateTime;
                    _baogia.NgayKetThuc = ngayKetthuc.DateTime;                    
                    // A null EditValue gives a null description. A new quote starts with "" from
                    // Load.
                    _baogia.DienGiai = (string)txtDienGiai.EditValue;
                    // Both the update and the insert path set the same LoaiBaoGia value.
                    _baogia.LoaiBaoGia = 3;
                    // LoaiBaoGia 3 is written on both paths.
                    _baogia.UpdateToDB(command);
                }
                else
                {
                    _baogia =DanhMucBaoGia.Instance.NewDoiTuong();
                    _baogia.ID = _BaoGiaID;
                    _baogia.NgayBatDau = ngayBatDau.DateTime;
                    _baogia.NgayKetThuc = ngayKetthuc.DateTime;
                    _baogia.DienGiai = (string)txtDienGiai.EditValue;
                    _baogia.LoaiBaoGia = 3;
                    // Only the insert path sets NgayTao, so an existing header keeps the creation
                    // time it already has.
                    _baogia.NgayTao = ngayTao.DateTime;
                    _baogia.InsertToDB(command);
                }
                #endregion
                // The catalogues are reloaded after the header is written and before the detail
                // rows are compared against them.
                DanhMucDoiTuong.ReloadAllDanhMuc();

                FrmProgressBar.Status = string.Format("Đang xử lý lưu NCC", _DsBaoGia.A0_ChiTietBaoGia.Rows.Count);

                // Load leaves every supplier row in the Added state, so on a first save each row
                // reaches the database lookup below, not only the rows the user changed.
                foreach (var tempValue in _DsBaoGia.A0_BaoGiaDoiTuong.Rows)
                {
                    DataRow dr = (DataRow)tempValue;
                    // A supplier row is written only when Checked holds a bool and the row is not
                    // Unchanged. A checked supplier with no stored record is inserted, and an
                    // unchecked supplier with a stored record is deleted. A checked supplier that
                    // already has a record, or an unchecked one with none, needs no write.
                    if ((dr["Checked"] is bool) && (dr.RowState != DataRowState.Unchanged))
                    {
                        // The lookup runs against the catalogues reloaded just above, so a link
                        // written earlier in this session is found and not inserted again.
                        BaoGiaDoiTuong doit = DanhMucBaoGiaDoiTuong.Instance.GetByIDs(_BaoGiaID, (Guid)dr["DoiTuongNghiepVuID"]);
                        if (doit == null)
                        {                                                        
                            if ((bool)dr["Checked"])
                            {
                                BaoGiaDoiTuong item = DanhMucBaoGiaDoiTuong.Instance.NewDoiTuong();
                                item.BaoGiaID = _BaoGiaID;
                                item.DoiTuongNghiepVuID = CommonLib.ConvertToGuid(dr["DoiTuongNghiepVuID"]);
                                item.Checked = (bool)dr["Checked"];
                                // The insert goes through the transaction command and is undone if
                                // any later step rolls back.
                                item.InsertToDB(command);
                                #region Lưu log edit
                                // A failure while writing the log entry is swallowed, so it does
                                // not stop the supplier from being saved. The entry is written
                                // only when an existing quote is being modified, not when a new
                                // one is created.
                                try
                                {
                                    if (_EditState == EditState.Modifying)
                                    {
                                        // Placeholders: {0} is the creation time, {1} the supplier
                                        // code, {2} is filled with an empty string, {3} the start
                                        // and {4} the end. A header without NgayTao makes .Value
                                        // throw, and the catch swallows that, so no log entry is
                                        // written.
                                        string noiDung = "sửa Báo giá hàng ngày tạo ngày: {0} start {3} - end {4}, thêm NCC: {1}{2}";
                                        string noiDungMoi = string.Format(noiDung, CommonLib.DateTimeVNGioPhutToString(_baogia.NgayTao.Value), CommonLib.ConvertToString(dr["MaDoiTac"]), "", CommonLib.DateTimeVNGioPhutToString(_baogia.NgayBatDau.Value), CommonLib.DateTimeVNGioPhutToString(_baogia.NgayKetThuc.Value));
                                        NhatKySuDung.Insert2DB(command, noiDungMoi, "");
                                    }
                                }
                                catch(Exception ex){object a = ex.Source; }
                                #endregion

                            }
                        }
                        else if(doit!=null)
                        {
                            // Only unchecking a linked supplier deletes its link. A checked row
                            // that already has a link is left as it is.
                            if (!(bool)dr["Checked"])
                            {

                                #region Lưu log edit
                                // The log entry is written before the record is deleted, while the
                                // supplier's details can still be read from the row.
                                try
                                {
                                    string noiDung = "xóa Báo giá hàng ngày tạo ngày: {0} start {3} - end {4}, xóa NCC: {1}{2}";
                                    string noiDungMoi = string.Format(noiDung, CommonLib.DateTimeVNGioPhutToString(_baogia.NgayTao.Value), CommonLib.ConvertToString(dr["MaDoiTac"]), "", CommonLib.DateTimeVNGioPhutToString(_baogia.NgayBatDau.Value), CommonLib.DateTimeVNGioPhutToString(_baogia.NgayKetThuc.Value));
                                    NhatKySuDung.Insert2DB(command, noiDungMoi, "");
                                }
                                catch(Exception ex){object a = ex.Source; }
                                #endregion

                                BaoGiaDoiTuong item = doit;
                                // The stored link is deleted inside the transaction, after its log
                                // entry.
                                item.DeleteFromDB(command);
                            }
                        }
                    }
                }

                #region Báo giá hàng ngày

                FrmProgressBar.Status = string.Format("Đang xử lý lưu chi tiết báo giá", _DsBaoGia.A0_ChiTietBaoGia.Rows.Count);

                // Counts only the rows that pass the RowState test, while the status text shows
                // the table's full row count.
                int count = 0;
                foreach (var tempValue in _DsBaoGia.A0_ChiTietBaoGia.Rows)
                {
                    DataRow dr = (DataRow)tempValue;
                    // A price row is processed only when Gia holds a decimal and the row is not
                    // Unchanged. Three cases follow. A positive price with no stored line is
                    // inserted. A zero price with a stored line deletes that line. Any other price
                    // on a stored line updates it. A zero or negative price with no stored line
                    // writes nothing.
                    if ((dr["Gia"] is decimal) && (dr.RowState != DataRowState.Unchanged))
                    {
                        // The stored line is looked up by quote ID and item ID. The (Guid) cast
                        // expects VatTuHangHoaID to hold a Guid.
                        ChiTietBaoGiaHangNgay ctbgtt = DanhMucChiTietBaoGiaHangNgay.Instance.GetByKey( _BaoGiaID, (Guid)dr["VatTuHangHoaID"] );

                        if (ctbgtt == null)
                        {                            
                            // For example, an edited price of 12000 on an item with no stored line
                            // is inserted, while an edited price of 0 is skipped.
                            if (CommonLib.ConvertToDecimal(dr["Gia"]) > 0)
                            {
                                ChiTietBaoGiaHangNgay ctbg = DanhMucChiTietBaoGiaHangNgay.Instance.NewDoiTuong();
                                ctbg.BaoGiaID = _BaoGiaID;
                                ctbg.VatTuHanghoaID = CommonLib.ConvertToGuid(dr["VatTuHangHoaID"]);
                                ctbg.MaHangKH = CommonLib.ConvertToString(dr["MaHangKH"]);
                                ctbg.TenHangKH = CommonLib.ConvertToString(dr["TenHangKH"]);

                                // The stored price comes from the row after conversion to decimal.
                                ctbg.Gia = CommonLib.ConvertToDecimal(dr["Gia"]);
                                ctbg.InsertToDB(command);
                                #region Lưu log edit
                                try
                                {
                                    if (_EditState == EditState.Modifying)
                                    {
                                        string noiDung = "sửa Báo giá hàng ngày tạo ngày: {0} start {3} - end {4}, thêm hàng: {1} giá: {2}";
                                        // {2} is the new price taken from ctbg.Gia, and the other
                                        // placeholders are laid out as in the supplier log
                                        // entries.
                                        string noiDungMoi = string.Format(noiDung, CommonLib.DateTimeVNGioPhutToString(_baogia.NgayTao.Value), CommonLib.ConvertToString(dr["Ma"]), ctbg.Gia, CommonLib.DateTimeVNGioPhutToString(_baogia.NgayBatDau.Value), CommonLib.DateTimeVNGioPhutToString(_baogia.NgayKetThuc.Value));
                                        NhatKySuDung.Insert2DB(command, noiDungMoi, "");
                                    }
                                }
                                catch(Exception ex){object a = ex.Source; }
                                #endregion                                    
                            }
                        }
                        else if (ctbgtt != null)
                        {
                            ChiTietBaoGiaHangNgay ctbg = ctbgtt;
                            if (CommonLib.ConvertToDecimal(dr["Gia"]) == 0)
                            {
                                #region Lưu log edit
                                // The entry records the price stored before the delete, because
                                // ctbg still holds the database value at this point.
                                try
                                {
                                    string noiDung = "xóa Báo giá hàng ngày tạo ngày: {0} start {3} - end {4}, hàng: {1} giá: {2}";
                                    string noiDungMoi = string.Format(noiDung, CommonLib.DateTimeVNGioPhutToString(_baogia.NgayTao.Value), CommonLib.ConvertToString(dr["Ma"]), ctbg.Gia, CommonLib.DateTimeVNGioPhutToString(_baogia.NgayBatDau.Value), CommonLib.DateTimeVNGioPhutToString(_baogia.NgayKetThuc.Value));
                                    NhatKySuDung.Insert2DB(command, noiDungMoi, "");
                                }
                                catch(Exception ex){object a = ex.Source; }
                                #endregion
                                // Deleted after the log entry is written, within the same
                                // transaction.
                                ctbg.DeleteFromDB(command);
                            }
                            else
                            {
                                // The line is rewritten from the grid row. The customer item code
                                // and name are taken from the row as well, not only the price.
                                ctbg.BaoGiaID = _BaoGiaID;
                                ctbg.VatTuHanghoaID = CommonLib.ConvertToGuid(dr["VatTuHangHoaID"]);
                                ctbg.MaHangKH = CommonLib.ConvertToString(dr["MaHangKH"]);
                                ctbg.TenHangKH = CommonLib.ConvertToString(dr["TenHangKH"]);
                                ctbg.Gia = CommonLib.ConvertToDecimal(dr["Gia"]);

                                ctbg.UpdateToDB(command);
                                #region Lưu log edit
                                // The log is written after UpdateToDB, so the entry shows the new
                                // price.
                                try
                                {
                                    string noiDung = "sửa Báo giá hàng ngày tạo ngày: {0} start {3} - end {4}, hàng: {1} thành giá: {2}";
                                    string noiDungMoi = string.Format(noiDung, CommonLib.DateTimeVNGioPhutToString(_baogia.NgayTao.Value), CommonLib.ConvertToString(dr["Ma"]), ctbg.Gia, CommonLib.DateTimeVNGioPhutToString(_baogia.NgayBatDau.Value), CommonLib.DateTimeVNGioPhutToString(_baogia.NgayKetThuc.Value));
                                    NhatKySuDung.Insert2DB(command, noiDungMoi, "");
                                }
                                catch(Exception ex){object a = ex.Source; }
                                #endregion
                            }
                            
                        }
                        // For example, the fifth processed row of a 1200-row table shows "Đã xử lý
                        // 5/1200 mặt hàng".
                        FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng", ++count, _DsBaoGia.A0_ChiTietBaoGia.Rows.Count);
                    }
                }

                #endregion

                // The edited price rows are marked Unchanged before the commit. A second save from
                // the same form then writes only the edits made after this one.
                _DsBaoGia.A0_ChiTietBaoGia.AcceptChanges();
                // The header, the supplier changes, the price lines and the log entries written
                // through this command all commit together. Any exception caught below rolls back
                // every write that was made with this command.
                transaction.Commit();
            }

            catch (SqlException ev)
            {
                // Rolls back every write made so far through the transaction, then reports the SQL
                // error with a readable message.
                if (transaction != null) transaction.Rollback();
                throw new CustomException(CustomException.GetSqlExceptionMessage(ev));
            }
            catch (Exception ev)
            {
                if (transaction != null) transaction.Rollback();
                // Same rethrow rule as in CheckFullInfo. The rollback has already happened by this
                // point.
                if (ev is CustomException)
                    throw ev;
                else
                    throw new Exception(ev.Message);
            }
            finally
            {
                // Runs on success and on failure, so the connection is closed and the progress
                // window is hidden in both cases.
                connection.Close();
                FrmProgressBar.FinishShowProgress();   
            }
            #endregion
        }

        /// <summary>
        /// Decides whether the quote may be switched into edit mode. Both a permission check and
        /// the quote's end time must allow it.
        /// </summary>
        protected override bool AllowEdit()
        {
            // Users without the permission checked by CheckQuyenChinhBaoGia can never edit,
            // whatever the dates are.
            if (!UserList.CheckQuyenChinhBaoGia()) return false;

            // The quote is looked up again by ID. A quote not yet stored gives null, so the date
            // rule does not apply to it.
            BaoGia baoGia = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
            try
            {
                // A quote whose end time has already passed cannot be edited. If NgayKetThuc has
                // no value, the lifted comparison is false, so the quote stays editable.
                if (baoGia != null && baoGia.NgayKetThuc < DateTime.Now )
                    return false;
                return true;
            }
            catch (Exception er)
            {
                // Any failure while checking counts as not editable.
                return false;
            }
        }

        /// <summary>
        /// Switches the form between editing (CreatingNew or Modifying) and viewing (Saved) by
        /// enabling buttons and locking fields. Load calls it after binding the grids.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                // The state is stored before the base call, so _EditState already matches the new
                // state if the base call fails.
                _EditState = editState;                
                base.SetEditState(editState);

                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        // Save is enabled only when the user has the modify right on
                        // FrmEditBaoGia. Other users can view the editable fields but cannot store
                        // them.
                        btnSave.Enabled = User.CurUser.CheckPrivilege("FrmEditBaoGia", CustomSecurity.Right.Edit);
                        // While editing, print, edit and export are off and Excel import is on.
                        // The Saved case reverses each of these.
                        btnPrint.Enabled = false;
                        btnEdit.Enabled = false;
                        btnExportToExcel.Enabled = false;
                        btnReadFromExcelFile.Enabled = true;

                        ngayBatDau.Properties.ReadOnly = false;
                        ngayKetthuc.Properties.ReadOnly = false;
                        // The creation date is read-only in every state.
                        ngayTao.Properties.ReadOnly = true;
                        txtDienGiai.Properties.ReadOnly = false;

                        // Only the product grid's editability follows the state. The supplier grid
                        // is not changed here, and only chkChooseAll is enabled or disabled.
                        gridViewHangHoa.OptionsBehavior.Editable = true;
                        
                        chkChooseAll.Enabled = true;
                        break;

                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnPrint.Enabled = true;
                        btnEdit.Enabled = true;
                        btnExportToExcel.Enabled = true;
                        btnReadFromExcelFile.Enabled = false;

                        ngayBatDau.Properties.ReadOnly = true;
                        ngayKetthuc.Properties.ReadOnly = true;
                        ngayTao.Properties.ReadOnly = true;
                        txtDienGiai.Properties.ReadOnly = true;
                        
                        gridViewHangHoa.OptionsBehavior.Editable = false;
                        
                        chkChooseAll.Enabled = false;

                        break;
                }

                // Focus moves to the product grid after every state change.
                gridControlHangHoa.Focus();
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box, and the controls keep whatever settings
                // were applied before it.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ." + "\n" + ex.Message);
            }
        }
        
        #region Phương thức thực thi xuất nhập excel cho thiết bị dụng cụ        
        /// <summary>
        /// Reads prices from an Excel sheet into the price table. The changed rows keep a
        /// non-Unchanged state, so the next save writes them. Rows that cannot be used are
        /// collected with a reason and can be exported.
        /// </summary>
        protected override void ImportFromExcel()
        {
            // Importing needs the same permission as editing.
            if (!UserList.CheckQuyenChinhBaoGia()) return;

            try
            {
                FrmProgressBar.StartShowProgress("Đang đọc dữ liệu từ file excel");
                // Returns the sheet as a DataTable whose columns are named Column1, Column2 and so
                // on, as the reads below expect.
                DataTable table = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();

                // An empty or cancelled file stops the import with a message, and the grid is not
                // changed.
                if (table == null || table.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    // This return is inside the try, so the finally block still closes the
                    // progress window.
                    return;
                }
                
                // The sheet must have at least six columns, because the code reads Column2,
                // Column3 and Column6. A narrower sheet is ignored without any message.
                if (table.Columns.Count >= 6)
                {
                    FrmProgressBar.StartShowProgress();

                    // The reason column is added before Clone, so invalidTable also has it and the
                    // exported rejects show why each row failed.
                    table.Columns.Add("LyDoKhongDocDuoc", typeof(string));
                    DataTable invalidTable = table.Clone();

                    // Counts the accepted rows, which the status text shows.
                    int count = 0;
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        try
                        {
                            Lists.VatTuHangHoa item = null;
                            // Column2 holds the item code, Column3 the customer item code and
                            // Column6 the price. An item is found by either of the two codes.
                            string maHang = CommonLib.ConvertToString(table.Rows[i]["Column2"].ToString().Trim());
                            string maHangKH = CommonLib.ConvertToString(table.Rows[i]["Column3"].ToString().Trim());
                            // The price is read from the cell text, so the value that matters is
                            // the number after conversion, not the cell's formatting.
                            decimal gia = CommonLib.ConvertToDecimal(table.Rows[i]["Column6"].ToString().Trim());

                            try
                            {
                                // A failed lookup is swallowed and leaves item null, so the row is
                                // rejected as "Không tìm thấy hàng hóa".
                                item = DanhMucVatTuHangHoa.GetByMaOrTenHangKH(maHang, maHangKH);
                            }
                            catch(Exception ex) { object a = ex.Source; }

                            if ((item!=null) && (gia > 0))
                            {
                                // The search covers the rows already in the grid table, matching
                                // on this quote and the item ID. When no row matches, a new row is
                                // added that carries only the IDs and the price. When exactly one
                                // row matches, its price is overwritten. When more than one row
                                // matches, nothing is changed, but the row is still counted as
                                // imported.
                                DataRow[] rows = _DsBaoGia.A0_ChiTietBaoGia.Select(string.Format("BaoGiaID = '{0}' AND VatTuHangHoaID = '{1}'", _BaoGiaID, item.ID));
                                if (rows.Length == 0)
                                {
                                    DataRow row = _DsBaoGia.A0_ChiTietBaoGia.NewRow();
                                    row["BaoGiaID"] = _BaoGiaID;
                                    row["VatTuHangHoaID"] = item.ID;
                                    row["Gia"] = gia;
                                    _DsBaoGia.A0_ChiTietBaoGia.Rows.Add(row);
                                }
                                else if (rows.Length == 1)
                                {
                                    rows[0]["BaoGiaID"] = _BaoGiaID;
                                    rows[0]["VatTuHangHoaID"] = item.ID;
                                    // Changing the price marks the row Modified, so SetProperties
                                    // processes it. For example, importing 15000 for an item
                                    // stored at 14000 leads to an update.
                                    rows[0]["Gia"] = gia;                                        
                                }

                                ++count;
                                FrmProgressBar.Status = "Đã xử lý được : " + count + " hàng.";
                            }
                            else
                            {
                                // Rows with both codes blank are skipped without a reason, so
                                // empty lines in the sheet do not show up as rejects. A row can
                                // collect both reasons. For example, an unknown code with a price
                                // of 0 gets both texts.
                                if (maHang != "" || maHangKH!="")
                                {
                                    if (item == null) table.Rows[i]["LyDoKhongDocDuoc"] = table.Rows[i]["LyDoKhongDocDuoc"] + "Không tìm thấy hàng hóa; ";
                                    if (gia <= 0) table.Rows[i]["LyDoKhongDocDuoc"] = table.Rows[i]["LyDoKhongDocDuoc"] + "Hàng hóa có giá <= 0; ";
                                    // ImportRow copies the row together with its reason text into
                                    // the rejects table.
                                    invalidTable.ImportRow(table.Rows[i]);
                                }
                            }
                        }                        
                        catch (Exception e)
                        {
                            // Any exception stops the whole import. Rows already changed stay in
                            // the grid table, and the rejects export is not offered.
                            if (e is CustomException)
                                throw e;
                            else
                                throw new Exception(e.Message);
                        }
                    }

                    // The rejects are offered for export only when at least one row failed.
                    if (invalidTable.Rows.Count > 0)
                    {
                        if (MessageBox.Show("Xuất ra file excel những hàng không nhập thành công?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GeneralLibs.ExportToExcel.ExportDataToExcel(invalidTable, "Những hàng không đọc thành công");
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs on every exit path, including the early return and failures.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Overrides the base print action with an empty body, so the base form's print request
        /// does nothing here. btnXemBaoCao is the way to preview the grid.
        /// </summary>
        protected override void Print()
        { 
        }
        #endregion          

        private void btnXemBaoCao_Click(object sender, EventArgs e)
        {
            // The preview shows the grid's current filter and sort. With chkFilter on, only
            // products priced above zero appear.
            gridControlHangHoa.ShowPrintPreview();
        }

        /// <summary>
        /// Set by the end-date popup just before its value is committed, and read by the change
        /// handler that follows.
        /// </summary>
        private bool _ShowPopupDatetime = false;
        private void ngayKetthuc_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This runs before the picked value is committed. It tells the following
            // EditValueChanged that the change came from the popup.
            _ShowPopupDatetime = true;
        }

        private void ngayKetthuc_EditValueChanged(object sender, EventArgs e)
        {
            // The flag is set only when the date popup closes. So only a date picked from the
            // calendar is pushed to the end of that day, and a typed date and time is kept as
            // entered. It is cleared after every change, so the next typed edit is not adjusted.
            if(_ShowPopupDatetime)
                ngayKetthuc.EditValue = CommonLib.DateTimeToEndDay(ngayKetthuc.DateTime);
            _ShowPopupDatetime = false;
        }

        private void chkFilter_CheckedChanged(object sender, EventArgs e)
        {
            // This only filters the view. Rows that are hidden stay in the table and are still
            // saved.
            if (chkFilter.Checked)
                gridViewHangHoa.ActiveFilterString = "Gia > 0";
            else
            {
                gridViewHangHoa.ActiveFilterString = "";
            }
        }

        private void chkChooseAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Every supplier row is set, including rows hidden by the grid's auto-filter.
                foreach (DataRow dt in _DsBaoGia.A0_BaoGiaDoiTuong.Rows)
                {
                    // Setting Checked marks each row as modified, so the next save compares every
                    // supplier with its stored record.
                    dt["Checked"] = chkChooseAll.Checked;
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Switches into edit mode through the base form and then writes a usage log entry that
        /// names the quote's creation time.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                base.Edit();
                // The log entry is written after base.Edit returns. A failure is shown to the
                // user, but it does not undo the switch into edit mode.
                NhatKySuDung.Insert2DB("Sửa", string.Format("báo giá HÀNG NGÀY tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime)));
            }
            catch (Exception er)
            {
                // Failures from base.Edit or from logging are shown and logged here and do not
                // reach the caller.
                FrmExceptionNotifier.ShowAndLog(er);
            }
        }

        /// <summary>
        /// Saves through the base form and then logs whether a quote was created or updated. If
        /// base.Save throws, the error is shown and logged here and no log entry is written.
        /// </summary>
        protected override void Save()
        {
            try
            {
                // Only the two editing states lead to a log entry. When the state after base.Save
                // is Saved, nothing is logged.
                base.Save();
                // The log type is chosen from the state after base.Save has run.
                if (_EditState == EditState.CreatingNew)
                    NhatKySuDung.Insert2DB("Tạo", string.Format("báo giá HÀNG NGÀY tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime)));
                else if (_EditState == EditState.Modifying)
                    NhatKySuDung.Insert2DB("Cập nhật", string.Format("báo giá HÀNG NGÀY tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime)));
            }
            catch (Exception er)
            {
                FrmExceptionNotifier.ShowAndLog(er);
            }
        }
        
    }
}
