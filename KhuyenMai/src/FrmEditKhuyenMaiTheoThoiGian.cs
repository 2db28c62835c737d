/*
 * Edits one time-based promotion program. The form holds a header (code, description, and
 * creation, start and end times), a grid of items with discount and promotional price, a grid of
 * customers with a participation tick box, and a tier table that maps expected profit-rate ranges
 * to discounts. The load handler fills these tables in dsKhuyenMai from the catalogues, marks them
 * unchanged, binds the grids, applies the edit state, and only then attaches the handler that
 * keeps discount and promotional price in step. The item list can then be changed by typing, by
 * choosing a product group, by the update button (tiers or one flat discount), or by importing a
 * spreadsheet. CheckFullInfo rejects invalid input by throwing. SetProperties writes the header
 * and then only the customer, item and tier rows whose RowState shows a change, all in one
 * transaction keyed by _ChuongTrinhKhuyenMaiID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using BasicForms;
using GeneralLibs;
using CustomControls;
using Lists;
using CustomSecurity;

namespace KhuyenMai
{
    /// <summary>
    /// Form kiểu thêm sửa xóa chương trình khuyến mại hàng hóa theo thời gian
    /// </summary>
    public class FrmEditKhuyenMaiTheoThoiGian : FrmEditKhuyenMai
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="chuongTrinhKhuyenMaiID">Guid ID của chương trình khuyến mại</param>
        public FrmEditKhuyenMaiTheoThoiGian(Guid chuongTrinhKhuyenMaiID)
        {
            // Creates the controls and dsKhuyenMai before any field is set. The load handler later
            // reads the _ChuongTrinhKhuyenMaiID and _EditState set below, so both must be settled
            // by the end of the constructor.
            InitializeComponent();

            // A non-empty argument opens that program for editing; otherwise a new program
            // with a new ID is started.
            if (chuongTrinhKhuyenMaiID != Guid.Empty)
            {
                _ChuongTrinhKhuyenMaiID = chuongTrinhKhuyenMaiID;
                // The program found by ID is kept in the inherited field. The load handler does
                // its own lookup by the same ID to fill the header editors.
                _ChuongTrinhKhuyenMai = DanhMucChuongTrinhKhuyenMai.Instance.GetByID(_ChuongTrinhKhuyenMaiID);

                // Opening by ID goes straight to Modifying. At the end of loading, SetEditState
                // runs the expiry check; for an ended program it warns and returns before any
                // button or read-only flag is changed.
                _EditState = EditState.Modifying;
            }
            else
            {
                // This ID becomes the key SetProperties inserts the new header under. Every row
                // the form builds in the item, customer and tier tables is stamped with it.
                _ChuongTrinhKhuyenMaiID = CustomGuid.NewSequentialId();
                // With CreatingNew, the load handler skips reading a stored header. Instead it
                // proposes a default code and sets the creation time to now.
                _EditState = EditState.CreatingNew;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="chuongTrinhKhuyenMai">ChuongTrinhKhuyenMai</param>
        public FrmEditKhuyenMaiTheoThoiGian(ChuongTrinhKhuyenMai chuongTrinhKhuyenMai)
        {
            // Must run first, for the same reason as in the other constructor.
            InitializeComponent();

            // A null argument behaves like Guid.Empty in the other constructor: a new ID and the
            // CreatingNew state.
            if (chuongTrinhKhuyenMai != null)
            {
                // Only the ID of the passed object is used later. The load handler reads the
                // header fields from the catalogue by that ID, not from this object.
                _ChuongTrinhKhuyenMai = chuongTrinhKhuyenMai;
                if (chuongTrinhKhuyenMai != null)
                    _ChuongTrinhKhuyenMaiID = chuongTrinhKhuyenMai.ID;


                // A program passed in opens read-only; SetEditState later moves it to EDIT.
                _EditState = EditState.Saved;
            }
            else
            {
                // New programs get a sequential ID here, so child rows can be built against it
                // before the header exists in the database.
                _ChuongTrinhKhuyenMaiID = CustomGuid.NewSequentialId();
                _EditState = EditState.CreatingNew;
            }
        }

        #region private variable

        #region Components
        /// <summary>
        /// Container for the components that need disposal, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GridControl gridControlHangHoaKhuyenMai;
        private GridView gridViewHangHoaKhuyenMai;
        private RepositoryItemGridLookUpEdit rItemGridLookUpTenVatTuHangHoa;
        private GridView repositoryItemGridLookUpEdit2View;
        private RepositoryItemGridLookUpEdit rItemGridLookUpMaVatTuHangHoa;
        private GridView repositoryItemGridLookUpEdit3View;
        /// <summary>
        /// The designer binds both the item and customer grids to this source with the DataMember
        /// "TonKho". The load handler replaces each grid's DataSource with a table of dsKhuyenMai.
        /// </summary>
        private BindingSource tonKhoBindingSource;
        private DevExpress.XtraEditors.DateEdit ngayBatDau;
        private DevExpress.XtraEditors.DateEdit ngayKetthuc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit txtMa;
        private DevExpress.XtraEditors.TextEdit txtDienGiai;
        private DevExpress.XtraGrid.Columns.GridColumn colMa;
        private DevExpress.XtraGrid.Columns.GridColumn colTenHang;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBia;
        private DevExpress.XtraGrid.Columns.GridColumn colChietKhauKhuyenMai;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBanKhuyenMai;
        private GridControl gridControlKhachHangThamGia;
        private GridView gridViewKhachHangThamGia;
        private DevExpress.XtraGrid.Columns.GridColumn colMaDoiTuong;
        private DevExpress.XtraGrid.Columns.GridColumn colTenDoiTuong;
        private DevExpress.XtraGrid.Columns.GridColumn colThamGiaKhuyenMai;
        private DividerPanel.Divider divider1;
        private RepositoryItemGridLookUpEdit rItemGridLookUpGiaBia;
        private GridView repositoryItemGridLookUpEdit4View;
        private BindingSource vatTuHangHoaBindingSource;
        /// <summary>
        /// Shared working data for the whole form. ChiTietKhuyenMaiTheoThoiGian feeds the item
        /// grid, DoiTuongKhuyenMai the customer grid, and TyLeLai_ChietKhau the tier grid. RowState
        /// on these tables decides what SetProperties writes.
        /// </summary>
        protected DsKhuyenMai dsKhuyenMai;
        private CheckBox chkChooseAll;
        private Panel panel1;
        private Label label1;
        private DevExpress.XtraEditors.DateEdit ngayTao;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink;
        /// <summary>
        /// Integer-only box for one discount applied to every item by the update button, used only
        /// while the tier table is empty.
        /// </summary>
        private NumericTextEdit nmrChietKhauNew;
        protected Label label6;
        /// <summary>
        /// Product-group filter. Choosing a value rebuilds the item table from the chosen group and
        /// the groups returned under it.
        /// </summary>
        private MultiSearchDropDown cmbNhọmHang;
        private Label label7;
        protected SimpleButton btnUpdate;
        private GridColumn colTyLeLaiDuTinh;
        /// <summary>
        /// Tier grid with a new-item row at the bottom. Each row gives a from rate, a to rate and
        /// the discount for items whose expected profit rate falls in that range.
        /// </summary>
        private GridControl gridControlTieuChi;
        private GridView gridViewTieuChi;
        private GridColumn colTyLeTu;
        private GridColumn colTyLeDen;
        private GridColumn colChietKhauTheoTyle;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private GridView gridView1;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
        private GridView gridView3;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit3;
        private GridView gridView4;
        private MultiSearchDropDown cmbNCC;
        protected Label label8;
        #endregion Components

        #region Local Var.
        /// <summary>
        /// Key shared by loading, validation, saving and import. Each constructor sets it either to
        /// the given program's ID or to a new sequential ID.
        /// </summary>
        private Guid _ChuongTrinhKhuyenMaiID = Guid.Empty;

        #endregion Local Var.

        #endregion private variable

        #region Designer
        /// <summary>
        /// Disposes the component container when called from Dispose(), then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers: form Load, the choose-all tick box, the
        /// flat-discount box's TextChanged, the update button, and both dropdowns'
        /// EditValueChanged. In the item grid, code, name and retail price are not editable;
        /// expected profit rate, discount and promotional price are. The customer grid's tick
        /// column is declared boolean.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditKhuyenMaiTheoThoiGian));
            this.gridControlHangHoaKhuyenMai = new DevExpress.XtraGrid.GridControl();
            this.tonKhoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewHangHoaKhuyenMai = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChietKhauKhuyenMai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBanKhuyenMai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTyLeLaiDuTinh = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.txtDienGiai = new DevExpress.XtraEditors.TextEdit();
            this.gridControlKhachHangThamGia = new DevExpress.XtraGrid.GridControl();
            this.gridViewKhachHangThamGia = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMaDoiTuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenDoiTuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThamGiaKhuyenMai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.divider1 = new DividerPanel.Divider();
            this.vatTuHangHoaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsKhuyenMai = new DsKhuyenMai();
            this.chkChooseAll = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ngayTao = new DevExpress.XtraEditors.DateEdit();
            this.nmrChietKhauNew = new CustomControls.NumericTextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbNhọmHang = new CustomControls.MultiSearchDropDown();
            this.label7 = new System.Windows.Forms.Label();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlTieuChi = new DevExpress.XtraGrid.GridControl();
            this.gridViewTieuChi = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTyLeTu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTyLeDen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChietKhauTheoTyle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmbNCC = new CustomControls.MultiSearchDropDown();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHangHoaKhuyenMai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHangHoaKhuyenMai)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienGiai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhachHangThamGia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhachHangThamGia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsKhuyenMai)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTieuChi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTieuChi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(9, 602);
            this.divBottom.Size = new System.Drawing.Size(985, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.Options.UseBackColor = true;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(1008, 22);
            this.lblTitle.Text = "CHƯƠNG TRÌNH KHUYẾN MẠI HÀNG HÓA THEO THỜI GIAN";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(864, 623);
            this.toolTipShortCut.SetToolTip(this.btnSave, "");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(933, 623);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(9, 623);
            this.toolTipShortCut.SetToolTip(this.btnPrint, "");
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(213, 623);
            this.btnExportToExcel.Size = new System.Drawing.Size(103, 23);
            // 
            // btnReadFromExcelFile
            // 
            this.btnReadFromExcelFile.Location = new System.Drawing.Point(78, 623);
            this.btnReadFromExcelFile.Size = new System.Drawing.Size(129, 23);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(795, 623);
            this.toolTipShortCut.SetToolTip(this.btnEdit, "");
            // 
            // gridControlHangHoaKhuyenMai
            // 
            this.gridControlHangHoaKhuyenMai.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlHangHoaKhuyenMai.DataSource = this.tonKhoBindingSource;
            this.gridControlHangHoaKhuyenMai.Location = new System.Drawing.Point(9, 188);
            this.gridControlHangHoaKhuyenMai.MainView = this.gridViewHangHoaKhuyenMai;
            this.gridControlHangHoaKhuyenMai.Name = "gridControlHangHoaKhuyenMai";
            this.gridControlHangHoaKhuyenMai.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemGridLookUpTenVatTuHangHoa,
            this.rItemGridLookUpMaVatTuHangHoa,
            this.rItemGridLookUpGiaBia});
            this.gridControlHangHoaKhuyenMai.Size = new System.Drawing.Size(674, 420);
            this.gridControlHangHoaKhuyenMai.TabIndex = 147;
            this.gridControlHangHoaKhuyenMai.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHangHoaKhuyenMai});
            // 
            // tonKhoBindingSource
            // 
            this.tonKhoBindingSource.DataMember = "TonKho";
            // 
            // gridViewHangHoaKhuyenMai
            // 
            this.gridViewHangHoaKhuyenMai.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMa,
            this.colTenHang,
            this.colGiaBia,
            this.colChietKhauKhuyenMai,
            this.colGiaBanKhuyenMai,
            this.colTyLeLaiDuTinh});
            this.gridViewHangHoaKhuyenMai.GridControl = this.gridControlHangHoaKhuyenMai;
            this.gridViewHangHoaKhuyenMai.Name = "gridViewHangHoaKhuyenMai";
            this.gridViewHangHoaKhuyenMai.OptionsView.AllowCellMerge = true;
            this.gridViewHangHoaKhuyenMai.OptionsView.ShowAutoFilterRow = true;
            this.gridViewHangHoaKhuyenMai.OptionsView.ShowFooter = true;
            this.gridViewHangHoaKhuyenMai.OptionsView.ShowGroupPanel = false;
            // 
            // colMa
            // 
            this.colMa.Caption = "Mã hàng";
            this.colMa.FieldName = "MaHangHoa";
            this.colMa.Name = "colMa";
            this.colMa.OptionsColumn.AllowEdit = false;
            this.colMa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMa.Visible = true;
            this.colMa.VisibleIndex = 0;
            this.colMa.Width = 88;
            // 
            // colTenHang
            // 
            this.colTenHang.Caption = "Hàng hóa";
            this.colTenHang.FieldName = "TenHangHoa";
            this.colTenHang.Name = "colTenHang";
            this.colTenHang.OptionsColumn.AllowEdit = false;
            this.colTenHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenHang.Visible = true;
            this.colTenHang.VisibleIndex = 1;
            this.colTenHang.Width = 242;
            // 
            // colGiaBia
            // 
            this.colGiaBia.Caption = "Giá bán lẻ";
            this.colGiaBia.FieldName = "GiaBia";
            this.colGiaBia.Name = "colGiaBia";
            this.colGiaBia.OptionsColumn.AllowEdit = false;
            this.colGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaBia.Visible = true;
            this.colGiaBia.VisibleIndex = 2;
            // 
            // colChietKhauKhuyenMai
            // 
            this.colChietKhauKhuyenMai.Caption = "Chiết khấu khuyến mại";
            this.colChietKhauKhuyenMai.FieldName = "ChietKhauKhuyenMai";
            this.colChietKhauKhuyenMai.Name = "colChietKhauKhuyenMai";
            this.colChietKhauKhuyenMai.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colChietKhauKhuyenMai.Visible = true;
            this.colChietKhauKhuyenMai.VisibleIndex = 4;
            this.colChietKhauKhuyenMai.Width = 83;
            // 
            // colGiaBanKhuyenMai
            // 
            this.colGiaBanKhuyenMai.Caption = "Giá bán khuyến mại";
            this.colGiaBanKhuyenMai.FieldName = "GiaBanKhuyenMai";
            this.colGiaBanKhuyenMai.Name = "colGiaBanKhuyenMai";
            this.colGiaBanKhuyenMai.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaBanKhuyenMai.Visible = true;
            this.colGiaBanKhuyenMai.VisibleIndex = 5;
            this.colGiaBanKhuyenMai.Width = 86;
            // 
            // colTyLeLaiDuTinh
            // 
            this.colTyLeLaiDuTinh.Caption = "Tỷ lệ lãi dự tính (%)";
            this.colTyLeLaiDuTinh.FieldName = "TyLeLaiDuTinh";
            this.colTyLeLaiDuTinh.Name = "colTyLeLaiDuTinh";
            this.colTyLeLaiDuTinh.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTyLeLaiDuTinh.Visible = true;
            this.colTyLeLaiDuTinh.VisibleIndex = 3;
            this.colTyLeLaiDuTinh.Width = 79;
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
            this.ngayBatDau.Location = new System.Drawing.Point(306, 40);
            this.ngayBatDau.Name = "ngayBatDau";
            this.ngayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayBatDau.Size = new System.Drawing.Size(121, 20);
            this.ngayBatDau.TabIndex = 151;
            // 
            // ngayKetthuc
            // 
            this.ngayKetthuc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ngayKetthuc.EditValue = null;
            this.ngayKetthuc.EnterMoveNextControl = true;
            this.ngayKetthuc.Location = new System.Drawing.Point(536, 40);
            this.ngayKetthuc.Name = "ngayKetthuc";
            this.ngayKetthuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayKetthuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayKetthuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayKetthuc.Size = new System.Drawing.Size(118, 20);
            this.ngayKetthuc.TabIndex = 152;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(210, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 153;
            this.label2.Text = "Thời gian bắt đầu";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(438, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 154;
            this.label3.Text = "Thời gian kết thúc";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 155;
            this.label4.Text = "Mã chương trình";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(253, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 156;
            this.label5.Text = "Diễn giải";
            // 
            // txtMa
            // 
            this.txtMa.EnterMoveNextControl = true;
            this.txtMa.Location = new System.Drawing.Point(87, 10);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(118, 20);
            this.txtMa.TabIndex = 157;
            // 
            // txtDienGiai
            // 
            this.txtDienGiai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDienGiai.EnterMoveNextControl = true;
            this.txtDienGiai.Location = new System.Drawing.Point(306, 10);
            this.txtDienGiai.Name = "txtDienGiai";
            this.txtDienGiai.Size = new System.Drawing.Size(352, 20);
            this.txtDienGiai.TabIndex = 158;
            // 
            // gridControlKhachHangThamGia
            // 
            this.gridControlKhachHangThamGia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlKhachHangThamGia.DataSource = this.tonKhoBindingSource;
            this.gridControlKhachHangThamGia.Location = new System.Drawing.Point(689, 162);
            this.gridControlKhachHangThamGia.MainView = this.gridViewKhachHangThamGia;
            this.gridControlKhachHangThamGia.Name = "gridControlKhachHangThamGia";
            this.gridControlKhachHangThamGia.Size = new System.Drawing.Size(302, 446);
            this.gridControlKhachHangThamGia.TabIndex = 159;
            this.gridControlKhachHangThamGia.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewKhachHangThamGia});
            // 
            // gridViewKhachHangThamGia
            // 
            this.gridViewKhachHangThamGia.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMaDoiTuong,
            this.colTenDoiTuong,
            this.colThamGiaKhuyenMai});
            this.gridViewKhachHangThamGia.GridControl = this.gridControlKhachHangThamGia;
            this.gridViewKhachHangThamGia.Name = "gridViewKhachHangThamGia";
            this.gridViewKhachHangThamGia.OptionsView.AllowCellMerge = true;
            this.gridViewKhachHangThamGia.OptionsView.ShowAutoFilterRow = true;
            this.gridViewKhachHangThamGia.OptionsView.ShowFooter = true;
            this.gridViewKhachHangThamGia.OptionsView.ShowGroupPanel = false;
            // 
            // colMaDoiTuong
            // 
            this.colMaDoiTuong.Caption = "Mã khách hàng";
            this.colMaDoiTuong.FieldName = "MaDoiTuong";
            this.colMaDoiTuong.Name = "colMaDoiTuong";
            this.colMaDoiTuong.OptionsColumn.AllowEdit = false;
            this.colMaDoiTuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMaDoiTuong.Visible = true;
            this.colMaDoiTuong.VisibleIndex = 0;
            this.colMaDoiTuong.Width = 73;
            // 
            // colTenDoiTuong
            // 
            this.colTenDoiTuong.Caption = "Tên khách hàng";
            this.colTenDoiTuong.FieldName = "TenDoiTuong";
            this.colTenDoiTuong.Name = "colTenDoiTuong";
            this.colTenDoiTuong.OptionsColumn.AllowEdit = false;
            this.colTenDoiTuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenDoiTuong.Visible = true;
            this.colTenDoiTuong.VisibleIndex = 1;
            this.colTenDoiTuong.Width = 211;
            // 
            // colThamGiaKhuyenMai
            // 
            this.colThamGiaKhuyenMai.Caption = "Tham gia CTKM";
            this.colThamGiaKhuyenMai.FieldName = "ThamGiaKhuyenMai";
            this.colThamGiaKhuyenMai.Name = "colThamGiaKhuyenMai";
            this.colThamGiaKhuyenMai.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThamGiaKhuyenMai.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colThamGiaKhuyenMai.Visible = true;
            this.colThamGiaKhuyenMai.VisibleIndex = 2;
            this.colThamGiaKhuyenMai.Width = 73;
            // 
            // divider1
            // 
            this.divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider1.DisplayText = "Chi tiết chương trình khuyến mại";
            this.divider1.Location = new System.Drawing.Point(10, 100);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(673, 19);
            this.divider1.TabIndex = 160;
            this.divider1.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // dsKhuyenMai
            // 
            this.dsKhuyenMai.DataSetName = "DsKhuyenMai";
            this.dsKhuyenMai.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // chkChooseAll
            // 
            this.chkChooseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkChooseAll.AutoSize = true;
            this.chkChooseAll.Location = new System.Drawing.Point(865, 139);
            this.chkChooseAll.Name = "chkChooseAll";
            this.chkChooseAll.Size = new System.Drawing.Size(126, 17);
            this.chkChooseAll.TabIndex = 2007;
            this.chkChooseAll.Text = "Chọn tất khách hàng";
            this.chkChooseAll.UseVisualStyleBackColor = true;
            this.chkChooseAll.CheckedChanged += new System.EventHandler(this.chkChooseAll_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ngayTao);
            this.panel1.Controls.Add(this.txtMa);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtDienGiai);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ngayBatDau);
            this.panel1.Controls.Add(this.ngayKetthuc);
            this.panel1.Location = new System.Drawing.Point(14, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(669, 70);
            this.panel1.TabIndex = 2008;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 160;
            this.label1.Text = "Ngày tạo";
            // 
            // ngayTao
            // 
            this.ngayTao.EditValue = null;
            this.ngayTao.EnterMoveNextControl = true;
            this.ngayTao.Location = new System.Drawing.Point(87, 40);
            this.ngayTao.Name = "ngayTao";
            this.ngayTao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayTao.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayTao.Properties.ReadOnly = true;
            this.ngayTao.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayTao.Size = new System.Drawing.Size(118, 20);
            this.ngayTao.TabIndex = 159;
            // 
            // nmrChietKhauNew
            // 
            this.nmrChietKhauNew.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
            this.nmrChietKhauNew.Location = new System.Drawing.Point(642, 162);
            this.nmrChietKhauNew.Name = "nmrChietKhauNew";
            this.nmrChietKhauNew.Size = new System.Drawing.Size(41, 21);
            this.nmrChietKhauNew.TabIndex = 2009;
            this.nmrChietKhauNew.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmrChietKhauNew.TextChanged += new System.EventHandler(this.nmrChietKhauNew_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(12, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 2028;
            this.label6.Text = "Theo nhóm";
            // 
            // cmbNhọmHang
            // 
            this.cmbNhọmHang.DataSource = null;
            this.cmbNhọmHang.DataSourceRef = null;
            this.cmbNhọmHang.DisplayColumn = null;
            this.cmbNhọmHang.EditValue = null;
            this.cmbNhọmHang.Location = new System.Drawing.Point(112, 136);
            this.cmbNhọmHang.Name = "cmbNhọmHang";
            this.cmbNhọmHang.PopupHeight = 293;
            this.cmbNhọmHang.PopupWidth = 328;
            this.cmbNhọmHang.SearchWithNumber = true;
            this.cmbNhọmHang.ShouldSkipChangingEnterToTab = false;
            this.cmbNhọmHang.ShowAddButton = false;
            this.cmbNhọmHang.Size = new System.Drawing.Size(288, 20);
            this.cmbNhọmHang.SortColumn = "";
            this.cmbNhọmHang.TabIndex = 2027;
            this.cmbNhọmHang.ValueColumn = null;
            this.cmbNhọmHang.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbNhọmHang_EditValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(529, 168);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 13);
            this.label7.TabIndex = 2029;
            this.label7.Text = "Cập nhật CK toàn bộ";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(689, 623);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 23);
            this.btnUpdate.TabIndex = 2030;
            this.btnUpdate.Text = "Cập nhật CK";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // gridControlTieuChi
            // 
            this.gridControlTieuChi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlTieuChi.Location = new System.Drawing.Point(689, 37);
            this.gridControlTieuChi.MainView = this.gridViewTieuChi;
            this.gridControlTieuChi.Name = "gridControlTieuChi";
            this.gridControlTieuChi.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemGridLookUpEdit1,
            this.repositoryItemGridLookUpEdit2,
            this.repositoryItemGridLookUpEdit3});
            this.gridControlTieuChi.Size = new System.Drawing.Size(307, 91);
            this.gridControlTieuChi.TabIndex = 2031;
            this.gridControlTieuChi.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTieuChi});
            // 
            // gridViewTieuChi
            // 
            this.gridViewTieuChi.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTyLeTu,
            this.colTyLeDen,
            this.colChietKhauTheoTyle});
            this.gridViewTieuChi.GridControl = this.gridControlTieuChi;
            this.gridViewTieuChi.Name = "gridViewTieuChi";
            this.gridViewTieuChi.NewItemRowText = "New row here";
            this.gridViewTieuChi.OptionsView.AllowCellMerge = true;
            this.gridViewTieuChi.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewTieuChi.OptionsView.ShowGroupPanel = false;
            // 
            // colTyLeTu
            // 
            this.colTyLeTu.Caption = "Tỷ lệ từ";
            this.colTyLeTu.FieldName = "TyLeTu";
            this.colTyLeTu.Name = "colTyLeTu";
            this.colTyLeTu.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTyLeTu.Visible = true;
            this.colTyLeTu.VisibleIndex = 0;
            // 
            // colTyLeDen
            // 
            this.colTyLeDen.Caption = "Tỷ lệ đến";
            this.colTyLeDen.FieldName = "TyLeDen";
            this.colTyLeDen.Name = "colTyLeDen";
            this.colTyLeDen.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTyLeDen.Visible = true;
            this.colTyLeDen.VisibleIndex = 1;
            // 
            // colChietKhauTheoTyle
            // 
            this.colChietKhauTheoTyle.Caption = "Chiết khấu";
            this.colChietKhauTheoTyle.FieldName = "ChietKhau";
            this.colChietKhauTheoTyle.Name = "colChietKhauTheoTyle";
            this.colChietKhauTheoTyle.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colChietKhauTheoTyle.Visible = true;
            this.colChietKhauTheoTyle.VisibleIndex = 2;
            // 
            // repositoryItemGridLookUpEdit1
            // 
            this.repositoryItemGridLookUpEdit1.AutoHeight = false;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit1.DisplayMember = "Ten";
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.ValueMember = "ID";
            this.repositoryItemGridLookUpEdit1.View = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemGridLookUpEdit2
            // 
            this.repositoryItemGridLookUpEdit2.AutoHeight = false;
            this.repositoryItemGridLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit2.DisplayMember = "Ma";
            this.repositoryItemGridLookUpEdit2.Name = "repositoryItemGridLookUpEdit2";
            this.repositoryItemGridLookUpEdit2.ValueMember = "VatTuHangHoaID";
            this.repositoryItemGridLookUpEdit2.View = this.gridView3;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemGridLookUpEdit3
            // 
            this.repositoryItemGridLookUpEdit3.AutoHeight = false;
            this.repositoryItemGridLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit3.DisplayMember = "GiaBia";
            this.repositoryItemGridLookUpEdit3.Name = "repositoryItemGridLookUpEdit3";
            this.repositoryItemGridLookUpEdit3.ValueMember = "ID";
            this.repositoryItemGridLookUpEdit3.View = this.gridView4;
            // 
            // gridView4
            // 
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // cmbNCC
            // 
            this.cmbNCC.DataSource = null;
            this.cmbNCC.DataSourceRef = null;
            this.cmbNCC.DisplayColumn = null;
            this.cmbNCC.EditValue = null;
            this.cmbNCC.Location = new System.Drawing.Point(112, 162);
            this.cmbNCC.Name = "cmbNCC";
            this.cmbNCC.PopupHeight = 293;
            this.cmbNCC.PopupWidth = 328;
            this.cmbNCC.SearchWithNumber = true;
            this.cmbNCC.ShouldSkipChangingEnterToTab = false;
            this.cmbNCC.ShowAddButton = false;
            this.cmbNCC.Size = new System.Drawing.Size(288, 20);
            this.cmbNCC.SortColumn = "";
            this.cmbNCC.TabIndex = 2027;
            this.cmbNCC.ValueColumn = null;
            this.cmbNCC.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbNCC_EditValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(12, 166);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 13);
            this.label8.TabIndex = 2028;
            this.label8.Text = "Theo nhà cung cấp";
            // 
            // FrmEditKhuyenMaiTheoThoiGian
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 658);
            this.Controls.Add(this.gridControlTieuChi);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbNCC);
            this.Controls.Add(this.cmbNhọmHang);
            this.Controls.Add(this.nmrChietKhauNew);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkChooseAll);
            this.Controls.Add(this.divider1);
            this.Controls.Add(this.gridControlKhachHangThamGia);
            this.Controls.Add(this.gridControlHangHoaKhuyenMai);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditKhuyenMaiTheoThoiGian";
            this.Text = "Thông tin chương trình khuyến mại hàng hóa theo thời gian";
            this.Load += new System.EventHandler(this.FrmEditKhuyenMaiTheoThoiGian_Load);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnReadFromExcelFile, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.gridControlHangHoaKhuyenMai, 0);
            this.Controls.SetChildIndex(this.gridControlKhachHangThamGia, 0);
            this.Controls.SetChildIndex(this.divider1, 0);
            this.Controls.SetChildIndex(this.chkChooseAll, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.nmrChietKhauNew, 0);
            this.Controls.SetChildIndex(this.cmbNhọmHang, 0);
            this.Controls.SetChildIndex(this.cmbNCC, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.btnUpdate, 0);
            this.Controls.SetChildIndex(this.gridControlTieuChi, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHangHoaKhuyenMai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHangHoaKhuyenMai)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienGiai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhachHangThamGia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhachHangThamGia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsKhuyenMai)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTieuChi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTieuChi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Designer

        #region Functions

        /// <summary>
        /// Gán State thêm mới, xóa, sửa, lưu, v.v.
        /// </summary>
        /// <param name="editState">editState</param>
        protected override void SetEditState(EditState editState)
        {
            // Any exception while switching state is shown in a message box and swallowed, so the
            // caller carries on with whatever state was reached.
            try
            {
                // Nếu là sửa mà không được phép sửa thì ra luôn
                if (editState == EditState.Modifying && !AllowEdit())
                {
                    // The return comes before _EditState, the base state and every control flag
                    // are touched, so the form stays exactly as it was.
                    FrmWarning.Show("Cảnh báo", "Chương trình khuyến mại đã hết hạn.\nBạn không thể sửa chương trình khuyến mại này.");
                    return;
                }

                // Stored before the base call. The load handler passes this same field back into
                // this method after binding the grids.
                _EditState = editState;
                base.SetEditState(editState);

                // Only these three states change controls here; any other state gets only the base
                // handling and the grid focus.
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        // Save is available only when the user holds the UPDATE right for this
                        // form.
                        btnSave.Enabled = User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit);
                        btnPrint.Enabled = false;
                        btnEdit.Enabled = false;
                        btnExportToExcel.Enabled = false;
                        // While editing, printing, exporting and the edit button are off, and
                        // spreadsheet import is the only side action available.
                        btnReadFromExcelFile.Enabled = true;
                        chkChooseAll.Enabled = true;
                        nmrChietKhauNew.Enabled = true;

                        txtMa.Properties.ReadOnly = false;
                        ngayBatDau.Properties.ReadOnly = false;
                        ngayKetthuc.Properties.ReadOnly = false;
                        // The creation time is read-only in every state. The load handler sets it,
                        // and CheckFullInfo uses it as the earliest allowed start time.
                        ngayTao.Properties.ReadOnly = true;
                        txtDienGiai.Properties.ReadOnly = false;

                        gridViewHangHoaKhuyenMai.OptionsBehavior.Editable = true;
                        // Only the item and customer grids are switched. The tier grid keeps its
                        // designer editability in every state, so tiers can be typed even when the
                        // program is being viewed.
                        gridViewKhachHangThamGia.OptionsBehavior.Editable = true;

                        break;

                    case EditState.Saved:

                        // Saved is view-only: save and import are off; print, edit and export are
                        // on.
                        btnSave.Enabled = false;
                        btnPrint.Enabled = true;
                        btnEdit.Enabled = true;
                        btnExportToExcel.Enabled = true;
                        btnReadFromExcelFile.Enabled = false;
                        // In Saved state the choose-all box is disabled, so bulk ticking is
                        // possible only while creating or editing.
                        chkChooseAll.Enabled = false;

                        txtMa.Properties.ReadOnly = true;
                        ngayBatDau.Properties.ReadOnly = true;
                        ngayKetthuc.Properties.ReadOnly = true;
                        ngayTao.Properties.ReadOnly = true;
                        txtDienGiai.Properties.ReadOnly = true;

                        gridViewHangHoaKhuyenMai.OptionsBehavior.Editable = false;
                        gridViewKhachHangThamGia.OptionsBehavior.Editable = false;
                        // The flat-discount box is disabled here and re-enabled in the EDIT
                        // or ADDNEW branch.
                        nmrChietKhauNew.Enabled = false;
                       break;
                }

                // Puts focus on the item grid after every state change, including the first one
                // made during loading.
                gridControlHangHoaKhuyenMai.Focus();
            }
            catch (Exception ex)
            {

                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        #endregion Functions

        #region Events
        /// <summary>
        /// Xử lý events Load form
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void FrmEditKhuyenMaiTheoThoiGian_Load(object sender, EventArgs e)
        {
            // When the form is hosted by the designer, nothing touches the catalogues or the
            // database.
            if (this.DesignMode)
                return;

            try
            {
                // The group dropdown lists the group catalogue, shows Ma and Ten, and returns the
                // group ID as its EditValue.
                cmbNhọmHang.DataSource = DanhMucNhomVatTuHangHoa.Instance.DataView;
                cmbNhọmHang.DisplayColumn = "Ten";
                cmbNhọmHang.ValueColumn = "ID";
                cmbNhọmHang.AddVisibleColumn("Ma", "Mã");
                cmbNhọmHang.AddVisibleColumn("Ten", "Tên");

                foreach (GridColumn gridColumn in gridViewHangHoaKhuyenMai.Columns)
                {
                    // Auto-filter row cells in the item grid match any part of the text instead of
                    // only the start.
                    gridColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                }
                
                // The progress window stays open until the end of the inner try/finally. An error
                // in loading is caught inside that block, so the finish call below still runs.
                FrmProgressBar.StartShowProgress();

                // The connection is opened and closed but no command on it is run.
                SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    cnn.Open();
                    SqlCommand spCmd = cnn.CreateCommand();

                    // Items and tiers are cleared so that loading again does not duplicate rows.
                    dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Clear();
                    // The customer table DoiTuongKhuyenMai is not cleared here, unlike the two
                    // tables above.
                    dsKhuyenMai.TyLeLai_ChietKhau.Clear();

                    int i = 0;
                    int rownum = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().Count;

                    // Header fields of a stored program are loaded from the database, in VIEW and
                    // EDIT state; ADDNEW gets a fresh default code and the current time.
                    if (_ChuongTrinhKhuyenMaiID != Guid.Empty && _EditState != EditState.CreatingNew)
                    {
                        // Reads the stored header by ID in both Modifying and Saved states.
                        ChuongTrinhKhuyenMai ctkm = DanhMucChuongTrinhKhuyenMai.Instance.GetByID(_ChuongTrinhKhuyenMaiID);

                        if (ctkm != null)
                        {
                            txtMa.EditValue = ctkm.Ma;
                            ngayTao.DateTime = ctkm.NgayTao;
                            ngayBatDau.DateTime = ctkm.NgayBatDau;
                            ngayKetthuc.DateTime = ctkm.NgayKetThuc;
                            txtDienGiai.EditValue = ctkm.DienGiai;
                        }
                        else
                        {
                            // A missing program only produces a warning; loading continues with
                            // empty header editors and the child tables are still built.
                            FrmWarning.Show("Sự cố", "Có sự cố khi Load chương trình khuyến mại");
                        }
                    }
                    else
                    {
                        // Suggests the next program code with prefix KMTG.
                        txtMa.EditValue = CommonLib.GetSoHieuMacDinhChoChuongTrinhKhuyenMai(0, "Ma", "KMTG", 5);
                        // The start time must not be earlier than this value, so on a new program
                        // any start time before the moment the form opened is rejected on save.
                        ngayTao.DateTime = DateTime.Now;
                        // Both dates start empty; CheckFullInfo rejects a save while either
                        // editor's text is empty.
                        ngayBatDau.EditValue = null;
                        ngayKetthuc.EditValue = null;
                        txtDienGiai.EditValue = "";
                    }

                    DanhMucTieuChiKhuyenMaiTheoThoiGian tcs;
                    // Copies every stored tier of this program into TyLeLai_ChietKhau, the table
                    // bound to the tier grid.
                    tcs = DanhMucTieuChiKhuyenMaiTheoThoiGian.Instance.GetByChuongTrinhKhuyenMaiID(_ChuongTrinhKhuyenMaiID);

                    foreach (TieuChiKhuyenMaiTheoThoiGian tieuChi in tcs)
                    {
                        DataRow tieuChiRow = dsKhuyenMai.TyLeLai_ChietKhau.NewRow();
                        tieuChiRow["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;
                        tieuChiRow["TyLeTu"] = tieuChi.TyLeTu;
                        tieuChiRow["TyLeDen"] = tieuChi.TyLeDen;
                        tieuChiRow["ChietKhau"] = tieuChi.ChietKhau;

                        dsKhuyenMai.TyLeLai_ChietKhau.Rows.Add(tieuChiRow);
                    }
                    // Every customer in the customer catalogue gets one row, so the grid always
                    // lists all customers, not only those linked to the program.
                    foreach (DoiTuongNghiepVu doiTuong in DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang())
                    {
                        if (doiTuong != null)
                        {
                            DataRow ctkm = dsKhuyenMai.DoiTuongKhuyenMai.NewRow();
                            ctkm["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;
                            ctkm["DoiTuongNghiepVuID"] = doiTuong.ID;
                            ctkm["MaDoiTuong"] = doiTuong.Ma;
                            ctkm["TenDoiTuong"] = doiTuong.Ten;

                            // Looks up the stored link for this program and customer. Its flag
                            // becomes the tick; a customer with no link starts unticked.
                            DoiTuongKhuyenMai dtkm = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, doiTuong.ID);
                            if (dtkm != null)
                            {
                                ctkm["ThamGiaKhuyenMai"] = dtkm.ThamGiaKhuyenMai;
                            }
                            else
                            {
                                ctkm["ThamGiaKhuyenMai"] = false;
                            }

                            dsKhuyenMai.DoiTuongKhuyenMai.Rows.Add(ctkm);

                        }

                    }

                    // Walks the items in use together with their expected profit rate. Rows whose
                    // item ID is not a Guid, or is not found in the item catalogue, are skipped
                    // without being counted.
                    DataTable dt = DanhMucVatTuHangHoa.GetHangHoaDangSuDungVaTyLeLaiDuTinh();
                    // The progress total is the number of rows in the table actually walked.
                    rownum = dt.Rows.Count;
                    foreach (DataRow ctkm in dt.Rows)
                    {
                        try
                        {
                            VatTuHangHoa hhdv = null;
                            if (ctkm["VatTuHangHoaID"] is Guid)
                                hhdv = DanhMucVatTuHangHoa.Instance.GetByID((Guid)ctkm["VatTuHangHoaID"]);


                            if (hhdv != null)
                            {
                                
                                DataRow ctkmtg = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.NewRow();
                                ctkmtg["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;
                                ctkmtg["VatTuHangHoaID"] = hhdv.ID;
                                ctkmtg["MaHangHoa"] = hhdv.Ma;
                                ctkmtg["TenHangHoa"] = hhdv.Ten;
                                ctkmtg["GiaBia"] = hhdv.GiaBia;
                                
                                try
                                {
                                    // Items whose TyLeLaiDuTinh is missing or not decimal keep it
                                    // empty, and tier updates later skip them.
                                    ctkmtg["TyLeLaiDuTinh"] = (decimal)ctkm["TyLeLaiDuTinh"];
                                }
                                catch (Exception e1)
                                {
                                }
                                // Shows the saved discount and price for items already in this
                                // program; other items start at zero.
                                ChiTietKhuyenMaiTheoThoiGian ctkmtgHave = DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, hhdv.ID);
                                if (ctkmtgHave != null)
                                {
                                    ctkmtg["ChietKhauKhuyenMai"] = ctkmtgHave.ChietKhauKhuyenMai;
                                    ctkmtg["GiaBanKhuyenMai"] = ctkmtgHave.GiaBanKhuyenMai;

                                }
                                else
                                {
                                    ctkmtg["ChietKhauKhuyenMai"] = 0;
                                    ctkmtg["GiaBanKhuyenMai"] = 0;
                                }

                                dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows.Add(ctkmtg);

                                // The counter advances only for rows added, so the final figure
                                // can be lower than the total when some items are skipped.
                                FrmProgressBar.Status = String.Format("Đã xử lý {0}/{1} mặt hàng", ++i, rownum);

                            }
                        }
                        catch (SqlException se)
                        {
                            // One failing item aborts the whole load; the outer catch reports it
                            // and the grids stay unbound.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(se));
                        }
                        catch (Exception ex)
                        {
                            // A CustomException passes through unchanged; any other exception is
                            // replaced by a plain Exception carrying only its message.
                            if (ex is CustomException)
                                throw ex;
                            else
                                throw new Exception(ex.Message);
                        }
                    }

                    // AcceptChanges marks every loaded row Unchanged; SetProperties writes only
                    // rows whose RowState differs, so only edits made after this point reach the
                    // database.
                    dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.AcceptChanges();
                    dsKhuyenMai.DoiTuongKhuyenMai.AcceptChanges();
                    dsKhuyenMai.ChuongTrinhKhuyenMai.AcceptChanges();
                    // Binding happens after the tables are full and accepted, so the grids first
                    // show the settled data.
                    gridControlHangHoaKhuyenMai.DataSource = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian;
                    gridControlKhachHangThamGia.DataSource = dsKhuyenMai.DoiTuongKhuyenMai;
                    gridControlTieuChi.DataSource = dsKhuyenMai.TyLeLai_ChietKhau;

                   

                    // Runs after binding so the read-only flags act on bound grids. For Modifying
                    // this is also where the expiry check happens.
                    SetEditState(_EditState);

                    // The handler is attached only after the initial fill and AcceptChanges, so
                    // loading saved discounts and prices does not trigger recalculation.
                    dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.ColumnChanged += new DataColumnChangeEventHandler(ChiTietKhuyenMaiTheoThoiGian_ColumnChanged);

                }
                catch (Exception ex)
                {
                    // If loading fails, the ColumnChanged handler below is never attached, so
                    // discount and price are no longer linked in this form.
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    // Closed in every case, whether loading succeeded or failed.
                    cnn.Close();
                }
                FrmProgressBar.FinishShowProgress();

                // BeginInit/EndInit forces the grid to rebuild against the data source bound
                // above.
                gridControlHangHoaKhuyenMai.BeginInit();
                gridControlHangHoaKhuyenMai.EndInit();

                // Format number
                FormatNumberInGridView(gridViewHangHoaKhuyenMai);
                FormatNumberInGridView(gridViewTieuChi);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Runs for every column change on the item table once attached. That includes typed edits,
        /// values written by the update button and by spreadsheet import, and the writes this
        /// handler makes itself.
        /// </summary>
        private void ChiTietKhuyenMaiTheoThoiGian_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                // The row being edited; its other columns are read to decide whether the partner
                // value must be derived.
                DataRow row = e.Row;

                // The retail price comes from the item catalogue, not from the row's GiaBia
                // column, so the value shown in the grid is not the one used for the calculation.
                VatTuHangHoa hhdv = null;
                if (row["VatTuHangHoaID"] is Guid)
                    hhdv = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoaID"]);
                // Both conversions divide by GiaBia, so rows whose item is unknown or has a zero
                // or negative retail price are left as typed.
                if (hhdv != null && hhdv.GiaBia > 0)
                {
                    // Changes to any other column, such as the expected profit rate, are ignored.
                    switch (e.Column.ColumnName)
                    {
                        // Discount edits are treated as a percentage of the retail price.
                        case "ChietKhauKhuyenMai":
                            // Only rows where both columns already hold decimals are recalculated;
                            // rows added by the spreadsheet import with only one column set hold
                            // DBNull in the other and are skipped.
                            if (row["ChietKhauKhuyenMai"] is decimal && row["GiaBanKhuyenMai"] is decimal
                                && ((decimal)row["ChietKhauKhuyenMai"] != (hhdv.GiaBia - (decimal)row["ChietKhauKhuyenMai"]) / hhdv.GiaBia))
                            {
                                
                                // Derives the promotional price from the discount percent, rounded
                                // to whole units. Example: GiaBia 120000 with discount 15 gives
                                // 120000 * 85 / 100 = 102000. Setting GiaBanKhuyenMai here raises
                                // ColumnChanged again for that column, which recomputes the
                                // discount from the new price.
                                row["GiaBanKhuyenMai"] = Math.Round(hhdv.GiaBia * ((100 - (decimal)row["ChietKhauKhuyenMai"]) / 100), 0);
                            }
                            // After the price is set, the second case handles the follow-up
                            // ColumnChanged event.
                            break;
                        // Price edits are treated as an amount in currency units, and the discount
                        // is derived as a percentage.
                        case "GiaBanKhuyenMai":
                            if (row["GiaBanKhuyenMai"] is decimal && row["ChietKhauKhuyenMai"] is decimal
                                && ((decimal)row["ChietKhauKhuyenMai"] != (hhdv.GiaBia - (decimal)row["GiaBanKhuyenMai"]) / hhdv.GiaBia * 100))
                            {
                                // Derives the discount percent back from an entered promotional
                                // price, unrounded. Example: GiaBia 120000 and price 102000 give
                                // (120000 - 102000) / 120000 * 100 = 15. The inequality guard
                                // stops the two columns from re-setting each other forever once
                                // they agree.
                                row["ChietKhauKhuyenMai"] = (hhdv.GiaBia - (decimal)row["GiaBanKhuyenMai"]) / hhdv.GiaBia * 100;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An error is reported, but the value that triggered it stays in the row.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Copies the box's state to every customer row. SetProperties then writes the rows whose
        /// RowState shows a change.
        /// </summary>
        private void chkChooseAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (DataRow row in dsKhuyenMai.DoiTuongKhuyenMai.Rows)
                {
                    // Unticking the box clears every customer, so a save without ticking any
                    // customer is stopped by CheckFullInfo.
                    row["ThamGiaKhuyenMai"] = chkChooseAll.Checked;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion Events

        #region override
        /// <summary>
        /// Kiểm tra các textbox có đủ dữ liệu hay không, 
        /// đủ điều kiện lưu thì lưu.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            // Every rule that fails throws a CustomException with a user message. The method
            // therefore returns true or throws, and never returns false.
            try
            {
                // daChonKhachHang starts false and is set once a ticked customer is found.
                // coChiTietKhuyenMai starts true and drops to false at the first negative value.
                bool daChonKhachHang = false;
                bool coChiTietKhuyenMai = true;
                // An empty code is rejected before the uniqueness check below, which compares the
                // code text exactly.
                if (txtMa.Text == "")
                    throw new CustomException("Chưa nhập mã chương trình khuyến mại", ExceptionType.GeneralUserError);

                // Date editors are checked by their text, so a cleared editor is caught here
                // before its DateTime is compared.
                if (ngayBatDau.Text == "")
                    throw new CustomException("Chưa nhập ngày bắt đầu chương trình khuyến mại", ExceptionType.GeneralUserError);

                if (ngayKetthuc.Text == "")
                    throw new CustomException("Chưa nhập ngày kết thúc chương trình khuyến mại", ExceptionType.GeneralUserError);

                // The start must not fall before the creation time that was set when the form
                // opened.
                if (ngayBatDau.DateTime < ngayTao.DateTime)
                    throw new CustomException("Ngày giờ bắt đầu phải sau ngày tạo chương trình khuyến mại", ExceptionType.GeneralUserError);

                // A start equal to the end is allowed; only a start strictly later than the end is
                // rejected.
                if (ngayBatDau.DateTime > ngayKetthuc.DateTime)
                    throw new CustomException("Ngày giờ bắt đầu chương trình khuyến mại phải sau ngày giờ kết thúc", ExceptionType.GeneralUserError);

                // The code must differ from every other program in the catalogue. The comparison
                // is ordinal and case-sensitive, so "km01" and "KM01" are treated as different.
                foreach (object obj in DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    ChuongTrinhKhuyenMai chuongTrinhKhuyenMai = (ChuongTrinhKhuyenMai)obj;
                    if (chuongTrinhKhuyenMai.ID != _ChuongTrinhKhuyenMaiID)
                    {
                        if (chuongTrinhKhuyenMai.Ma == this.txtMa.Text)
                        {
                            throw new CustomException(string.Format("Đã tồn tại mã khuyến mại: {0} trong CSDL.",this.txtMa.Text),
                                ExceptionType.GeneralUserError);
                        }
                    }
                }

                // Checked against every other program in the catalogue, whatever its type. The
                // test uses closed ranges: an existing program from the 1st to the 10th clashes
                // with a new one from the 10th to the 20th, because 1 <= 20 and 10 <= 10.
                foreach (object obj in DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    ChuongTrinhKhuyenMai chuongTrinhKhuyenMai = (ChuongTrinhKhuyenMai)obj;
                    if (chuongTrinhKhuyenMai.ID != _ChuongTrinhKhuyenMaiID)
                    {
                        // Rejects a period that overlaps another program's period, including a
                        // new range that fully encloses another program.
                        if (chuongTrinhKhuyenMai.NgayBatDau <= ngayKetthuc.DateTime && ngayBatDau.DateTime <= chuongTrinhKhuyenMai.NgayKetThuc)
                        {
                            throw new CustomException(string.Format("Đã tồn tại chương trình khuyến mại: {0} có khoảng thời gian này. Hãy xem lại ngày giờ chương trình khuyến mại.", chuongTrinhKhuyenMai.Ma),
                                ExceptionType.GeneralUserError);
                        }
                    }
                }

                // Uses the in-memory tick boxes, including unsaved changes, not the stored links.
                foreach (DataRow row in dsKhuyenMai.DoiTuongKhuyenMai.Rows)
                {
                    // At least one participating customer is required.
                    if ((bool)row["ThamGiaKhuyenMai"])
                    {
                        daChonKhachHang = true;
                        break;
                    }
                }
                if (!daChonKhachHang)
                    throw new CustomException("Chưa nhập khách hàng nào được tham gia chương trình khuyến mại", ExceptionType.GeneralUserError);

                // Walks every item row, including rows whose values come straight from the
                // database unchanged.
                foreach (DataRow row in dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows)
                {
                    // Rows holding DBNull in either column are not checked for negatives.
                    if (row["ChietKhauKhuyenMai"] is decimal && row["GiaBanKhuyenMai"] is decimal
                        && ((decimal)row["ChietKhauKhuyenMai"] < 0 || (decimal)row["GiaBanKhuyenMai"] < 0))
                    {
                        coChiTietKhuyenMai = false;
                        break;
                    }
                }
                if (!coChiTietKhuyenMai)
                    throw new CustomException("Có Chiết khấu hoặc Giá bán khuyến mại bị âm. Hãy nhập lại", ExceptionType.GeneralUserError);
            }
            catch (SqlException se)
            {
                // SQL errors from the catalogue lookups are turned into a user message by
                // CustomException.GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(se));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }

            return true;
        }


        /// <summary>
        /// Cất thông tin vào hệ thống
        /// </summary>
        protected override void SetProperties()
        {
            // Every write below goes through one connection, one transaction and the single
            // command bound to it, so the header and all child rows commit or roll back together.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;

            // Progress stays visible until the finally block, whether the save commits or fails.
            FrmProgressBar.StartShowProgress();
            try
            {
                cnn.Open();
                transaction = cnn.BeginTransaction();
                SqlCommand cmd = cnn.CreateCommand();
                cmd.Transaction = transaction;

                // A program already in the catalogue is updated in place; otherwise a new header
                // is built under _ChuongTrinhKhuyenMaiID.
                ChuongTrinhKhuyenMai ctkm = 
                    DanhMucChuongTrinhKhuyenMai.Instance.GetByID(_ChuongTrinhKhuyenMaiID);

                if (ctkm != null)
                {
                    ctkm.Ma = (string)txtMa.EditValue;
                    ctkm.NgayBatDau = ngayBatDau.DateTime;
                    ctkm.NgayKetThuc = ngayKetthuc.DateTime;
                    ctkm.DienGiai = (string)txtDienGiai.EditValue;
                    // The type is written as 0 and both total-amount dates as null on every save,
                    // for updates and inserts alike.
                    ctkm.KieuKhuyenMai = 0;
                    ctkm.NgayBatDauTinhTongTien = null;
                    ctkm.NgayKetThucTinhTongTien = null;
                    // The update path leaves NgayTao unchanged; only the insert path copies the
                    // creation time from the form.
                    ctkm.UpdateToDB(cmd);
                }
                else
                {
                    ctkm = DanhMucChuongTrinhKhuyenMai.Instance.NewDoiTuong();
                    ctkm.ID = _ChuongTrinhKhuyenMaiID;
                    ctkm.Ma = (string)txtMa.EditValue;
                    ctkm.NgayBatDau = ngayBatDau.DateTime;
                    ctkm.NgayKetThuc = ngayKetthuc.DateTime;
                    ctkm.DienGiai = (string)txtDienGiai.EditValue;
                    ctkm.KieuKhuyenMai = 0;
                    // The creation time stored for a new program is the value set when the form
                    // opened, not the moment of saving.
                    ctkm.NgayTao = ngayTao.DateTime;
                   ctkm.NgayBatDauTinhTongTien = null;
                    ctkm.NgayKetThucTinhTongTien = null;
                    ctkm.InsertToDB(cmd);
                }

                // Reloads the cached catalogues after the header is written and before the child
                // rows look it up by code.
                DanhMucDoiTuong.ReloadAllDanhMuc();

                // Customers are saved first, then items, then tiers, all on the same command.
                FrmProgressBar.Status = String.Format("Đang xử lý lưu khách hàng");
                foreach (DataRow row in dsKhuyenMai.DoiTuongKhuyenMai.Rows)
                {
                    // Only customers whose tick box changed since load are written. A new tick
                    // inserts a link row; an untick deletes an existing link; ticking an already
                    // linked customer does nothing.
                    if (row["ThamGiaKhuyenMai"] is bool && row.RowState != DataRowState.Unchanged)
                    {
                        string filterCTKM = String.Format("ChuongTrinhKhuyenMaiID = '{0}' AND DoiTuongNghiepVuID = '{1}'",
                            _ChuongTrinhKhuyenMaiID, row["DoiTuongNghiepVuID"]);
                        // Finds the stored link for this customer. Whether it exists decides
                        // between insert and delete.
                        DoiTuongKhuyenMai doiTuongKhuyenMaiThanhVien = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, (Guid)row["DoiTuongNghiepVuID"]);

                        // Update DB
                        if (doiTuongKhuyenMaiThanhVien == null)
                        {
                            if ((bool)row["ThamGiaKhuyenMai"])
                            {
                                DoiTuongKhuyenMai doiTuongKhuyenMai = DanhMucDoiTuongKhuyenMai.Instance.NewDoiTuong();
                                // The program is looked up by the code just entered, so the header
                                // row must already be written by the insert or update above within
                                // this transaction.
                                doiTuongKhuyenMai.ChuongTrinhKhuyenMai = DanhMucChuongTrinhKhuyenMai.GetByMa(txtMa.Text);
                                doiTuongKhuyenMai.DoiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)row["DoiTuongNghiepVuID"]);
                                doiTuongKhuyenMai.ThamGiaKhuyenMai = (bool)row["ThamGiaKhuyenMai"];
                                doiTuongKhuyenMai.InsertToDB(cmd);
                            }
                        }
                        else if (doiTuongKhuyenMaiThanhVien != null)
                        {
                            // An existing link is only ever deleted here; a ticked customer whose
                            // link already exists is not rewritten.
                            if (!(bool)row["ThamGiaKhuyenMai"])
                            {
                                DoiTuongKhuyenMai doiTuongKhuyenMai = doiTuongKhuyenMaiThanhVien;
                                // DeleteFromDB is called with the transaction command, so this
                                // delete is part of the rollback below.
                                doiTuongKhuyenMai.DeleteFromDB(cmd);
                            }

                        }
                    }
                }
                FrmProgressBar.Status = String.Format("Đang xử lý lưu hàng hóa khuyến mại");
                // The counter covers only rows that are written, while the total shown is the
                // whole item table.
                int j = 0;
                foreach (DataRow row in dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows)
                {
                    // Rows holding DBNull in either column are not saved. This covers new rows
                    // added by spreadsheet import that set only one of the two values.
                    if (row["ChietKhauKhuyenMai"] is decimal && row["GiaBanKhuyenMai"] is decimal
                    && row.RowState != DataRowState.Unchanged)
                    {
                        // Finds the stored detail for this program and item. Whether it exists
                        // decides between insert and update or delete.
                        ChiTietKhuyenMaiTheoThoiGian ctkmtg = 
                            DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, (Guid)row["VatTuHangHoaID"]);
                        // Update DB
                        if (ctkmtg == null)
                        {
                            
                            
                            if (0 < (decimal)row["ChietKhauKhuyenMai"] || (decimal)row["ChietKhauKhuyenMai"] < 100)
                            {
                                ChiTietKhuyenMaiTheoThoiGian chiTietKhuyenMai = DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.NewDoiTuong();
                                // The new detail is linked to the program found by the code in the
                                // text box, not by _ChuongTrinhKhuyenMaiID.
                                chiTietKhuyenMai.ChuongTrinhKhuyenMai = DanhMucChuongTrinhKhuyenMai.GetByMa(txtMa.Text);
                                chiTietKhuyenMai.VatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoaID"]);
                                chiTietKhuyenMai.ChietKhauKhuyenMai = (decimal)row["ChietKhauKhuyenMai"];
                                chiTietKhuyenMai.GiaBanKhuyenMai = (decimal)row["GiaBanKhuyenMai"];
                                chiTietKhuyenMai.InsertToDB(cmd);
                            }
                        }
                        else if (ctkmtg != null)
                        {
                            ChiTietKhuyenMaiTheoThoiGian chiTietKhuyenMai = ctkmtg;
                            // An existing detail whose discount and price are both zero is removed
                            // instead of being stored as a zero promotion.
                            if ((decimal)row["ChietKhauKhuyenMai"] == 0 &&
                                (decimal)row["GiaBanKhuyenMai"] == 0)
                            {
                                chiTietKhuyenMai.DeleteFromDB(cmd);
                            }
                            else
                            {
                                // Any other combination overwrites both stored values, including a
                                // zero discount paired with a positive price.
                                chiTietKhuyenMai.ChietKhauKhuyenMai = (decimal)row["ChietKhauKhuyenMai"];
                                chiTietKhuyenMai.GiaBanKhuyenMai = (decimal)row["GiaBanKhuyenMai"];
                                chiTietKhuyenMai.UpdateToDB(cmd);
                            }
                        }

                        // Progress is updated only for rows that pass the filter above.
                        FrmProgressBar.Status = String.Format("Đã xử lý {0}/{1} mặt hàng", ++j, dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows.Count);
                        
                    }
                }
                // Tier rows are written only when all three values are decimals and the row has
                // changed since the last AcceptChanges.
                foreach (DataRow row in dsKhuyenMai.TyLeLai_ChietKhau.Rows)
                {
                    if (row["TyLeTu"] is decimal && row["TyLeDen"] is decimal
                    && row["ChietKhau"] is decimal && row.RowState != DataRowState.Unchanged)
                    {
                        // Tiers are keyed by program plus the from/to pair, so changing either
                        // bound of a saved tier makes it look new and inserts another row rather
                        // than updating the old one.
                        TieuChiKhuyenMaiTheoThoiGian tieuChi =
                            DanhMucTieuChiKhuyenMaiTheoThoiGian.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, (decimal)row["TyLeTu"], (decimal)row["TyLeDen"]);
                        // Update DB
                        if (tieuChi == null)
                        {
                            
                            if (0 < (decimal)row["ChietKhau"] || (decimal)row["ChietKhau"] < 100)
                            {
                                TieuChiKhuyenMaiTheoThoiGian tieuChi2 = DanhMucTieuChiKhuyenMaiTheoThoiGian.Instance.NewDoiTuong();
                                // The new tier is attached to the program found by the code
                                // entered on the form.
                                tieuChi2.ChuongTrinhKhuyenMai = DanhMucChuongTrinhKhuyenMai.GetByMa(txtMa.Text);
                                tieuChi2.TyLeTu = (decimal)row["TyLeTu"];
                                tieuChi2.TyLeDen = (decimal)row["TyLeDen"];
                                tieuChi2.ChietKhau = (decimal)row["ChietKhau"];
                                tieuChi2.InsertToDB(cmd);
                            }
                        }
                        else if (tieuChi != null)
                        {
                                // The lookup used these same bounds, so for an existing tier only
                                // the discount actually changes.
                                tieuChi.TyLeTu = (decimal)row["TyLeTu"];
                                tieuChi.TyLeDen = (decimal)row["TyLeDen"];
                                tieuChi.ChietKhau = (decimal)row["ChietKhau"];
                                tieuChi.UpdateToDB(cmd);
                           
                        }

                    }
                }
                // Rows are marked Unchanged before Commit, so a later save writes only newer
                // edits. TyLeLai_ChietKhau is not accepted here and keeps its pending state.
                dsKhuyenMai.DoiTuongKhuyenMai.AcceptChanges();
                dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.AcceptChanges();

                transaction.Commit();
                // Setting DialogResult closes the form when it was shown with ShowDialog, and
                // reports success to the caller.
                DialogResult = DialogResult.OK;
            }
            catch (SqlException se)
            {
                // Any failure rolls back every insert and update that went through cmd, including
                // the header.
                transaction.Rollback();
                throw new CustomException(CustomException.GetSqlExceptionMessage(se));
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                // The connection is closed and progress hidden after both commit and rollback.
                cnn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }


        /// <summary>
        /// Cho phép sửa với điều kiện là phải đến thời điểm CẤM SỬA
        /// </summary>
        protected override bool AllowEdit()
        {
            // The lookup runs outside the try; a program not in the catalogue gives null here, and
            // null counts as editable.
            ChuongTrinhKhuyenMai ctkm = DanhMucChuongTrinhKhuyenMai.Instance.GetByID(_ChuongTrinhKhuyenMaiID);
            try
            {
                // Only a saved program past its end date is locked; a new program can always be
                // edited.
                if (ctkm != null && ctkm.NgayKetThuc < DateTime.Now)
                    return false;

                return true;
            }
            catch (Exception)
            {
                // Any exception in the comparison locks editing instead of allowing it.
                return false;
            }
        }

        protected override void Export2Excel()
        {
            // Shows a print preview of the item grid; the export is done from that window.
            gridControlHangHoaKhuyenMai.ShowPrintPreview();
        }

        /// <summary>
        /// Builds the table that collects rejected import rows. Its three captions become the
        /// column headers of the exported sheet.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Mã hàng", typeof(string));
            table.Columns.Add("Chiết khấu khuyến mại", typeof(decimal));
            table.Columns.Add("Giá bán khuyến mại", typeof(decimal));

            return table;
        }


        protected override void ImportFromExcel()
        {
            Hashtable htDSHang = new Hashtable();

            // Rejected rows are collected here throughout the import and offered for export at the
            // end.
            DataTable dtError = PreparingTable();

            try
            {
                // An unreadable or empty sheet stops the import with a message before progress is
                // shown.
                DataTable dtExcel = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();
                if (dtExcel == null || dtExcel.Rows.Count < 1)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }

                // The sheet needs at least four columns, read by position: row number, item code,
                // discount, promotional price. Otherwise the import ends silently.
                if (dtExcel.Columns.Count < 4) return;

                FrmProgressBar.StartShowProgress();

                // Counts rows applied to the item table, whether they were added or updated.
                int count = 0;

                // read file
                for (int j = 0; j < dtExcel.Rows.Count; j++)
                {

                    try
                    {
                        // Per-row defaults: an empty code and zeros, used when a cell is missing
                        // or fails to parse.
                        string ma = "";
                        decimal chietKhau = 0, giaBan = 0, stt = 0;
                        VatTuHangHoa vatTuHangHoa = null;

                        // The column index is advanced inside each read before parsing, so a bad
                        // cell does not shift the later columns. Example: a non-numeric row number
                        // still leaves the code read from column 1.
                        int col = 0;
                        try
                        {
                            // Cells that fail to parse keep 0 or an empty string, and such rows
                            // end up in the error table.
                            stt = Decimal.Parse(dtExcel.Rows[j][col++].ToString().Trim());
                        }
                        catch { }
                        try
                        {
                            ma = dtExcel.Rows[j][col++].ToString().Trim();
                        }
                        catch(Exception e)
                        {
                        }
                        try
                        {
                            chietKhau = Decimal.Parse(dtExcel.Rows[j][col++].ToString().Trim());
                        }
                        catch (Exception e)
                        {
                        }
                        try
                        {
                            giaBan = Decimal.Parse(dtExcel.Rows[j][col++].ToString().Trim());
                        }
                        catch (Exception e)
                        {
                        }

                        try
                        {
                            // Resolves the item by its code. A failed lookup leaves vatTuHangHoa
                            // null, which sends the row to the error table.
                            vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                        }
                        catch (Exception e1)
                        {
                        }

                        // A row may give a discount or a price, not both; such rows are reported
                        // and collected for export.
                        if (chietKhau > 0 && giaBan > 0)
                        {
                            // nhập cả chiết khấu và giá bán
                            MessageBoxEx.Show(String.Format("Dòng có STT: {0} không hợp lệ vì nhập cả chiết khấu và giá bán", stt), 5);
                            // A row carrying both values is recorded with its code and both
                            // numbers, and is not applied.
                            DataRow row = dtError.NewRow();
                            row["Mã hàng"] = ma;
                            row["Chiết khấu khuyến mại"] = chietKhau;
                            row["Giá bán khuyến mại"] = giaBan;
                            dtError.Rows.Add(row);
                        }
                        else if (ma != "" && vatTuHangHoa != null && (chietKhau > 0 || giaBan > 0))
                        {
                            // Finds the item's row in the list currently loaded. After a group
                            // filter, items outside that group are not in the list.
                            DataRow[] rows = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Select(String.Format("ChuongTrinhKhuyenMaiID = '{0}' AND VatTuHangHoaID = '{1}'", _ChuongTrinhKhuyenMaiID, vatTuHangHoa.ID));
                            // An item that is not in the current list is appended as a new row.
                            if (rows.Length == 0)
                            {
                                // New rows carry no code, name or retail price, so they show blank
                                // in those columns.
                                DataRow row = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.NewRow();
                                row["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;
                                row["VatTuHangHoaID"] = vatTuHangHoa.ID;


                                // Only one of the two columns is set; the other stays DBNull, so
                                // ColumnChanged does not derive the partner value for these rows.
                                if (chietKhau > 0)
                                    row["ChietKhauKhuyenMai"] = chietKhau;
                                else if (giaBan > 0)
                                    row["GiaBanKhuyenMai"] = giaBan;

                                dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows.Add(row);
                            }
                            else if (rows.Length == 1)
                            {

                                // Updates one column of the existing row. If the other column
                                // already holds a decimal, ColumnChanged derives it. Example: a
                                // row at 0/0 with retail price 50000 given discount 10 gets price
                                // round(50000 × 0.9) = 45000.
                                if (chietKhau > 0)
                                    rows[0]["ChietKhauKhuyenMai"] = chietKhau;
                                else if (giaBan > 0)
                                    rows[0]["GiaBanKhuyenMai"] = giaBan;
                            }
                            // Counts both appended and updated rows.
                            count++;

                            FrmProgressBar.Status = "Đã xử lý được : " + count + " hàng.";
                        }
                        else
                        {
                            // không đọc dc
                            DataRow row = dtError.NewRow();
                            // Rows with an empty code, an unknown item, or neither value above
                            // zero land here.
                            row["Mã hàng"] = ma;
                            row["Chiết khấu khuyến mại"] = chietKhau;
                            row["Giá bán khuyến mại"] = giaBan;
                            dtError.Rows.Add(row);
                        }
                    }
                    catch (Exception e2)
                    {
                        // An exception on any row ends the loop, so the rows after it are not read
                        // at all.
                        if (e2 is CustomException)
                            throw e2;
                        else
                            throw new Exception(e2.Message);
                    }

                }

                // Reached only when every row was processed without an exception.
                FrmProgressBar.FinishShowProgress();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            // Runs even after an exception, so rows collected before the failure can still be
            // exported.
            if (dtError.Rows.Count > 0)
            {
                // Export of rejected rows is offered only after the user agrees.
                if (MessageBox.Show("Xuất ra file excel những hàng không nhập thành công?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    ExportToExcel.ExportDataToExcel(dtError, "Những hàng không đọc thành công");
            }
        }

        protected override void Print()
        {
            // Yes prints a filtered copy; No prints the full item table.
            if(MessageBox.Show("Bạn có muốn lọc chỉ in những hàng có giá khuyến mại không?\nNếu chọn Yes bạn sẽ phải đóng Form sửa chương trình khuyến mại sau khi in","Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
            {
                // The filter and the copied table keep only items with a positive discount; items
                // priced only by GiaBanKhuyenMai with zero discount are left out. The RowFilter
                // stays on the default view after printing.
                dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.DefaultView.RowFilter = "ChietKhauKhuyenMai > 0";
                // ToTable copies only the rows that pass the filter into a new table used for
                // printing.
                DataTable dt = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.DefaultView.ToTable();
                gridControlHangHoaKhuyenMai.DataSource = dt;
                base.PrintDetail(this.gridControlHangHoaKhuyenMai, true);
                // Rebinds the grid to the live item table after printing, so later edits again
                // reach the table that SetProperties saves.
                gridControlHangHoaKhuyenMai.DataSource = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian;
            }
            else
            {
                // Rebinding before printing ensures the full table is printed, even if the
                // filtered copy was bound before.
                gridControlHangHoaKhuyenMai.DataSource = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian;
                base.PrintDetail(this.gridControlHangHoaKhuyenMai, true);
            }
            
        }
        #endregion override

        /// <summary>
        /// Replaces the item list with the items of the chosen group. Saved discounts and prices
        /// are read back per item, so only unsaved edits are lost.
        /// </summary>
        private void cmbNhọmHang_EditValueChanged(object sender, EventArgs e)
        {
            // Clearing the text resets the selection to Guid.Empty, and the handler then returns
            // without changing the list.
            if (this.cmbNhọmHang.Text == "")
                cmbNhọmHang.EditValue = Guid.Empty;
            // Any non-Guid value, including the empty ID set just above, leaves the item list as
            // it is.
            if (!(cmbNhọmHang.EditValue is Guid) || (Guid)cmbNhọmHang.EditValue == Guid.Empty)
                return;
            DanhMucVatTuHangHoa dmVatTu = null;
            // The progress total is the count of all items in use, not of the filtered list, so
            // the final figure can differ from the total.
            int i = 0; int rownum = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().Count;
            try
            {
                if (cmbNhọmHang.EditValue is Guid && (Guid)cmbNhọmHang.EditValue != Guid.Empty)
                {

                    // Builds a quoted, comma-separated ID list for the IN filter; the trailing ",
                    // " is trimmed below.
                    string lstNhom = String.Format("'{0}', ", cmbNhọmHang.EditValue.ToString());

                    // The groups returned for the chosen group are added to the filter alongside
                    // the chosen group itself.
                    DanhMucNhomVatTuHangHoa dmNhom = DanhMucNhomVatTuHangHoa.Instance.GetNhomVatTuHangHoaCon((Guid)cmbNhọmHang.EditValue);
                    foreach (NhomVatTuHangHoa nhom in dmNhom)
                    {
                        lstNhom += String.Format("'{0}', ", nhom.ID);
                    }

                    // Drops the trailing separator. Example: "'A', 'B', " becomes "'A', 'B'"
                    // before it is placed in the IN clause.
                    if (lstNhom.EndsWith(", "))
                        lstNhom = lstNhom.Remove(lstNhom.Length - 2);


                    string filter = String.Format("NhomVatTuHangHoaID IN ({0}) AND TrangThai = 1 ", lstNhom);
                    // The filter selects items whose group ID is in the list and whose TrangThai
                    // equals 1.
                    dmVatTu = DanhMucVatTuHangHoa.Filter(filter);
                }
                else
                {
                    dmVatTu = DanhMucVatTuHangHoa.GetAll();
                }

                // Choosing a group replaces the item list with that group and all its subgroups,
                // active items only, and discards unsaved edits in the list.
                Dictionary<Guid, decimal> tyLeLaiDuTinh = new Dictionary<Guid, decimal>();
                // Collects expected profit rates by item ID. Items with no decimal rate are left
                // out, so their TyLeLaiDuTinh stays DBNull and the tier update skips them.
                foreach (DataRow r in DanhMucVatTuHangHoa.GetHangHoaDangSuDungVaTyLeLaiDuTinh().Rows)
                {
                    if (r["VatTuHangHoaID"] is Guid && r["TyLeLaiDuTinh"] is decimal)
                        tyLeLaiDuTinh[(Guid)r["VatTuHangHoaID"]] = (decimal)r["TyLeLaiDuTinh"];
                }
                // Clearing leaves the ColumnChanged handler attached; only the rows are replaced.
                dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Clear();
                foreach (VatTuHangHoa hhdv in dmVatTu)
                {
                    try
                    {
                        if (hhdv != null)
                        {
                            DataRow ctkm = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.NewRow();
                            ctkm["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;
                            ctkm["VatTuHangHoaID"] = hhdv.ID;
                            ctkm["MaHangHoa"] = hhdv.Ma;
                            ctkm["TenHangHoa"] = hhdv.Ten;
                            ctkm["GiaBia"] = hhdv.GiaBia;
                            if (tyLeLaiDuTinh.ContainsKey(hhdv.ID))
                                ctkm["TyLeLaiDuTinh"] = tyLeLaiDuTinh[hhdv.ID];

                            // Items already in this program show their stored discount and price;
                            // others start at zero.
                            ChiTietKhuyenMaiTheoThoiGian ctkmHave = DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, hhdv.ID);
                            if (ctkmHave != null)
                            {
                                ctkm["ChietKhauKhuyenMai"] = ctkmHave.ChietKhauKhuyenMai;
                                ctkm["GiaBanKhuyenMai"] = ctkmHave.GiaBanKhuyenMai;
                            }
                            else
                            {
                                ctkm["ChietKhauKhuyenMai"] = 0;
                                ctkm["GiaBanKhuyenMai"] = 0;
                            }

                            dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows.Add(ctkm);

                            FrmProgressBar.Status = String.Format("Đã xử lý {0}/{1} mặt hàng", ++i, rownum);

                        }
                    }
                    catch (SqlException se)
                    {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(se));
                    }
                    catch (Exception ex)
                    {
                        if (ex is CustomException)
                            throw ex;
                        else
                            throw new Exception(ex.Message);
                    }
                }

                // The rebuilt rows are marked Unchanged, so only later edits are saved.
                dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.AcceptChanges();
                // Also marks the header table unchanged, as the load handler does.
                dsKhuyenMai.ChuongTrinhKhuyenMai.AcceptChanges();
                // Rebinds the grid to the refilled table.
                gridControlHangHoaKhuyenMai.DataSource = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian;


            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Writes discounts into every item row in memory. Each write passes through ColumnChanged,
        /// which derives the promotional price; nothing is saved until SetProperties runs.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // i starts at 1 because it is shown before it is incremented in the tier loop.
                int i = 1; int rownum = 0;
                try
                {
                    rownum = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows.Count;
                    FrmProgressBar.StartShowProgress();
                    // When any tier rows exist, the tiers take precedence and the single value in
                    // nmrChietKhauNew is ignored.
                    if (dsKhuyenMai.TyLeLai_ChietKhau.Rows.Count > 0)
                    {
                        // The progress total counts every tier against every item, because each
                        // tier walks the whole item table. Example: 500 items and 3 tiers give
                        // 1500.
                        rownum = rownum * dsKhuyenMai.TyLeLai_ChietKhau.Rows.Count;
                        foreach (DataRow row in dsKhuyenMai.TyLeLai_ChietKhau.Rows)
                        {
                            // Tier rows with a missing bound or discount, such as an unfinished
                            // new row, are skipped.
                            if (row["TyLeTu"] is decimal &&  row["TyLeDen"] is decimal &&  row["ChietKhau"] is decimal)
                            {
                                foreach (DataRow tieuChiRow in dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows)
                                {
                                    FrmProgressBar.Status = String.Format("Đã cập nhật CK bán lẻ cho : {0}/{1} hàng", i++, rownum);
                                    // A tier matches when TyLeTu <= TyLeLaiDuTinh < TyLeDen, lower
                                    // bound inclusive and upper exclusive. Tiers are applied in
                                    // table order, so where ranges overlap the last matching tier
                                    // wins. Items without a decimal TyLeLaiDuTinh keep their
                                    // discount.
                                    if ((tieuChiRow["TyLeLaiDuTinh"] is decimal) 
                                            && (decimal)row["TyLeTu"] <= (decimal)tieuChiRow["TyLeLaiDuTinh"] && (decimal)tieuChiRow["TyLeLaiDuTinh"] < (decimal)row["TyLeDen"])
                                    {
                                        // Example: a tier from 20 to 30 with discount 5 matches an
                                        // item with rate 25 and retail price 80000. The item gets
                                        // discount 5, and ColumnChanged sets its price to 76000. A
                                        // rate of exactly 30 does not match this tier.
                                        tieuChiRow["ChietKhauKhuyenMai"] = (decimal)row["ChietKhau"];
                                    }
                                }
                            }
                        }
                    }
                    else if (nmrChietKhauNew.Text != "")
                    {
                        // Used only when there are no tier rows and the flat-discount box holds
                        // text.
                        foreach (DataRow row in dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows)
                        {
                            try
                            {
                                // The entered value is parsed again for every row; a negative
                                // value leaves the row unchanged.
                                int chietkhau = Convert.ToInt32(nmrChietKhauNew.Text);
                                if (chietkhau >= 0)
                                {
                                    row["ChietKhauKhuyenMai"] = chietkhau;
                                }
                                FrmProgressBar.Status = String.Format("Đã cập nhật CK bán lẻ cho : {0}/{1} hàng", i, rownum);

                            }
                            catch (Exception ex)
                            {
                                // An error on one row is reported and the loop moves on to the
                                // next row.
                                FrmExceptionNotifier.ShowAndLog(ex);
                            }
                            i++;
                        }
                    }
                    else
                    {
                        // Neither tiers nor a flat discount were given, so no row is changed.
                        MessageBox.Show("Bạn phải nhập chiết khấu mới!");
                    }
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            finally
            {
                // Hides progress in every case, including when the button does nothing.
                FrmProgressBar.FinishShowProgress();
            }
            
        }

        /// <summary>
        /// Runs on every text change in the flat-discount box, so the question is asked again while
        /// tier rows remain.
        /// </summary>
        private void nmrChietKhauNew_TextChanged(object sender, EventArgs e)
        {
            // Tier-based and flat discounts are exclusive. Typing a flat discount while tiers
            // exist asks to clear the tiers; answering No blanks the box, which raises TextChanged
            // again with the tier rows still present.
            if(dsKhuyenMai.TyLeLai_ChietKhau.Rows.Count > 0)
            {
                if (MessageBox.Show("Đang sử dụng cách chiết khấu theo tỷ lệ lãi dự tính. Bạn có muốn xóa dữ liệu của bảng tỷ lệ đi không?", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Clearing empties only the in-memory table. SetProperties walks the remaining
                    // rows, so tiers already stored stay in the database.
                    dsKhuyenMai.TyLeLai_ChietKhau.Clear();
                }
                else
                {
                    nmrChietKhauNew.Text = "";
                }
            }
        }

        private void cmbNCC_EditValueChanged(object sender, EventArgs e)
        {
            
        }
    }
}
