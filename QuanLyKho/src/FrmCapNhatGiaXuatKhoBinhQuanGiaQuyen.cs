/*
 * Recalculates the issue prices of stock items with a weighted average and writes them back to the
 * issue vouchers. FillData asks BuildCondition for an item filter. It then loads opening balances
 * at the latest closing point, plus the journal movements in the date range, into the shared table
 * _DtBinhQuanGiaQuyen. btnAutoCalculate_Click rewrites DonGia and ThanhTien on that table's issue
 * rows, and btnSave_Click writes back only the Modified rows and re-posts their vouchers in one
 * transaction. The order is load, calculate, save: AcceptChanges after the load and after the
 * commit decides which rows the next save writes. btnRefresh_Click runs the whole chain in one
 * click.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using GeneralLibs;
using Vouchers;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Lists;
using ListForms;
using BasicForms;
using System.Collections.Generic;


namespace QuanLyKho
{
    /// <summary>
    /// The form derives from FrmClose, which supplies btnClose; InitializeComponent only moves and
    /// resizes that button.
    /// </summary>
    public class FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen : BasicForms.FrmClose
    {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabPage;
        private System.Windows.Forms.DateTimePicker dtNgayDau;
        private System.Windows.Forms.DateTimePicker dtNgayCuoi;
        private DevExpress.XtraEditors.SimpleButton btnAutoCalculate;
        private System.Windows.Forms.BindingSource khoanMucNhapXuatBindingSource;
        /// <summary>
        /// The working table shared by the load, the calculation and the save. It stays null until
        /// the first FillData, is created then, and is cleared and refilled on each later load. A
        /// calculation run before any load reaches GetDistinctRecords with null, and the resulting
        /// error is shown by the calculation's catch.
        /// </summary>
        private System.Data.DataTable _DtBinhQuanGiaQuyen = null;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        /// <summary>
        /// A typed dataset bound to the grid through khoanMucNhapXuatBindingSource at design time;
        /// the Load handler replaces that binding, so the grid only shows _DtBinhQuanGiaQuyen.
        /// </summary>
        private QuanLyKho.GiaXuatKho.DsTinhLaiGiaXuatKho dsTinhLaiGiaXuatKho;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Repository editors used by the KhoID and VatTuHangHoaID grid columns to show names
        /// instead of IDs; their lists are filled in the Load handler.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpKhoFIFO;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpVatTuHangHoaFIFO;
        /// <summary>
        /// Item filter read by both BuildCondition and FillData; Guid.Empty means every item.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbVatTuHangHoa;
        private DevExpress.XtraEditors.SimpleButton btnLoad;

        /// <summary>
        /// When checked, FillData binds the loaded table to the grid; when unchecked, the table is
        /// still filled, calculated and saved but nothing is shown.
        /// </summary>
        private CheckBox chkShowInGrid;
        private System.Windows.Forms.Label labelNote;
        /// <summary>
        /// Taken at the start of btnRefresh_Click and used for the elapsed-time message at its end.
        /// </summary>
        private DateTime start = new DateTime();
        /// <summary>
        /// Set to true by FillData's catch. Only btnRefresh_Click resets it to false, just before
        /// its own load, and it stops the chain when the flag is set.
        /// </summary>
        private bool _fillDataFailed = false;
        public FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen()
        {
            InitializeComponent();
        }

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
        /// Designer layout. The grid view has GroupCount 2 over its two sort columns, so rows are
        /// grouped first by KhoID and then by VatTuHangHoaID. Both of those columns display through
        /// lookup editors with ValueMember ID and DisplayMember Ten. Save, Edit and the calculation
        /// button sit inside the tab page, while the load, the full run and the filter controls sit
        /// along the bottom of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen));
            this.rItemGridLookUpKhoFIFO = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.rItemGridLookUpVatTuHangHoaFIFO = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage = new DevExpress.XtraTab.XtraTabPage();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.khoanMucNhapXuatBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsTinhLaiGiaXuatKho = new QuanLyKho.GiaXuatKho.DsTinhLaiGiaXuatKho();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAutoCalculate = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dtNgayDau = new System.Windows.Forms.DateTimePicker();
            this.dtNgayCuoi = new System.Windows.Forms.DateTimePicker();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cmbVatTuHangHoa = new CustomControls.MultiSearchDropDown();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.chkShowInGrid = new System.Windows.Forms.CheckBox();
            this.labelNote = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpKhoFIFO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpVatTuHangHoaFIFO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khoanMucNhapXuatBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTinhLaiGiaXuatKho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(942, 687);
            this.btnClose.Size = new System.Drawing.Size(54, 23);
            // 
            // rItemGridLookUpKhoFIFO
            // 
            this.rItemGridLookUpKhoFIFO.AutoHeight = false;
            this.rItemGridLookUpKhoFIFO.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpKhoFIFO.DisplayMember = "Ten";
            this.rItemGridLookUpKhoFIFO.Name = "rItemGridLookUpKhoFIFO";
            this.rItemGridLookUpKhoFIFO.ValueMember = "ID";
            // 
            // rItemGridLookUpVatTuHangHoaFIFO
            // 
            this.rItemGridLookUpVatTuHangHoaFIFO.AutoHeight = false;
            this.rItemGridLookUpVatTuHangHoaFIFO.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpVatTuHangHoaFIFO.DisplayMember = "Ten";
            this.rItemGridLookUpVatTuHangHoaFIFO.Name = "rItemGridLookUpVatTuHangHoaFIFO";
            this.rItemGridLookUpVatTuHangHoaFIFO.ValueMember = "ID";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Location = new System.Drawing.Point(12, 42);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPage;
            this.tabControl.Size = new System.Drawing.Size(984, 639);
            this.tabControl.TabIndex = 1;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage});
            // 
            // tabPage
            // 
            this.tabPage.Controls.Add(this.btnSave);
            this.tabPage.Controls.Add(this.btnEdit);
            this.tabPage.Controls.Add(this.gridControl);
            this.tabPage.Controls.Add(this.btnAutoCalculate);
            this.tabPage.Name = "tabPage";
            this.tabPage.Size = new System.Drawing.Size(975, 608);
            this.tabPage.Text = "Bình quân gia quyền";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(909, 582);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(63, 23);
            this.btnSave.TabIndex = 2048;
            this.btnSave.Text = "&Lưu";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(840, 582);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(63, 23);
            this.btnEdit.TabIndex = 2047;
            this.btnEdit.Text = "&Sửa";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.DataSource = this.khoanMucNhapXuatBindingSource;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(975, 578);
            this.gridControl.TabIndex = 2041;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // khoanMucNhapXuatBindingSource
            // 
            this.khoanMucNhapXuatBindingSource.DataMember = "KhoanMucNhapXuat";
            this.khoanMucNhapXuatBindingSource.DataSource = this.dsTinhLaiGiaXuatKho;
            // 
            // dsTinhLaiGiaXuatKho
            // 
            this.dsTinhLaiGiaXuatKho.DataSetName = "DsTinhLaiGiaXuatKho";
            this.dsTinhLaiGiaXuatKho.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn27,
            this.gridColumn28});
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupCount = 2;
            this.gridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridView.Name = "gridView";
            this.gridView.NewItemRowText = "text here";
            this.gridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsView.AllowCellMerge = true;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.ShowAutoFilterRow = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn16, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn17, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "KhoanMucChungTuID";
            this.gridColumn15.FieldName = "KhoanMucChungTuID";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Kho";
            this.gridColumn16.ColumnEdit = this.rItemGridLookUpKhoFIFO;
            this.gridColumn16.FieldName = "KhoID";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.AllowEdit = false;
            this.gridColumn16.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Vật tư hàng hóa";
            this.gridColumn17.ColumnEdit = this.rItemGridLookUpVatTuHangHoaFIFO;
            this.gridColumn17.FieldName = "VatTuHangHoaID";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.AllowEdit = false;
            this.gridColumn17.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Ngày";
            this.gridColumn18.FieldName = "Ngay";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.AllowEdit = false;
            this.gridColumn18.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 0;
            this.gridColumn18.Width = 151;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Số";
            this.gridColumn19.FieldName = "So";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.AllowEdit = false;
            this.gridColumn19.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 1;
            this.gridColumn19.Width = 116;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "ChungTuID";
            this.gridColumn20.FieldName = "ChungTuID";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.OptionsColumn.AllowEdit = false;
            this.gridColumn20.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "NhapKho";
            this.gridColumn21.FieldName = "NhapKho";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.AllowEdit = false;
            this.gridColumn21.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "Số lượng nhập";
            this.gridColumn22.FieldName = "SoLuongNhap";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 2;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "Số lượng xuất";
            this.gridColumn23.FieldName = "SoLuongXuat";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 3;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "Đơn giá";
            this.gridColumn24.FieldName = "DonGia";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 4;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "Thành tiền";
            this.gridColumn25.FieldName = "ThanhTien";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 5;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "Số lượng tồn";
            this.gridColumn26.FieldName = "SoLuongTon";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "Đơn giá tồn";
            this.gridColumn27.FieldName = "DonGiaTon";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "Thành tiền tồn";
            this.gridColumn28.FieldName = "ThanhTienTon";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // btnAutoCalculate
            // 
            this.btnAutoCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAutoCalculate.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoCalculate.Image")));
            this.btnAutoCalculate.Location = new System.Drawing.Point(0, 582);
            this.btnAutoCalculate.Name = "btnAutoCalculate";
            this.btnAutoCalculate.Size = new System.Drawing.Size(92, 23);
            this.btnAutoCalculate.TabIndex = 2040;
            this.btnAutoCalculate.Text = "Tính tự động";
            this.btnAutoCalculate.Click += new System.EventHandler(this.btnAutoCalculate_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(700, 688);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(125, 23);
            this.btnRefresh.TabIndex = 2038;
            this.btnRefresh.Text = "Thực hiện tự động";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl1.Location = new System.Drawing.Point(8, 692);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Từ ngày";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl2.Location = new System.Drawing.Point(143, 693);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(47, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Đến ngày";
            // 
            // dtNgayDau
            // 
            this.dtNgayDau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtNgayDau.CustomFormat = "dd/MM/yyyy";
            this.dtNgayDau.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtNgayDau.Location = new System.Drawing.Point(54, 689);
            this.dtNgayDau.Name = "dtNgayDau";
            this.dtNgayDau.Size = new System.Drawing.Size(83, 21);
            this.dtNgayDau.TabIndex = 124;
            this.dtNgayDau.ValueChanged += new System.EventHandler(this.dtNgayDau_ValueChanged);
            // 
            // dtNgayCuoi
            // 
            this.dtNgayCuoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtNgayCuoi.CustomFormat = "dd/MM/yyyy";
            this.dtNgayCuoi.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtNgayCuoi.Location = new System.Drawing.Point(196, 690);
            this.dtNgayCuoi.Name = "dtNgayCuoi";
            this.dtNgayCuoi.Size = new System.Drawing.Size(83, 21);
            this.dtNgayCuoi.TabIndex = 123;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl4.Location = new System.Drawing.Point(294, 693);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(46, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Hàng hóa";
            // 
            // cmbVatTuHangHoa
            // 
            this.cmbVatTuHangHoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbVatTuHangHoa.DataSource = null;
            this.cmbVatTuHangHoa.DataSourceRef = null;
            this.cmbVatTuHangHoa.DisplayColumn = null;
            this.cmbVatTuHangHoa.EditValue = null;
            this.cmbVatTuHangHoa.Location = new System.Drawing.Point(346, 691);
            this.cmbVatTuHangHoa.Name = "cmbVatTuHangHoa";
            this.cmbVatTuHangHoa.PopupHeight = 293;
            this.cmbVatTuHangHoa.PopupWidth = 328;
            this.cmbVatTuHangHoa.SearchWithNumber = true;
            this.cmbVatTuHangHoa.ShouldSkipChangingEnterToTab = false;
            this.cmbVatTuHangHoa.ShowAddButton = false;
            this.cmbVatTuHangHoa.Size = new System.Drawing.Size(102, 20);
            this.cmbVatTuHangHoa.SortColumn = "";
            this.cmbVatTuHangHoa.TabIndex = 2039;
            this.cmbVatTuHangHoa.ValueColumn = null;
            this.cmbVatTuHangHoa.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbVatTuHangHoa_KeyUp);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(831, 688);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(103, 23);
            this.btnLoad.TabIndex = 2038;
            this.btnLoad.Text = "Load dữ liệu";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // chkShowInGrid
            // 
            this.chkShowInGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkShowInGrid.AutoSize = true;
            this.chkShowInGrid.Location = new System.Drawing.Point(464, 694);
            this.chkShowInGrid.Name = "chkShowInGrid";
            this.chkShowInGrid.Size = new System.Drawing.Size(196, 17);
            this.chkShowInGrid.TabIndex = 2040;
            this.chkShowInGrid.Text = "Hiển thị trên grid (tốc độ chậm hơn)";
            this.chkShowInGrid.UseVisualStyleBackColor = true;
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelNote.ForeColor = System.Drawing.Color.Red;
            this.labelNote.Location = new System.Drawing.Point(15, 5);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(38, 14);
            this.labelNote.TabIndex = 2041;
            this.labelNote.Text = "label1";
            // 
            // FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1008, 722);
            this.Controls.Add(this.labelNote);
            this.Controls.Add(this.chkShowInGrid);
            this.Controls.Add(this.cmbVatTuHangHoa);
            this.Controls.Add(this.dtNgayDau);
            this.Controls.Add(this.dtNgayCuoi);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.labelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen";
            this.Text = "Tính (cập nhật) lại giá xuất kho - bình quân gia quyền";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmCapNhatGiaXuatKho_Load);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.dtNgayCuoi, 0);
            this.Controls.SetChildIndex(this.dtNgayDau, 0);
            this.Controls.SetChildIndex(this.cmbVatTuHangHoa, 0);
            this.Controls.SetChildIndex(this.chkShowInGrid, 0);
            this.Controls.SetChildIndex(this.labelNote, 0);
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpKhoFIFO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpVatTuHangHoaFIFO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.khoanMucNhapXuatBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTinhLaiGiaXuatKho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// INSERT enables saving, automatic calculation and grid editing. READ locks all three and
        /// leaves only Edit enabled.
        /// </summary>
        protected void SetEditState(EditState editState)
        {
            // Any EditState value other than the two handled here falls through the switch and
            // leaves the buttons and grid as they are.
            switch (editState)
            {
                case EditState.CreatingNew:
                    btnSave.Enabled = true;
                    btnEdit.Enabled = false;
                    btnAutoCalculate.Enabled = true;
                    gridView.OptionsBehavior.Editable = true;
                    break;
                case EditState.Saved:
                    btnSave.Enabled = false;
                    btnEdit.Enabled = true;
                    btnAutoCalculate.Enabled = false;
                    gridView.OptionsBehavior.Editable = false;
                    break;
            }
        }
        #region Số lượng số: 0,00
        /// <summary>
        /// Only Decimal columns get the system numeric format. Other column types are left as they
        /// are.
        /// </summary>
        protected virtual void SetNumberDisplayFormat()
        {
            foreach (GridColumn col in gridView.Columns)
            {
                if (col.ColumnType.Name == "Decimal")
                {
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    col.DisplayFormat.FormatString = LocalSettings.HeThong.NumbericFormatString;
                }
            }
        }
        #endregion
        #region FrmCapNhatGiaXuatKho_Load()
        private void FrmCapNhatGiaXuatKho_Load(object sender, EventArgs e)
        {
            // Catalogue lookups are skipped when the designer hosts the form.
            if (DesignMode) return;
            // The item lookup takes its rows from GetDanhMucHangHoaDangSuDung, and the warehouse
            // lookup takes the full DanhMucKho view. Both map IDs to Ten in the grid.
            FrmBase.InitGridLookUpEdit(gridView, "VatTuHangHoaID", rItemGridLookUpVatTuHangHoaFIFO, DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView, "colMa", "colTen", "Mã", "Tên");
            FrmBase.InitGridLookUpEdit(gridView, "KhoID", rItemGridLookUpKhoFIFO, DanhMucKho.Instance.DataView, "colMa", "colTen", "Mã", "Tên");

            #region Config MultiSearchDropDown
            // The drop-down shows Ma, Ten and GiaBia, displays Ma and yields ID as its value.
            // Starting it at Guid.Empty makes the first load cover all items.
            cmbVatTuHangHoa.DataSource = (DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung()).DataView;
            cmbVatTuHangHoa.DisplayColumn = "Ma";
            cmbVatTuHangHoa.ValueColumn = "ID";
            cmbVatTuHangHoa.AddVisibleColumn("Ma", "Mã");
            cmbVatTuHangHoa.AddVisibleColumn("Ten", "Tên");
            cmbVatTuHangHoa.AddVisibleColumn("GiaBia", "Giá");
            cmbVatTuHangHoa.EditValue = Guid.Empty;
            #endregion

            // The start date defaults to just after the latest closing point. The balance at that
            // point is added as the opening row, and movements are counted from that point on.
            DateTime NgayKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
            // One second past the closing moment moves the start to the next instant. For example,
            // a closing at 23:59:59 gives a start of 00:00:00 the next day.
            dtNgayDau.Value = NgayKhoaSoGanNhat.AddSeconds(1);
            // _DtBinhQuanGiaQuyen is still null at this point, so this removes the designer's
            // binding source and the grid starts empty until a load with the checkbox ticked.
            gridControl.DataSource = _DtBinhQuanGiaQuyen;
            FrmBase.FormatNumberInGridView(gridView);
            // The form opens read-only, so Save and the automatic calculation stay disabled until
            // Edit is pressed.
            SetEditState(EditState.Saved);

            #region G20344: ghi chú giải thích
            labelNote.Visible = true;
            // The note explains which average the configured costing method uses. Any other method
            // hides the note.
            if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaMua)
            {
                labelNote.Text = "Chú ý: - Giá mua trung bình = Giá đầu kì từ thời điểm khóa sổ gần nhất + Giá MUA vào trong khoảng thời gian được chọn (dựa theo hóa đơn mua hàng - không xét PNK) \n          - Giá sẽ được chia đều cho tất cả các kho";
            }
            else if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
            {
                labelNote.Text = "Chú ý: Giá nhập trung bình = Giá đầu kì từ thời điểm khóa sổ gần nhất + Giá NHẬP vào trong khoảng thời gian được chọn (dựa theo phiếu nhập kho) \n          - Giá sẽ được chia đều cho tất cả các kho";
            }
            else
            {
                labelNote.Visible = false;
            }

            #endregion
        }
        #endregion

        #region KeyUp: delete
        private void cmbVatTuHangHoa_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete clears the item filter back to Guid.Empty, which means all items.
            if (e.KeyCode == Keys.Delete) cmbVatTuHangHoa.EditValue = Guid.Empty;
        }
        #endregion

        private void dtNgayDau_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dtNgayCuoi_ValueChanged(object sender, EventArgs e)
        {
            FillData();
        }

        #region FillData()
        /// <summary>
        /// Loads the stock movements for the chosen date range and item filter into
        /// _DtBinhQuanGiaQuyen. This table is the input for the automatic calculation and the save.
        /// Errors are shown and logged rather than thrown.
        /// </summary>
        private void FillData()
        {
            // The progress bar is shown before anything can fail. Because the catch below does not
            // rethrow, FinishShowProgress after the finally still runs when the load fails.
            FrmProgressBar.StartShowProgress();
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                Guid VatTuHangHoaID = Guid.Empty;
                // The drop-down is set to Guid.Empty on load and on Delete, so a non-null value
                // here is expected to be a Guid.
                if (cmbVatTuHangHoa.EditValue != null) VatTuHangHoaID = (Guid)cmbVatTuHangHoa.EditValue;

                //Lấy danh sách các vật tư hàng hóa trong các khoản mục xuất kho / khoản mục điều chỉnh giảm giá vốn xuất kho
                DataTable dt = new DataTable();
                // BuildCondition opens its own connection and runs its own query before this one.
                // When it returns "1=0", every query below that uses the condition returns no
                // rows, and the table ends up empty.
                string condition = BuildCondition();
                // With no item chosen, the shared condition restricts the warehouse and item list.
                // With an item chosen, its ID goes in as a parameter instead.
                if (VatTuHangHoaID == Guid.Empty)
                {
                    cmd.CommandText = string.Format("SELECT DISTINCT KhoID, VatTuHangHoaID--, DonGiaQD \n" +
                                                    "FROM NhatKyXuatKho \n" +
                                                    "WHERE {0} AND  '{1}' <= Ngay AND Ngay <= '{2}' \n" +
                                                    "   AND KhoID IS NOT NULL AND VatTuHangHoaID IS NOT NULL  \n" +
                                                    "ORDER BY KhoID, VatTuHangHoaID", condition, CommonLib.DateTimeRealDayForSQLToString(dtNgayDau.Value), CommonLib.DateTimeRealDayForSQLToString(dtNgayCuoi.Value));
                }
                else
                {
                    cmd.Parameters.AddWithValue("@VatTuHangHoaID", VatTuHangHoaID);
                    cmd.CommandText = string.Format("SELECT DISTINCT KhoID, VatTuHangHoaID--, DonGiaQD \n" +
                                                                        "FROM NhatKyXuatKho \n" +
                                                                        "WHERE  VatTuHangHoaID = @VatTuHangHoaID AND  '{0}' <= Ngay AND Ngay <= '{1}' \n" +
                                                                        "   AND KhoID IS NOT NULL AND VatTuHangHoaID IS NOT NULL  \n" +
                                                                        "ORDER BY KhoID, VatTuHangHoaID", CommonLib.DateTimeRealDayForSQLToString(dtNgayDau.Value), CommonLib.DateTimeRealDayForSQLToString(dtNgayCuoi.Value));
                }
                
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dt);

                //Lấy thời điểm khóa sổ gần nhất
                Lists.ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dtNgayCuoi.Value);

                #region Phần xử lý lần lượt từng vật tư hàng hóa
                int i = 0;
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = string.Format("Đang liệt kê danh sách nhập xuất");
                decimal totalSL = 0;
                decimal totalTien = 0;
                decimal giavonbinhquan = 0;
                TonKho Tonkho = null;
                DataRow row = null;
                // Loads the opening balance as one receipt row per warehouse and item, labelled
                // 'Đầu kỳ', taken from the latest closing point on or before the end date. These
                // rows are UNIONed with journal movements, which are split into receipt and issue
                // quantities by NhapKho. The result is ordered by warehouse, item and date, so
                // each item's history reads in time order.
                cmd.CommandText = string.Format(
                                        "SELECT NULL ChungTuID, NULL KhoanMucChungTuID, KhoID, VatTuHangHoaID, A.ThoiDiem Ngay, N'Đầu kỳ' So, \n\t" +
                                        "CAST(1 AS BIT) NhapKho, SoLuong SoLuongNhap, 0 SoLuongXuat, DonGia, ThanhTien \n    " +
                                        ",0 SoLuognTon, 0 DonGiaTon, 0 ThanhTienTon  \n" +
                                        "FROM ThoiDiemKhoaSo A INNER JOIN TonKho B ON A.ID = B.ThoiDiemKhoaSoID AND A.ID = '{0}' \n" +
                                        "WHERE {1} \n" +
                                        "UNION \n" +
                                        "SELECT A.ChungTuID, A.KhoanMucChungTuID, A.KhoID, A.VatTuHangHoaID, A.Ngay, B.So, \n\t" +
                                        "CAST(A.NhapKho AS BIT),  \n\t" +
                                        "CASE  \n\t\t" +
                                        "WHEN A.NhapKho = 1 THEN A.SoLuong  \n\t\t" +
                                        "WHEN A.NhapKho = 0 THEN 0  \n\t" +
                                        "END 'SoLuongNhap', \n\t" +
                                        "CASE  \n\t\t" +
                                        "WHEN A.NhapKho = 1 THEN 0  \n\t\t" +
                                        "WHEN A.NhapKho = 0 THEN A.SoLuong   \n\t" +
                                        "END 'SoLuongXuat', \n\t" +
                                        "A.DonGiaQD 'DonGia', A.ThanhTienQD 'ThanhTien' \n    " +
                                        ",0 SoLuognTon, 0 DonGiaTon, 0 ThanhTienTon  \n" +
                                        "FROM NhatKyKho A LEFT JOIN ChungTu B ON A.ChungTuID = B.ChungTuID  \n" +
                                        "WHERE {1} \n" +
                                        "    AND '{2}' <= A.Ngay AND A.Ngay<= '{3}' \n" +
                                        "ORDER BY KhoID, VatTuHangHoaID, Ngay \n",
                                    thoiDiemKhoaSo.ID, condition, CommonLib.DateTimeRealDayForSQLToString(dtNgayDau.Value), CommonLib.DateTimeRealDayForSQLToString(dtNgayCuoi.Value));
                // The same command object is reused for the movement query, so the item parameter
                // left from the first query is removed; the new text has no parameters.
                cmd.Parameters.Clear();
                // The adapter created for the first query is pointed at the rewritten command, so
                // the Fill below runs the opening-balance and movement query.
                da.SelectCommand = cmd;
                //// Tạo biến cho Table 
                if (_DtBinhQuanGiaQuyen == null) _DtBinhQuanGiaQuyen = new DataTable(); else _DtBinhQuanGiaQuyen.Rows.Clear();
                //// Load dữ liệu từ các biến ở trên vào Table 
                da.Fill(_DtBinhQuanGiaQuyen);
                //// Đưa giá trị table vào gridControl
                if (chkShowInGrid.Checked)
                {
                    // Binding is optional because showing a large table is slow, as the checkbox
                    // caption notes. Either way, the filled table is what the calculation and the
                    // save work on.
                    gridControl.DataSource = _DtBinhQuanGiaQuyen;
                    FrmBase.FormatNumberInGridView(gridView);
                }
                // Accepting the loaded rows marks them Unchanged. btnSave_Click writes only rows
                // in the Modified state, so only the prices that btnAutoCalculate_Click changes
                // will be saved.
                _DtBinhQuanGiaQuyen.AcceptChanges();
                
                #endregion

            }
            catch (Exception ex)
            {
                // The flag lets btnRefresh_Click stop before calculating. The table may be left
                // cleared or partly filled, because its rows are cleared before the Fill that
                // failed.
                _fillDataFailed = true;
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The connection is closed whether the load succeeded or not.
                conn.Close();

            }
            FrmProgressBar.FinishShowProgress();
        }
        /// <summary>
        /// Builds the WHERE fragment for the item filter, which FillData places into its SQL text.
        /// It returns one of three things: a single item, an IN list of items with a cost gap, or
        /// "1=0". Errors are rethrown to the caller, and the progress bar is closed either way.
        /// </summary>
        private string BuildCondition()
        {
            // Opens its own progress bar and connection, separate from FillData's, and closes both
            // in the finally.
            FrmProgressBar.StartShowProgress();
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            string condition = "";
            // Uses the latest balance closing on or before the end date, which is the same point
            // FillData uses for its opening rows. The two sides of the comparison therefore start
            // from the same balance.
            Lists.ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dtNgayCuoi.Value);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();

                // A specific item in the drop-down skips the gap scan and restricts the condition
                // to that item. Guid.Empty means all items.
                if (cmbVatTuHangHoa.EditValue != null && cmbVatTuHangHoa.EditValue is Guid && (Guid)cmbVatTuHangHoa.EditValue != Guid.Empty)
                {
                    // The chosen ID is formatted into the text, giving VatTuHangHoaID = '<id>'.
                    // FillData then places this after WHERE in both halves of its movement query.
                    condition += string.Format("VatTuHangHoaID = '{0}'", cmbVatTuHangHoa.EditValue);
                }
                else
                {
                    //Lấy những hàng sai lưới giá vốn
                    cmd.CommandText = string.Format("SELECT DISTINCT B.VatTuHangHoaID, GiaVonNhapTB, GiaVonXuatTB --, ROUND(GiaVonTB,0) , ROUND(GiaVonXuatTB,0)  \n" +
                                                    "FROM ( \n" + 
                                                        "\t--Giá vốn nhập TB \n" + 
                                                        "\tSELECT VatTuHangHoaID, CASE WHEN SUM(TongSL) <> 0 THEN SUM(TongTien)/SUM(TongSL) ELSE 0 END GiaVonNhapTB  \n" +  
                                                        "\tFROM (   \n" + 
                                                            "\t\tSELECT VatTuHangHoaID, SUM(SoLuong) TongSL, SUM(CONVERT(DECIMAL(19,4), SoLuong) *  CONVERT(DECIMAL(19,4), DonGia)) TongTien   \n" + 
                                                            "\t\tFROM TonKho   \n" + 
                                                            "\t\tWHERE ThoiDiemKhoaSoID = '{0}'  \n" +
                                                            "\t\tGROUP BY VatTuHangHoaID  \n" + 
                                                            "\t\tUNION   \n" + 
                                                            "\t\tSELECT VatTuHangHoa1ID, SUM(C.Value1) TongSL, SUM(CONVERT(DECIMAL(19,4), C.Value1) *  CONVERT(DECIMAL(19,4), C.Value2)) TongTien   \n" + 
                                                            "\t\tFROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID   \n" + 
                                                                "\t\t\tINNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID    \n" + 
                                                                "\t\t\tINNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID    \n" + 
                                                            "\t\tWHERE LCT.Ma = 'HoaDonMuaHang' AND A.GhiSo = 1      \n" + 
                                                                "\t\t\tAND '{1}' <= A.Ngay AND A.Ngay <= '{2}'    \n" + 
                                                            "\t\tGROUP BY VatTuHangHoa1ID  \n" + 
                                                        "\t)AS tblGiaVon \n" + 
	                                                    "\tGROUP BY VatTuHangHoaID \n" + 
                                                    ") AS A RIGHT JOIN ( \n" + 
                                                            "\t--Giá vốn xuất TB \n" + 
                                                            "\tSELECT DISTINCT VatTuHangHoaID, SUM(DonGiaQD*SoLuong)/ NULLIF(SUM(SoLuong),0) GiaVonXuatTB --, MAX(DonGiaQD) DonGiaMax, MIN(DonGiaQD) DonGiaMin  \n" + 
                                                            "\tFROM NhatKyXuatKho    \n" + 
                                                            "\tWHERE '{1}' <= Ngay AND Ngay<= '{2}'  \n" + 
                                                                "\t\tAND VatTuHangHoaID IS NOT NULL  --AND VatTuHangHoaID ='1221F663-C23A-414A-9316-39E6312C2A03' \n" +
                                                            "\tGROUP BY VatTuHangHoaID   \n" + 
                                                            "\tHAVING (SUM(SoLuong) > 0) \n" + 
                                                    ") AS B ON A.VatTuHangHoaID = B.VatTuHangHoaID  \n" +
                                                    "WHERE ABS(ISNULL(GiaVonNhapTB,0) - ISNULL(GiaVonXuatTB,0)) > 50 AND ISNULL(GiaVonNhapTB,0) > 0 \n" +
                                                    "", thoiDiemKhoaSo.ID, CommonLib.DateTimeRealDayForSQLToString(dtNgayDau.Value), CommonLib.DateTimeRealDayForSQLToString(dtNgayCuoi.Value));


                    
                    
                    // The query compares two averages for each item. The first is the receipt
                    // average: the closing balance plus the lines of vouchers derived from posted
                    // HoaDonMuaHang vouchers in the range, total amount divided by total quantity,
                    // or 0 when the quantity is 0. The second is the average issue price in
                    // NhatKyXuatKho over the range, for items whose issued quantity sums above 0.
                    // An item is kept when the two differ by more than 50 and the receipt average
                    // is above 0; for example, 10,000 against 10,060 is kept. Items with issues
                    // but no receipts get NULL through the RIGHT JOIN, and the above-0 test drops
                    // them.
                    SqlDataAdapter da = new SqlDataAdapter();
                    DataTable dt = new DataTable();
                    da.SelectCommand = cmd;
                    da.Fill(dt);
                    
                    int i = 0;

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        condition = "VatTuHangHoaID IN (";
                        foreach (DataRow row in dt.Rows)
                        {
                            FrmProgressBar.Status = string.Format("Đang xử lý lọc những hàng sai lệch giá vốn. Đã xử lý được {0}/{1}", ++i, dt.Rows.Count);
                            condition += string.Format("'{0}', ", row["VatTuHangHoaID"]).ToString();
                            if (condition.EndsWith("VatTuHangHoaID IN ("))
                                condition = "1=1";
                        }
                        // Removes the trailing ", " and closes the list. For example, two item IDs
                        // give "VatTuHangHoaID IN ('a', 'b')".
                        if (condition.EndsWith(", "))
                            condition = condition.Substring(0, condition.Length - 2) + ")";
                    }
                    else
                    {
                        // Marker condition for "no item has a cost gap". The check before the
                        // return spots this exact text and turns it into a condition that matches
                        // nothing.
                        condition = "VatTuHangHoaID = '{0}' AND VatTuHangHoaID IN (SELECT ID FROM VatTuHangHoa) ";
                    }
                }
                // Trim removes the marker's trailing space, so this comparison matches the text
                // set in the empty branch above. When it matches, "1=0" makes the load queries
                // return no rows at all, rather than every item.
                if (condition.Trim() == "VatTuHangHoaID = '{0}' AND VatTuHangHoaID IN (SELECT ID FROM VatTuHangHoa)")
                    return "1=0";
                return condition;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; FillData's catch shows and logs the
                // error and sets its failure flag.
                throw;
            }
            finally
            {
                // The connection and the progress bar are closed on both the success and the error
                // path.
                conn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        /// <summary>
        /// Returns one row per distinct combination of the given columns, built from the table's
        /// default view. The source table is left unchanged.
        /// </summary>
        public static DataTable GetDistinctRecords(DataTable dt, string[] Columns)
        {
            DataTable dtUniqRecords = new DataTable();
            // ToTable with true keeps only the listed columns and removes duplicate combinations.
            // It follows any RowFilter or Sort set on the default view. For example, rows (A, K1),
            // (A, K2) and (B, K1) reduced to VatTuHangHoaID give two rows, A and B.
            dtUniqRecords = dt.DefaultView.ToTable(true, Columns);
            return dtUniqRecords;
        }
        #region btnAutoCalculate_Click(object sender, EventArgs e)
        /// <summary>
        /// Computes one weighted average price per item and writes it into every issue row of that
        /// item. Because of this, all warehouses get the same price. Receipt rows, including the
        /// opening row, are not changed.
        /// </summary>
        private void btnAutoCalculate_Click(object sender, EventArgs e)
        {
            DataTable dtError = new DataTable();
            dtError.Columns.Add("Số");
            dtError.Columns.Add("Kho");
            dtError.Columns.Add("Mã hàng");
            dtError.Columns.Add("Tên hàng");
            FrmProgressBar.StartShowProgress();
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                SqlDataAdapter da = null;
                DataSet otherData = new DataSet();
                decimal giavonbinhquan = 0;
                decimal giavonbinhquantoanbokho = 0;
                Guid khoid = Guid.Empty;
                Guid vatTuHangHoaID = Guid.Empty;
                string so = "";
                int i = 0;

                string[] Columns = new string[] { "VatTuHangHoaID" };
                // The distinct items come from the loaded table, so the calculation covers exactly
                // the items FillData loaded and no others.
                DataTable dt = GetDistinctRecords((DataTable)_DtBinhQuanGiaQuyen, Columns);

                foreach (DataRow row in dt.Rows)
                {
                    FrmProgressBar.Status = string.Format("Đang tính {0}/{1}", ++i, dt.Rows.Count);
                    // Each distinct item differs from the previous one, and vatTuHangHoaID starts
                    // at Guid.Empty, so the only row this test skips is a first row whose ID is
                    // Guid.Empty. A DBNull item ID makes the cast throw, and the outer catch then
                    // ends the whole calculation.
                    if ((Guid)row["VatTuHangHoaID"] != vatTuHangHoaID)
                    {
                        vatTuHangHoaID = (Guid)row["VatTuHangHoaID"];
                        VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                        // Select returns every row of this item across all warehouses, opening
                        // rows and movement rows alike.
                        DataRow[] resultRows = _DtBinhQuanGiaQuyen.Select(string.Format("VatTuHangHoaID = '{0}'", vatTuHangHoaID));
                        
                        ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dtNgayCuoi.Value);
                        List<decimal> giaBQ = new List<decimal>();
                        // Phương pháp tính giá tồn kho: BQGQ theo giá mua
                        if (Config.PhuongPhapTinhGiaTonKho != GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                        {
                            // This branch covers every costing method except BinhQuanGiaNhap. It
                            // tries the purchase average over the range first, then the receipt
                            // average over the same range, and then the purchase average widened
                            // to start at the closing moment. Each fallback runs only when the
                            // price so far is 0 or below. An empty list makes giaBQ[0] throw, and
                            // the outer catch then stops the remaining items.
                            giaBQ = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoIncludeMaxMin(vatTuHangHoaID, thoiDiemKhoaSo.ID, dtNgayDau.Value, dtNgayCuoi.Value);
                            if (giaBQ[0] <= 0)
                                giaBQ = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin(vatTuHangHoaID, thoiDiemKhoaSo.ID, dtNgayDau.Value, dtNgayCuoi.Value);
                            
                            if(giaBQ[0] <= 0)
                                giaBQ = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoIncludeMaxMin(vatTuHangHoaID,thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, dtNgayCuoi.Value);
                        
                        }
                        else
                        {
                            // Phương pháp tính giá tồn kho: BQGQ theo giá nhập
                            giaBQ = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin(vatTuHangHoaID, thoiDiemKhoaSo.ID, dtNgayDau.Value, dtNgayCuoi.Value);
                            // Under the receipt method, the range average is widened back to the
                            // closing moment only when it comes out at 0 or below.
                            if (giaBQ[0] <= 0)
                                giaBQ = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin(vatTuHangHoaID, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, dtNgayCuoi.Value);
                        }
                        // The first element of the returned list is used as the average price.
                        giavonbinhquantoanbokho = giaBQ[0];
                        // The NhapKho cast sits outside the inner try, so a row without a boolean
                        // NhapKho ends the whole calculation rather than just that row.
                        foreach (DataRow r in resultRows)
                        {
                            if (!(bool)r["NhapKho"])
                            {
                                try
                                {
                                    // A price of zero or below leaves the row unchanged. Rows that
                                    // already hold this price are not rewritten, so they stay
                                    // Unchanged and are not saved. For example, a price of 12,500
                                    // and an issued quantity of 4 give ThanhTien = 50,000.
                                    if (Math.Abs((decimal)r["DonGia"] - giavonbinhquantoanbokho) > 0 && giavonbinhquantoanbokho > 0)
                                    {
                                        r["DonGia"] = giavonbinhquantoanbokho;
                                        r["ThanhTien"] = giavonbinhquantoanbokho * (decimal)r["SoLuongXuat"];
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Reached when a cast above fails, such as a null DonGia. The
                                    // row is still priced as long as the issued quantity is a
                                    // decimal.
                                    if (r["SoLuongXuat"] is decimal)
                                    {
                                        // This path has no above-zero check, so whatever price was
                                        // computed is written, including 0 or below.
                                        r["DonGia"] = giavonbinhquantoanbokho;
                                        r["ThanhTien"] = giavonbinhquantoanbokho * (decimal)r["SoLuongXuat"];
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error stops the loop part-way. Prices already written to earlier items stay
                // in the table as Modified, and the next save writes them.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                conn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        #region btnEdit_Click(object sender, EventArgs e)
        /// <summary>
        /// Switching to editing enables Save, the calculation and grid editing.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            SetEditState(EditState.CreatingNew);
        }
        #endregion

        #region btnSave_Click(object sender, EventArgs e)
        /// <summary>
        /// Writes the new prices of the changed issue lines and re-posts their vouchers inside one
        /// transaction. The table's changes are accepted only after the commit, so a failed save
        /// leaves the rows Modified and a later save can write them again.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Hiện thanh progress
            FrmProgressBar.StartShowProgress();
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            // tran stays null if Open fails. In that case Rollback in the catch throws, and the
            // inner catch logs that error before the message is shown.
            SqlTransaction tran = null;
            try
            {
                conn.Open();
                tran = conn.BeginTransaction();

                SqlCommand cmd = conn.CreateCommand();
                // Every price update and every re-posting uses this one command, so all of them
                // belong to the same transaction.
                cmd.Transaction = tran;
                // Each voucher is added to the filter only once, even if several of its lines
                // changed.
                Hashtable checkedGDs = new Hashtable();

                DieuKienTimKiemChungTu dktk = new DieuKienTimKiemChungTu();
                dktk.DieuKienKhac = "(";
                #region Cập nhật giá vốn lưới phiếu xuất kho
                FrmProgressBar.Status = "(1/2) Đang cập nhật giá vốn phiếu xuất kho";
                int i = 0;
                // The loop walks every row, but i counts only the rows written. The status
                // therefore shows the written count against the table's total row count.
                foreach (DataRow row in _DtBinhQuanGiaQuyen.Rows)
                {
                    try
                    {
                        // Only issue rows changed since the last AcceptChanges are written.
                        if (((row["NhapKho"] is bool) && ((bool)row["NhapKho"]) == false) && (row.RowState == DataRowState.Modified))
                        {
                            FrmProgressBar.Status = string.Format("(1/2) Đang cập nhật giá vốn khoản mục {0}/{1}", ++i, _DtBinhQuanGiaQuyen.Rows.Count);
                            // A row whose ChungTuID is not a Guid still has its price written, but
                            // its voucher is not added to the re-posting filter.
                            if (row["ChungTuID"] is Guid && !checkedGDs.ContainsKey((Guid)row["ChungTuID"]))
                            {
                                checkedGDs.Add((Guid)row["ChungTuID"], null);
                                dktk.DieuKienKhac += string.Format("ChungTuID = '{0}' OR ", (Guid)row["ChungTuID"]);
                            }
                            // KhoanMucChungTuID, DonGia and ThanhTien are cast directly. A null in
                            // any of them throws, which is reported below and rethrown, so every
                            // update in the transaction is rolled back.
                            KhoanMucChungTu.UpdateGiaVonPhieuXuat_ByKhoanMucChungTuID(cmd, (Guid)row["KhoanMucChungTuID"], (decimal)row["DonGia"], (decimal)row["ThanhTien"]);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.Show(string.Format("Lỗi khi update chứng từ: {0}", ex.Message), 5000);
                        throw;
                    }
                }
                #endregion
                #region Xử lý định khoản lại
                i = 0;
                try
                {
                    // The filter ends in " OR " only if at least one line was written. If none
                    // was, it stays "(" and no vouchers are re-posted.
                    if (dktk.DieuKienKhac.EndsWith(" OR "))
                    {
                        // Removes the trailing " OR " and closes the parenthesis, giving
                        // "(ChungTuID = 'a' OR ChungTuID = 'b')".
                        dktk.DieuKienKhac = dktk.DieuKienKhac.Substring(0, dktk.DieuKienKhac.Length - 4) + ")";
                        DanhSachChungTu ds = new DanhSachChungTu();
                        // The vouchers are read through the same command and transaction, so the
                        // read sees the price updates made earlier in this save.
                        ds.LoadFromDB(cmd, dktk.BuildSqlStatement(-1, 1));
                        dktk.DieuKienKhac = "(";
                        foreach (ChungTu chungTu in ds)
                        {
                            try
                            {
                                FrmProgressBar.Status = string.Format("[1/2]. Cập nhật giá vốn phiếu xuất kho {0}/{1}: {2}", ++i, ds.Count, chungTu.So);
                                // Re-posts the voucher's entries through the same command, so the
                                // posting is part of the transaction.
                                chungTu.DinhKhoanButToan(cmd);
                            }
                            catch (Exception ex)
                            {
                                MessageBoxEx.Show(string.Format("Lỗi khi định khoản PXK: {0} \n{1}", chungTu.So, ex.Message), 5000);
                                // One voucher that fails to re-post aborts the whole save and
                                // rolls back every price update.
                                throw;
                            }
                            dktk.DieuKienKhac += string.Format("ChungTuID = '{0}' OR ", chungTu.ChungTuGocID);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(string.Format("Lỗi khi xử lý biến cho định khoản: {0}", ex.Message), 5000);
                    throw;
                }
                #endregion
                //Chấp nhận tất cả sửa đổi
                tran.Commit();
                // Marks the saved rows Unchanged, so saving again writes nothing until prices
                // change.
                _DtBinhQuanGiaQuyen.AcceptChanges();
                // The form returns to read-only only after a commit; after a failure it stays
                // editable, so the user can try the save again.
                SetEditState(EditState.Saved);
            }
            catch (Exception ex)
            {
                try
                {
                    tran.Rollback();
                }
                catch (Exception rollbackEx)
                {
                    BasicForms.FrmExceptionNotifier.ShowAndLog(rollbackEx);
                }
                finally
                {
                    // The message is shown whether or not the rollback succeeded. The exception is
                    // not rethrown, so callers learn of the failure only through the rows that
                    // stay Modified.
                    MessageBox.Show("Lỗi khi cập nhật chứng từ xuất kho: " + ex.Message);
                }
            }
            finally
            {
                conn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        #region btnRefresh_Click(object sender, EventArgs e)
        /// <summary>
        /// Runs the whole process in order: load, enter edit mode, calculate, save. It then reports
        /// the elapsed time in minutes, rounded to one decimal; 90 seconds shows as 1.5. Edit mode
        /// must come before the calculation and save, because the load leaves the form read-only.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // The time is taken before the load, so the reported duration covers the load, the
                // calculation and the save.
                start = DateTime.Now;
                _fillDataFailed = false;
                FillData();
                // FillData reports and swallows its own errors, so this flag is the only way to
                // tell that the load failed.
                if (_fillDataFailed) return;
                // The handlers ignore sender and e, so null is passed for both.
                btnEdit_Click(null, null);
                // The calculation also swallows its errors, so the save still runs after a
                // calculation that stopped part-way, and it writes whatever prices were changed.
                btnAutoCalculate_Click(null, null);
                btnSave_Click(null, null);
                // A failed save leaves the new prices Modified; no success is reported then.
                if (_DtBinhQuanGiaQuyen.GetChanges(DataRowState.Modified) != null) return;
                TimeSpan simpleXY = DateTime.Now - start;
                string ketqua = String.Format("Đã tính lại giá vốn xong!\n Tổng thời gian hết: {0} phút", Math.Round(simpleXY.TotalMinutes, 1));
                MessageBox.Show(ketqua);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs even when the chain stops early or throws.
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        #region btnLoad_Click(object sender, EventArgs e)
        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // FillData reports its own load errors. This catch covers anything raised before
                // FillData's try, such as from starting the progress bar.
                FillData();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion
    }


}
