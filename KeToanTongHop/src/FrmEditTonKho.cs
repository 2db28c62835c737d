/*
 * Edits opening inventory quantities and unit costs per warehouse and item for one closing period,
 * identified by the GUID passed to the constructor. On load it reads stored TonKho rows for that
 * period, then builds a grid row for every warehouse paired with every in-use stock item, copying
 * stored values where they exist. Manual edits, a scanner text import and an Excel import all
 * write into the in-memory DsSoDu.TonKho table, whose ColumnChanged handler keeps each row's
 * ThanhTien and the total box in step. OK upserts the modified rows in one transaction and reloads
 * the total from the database. If an inventory account is chosen, it also sets that account's
 * DuNo, rolls the balance up through parent accounts and pushes each balance into the caller's
 * table. Closing with unsaved edits offers to run the same save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using BasicForms;
using KeToanTongHop.SoDuBanDau;
using KeToanTongHop.SoDuBanDau.DsSoDuTableAdapters;
using CustomSecurity;
using System.Data.SqlClient;

namespace KeToanTongHop
{
    /// <summary>
    /// A dialog built on the printable-components base form. The caller supplies its
    /// account-balance table so that a save can push updated balances back into it without a
    /// reload.
    /// </summary>
    public class FrmEditTonKho : BasicForms.FrmSupportPrintableComponents
    {
        /// <summary>
        /// The designer binds this grid to tonKhoBindingSource, but Load replaces DataSource with
        /// dsSoDu.TonKho, so the grid shows the rows that Load builds.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdTonKho;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTonKho;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpTenKho;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpTenVatTuHangHoa;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        /// <summary>
        /// Load replaces this with a fresh DsSoDu. Every handler reads dsSoDu.TonKho, so Load must
        /// have run before any button or edit is used.
        /// </summary>
        private KeToanTongHop.SoDuBanDau.DsSoDu dsSoDu;
        private System.Windows.Forms.BindingSource tonKhoBindingSource;
        private KeToanTongHop.SoDuBanDau.DsSoDuTableAdapters.TonKhoTableAdapter tonKhoTableAdapter;
        private DevExpress.XtraGrid.Columns.GridColumn colTenKho;
        private DevExpress.XtraGrid.Columns.GridColumn colTenHang;
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuong;
        private DevExpress.XtraGrid.Columns.GridColumn colDonGia;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTien;
        private DevExpress.XtraEditors.SimpleButton btnImportFromTextFile;
        private DevExpress.XtraEditors.SimpleButton btnReadFromExcelFile;
        /// <summary>
        /// The inventory account whose balance is set on save. The balance step runs only when its
        /// EditValue is a non-empty Guid.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbTaiKhoan;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Holds the inventory total. Load seeds it from the stored account balance, ThanhTien
        /// edits recompute it, and a save reloads it from the database before writing it as DuNo.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtTongGiaTri;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraGrid.Columns.GridColumn colMaHang;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTienGiaBia;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBia;
        protected DevExpress.XtraEditors.SimpleButton btnPreview;
        protected DevExpress.XtraEditors.SimpleButton btnOK;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set by any column change after Load attaches the handlers, cleared only after a
        /// successful save, and checked when the form closes.
        /// </summary>
        private bool _DoEdited = false;
        /// <summary>
        /// Filters the load query and stamps every saved TonKho row and every account balance
        /// written by this form.
        /// </summary>
        private Guid _ThoiDiemKhoaSoID = Guid.Empty;
        /// <summary>
        /// Owned by the caller. Each balance written in btnOK_Click is copied into it through
        /// FrmSoDuTonKhoKhoaSo.UpdateSoDuToDataSet.
        /// </summary>
        private DsSoDu.SoDuTaiKhoanDataTable _DtSoDuTaiKhoan = null;


        #region Contructor

        /// <summary>
        /// Only stores the arguments. Nothing is read from the database until the Load event runs.
        /// </summary>
        public FrmEditTonKho(DsSoDu.SoDuTaiKhoanDataTable dt, Guid thoiDiemKhoaSoID)
            : base()
        {
            InitializeComponent();
            _ThoiDiemKhoaSoID = thoiDiemKhoaSoID;
            _DtSoDuTaiKhoan = dt;
            Text = "Tồn kho";
        }


        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer's component container, then lets the base form release the rest.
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
        /// Designer layout. Only SoLuong, DonGia and ThanhTien are editable, because the other
        /// columns set AllowEdit false. TenKho cells merge across rows, and the footer sums SoLuong
        /// and ThanhTien. btnOK carries DialogResult.OK, so a click closes the dialog unless the
        /// save resets it, and the inherited btnClose is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditTonKho));
            this.grdTonKho = new DevExpress.XtraGrid.GridControl();
            this.tonKhoBindingSource = new System.Windows.Forms.BindingSource();
            this.gridViewTonKho = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTenKho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTienGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDonGia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTien = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemGridLookUpTenKho = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpTenVatTuHangHoa = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnImportFromTextFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnReadFromExcelFile = new DevExpress.XtraEditors.SimpleButton();
            this.cmbTaiKhoan = new CustomControls.MultiSearchDropDown();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTongGiaTri = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTonKho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTonKho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenKho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenVatTuHangHoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongGiaTri.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(575, 499);
            this.btnClose.Visible = false;
            // 
            // grdTonKho
            // 
            this.grdTonKho.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTonKho.DataSource = this.tonKhoBindingSource;
            this.grdTonKho.Location = new System.Drawing.Point(14, 12);
            this.grdTonKho.MainView = this.gridViewTonKho;
            this.grdTonKho.Name = "grdTonKho";
            this.grdTonKho.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemGridLookUpTenKho,
            this.rItemGridLookUpTenVatTuHangHoa});
            this.grdTonKho.Size = new System.Drawing.Size(982, 632);
            this.grdTonKho.TabIndex = 147;
            this.grdTonKho.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTonKho});
            // 
            // tonKhoBindingSource
            // 
            this.tonKhoBindingSource.DataMember = "TonKho";
            // 
            // gridViewTonKho
            // 
            this.gridViewTonKho.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTenKho,
            this.colMaHang,
            this.colTenHang,
            this.colGiaBia,
            this.colThanhTienGiaBia,
            this.colSoLuong,
            this.colDonGia,
            this.colThanhTien});
            this.gridViewTonKho.GridControl = this.grdTonKho;
            this.gridViewTonKho.Name = "gridViewTonKho";
            this.gridViewTonKho.OptionsView.AllowCellMerge = true;
            this.gridViewTonKho.OptionsView.ShowAutoFilterRow = true;
            this.gridViewTonKho.OptionsView.ShowFooter = true;
            this.gridViewTonKho.OptionsView.ShowGroupPanel = false;
            // 
            // colTenKho
            // 
            this.colTenKho.Caption = "Tên Kho";
            this.colTenKho.FieldName = "TenKho";
            this.colTenKho.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colTenKho.Name = "colTenKho";
            this.colTenKho.OptionsColumn.AllowEdit = false;
            this.colTenKho.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colTenKho.Visible = true;
            this.colTenKho.VisibleIndex = 0;
            this.colTenKho.Width = 143;
            // 
            // colMaHang
            // 
            this.colMaHang.Caption = "Mã hàng";
            this.colMaHang.FieldName = "MaHang";
            this.colMaHang.Name = "colMaHang";
            this.colMaHang.OptionsColumn.AllowEdit = false;
            this.colMaHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMaHang.Visible = true;
            this.colMaHang.VisibleIndex = 1;
            this.colMaHang.Width = 96;
            // 
            // colTenHang
            // 
            this.colTenHang.Caption = "Tên hàng";
            this.colTenHang.FieldName = "TenHang";
            this.colTenHang.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colTenHang.Name = "colTenHang";
            this.colTenHang.OptionsColumn.AllowEdit = false;
            this.colTenHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenHang.Visible = true;
            this.colTenHang.VisibleIndex = 2;
            this.colTenHang.Width = 311;
            // 
            // colGiaBia
            // 
            this.colGiaBia.Caption = "Đ.G bán lẻ";
            this.colGiaBia.FieldName = "GiaBia";
            this.colGiaBia.Name = "colGiaBia";
            this.colGiaBia.OptionsColumn.AllowEdit = false;
            this.colGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaBia.Visible = true;
            this.colGiaBia.VisibleIndex = 3;
            this.colGiaBia.Width = 80;
            // 
            // colThanhTienGiaBia
            // 
            this.colThanhTienGiaBia.Caption = "T.T bán lẻ";
            this.colThanhTienGiaBia.FieldName = "ThanhTienGiaBia";
            this.colThanhTienGiaBia.Name = "colThanhTienGiaBia";
            this.colThanhTienGiaBia.OptionsColumn.AllowEdit = false;
            this.colThanhTienGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTienGiaBia.Visible = true;
            this.colThanhTienGiaBia.VisibleIndex = 4;
            this.colThanhTienGiaBia.Width = 82;
            // 
            // colSoLuong
            // 
            this.colSoLuong.Caption = "Số lượng tồn";
            this.colSoLuong.FieldName = "SoLuong";
            this.colSoLuong.Name = "colSoLuong";
            this.colSoLuong.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colSoLuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSoLuong.OptionsColumn.AllowMove = false;
            this.colSoLuong.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SoLuong", "{0:### ### ### ###}")});
            this.colSoLuong.Visible = true;
            this.colSoLuong.VisibleIndex = 5;
            this.colSoLuong.Width = 81;
            // 
            // colDonGia
            // 
            this.colDonGia.Caption = "Đ.G vốn";
            this.colDonGia.FieldName = "DonGia";
            this.colDonGia.Name = "colDonGia";
            this.colDonGia.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDonGia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDonGia.OptionsColumn.AllowMove = false;
            this.colDonGia.Visible = true;
            this.colDonGia.VisibleIndex = 6;
            this.colDonGia.Width = 74;
            // 
            // colThanhTien
            // 
            this.colThanhTien.Caption = "T.T vốn";
            this.colThanhTien.FieldName = "ThanhTien";
            this.colThanhTien.Name = "colThanhTien";
            this.colThanhTien.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTien.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTien.OptionsColumn.AllowMove = false;
            this.colThanhTien.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ThanhTien", "{0:### ### ### ###}")});
            this.colThanhTien.Visible = true;
            this.colThanhTien.VisibleIndex = 7;
            this.colThanhTien.Width = 94;
            // 
            // rItemGridLookUpTenKho
            // 
            this.rItemGridLookUpTenKho.AutoHeight = false;
            this.rItemGridLookUpTenKho.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpTenKho.DisplayMember = "Ten";
            this.rItemGridLookUpTenKho.Name = "rItemGridLookUpTenKho";
            this.rItemGridLookUpTenKho.ValueMember = "ID";
            this.rItemGridLookUpTenKho.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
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
            // btnImportFromTextFile
            // 
            this.btnImportFromTextFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportFromTextFile.Location = new System.Drawing.Point(793, 679);
            this.btnImportFromTextFile.Name = "btnImportFromTextFile";
            this.btnImportFromTextFile.Size = new System.Drawing.Size(129, 23);
            this.btnImportFromTextFile.TabIndex = 148;
            this.btnImportFromTextFile.Text = "&Nhập từ máy kiểm kê";
            this.btnImportFromTextFile.Click += new System.EventHandler(this.btnImportFromTextFile_Click);
            // 
            // btnReadFromExcelFile
            // 
            this.btnReadFromExcelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReadFromExcelFile.Image = ((System.Drawing.Image)(resources.GetObject("btnReadFromExcelFile.Image")));
            this.btnReadFromExcelFile.Location = new System.Drawing.Point(793, 650);
            this.btnReadFromExcelFile.Name = "btnReadFromExcelFile";
            this.btnReadFromExcelFile.Size = new System.Drawing.Size(129, 23);
            this.btnReadFromExcelFile.TabIndex = 149;
            this.btnReadFromExcelFile.TabStop = false;
            this.btnReadFromExcelFile.Text = "Đọc từ file Excel";
            this.btnReadFromExcelFile.Click += new System.EventHandler(this.btnReadFromExcelFile_Click);
            // 
            // cmbTaiKhoan
            // 
            this.cmbTaiKhoan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbTaiKhoan.DataSource = null;
            this.cmbTaiKhoan.DataSourceRef = null;
            this.cmbTaiKhoan.DisplayColumn = null;
            this.cmbTaiKhoan.EditValue = null;
            this.cmbTaiKhoan.Location = new System.Drawing.Point(212, 682);
            this.cmbTaiKhoan.Name = "cmbTaiKhoan";
            this.cmbTaiKhoan.PopupHeight = 293;
            this.cmbTaiKhoan.PopupWidth = 328;
            this.cmbTaiKhoan.SearchWithNumber = true;
            this.cmbTaiKhoan.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoan.ShowAddButton = false;
            this.cmbTaiKhoan.Size = new System.Drawing.Size(85, 20);
            this.cmbTaiKhoan.SortColumn = "";
            this.cmbTaiKhoan.TabIndex = 152;
            this.cmbTaiKhoan.ValueColumn = null;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 666);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(294, 13);
            this.label2.TabIndex = 153;
            this.label2.Text = "Cập nhật cho TK hàng tồn kho (nếu chọn TK- không thì thôi)";
            // 
            // txtTongGiaTri
            // 
            this.txtTongGiaTri.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTongGiaTri.EnterMoveNextControl = true;
            this.txtTongGiaTri.Location = new System.Drawing.Point(67, 682);
            this.txtTongGiaTri.Name = "txtTongGiaTri";
            this.txtTongGiaTri.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTongGiaTri.Properties.Mask.EditMask = "n";
            this.txtTongGiaTri.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTongGiaTri.Size = new System.Drawing.Size(80, 20);
            this.txtTongGiaTri.TabIndex = 154;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 682);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 153;
            this.label3.Text = "Tổng tiền";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(153, 685);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 153;
            this.label4.Text = "Tài khoản";
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(314, 679);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(96, 23);
            this.btnPreview.TabIndex = 2007;
            this.btnPreview.Text = "&Xem báo cáo";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(928, 650);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(66, 23);
            this.btnOK.TabIndex = 2008;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "Đồ&ng ý";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmEditTonKho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 714);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.txtTongGiaTri);
            this.Controls.Add(this.cmbTaiKhoan);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnReadFromExcelFile);
            this.Controls.Add(this.btnImportFromTextFile);
            this.Controls.Add(this.grdTonKho);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditTonKho";
            this.Text = "Tồn kho";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditTonKho_FormClosing);
            this.Load += new System.EventHandler(this.FrmEditTonKho_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.grdTonKho, 0);
            this.Controls.SetChildIndex(this.btnImportFromTextFile, 0);
            this.Controls.SetChildIndex(this.btnReadFromExcelFile, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.cmbTaiKhoan, 0);
            this.Controls.SetChildIndex(this.txtTongGiaTri, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTonKho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTonKho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenKho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenVatTuHangHoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongGiaTri.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Form Events

        private void FrmEditTonKho_Load(object sender, EventArgs e)
        {
            // Makes the auto-filter row match substrings in every column, so typing part of a code
            // or name finds the row.
            foreach (GridColumn column in gridViewTonKho.Columns)
                column.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;


            // The progress window stays open for the whole build. The catch at the end of the
            // using block handles load failures, so FinishShowProgress is still reached.
            BasicForms.FrmProgressBar.StartShowProgress();
            // Re-syncs stored ThanhTien with SoLuong * DonGia in the database before loading, so
            // the grid opens with values that already agree with the per-row rule applied on edit.
            CommonLib.RunSQLNonQueryNoShowError("UPDATE TonKho SET ThanhTien = SoLuong * DonGia WHERE SoLuong * DonGia <> ThanhTien");
            // The connection is used for the lookup query and the balance read. The finally block
            // closes it on success or failure.
            using (SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString))
            {
                try
                {
                    conn.Open();
                    SqlCommand comm = conn.CreateCommand();

                    // The grid is bound directly to the new table before it is filled, so rows
                    // appear as they are added.
                    dsSoDu = new DsSoDu();
                    grdTonKho.DataSource = dsSoDu.TonKho;
                    // The joined result is only a lookup source for the loop below and is never
                    // shown. Its rows are matched by item and warehouse GUIDs.
                    comm.CommandText = string.Format(@"SELECT A.*, B.Ma MaHang, B.Ten TenHang, B.GiaBia, B.GiaBia* A.Soluong 'ThanhTienGiaBia', C.Ten TenKho 
FROM TonKho A INNER JOIN VatTuHangHoa B ON A.VatTuHangHoaID = B.ID 
INNER JOIN Kho C ON A.KhoID = C.ID 
WHERE ThoiDiemKhoaSoID = '{0}' ", _ThoiDiemKhoaSoID);
                    DataTable datatable = new DataTable();
                    SqlDataAdapter dataadapter = new SqlDataAdapter(comm);
                    dataadapter.Fill(datatable);

                    // Lists only accounts of the warehouse kind. The default selection comes from
                    // the account configured under the "GiaMuaHangHoa" property.
                    cmbTaiKhoan.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.Kho).DataView;
                    cmbTaiKhoan.DisplayColumn = "SoHieu";
                    cmbTaiKhoan.ValueColumn = "ID";
                    cmbTaiKhoan.AddVisibleColumn("SoHieu", "Số hiệu");
                    cmbTaiKhoan.AddVisibleColumn("Ten", "Tên");
                    cmbTaiKhoan.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");
                    // Reads the stored balance of the default account for this period. When none
                    // exists, the total box keeps its empty value until an edit or a save fills
                    // it.
                    SoDuTaiKhoan sddutk = SoDuTaiKhoan.GetFromDB(comm, _ThoiDiemKhoaSoID, (Guid)cmbTaiKhoan.EditValue);
                    if (sddutk != null)
                        txtTongGiaTri.EditValue = sddutk.DuNo;

                    // The grid is rebuilt as the full cross product of every warehouse and every
                    // in-use item whose group is stock-related. Pairs with no stored TonKho row
                    // get a new sequential ID and zeros, so the user can type stock for any pair.
                    // Example: 3 warehouses and 200 such items give 600 rows, whatever is stored.
                    dsSoDu.TonKho.Clear();
                    int soDongHienTai = 0;
                    // The total counts every warehouse-item pair, but the counter only advances
                    // for items whose group is stock-related, so the status can end below the
                    // total. For example, it can finish at "400/600".
                    int tongSoDong = (DanhMucKho.Instance.Count * DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().Count);
                    foreach (Kho kho in DanhMucKho.Instance)
                        foreach (VatTuHangHoa hang in DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung())
                        {
                            try
                            {
                                // Items with no group, or whose group is not stock-related, get no
                                // row. They cannot be edited, scanned or imported on this form.
                                if (hang != null && hang.NhomVatTuHangHoa != null && hang.NhomVatTuHangHoa.LienQuanDenKho)
                                {
                                    DataRow row = dsSoDu.TonKho.NewRow();
                                    row["ThoiDiemKhoaSoID"] = _ThoiDiemKhoaSoID;
                                    row["KhoID"] = kho.ID;
                                    row["VatTuHangHoaID"] = hang.ID;
                                    row["MaHang"] = hang.Ma;
                                    row["TenHang"] = hang.Ten;
                                    row["GiaBia"] = hang.GiaBia;
                                    row["TenKho"] = kho.Ten;
                                    // The filter compares the Guid columns against the formatted
                                    // GUID strings of the current item and warehouse.
                                    DataRow[] rows = datatable.Select(String.Format("VatTuHangHoaID = '{0}' AND KhoID = '{1}' ",
                                        hang.ID, kho.ID));
                                    // Only an exact single match copies stored values. Zero
                                    // matches, or duplicate rows for the same pair, fall to the
                                    // else branch and show zeros with a fresh ID.
                                    if (rows.Length == 1)
                                    {
                                        row["ID"] = rows[0]["ID"];
                                        row["SoLuong"] = rows[0]["SoLuong"];
                                        row["DonGia"] = rows[0]["DonGia"];
                                        row["ThanhTien"] = rows[0]["ThanhTien"];
                                        // ThanhTienGiaBia is only filled when SoLuong is a
                                        // decimal. A DBNull quantity leaves it unset.
                                        if(row["SoLuong"] is decimal)
                                            row["ThanhTienGiaBia"] = ((decimal)(row["SoLuong"])) *  hang.GiaBia;
                                    }
                                    else
                                    {
                                        // The fresh ID stays only in the grid. btnOK_Click does
                                        // not copy a row's ID into the TonKho object it saves.
                                        row["ID"] = CustomGuid.NewSequentialId();
                                        row["SoLuong"] = 0;
                                        row["DonGia"] = 0;
                                        row["ThanhTien"] = 0;
                                        row["ThanhTienGiaBia"] = 0;
                                    }

                                    dsSoDu.TonKho.Rows.Add(row);
                                    // The counter is pre-incremented, so the first row shown
                                    // reports 1.
                                    FrmProgressBar.Status = String.Format("Đã xử lý {0}/{1} mặt hàng", ++soDongHienTai, tongSoDong);
                                }
                            }
                            catch (SqlException ex)
                            {
                                // The current counter is shown before the exception is rethrown. A
                                // SqlException is wrapped as a CustomException carrying a readable
                                // message, and either exception stops the whole build and reaches
                                // the outer catch.
                                MessageBox.Show(soDongHienTai.ToString());
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch(Exception ex)
                            {
                                MessageBox.Show(soDongHienTai.ToString());
                                if (ex is CustomException) throw ex;
                                else throw new Exception(ex.Message);
                            }
                        }
                    // Accepting changes marks every built row Unchanged. Saving writes only rows
                    // whose state is Modified, so filler rows that were never touched are never
                    // inserted.
                    dsSoDu.TonKho.AcceptChanges();

                }
                catch (Exception ex)
                {
                    // Shows and logs any load failure. The form stays open with whatever rows were
                    // built before it, and those rows keep the Added state, which the save does
                    // not write.
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    conn.Close();
                }
            }
            BasicForms.FrmProgressBar.FinishShowProgress();
            // The handlers are attached after loading and AcceptChanges. Filling the rows
            // therefore does not set _DoEdited or recompute totals.
            dsSoDu.TonKho.RowChanged += new DataRowChangeEventHandler(TonKho_RowChanged);
            dsSoDu.TonKho.ColumnChanged += new DataColumnChangeEventHandler(TonKho_ColumnChanged);
            // Running an empty BeginInit/EndInit pair makes the grid go through its initialization
            // cycle again after its data source was replaced.
            grdTonKho.BeginInit();
            grdTonKho.EndInit();
            // Applies the shared money format to the total box and number formats to the grid's
            // numeric columns.
            BasicForms.FrmBase.FormatTextEdit(txtTongGiaTri, BasicForms.TextFormatType.Money);
            BasicForms.FrmBase.FormatNumberInGridView(gridViewTonKho);
        }

        private void TonKho_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            decimal tongGiaTri = 0;
            foreach (DataRow row in dsSoDu.TonKho.Rows)
            {
                tongGiaTri += (decimal)row["ThanhTien"];
            }

        }

        /// <summary>
        /// Changing SoLuong or DonGia rewrites ThanhTien. That assignment raises this event again
        /// for ThanhTien, which then re-sums every row into txtTongGiaTri. Example: 5 × 12,000
        /// gives 60,000, and the total is then recomputed. Any edit marks the form as edited,
        /// including imports.
        /// </summary>
        private void TonKho_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Any column change counts as an edit, including the ThanhTien writes that this
            // handler itself triggers and the changes made by both import buttons.
            _DoEdited = true;
            // The switch uses Caption, not ColumnName. It only matches while the captions equal
            // the column names.
            switch (e.Column.Caption)
            {
                case "SoLuong":
                case "DonGia":
                    // The casts assume DonGia and SoLuong hold decimals. A DBNull in either throws
                    // an InvalidCastException.
                    e.Row["ThanhTien"] =  ((decimal)e.Row["DonGia"])* ((decimal)e.Row["SoLuong"]);
                    break;
                case "ThanhTien":
                    // The sum runs over every row on each ThanhTien change. Example: rows holding
                    // 60,000 and 40,000 with all others at 0 give 100,000.
                    decimal tongGiaTri = 0;
                    foreach (DataRow row in dsSoDu.TonKho.Rows)
                    {
                        tongGiaTri += (decimal)row["ThanhTien"];
                    }
                    txtTongGiaTri.EditValue = tongGiaTri;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Called from the OK button and from FormClosing. In the second case sender is null, which
        /// matters in the catch block.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            // The connection is not in a using block. The finally block closes it on every path.
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            SqlTransaction tran = null;
            FrmProgressBar.StartShowProgress();
            try
            {
                conn.Open();
                tran = conn.BeginTransaction();
                SqlCommand comm = conn.CreateCommand();
                comm.Transaction = tran;
                // Counts only saved rows, while the status shows the full row count. Saving 3
                // edited rows out of 600 ends at "3/600".
                int i = 0;
                // Every modified row is upserted through one command bound to one transaction. A
                // failure on any row rolls back all rows written before it.
                foreach (DataRow row in dsSoDu.TonKho.Rows)
                {
                    // Rows are not accepted after saving, so they stay Modified. A second OK in
                    // the same session writes them again with the same values.
                    if (row.RowState == DataRowState.Modified)
                    {
                        TonKho tonKho = new TonKho();
                        tonKho.ThoiDiemKhoaSoID = _ThoiDiemKhoaSoID;
                        // Load sets KhoID and VatTuHangHoaID on every row it builds, so these Guid
                        // casts have values to read.
                        tonKho.KhoID = (Guid)row["KhoID"];
                        tonKho.VatTuHangHoaID = (Guid)row["VatTuHangHoaID"];
                        tonKho.SoLuong = (decimal)row["SoLuong"];
                        tonKho.DonGia = (decimal)row["DonGia"];
                        tonKho.ThanhTien = (decimal)row["ThanhTien"];
                        // The upsert is tied to the transaction through comm.Transaction, so it
                        // commits or rolls back together with the other rows.
                        tonKho.InsertOrUpdate2DB(comm);
                        // Logging errors are swallowed, so a failed log entry never aborts the
                        // save. Stores whose name contains NINHBINH skip the log entry.
                        try
                        {
                            // The log entry records the item code and new quantity. It uses the
                            // same command, so it is also part of the transaction.
                            VatTuHangHoa hang = DanhMucVatTuHangHoa.Instance.GetByID(tonKho.VatTuHangHoaID);
                            string ndDatabase = String.Format("Thay đổi tồn đầu kỳ hàng: {0} ", hang.Ma);
                            string navKhac = String.Format("thành số lượng {0}", tonKho.SoLuong);
                            if (!(DanhMucStore.CurrentStore().Ten.ToUpper().Contains("NINHBINH")))
                            NhatKySuDung.Insert2DB(comm, ndDatabase, navKhac);
                        }
                        catch (Exception ex) { }

                       

                        // Reports progress after each saved row, using the same status text as
                        // Load.
                        FrmProgressBar.Status = String.Format("Đã xử lý {0}/{1} mặt hàng", ++i, dsSoDu.TonKho.Rows.Count);
                    }
                }
                // All item rows become permanent here. The account-balance steps below happen
                // after this point and cannot undo them.
                tran.Commit();
                // After commit, the total is reloaded from the database rather than taken from the
                // grid. The account balance therefore reflects what was saved.
                txtTongGiaTri.EditValue = TonKho.SumTongGiaTriTonKhoFromDB(_ThoiDiemKhoaSoID);

                // Cập nhật số dư của tài khoản
                if (cmbTaiKhoan.EditValue is Guid && ((Guid)cmbTaiKhoan.EditValue) != Guid.Empty
                    && txtTongGiaTri.EditValue is decimal)
                {
                    // The account balance is written only when an account is chosen and the total
                    // is a decimal. Its DuNo is set to the full inventory total.
                    SoDuTaiKhoan sdtk = new SoDuTaiKhoan();
                    // The balance goes to whichever account is selected when OK is pressed, not
                    // necessarily the default chosen in Load.
                    sdtk.TaiKhoanID = (Guid)cmbTaiKhoan.EditValue;
                    sdtk.ThoiDiemKhoaSoID = _ThoiDiemKhoaSoID;
                    sdtk.DuNo = (decimal)txtTongGiaTri.EditValue;
                    // This runs after tran.Commit, yet it still uses the same command, whose
                    // Transaction property still points at the committed transaction.
                    sdtk.InsertOrUpdate2DB(comm);
                    // Keeps the caller's balance table in step with the row just written.
                    FrmSoDuTonKhoKhoaSo.UpdateSoDuToDataSet(_DtSoDuTaiKhoan, sdtk);

                    // Tổng hợp số dư của các tài khoản cha (nếu có)
                    TaiKhoan tkCha = DanhMucTaiKhoan.Instance.GetByID((Guid)cmbTaiKhoan.EditValue);
                    // The loop walks up to the root. Each ancestor's balance is rebuilt from its
                    // sub-accounts, after the child below it has been written, so every level sums
                    // fresh values.
                    while (tkCha.TaiKhoanCha != null)
                    {
                        // Builds a balance for the parent account. When the chosen account has a
                        // parent and a grandparent, the loop writes two balances, the parent
                        // first.
                        SoDuTaiKhoan sdtk2 = new SoDuTaiKhoan();
                        sdtk2.TaiKhoanID = tkCha.TaiKhoanCha.ID;
                        sdtk2.ThoiDiemKhoaSoID = _ThoiDiemKhoaSoID;
                        sdtk2.TongHopTuTieuKhoan(comm);
                        sdtk2.InsertOrUpdate2DB(comm);
                        // Each rolled-up parent balance is also copied into the caller's table.
                        FrmSoDuTonKhoKhoaSo.UpdateSoDuToDataSet(_DtSoDuTaiKhoan, sdtk2);
                        tkCha = tkCha.TaiKhoanCha;
                    }


                }

                // On a modal dialog, setting DialogResult closes the form. When called from
                // FormClosing, the form was already closing.
                this.DialogResult = DialogResult.OK;
                // The edited flag is cleared only when saving succeeded.
                _DoEdited = false;
            }
            catch (Exception ex)
            {
                // After Commit, SqlTransaction.Connection is null, so failures in the balance
                // steps skip the rollback and leave the committed item rows in place.
                if (tran != null && tran.Connection != null)
                    tran.Rollback();
                // Only a button click resets the result, so the dialog stays open after a failed
                // save. A call from FormClosing leaves the close to go ahead.
                if (sender == btnOK)
                    this.DialogResult = DialogResult.None;
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                conn.Close();
            }
            // Runs after the finally block, so the progress window closes whether the save
            // succeeded or failed.
            FrmProgressBar.FinishShowProgress();

        }

        /// <summary>
        /// FrmChooseKho supplies both the scanner file path and the warehouse that the counts apply
        /// to.
        /// </summary>
        private void btnImportFromTextFile_Click(object sender, EventArgs e)
        {
            FrmChooseKho frmchooseKho = new FrmChooseKho();
            if (frmchooseKho.ShowDialog() == DialogResult.OK)
            {
                using (SqlConnection connSqlConn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString))
                {
                    try
                    {
                        connSqlConn.Open();
                        SqlCommand comm = connSqlConn.CreateCommand();
                        // Maps each item code to its summed integer quantity across the file.
                        Hashtable table = new Hashtable();
                        // A line counts only if it has text, a comma, then digits. The code is the
                        // part before the first comma. If the quantity does not parse, it stays 1.
                        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@".+,\d+");
                        System.IO.StreamReader sr = new System.IO.StreamReader(frmchooseKho.FileName);
                        string str;
                        while ((str = sr.ReadLine()) != null)
                        {
                            if (str != null && regex.IsMatch(str))
                            {
                                string ma = "";
                                int soLuong = 1;
                                // Everything after the first comma is parsed as the quantity.
                                // "A,B,5" gives code "A", and because "B,5" is not an integer the
                                // quantity stays 1.
                                ma = str.Substring(0, str.IndexOf(","));
                                try
                                {
                                    soLuong = int.Parse(str.Substring(str.IndexOf(",") + 1));
                                }
                                catch { }
                                // Repeated codes add their quantities together. Example: "A1,3"
                                // followed by "A1,2" gives 5. An empty code is never a key, but it
                                // reaches the else branch, where the lookup returns null and the
                                // int cast fails.
                                if (!table.ContainsKey(ma) && ma != "")
                                {
                                    table.Add(ma, soLuong);
                                }
                                else
                                {
                                    int soluong = (int)table[ma];
                                    soluong += soLuong;
                                    table[ma] = soluong;
                                }
                            }
                        }
                        // Codes are matched exactly against item codes. Each distinct code is
                        // applied once, with its summed quantity.
                        foreach (object key in table.Keys)
                        {
                            string ma = (string)key;
                            VatTuHangHoa hang = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                            if (hang != null)
                            {
                                DataRow[] rows = dsSoDu.TonKho.Select(String.Format("KhoID = '{0}' AND VatTuHangHoaID = '{1}'",
                                    frmchooseKho.KhoID, hang.ID));
                                // Scanner counts replace the quantity and set the unit price to
                                // the item's current purchase price. Codes with no item, or no
                                // grid row for the chosen warehouse, are skipped without a
                                // message.
                                if (rows.Length == 1)
                                {
                                    DataRow row = rows[0];
                                    // This assignment first recomputes ThanhTien from the old
                                    // DonGia through ColumnChanged. The DonGia and ThanhTien
                                    // writes that follow then settle it to quantity × current
                                    // purchase price, and the row becomes Modified so OK saves it.
                                    row["SoLuong"] = (int)table[ma];
                                    row["DonGia"] = hang.GiaMuaHienTai;
                                    row["ThanhTien"] = (int)table[ma] * hang.GiaMuaHienTai;
                                    int sl = (int)table[ma];
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Shows and logs any failure. Rows changed before the failure keep their
                        // new values.
                        BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                    }
                    finally
                    {

                    }
                }
            }
        }

        private void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {

            try
            {
                // The dialog returns the Excel file path and the warehouse that the imported rows
                // apply to.
                FrmDocTonKhoTuExcel frmchooseKho = new FrmDocTonKhoTuExcel();
                if (frmchooseKho.ShowDialog() == DialogResult.OK)
                {
                    BasicForms.FrmProgressBar.StartShowProgress();
                    // The imported columns are addressed by the names Column2 to Column5 below.
                    DataTable data = ImportFromExcel.ImportExcelToDataTable(frmchooseKho.FileName);
                    if (data == null || data.Rows.Count <= 0)
                    {
                        MessageBox.Show("Không có dữ liệu nào trong file excel");
                        // This early return still runs the finally block, so the progress bar
                        // closes.
                        return;
                    }
                    // The column for failure reasons is added, but nothing in this method fills
                    // it.
                    data.Columns.Add("LyDoKhongDocDuoc", typeof(string));
                    DataTable khongThemVaoDuoc = data.Clone();
                    int soDongDaXuLy = 0;
                    // Files with fewer than 4 columns are skipped with no message. The loop starts
                    // at 1 to pass over the header row. Column2 is the code or name, Column3 is
                    // the quantity, Column4 is the purchase price, and Column5 is the item name.
                    if (data.Columns.Count >= 4)
                    {
                        Hashtable hashtableMa = new Hashtable();
                        for (int i = 1; i < data.Rows.Count; i++)
                        {
                                try
                                {
                                    VatTuHangHoa hang = null;
                                    DataRow row = data.Rows[i];
                                    string maOrTen = CommonLib.ConvertToString(row["Column2"]);
                                    decimal soLuong = CommonLib.ConvertToDecimal(row["Column3"]);
                                    decimal gianhap = CommonLib.ConvertToDecimal(row["Column4"]);
                                    string tenhang = CommonLib.ConvertToString(row["Column5"]);
                                    try
                                    {
                                        // A failed lookup by code or name counts as no match, so
                                        // that row is skipped.
                                        hang = DanhMucVatTuHangHoa.Instance.GetByMaORTen(maOrTen, tenhang);
                                    }
                                    catch (Exception ex) { }
                                    // Rows with an empty code, or with no matching item, are
                                    // ignored without a message. A failure in one row is shown and
                                    // logged, and the import goes on with the next row.
                                    if (maOrTen != "" && hang != null)
                                    {

                                        DataRow[] rows = dsSoDu.TonKho.Select(String.Format("KhoID = '{0}' AND VatTuHangHoaID = '{1}'",
                                                frmchooseKho.KhoID, hang.ID));
                                        // A matched row gets the file's quantity and purchase
                                        // price. Example: quantity 10 at 25,000 gives ThanhTien
                                        // 250,000, which also updates the total box through
                                        // ColumnChanged.
                                        if (rows.Length == 1)
                                        {
                                            DataRow row1 = rows[0];
                                            row1["SoLuong"] = soLuong;
                                            row1["DonGia"] = gianhap;
                                            row1["ThanhTien"] = soLuong * gianhap;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                                }
                                // Every row after the header advances the counter, including
                                // skipped rows. A file of 101 rows ends at "100/101".
                                FrmProgressBar.Status = String.Format("Đã xử lý {0}/{1} mặt hàng", ++soDongDaXuLy, data.Rows.Count);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closes the progress window on every path, including the early return for an
                // empty file.
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        private void FrmEditTonKho_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Answering No, or having no edits, lets the form close without saving.
                if (_DoEdited)
                {
                    if (MessageBox.Show("Đã có thay đổi về tồn kho nhưng chưa ấn 'Đồng ý' để lưu vào CSDL.\nBạn có muốn lưu những thay đổi không?", "Cảnh báo",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // The save is called directly. A failure inside it is shown and logged
                        // there, so the form still closes without being cancelled.
                        btnOK_Click(null, null);
                        // Cleared here as well, so no later check prompts again during this close.
                        _DoEdited = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Keeps the form open when an exception escapes the prompt or the save call.
                e.Cancel = true;
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }



        #endregion

        /// <summary>
        /// Prints the grid through the base form's header printing, using the given report title.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            string ngay = "";
            // The date argument is always empty, so the header is printed with no date.
            this.PrintWithHeader(true, this.grdTonKho, true, true, "Hàng hóa tồn đầu kỳ", ngay);
        }
    }
}
