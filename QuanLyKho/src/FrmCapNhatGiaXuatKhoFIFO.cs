/*
 * Recalculates the cost of goods issued from stock on a first-in-first-out basis and writes it
 * back to the issue vouchers. FillData loads _DtFIFO, which the grid shows. For each warehouse and
 * item pair with issues in the chosen date range, it adds an opening balance row and then that
 * pair's stock journal entries in date order. btnAutoCalculateFIFO_Click walks each pair's rows
 * and prices every issue from the oldest remaining receipts, which marks those rows Modified.
 * btnSaveFIFO_Click pushes the Modified issue rows to the voucher lines in one transaction and
 * calls DinhKhoanButToan on each affected voucher; btnRefresh_Click runs load, calculate and save
 * in that order. Row state links the steps, so FillData must end with AcceptChanges before the
 * calculation starts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuanLyKho
{
    /// <summary>
    /// btnClose comes from the FrmClose base; this form only moves, resizes and brings it to the
    /// front in InitializeComponent.
    /// </summary>
    public class FrmCapNhatGiaXuatKhoFIFO : BasicForms.FrmClose
    {
        #region Designer
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraTab.XtraTabPage tabPageFIFO;
        private System.Windows.Forms.DateTimePicker dtNgayDau;
        private System.Windows.Forms.DateTimePicker dtNgayCuoi;
        /// <summary>
        /// Runs the FIFO pricing over _DtFIFO; it is enabled only while the form is in the
        /// CreatingNew edit state.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnAutoCalculateFIFO;
        private System.Windows.Forms.BindingSource khoanMucNhapXuatBindingSource;
        /// <summary>
        /// Typed dataset that supplies the KhoanMucNhapXuat schema. Load clones that table's
        /// structure into _DtFIFO and rebinds the grid to the clone, so loaded rows never go into
        /// this dataset.
        /// </summary>
        private QuanLyKho.GiaXuatKho.DsTinhLaiGiaXuatKho dsTinhLaiGiaXuatKho;
        /// <summary>
        /// Runs the whole chain of load, calculate and save, then reports the elapsed time.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        /// <summary>
        /// Groups rows by warehouse and then item through GroupCount 2 with ascending sorts on
        /// KhoID and VatTuHangHoaID, so each group matches one pair handled by the FIFO pass.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlFIFO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFIFO;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpKhoFIFO;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpVatTuHangHoaFIFO;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.SimpleButton btnSaveFIFO;
        private DevExpress.XtraEditors.SimpleButton btnEditFIFO;
        /// <summary>
        /// Warehouse filter; Guid.Empty, set on load and by the Delete key, means every warehouse.
        /// FillData casts EditValue straight to Guid, so it must hold a Guid.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbKho;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Item filter with the same Guid.Empty convention as cmbKho; when it is empty, FillData
        /// narrows the items through BuildCondition instead.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbVatTuHangHoa;
        /// <summary>
        /// Reloads _DtFIFO only, without calculating or saving.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnLoad;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is created only in InitializeComponent, so it can still be null here; it
            // owns the binding source.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCapNhatGiaXuatKhoFIFO));
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageFIFO = new DevExpress.XtraTab.XtraTabPage();
            this.btnSaveFIFO = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditFIFO = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlFIFO = new DevExpress.XtraGrid.GridControl();
            this.khoanMucNhapXuatBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsTinhLaiGiaXuatKho = new QuanLyKho.GiaXuatKho.DsTinhLaiGiaXuatKho();
            this.gridViewFIFO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemGridLookUpKhoFIFO = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemGridLookUpVatTuHangHoaFIFO = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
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
            this.btnAutoCalculateFIFO = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dtNgayDau = new System.Windows.Forms.DateTimePicker();
            this.dtNgayCuoi = new System.Windows.Forms.DateTimePicker();
            this.cmbKho = new CustomControls.MultiSearchDropDown();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cmbVatTuHangHoa = new CustomControls.MultiSearchDropDown();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageFIFO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFIFO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khoanMucNhapXuatBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTinhLaiGiaXuatKho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFIFO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpKhoFIFO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpVatTuHangHoaFIFO)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(942, 687);
            this.btnClose.Size = new System.Drawing.Size(54, 23);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageFIFO;
            this.tabControl.Size = new System.Drawing.Size(984, 669);
            this.tabControl.TabIndex = 1;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageFIFO});
            // 
            // tabPageFIFO
            // 
            this.tabPageFIFO.Controls.Add(this.btnSaveFIFO);
            this.tabPageFIFO.Controls.Add(this.btnEditFIFO);
            this.tabPageFIFO.Controls.Add(this.gridControlFIFO);
            this.tabPageFIFO.Controls.Add(this.btnAutoCalculateFIFO);
            this.tabPageFIFO.Name = "tabPageFIFO";
            this.tabPageFIFO.Size = new System.Drawing.Size(975, 638);
            this.tabPageFIFO.Text = "Nhập trước xuất trước";
            // 
            // btnSaveFIFO
            // 
            this.btnSaveFIFO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveFIFO.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveFIFO.Image")));
            this.btnSaveFIFO.Location = new System.Drawing.Point(909, 612);
            this.btnSaveFIFO.Name = "btnSaveFIFO";
            this.btnSaveFIFO.Size = new System.Drawing.Size(63, 23);
            this.btnSaveFIFO.TabIndex = 2048;
            this.btnSaveFIFO.Text = "&Lưu";
            this.btnSaveFIFO.Click += new System.EventHandler(this.btnSaveFIFO_Click);
            // 
            // btnEditFIFO
            // 
            this.btnEditFIFO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditFIFO.Image = ((System.Drawing.Image)(resources.GetObject("btnEditFIFO.Image")));
            this.btnEditFIFO.Location = new System.Drawing.Point(840, 612);
            this.btnEditFIFO.Name = "btnEditFIFO";
            this.btnEditFIFO.Size = new System.Drawing.Size(63, 23);
            this.btnEditFIFO.TabIndex = 2047;
            this.btnEditFIFO.Text = "&Sửa";
            this.btnEditFIFO.Click += new System.EventHandler(this.btnEditFIFO_Click);
            // 
            // gridControlFIFO
            // 
            this.gridControlFIFO.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlFIFO.DataSource = this.khoanMucNhapXuatBindingSource;
            this.gridControlFIFO.Location = new System.Drawing.Point(0, 0);
            this.gridControlFIFO.MainView = this.gridViewFIFO;
            this.gridControlFIFO.Name = "gridControlFIFO";
            this.gridControlFIFO.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemGridLookUpVatTuHangHoaFIFO,
            this.rItemGridLookUpKhoFIFO});
            this.gridControlFIFO.Size = new System.Drawing.Size(975, 608);
            this.gridControlFIFO.TabIndex = 2041;
            this.gridControlFIFO.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFIFO});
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
            // gridViewFIFO
            // 
            this.gridViewFIFO.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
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
            this.gridViewFIFO.GridControl = this.gridControlFIFO;
            this.gridViewFIFO.GroupCount = 2;
            this.gridViewFIFO.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridViewFIFO.Name = "gridViewFIFO";
            this.gridViewFIFO.NewItemRowText = "text here";
            this.gridViewFIFO.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.gridViewFIFO.OptionsMenu.EnableColumnMenu = false;
            this.gridViewFIFO.OptionsView.AllowCellMerge = true;
            this.gridViewFIFO.OptionsView.ColumnAutoWidth = false;
            this.gridViewFIFO.OptionsView.ShowAutoFilterRow = true;
            this.gridViewFIFO.OptionsView.ShowGroupPanel = false;
            this.gridViewFIFO.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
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
            // rItemGridLookUpKhoFIFO
            // 
            this.rItemGridLookUpKhoFIFO.AutoHeight = false;
            this.rItemGridLookUpKhoFIFO.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpKhoFIFO.DisplayMember = "Ten";
            this.rItemGridLookUpKhoFIFO.Name = "rItemGridLookUpKhoFIFO";
            this.rItemGridLookUpKhoFIFO.ValueMember = "ID";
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
            // rItemGridLookUpVatTuHangHoaFIFO
            // 
            this.rItemGridLookUpVatTuHangHoaFIFO.AutoHeight = false;
            this.rItemGridLookUpVatTuHangHoaFIFO.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpVatTuHangHoaFIFO.DisplayMember = "Ten";
            this.rItemGridLookUpVatTuHangHoaFIFO.Name = "rItemGridLookUpVatTuHangHoaFIFO";
            this.rItemGridLookUpVatTuHangHoaFIFO.ValueMember = "ID";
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
            // btnAutoCalculateFIFO
            // 
            this.btnAutoCalculateFIFO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAutoCalculateFIFO.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoCalculateFIFO.Image")));
            this.btnAutoCalculateFIFO.Location = new System.Drawing.Point(0, 612);
            this.btnAutoCalculateFIFO.Name = "btnAutoCalculateFIFO";
            this.btnAutoCalculateFIFO.Size = new System.Drawing.Size(92, 23);
            this.btnAutoCalculateFIFO.TabIndex = 2040;
            this.btnAutoCalculateFIFO.Text = "Tính tự động";
            this.btnAutoCalculateFIFO.Click += new System.EventHandler(this.btnAutoCalculateFIFO_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(581, 687);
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
            // cmbKho
            // 
            this.cmbKho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbKho.DataSource = null;
            this.cmbKho.DataSourceRef = null;
            this.cmbKho.DisplayColumn = null;
            this.cmbKho.EditValue = null;
            this.cmbKho.Location = new System.Drawing.Point(313, 690);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.PopupHeight = 293;
            this.cmbKho.PopupWidth = 328;
            this.cmbKho.SearchWithNumber = true;
            this.cmbKho.ShouldSkipChangingEnterToTab = false;
            this.cmbKho.ShowAddButton = false;
            this.cmbKho.Size = new System.Drawing.Size(102, 20);
            this.cmbKho.SortColumn = "";
            this.cmbKho.TabIndex = 2039;
            this.cmbKho.ValueColumn = null;
            this.cmbKho.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbKho_KeyUp);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl3.Location = new System.Drawing.Point(289, 694);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(18, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Kho";
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl4.Location = new System.Drawing.Point(421, 694);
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
            this.cmbVatTuHangHoa.Location = new System.Drawing.Point(473, 690);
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
            this.btnLoad.Location = new System.Drawing.Point(712, 687);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(103, 23);
            this.btnLoad.TabIndex = 2038;
            this.btnLoad.Text = "Load dữ liệu";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // FrmCapNhatGiaXuatKhoFIFO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1008, 722);
            this.Controls.Add(this.cmbVatTuHangHoa);
            this.Controls.Add(this.cmbKho);
            this.Controls.Add(this.dtNgayDau);
            this.Controls.Add(this.dtNgayCuoi);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.labelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCapNhatGiaXuatKhoFIFO";
            this.Text = "Tính (cập nhật) lại giá xuất kho";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmCapNhatGiaXuatKho_Load);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.dtNgayCuoi, 0);
            this.Controls.SetChildIndex(this.dtNgayDau, 0);
            this.Controls.SetChildIndex(this.cmbKho, 0);
            this.Controls.SetChildIndex(this.cmbVatTuHangHoa, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageFIFO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFIFO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.khoanMucNhapXuatBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTinhLaiGiaXuatKho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFIFO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpKhoFIFO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpVatTuHangHoaFIFO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        /// <summary>
        /// Container that InitializeComponent fills with components such as the binding source; it
        /// is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        #region FIFO
        /// <summary>
        /// Working table behind the grid, a clone of the KhoanMucNhapXuat schema. For each
        /// warehouse and item pair it holds one opening row followed by that pair's journal rows in
        /// date order. Row states carry the work between steps: Unchanged after FillData, Modified
        /// for repriced issues after calculation, and Unchanged again after a successful save.
        /// </summary>
        private System.Data.DataTable _DtFIFO = null;
        #endregion
        
        #region Khai bao bien
        /// <summary>
        /// Moment btnRefresh_Click started, used for the elapsed time in its closing message.
        /// </summary>
        private System.DateTime start = new DateTime();
        /// <summary>
        /// Set by FillData when it catches an exception, because FillData does not rethrow;
        /// btnRefresh_Click clears it before the call and stops if it is set afterwards.
        /// </summary>
        private bool _fillDataFailed = false;
        #endregion

        #region Khoi tao
        public FrmCapNhatGiaXuatKhoFIFO()
        {
            InitializeComponent();
        }
        #endregion

        #region Khoa form chinh
        /// <summary>
        /// Switches the form between viewing and editing. CreatingNew enables saving,
        /// auto-calculation and grid editing and disables the Sửa button; Saved does the reverse.
        /// Any other state leaves the controls as they are.
        /// </summary>
        protected void SetEditStateFIFO(GeneralLibs.EditState editState)
        {
            switch (editState)
            {
                case GeneralLibs.EditState.CreatingNew:
                    btnSaveFIFO.Enabled = true;
                    btnEditFIFO.Enabled = false;
                    btnAutoCalculateFIFO.Enabled = true;
                    gridViewFIFO.OptionsBehavior.Editable = true;
                    break;
                case GeneralLibs.EditState.Saved:
                    btnSaveFIFO.Enabled = false;
                    btnEditFIFO.Enabled = true;
                    btnAutoCalculateFIFO.Enabled = false;
                    gridViewFIFO.OptionsBehavior.Editable = false;
                    break;
            }
        }
        #endregion

        #region Cai dat Format cho cac so hien thi tren luoi;
        /// <summary>
        /// Applies the numeric display format from local settings to each grid column whose data
        /// type is decimal; columns of other types keep their format. It is virtual so a derived
        /// form can change the formatting.
        /// </summary>
        protected virtual void SetNumberDisplayFormat()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn Column in gridViewFIFO.Columns)
                if (Column.ColumnType.Name == "Decimal")
                {
                    Column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    Column.DisplayFormat.FormatString = GeneralLibs.LocalSettings.HeThong.NumbericFormatString;
                }
        }
        #endregion

        #region Nap bang danh muc cho cac control

        #region FrmCapNhatGiaXuatKho_Load
        /// <summary>
        /// Prepares the lookups and filters, then starts with an empty grid in the Saved state. The
        /// user must therefore load data and press Sửa before calculating or saving.
        /// </summary>
        private void FrmCapNhatGiaXuatKho_Load(object sender, System.EventArgs e)
        {
            // Skips all data setup when the form is hosted in the designer.
            if (this.DesignMode)
                return;

            // Makes the grid show item and warehouse names instead of the IDs stored in
            // VatTuHangHoaID and KhoID.
            BasicForms.FrmBase.InitGridLookUpEdit(this.gridViewFIFO, "VatTuHangHoaID", this.rItemGridLookUpVatTuHangHoaFIFO, Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView, "colMa", "colTen", "Mã", "Tên");
            BasicForms.FrmBase.InitGridLookUpEdit(this.gridViewFIFO, "KhoID", this.rItemGridLookUpKhoFIFO, Lists.DanhMucKho.Instance.DataView, "colMa", "colTen", "Mã", "Tên");

            #region Kho
            System.Data.DataView dataView = Lists.DanhMucKho.Instance.DataView;
            this.cmbKho.DataSource = dataView;
            this.cmbKho.DisplayColumn = "Ten";
            this.cmbKho.ValueColumn = "ID";
            this.cmbKho.AddVisibleColumn("Ma", "Mã");
            this.cmbKho.AddVisibleColumn("Ten", "Tên");
            this.cmbKho.Buttons[1].Visible = false;
            #endregion

            #region vat Tu Hang Hoa
            this.cmbVatTuHangHoa.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
            this.cmbVatTuHangHoa.DisplayColumn = "Ma";
            this.cmbVatTuHangHoa.ValueColumn = "ID";
            this.cmbVatTuHangHoa.AddVisibleColumn("Ma", "Mã");
            this.cmbVatTuHangHoa.AddVisibleColumn("Ten", "Tên");
            this.cmbVatTuHangHoa.AddVisibleColumn("GiaBia", "Giá");
            #endregion

            #region re-set editvalue for combobox
            // FillData casts these values to Guid, so they start as Guid.Empty rather than null;
            // FillData reads Guid.Empty as no filter.
            this.cmbKho.EditValue = System.Guid.Empty;
            this.cmbVatTuHangHoa.EditValue = System.Guid.Empty;
            #endregion

            #region Khoi tao ngay bat dau
            // The period starts one second after the last book-closing point, so entries stamped
            // exactly at the closing time fall outside the inclusive range.
            System.DateTime ThoiDiemKhoaSoCuoi = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
            this.dtNgayDau.Value = ThoiDiemKhoaSoCuoi.AddSeconds(1);
            #endregion

            #region Khoi tao _DtFIFO
            // Clone copies the columns and constraints but no rows, and the grid is rebound from
            // the designer's binding source to this table.
            _DtFIFO = this.dsTinhLaiGiaXuatKho.Tables["KhoanMucNhapXuat"].Clone();
            this.gridControlFIFO.DataSource = _DtFIFO;
            #endregion

            #region Format number
            BasicForms.FrmBase.FormatNumberInGridView(this.gridViewFIFO);
            #endregion

            // The grid starts read-only until Sửa is pressed or btnRefresh_Click calls
            // btnEditFIFO_Click.
            SetEditStateFIFO(GeneralLibs.EditState.Saved);
        }
        #endregion

        #region cmbKho_KeyUp
        /// <summary>
        /// Delete clears the warehouse filter back to Guid.Empty, meaning every warehouse.
        /// </summary>
        private void cmbKho_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                this.cmbKho.EditValue = System.Guid.Empty;
        }
        #endregion

        #region cmbVatTuHangHoa_KeyUp
        /// <summary>
        /// Delete clears the item filter back to Guid.Empty, meaning every item.
        /// </summary>
        private void cmbVatTuHangHoa_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                this.cmbVatTuHangHoa.EditValue = System.Guid.Empty;
        }
        #endregion

        #endregion

        #region Khi ngay thang thay doi
        private void dtNgayDau_ValueChanged(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Khi ngay thang thay doi
        /// <summary>
        /// Rebuilds _DtFIFO for the current filters by calling FillData.
        /// </summary>
        private void dtNgayCuoi_ValueChanged(object sender, System.EventArgs e)
        {
            FillData();
        }
        #endregion

        #region Do du lieu vao bang tinh gia, bang nay dung cho ham Tinh gia xuat kho tu dong
        /// <summary>
        /// Rebuilds _DtFIFO from the database in two stages. First it reads the distinct warehouse
        /// and item pairs with issues in NhatKyXuatKho inside the date range; then, for each pair,
        /// it adds an opening row and the pair's NhatKyKho entries. Errors are shown, logged and
        /// flagged in _fillDataFailed rather than thrown, and the connection is closed in every
        /// case.
        /// </summary>
        private void FillData()
        {
            BasicForms.FrmProgressBar.StartShowProgress();

            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                connection.Open();
                System.Data.SqlClient.SqlCommand Command = connection.CreateCommand();
                // Both casts assume the combos hold Guid values; Load and the Delete handlers keep
                // them at Guid.Empty when nothing is chosen.
                System.Guid KhoID = (System.Guid)cmbKho.EditValue;
                System.Guid VatTuHangHoaID = (System.Guid)cmbVatTuHangHoa.EditValue;
                // Earlier rows are dropped before the queries run, so a failure part-way leaves
                // only the pairs read so far.
                _DtFIFO.Rows.Clear();
                System.Data.DataTable _DtFil = new System.Data.DataTable();
                
                #region Lay cac ban ghi tu bang Nhat ky xuat kho dua vao _DtFil

                string condition;
                // There are four query shapes. With no item chosen, the item set comes from
                // BuildCondition, inserted into the WHERE clause as text; otherwise
                // @VatTuHangHoaID is used. In both cases KhoID is filtered only when a warehouse
                // is chosen. Null KhoID or VatTuHangHoaID values are excluded, so the Guid casts
                // in the loop below hold, and pairs come back ordered by KhoID then
                // VatTuHangHoaID.
                if (VatTuHangHoaID == System.Guid.Empty)
                {
                    condition = BuildCondition();
                    if (KhoID != System.Guid.Empty)//Neu chi lay theo Kho//
                        Command.CommandText = string.Format
                        (
                            @"SELECT DISTINCT KhoID, VatTuHangHoaID--, DonGiaQD 
FROM NhatKyXuatKho 
WHERE {0} AND KhoID = @KhoID AND @ThoiDiemDau<= Ngay AND Ngay <= @ThoiDiemCuoi 
   AND KhoID IS NOT NULL AND VatTuHangHoaID IS NOT NULL  
ORDER BY KhoID, VatTuHangHoaID", condition
                        );
                    else//Neu lay het//
                        Command.CommandText = string.Format
                        (
                            @"SELECT DISTINCT KhoID, VatTuHangHoaID--, DonGiaQD 
FROM NhatKyXuatKho 
WHERE {0} AND  @ThoiDiemDau<= Ngay AND Ngay <= @ThoiDiemCuoi 
   AND KhoID IS NOT NULL AND VatTuHangHoaID IS NOT NULL  
ORDER BY KhoID, VatTuHangHoaID", condition
                        );

                    Command.Parameters.Clear();
                    Command.Parameters.AddWithValue("ThoiDiemDau", dtNgayDau.Value);
                    Command.Parameters.AddWithValue("ThoiDiemCuoi", dtNgayCuoi.Value);
                    Command.Parameters.AddWithValue("KhoID", KhoID);
                }
                else
                {
                    if (KhoID != System.Guid.Empty)//Neu chi lay theo Kho//
                        Command.CommandText =
                            @"SELECT DISTINCT KhoID, VatTuHangHoaID--, DonGiaQD 
FROM NhatKyXuatKho 
WHERE VatTuHangHoaID = @VatTuHangHoaID AND KhoID = @KhoID AND @ThoiDiemDau<= Ngay AND Ngay <= @ThoiDiemCuoi 
   AND KhoID IS NOT NULL AND VatTuHangHoaID IS NOT NULL  
ORDER BY KhoID, VatTuHangHoaID";
                    else//Neu lay het//
                        Command.CommandText =
                            @"SELECT DISTINCT KhoID, VatTuHangHoaID--, DonGiaQD 
FROM NhatKyXuatKho 
WHERE  VatTuHangHoaID = @VatTuHangHoaID AND  @ThoiDiemDau<= Ngay AND Ngay <= @ThoiDiemCuoi 
   AND KhoID IS NOT NULL AND VatTuHangHoaID IS NOT NULL  
ORDER BY KhoID, VatTuHangHoaID";

                    Command.Parameters.Clear();
                    Command.Parameters.AddWithValue("ThoiDiemDau", dtNgayDau.Value);
                    Command.Parameters.AddWithValue("ThoiDiemCuoi", dtNgayCuoi.Value);
                    Command.Parameters.AddWithValue("KhoID", KhoID);
                    Command.Parameters.AddWithValue("VatTuHangHoaID", VatTuHangHoaID);
                }

                System.Data.SqlClient.SqlDataAdapter _Adapter = new System.Data.SqlClient.SqlDataAdapter(Command);
                _Adapter.Fill(_DtFil);

                #endregion

                Lists.ThoiDiemKhoaSo ThoiDiemKhoaSoCuoi =
                    Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dtNgayCuoi.Value);

                int count = 0;

                BasicForms.FrmProgressBar.StartShowProgress();
                // Each pair's rows are added together, opening row first and journal rows after.
                // btnAutoCalculateFIFO_Click depends on this order when it treats rows[0] as the
                // first stock lot.
                foreach (System.Data.DataRow R in _DtFil.Rows)
                {
                    BasicForms.FrmProgressBar.Status = string.Format("Đang xử lý tính lại giá vốn. Đã xử lý được {0}/{1}", ++count, _DtFil.Rows.Count);
                    System.Guid KhoId = (System.Guid)R["KhoID"];
                    Lists.Kho _kho = Lists.DanhMucKho.Instance.GetByID(KhoId);

                    System.Guid VatTuId = (System.Guid)R["VatTuHangHoaID"];
                    Lists.VatTuHangHoa _vattu = Lists.DanhMucVatTuHangHoa.Instance.GetByID(VatTuId);

                    System.Data.SqlClient.SqlDataReader _Reader = null;

                    #region lay so du dau ky
                    decimal TonDauSoLuong = new decimal(0);
                    decimal TonDauDonGia = new decimal(0);
                    decimal TonDauThanhTien = new decimal(0);
                    Lists.TonKho _tonkho = null;
                    System.Data.DataRow Row_Frist = null;
                    // Opening stock as at dtNgayDau for this warehouse and item, computed from the
                    // latest book-closing point; when none is returned, the opening row carries
                    // zero quantity, price and amount.
                    _tonkho = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(Command, dtNgayDau.Value,KhoId, VatTuId);
                    if ((object)_tonkho != null)
                    {
                        TonDauSoLuong = _tonkho.SoLuong;
                        TonDauDonGia = _tonkho.DonGia;
                        TonDauThanhTien = _tonkho.ThanhTien;
                    }

                    // The opening row is stored as a receipt (NhapKho true) with no voucher. The
                    // FIFO pass therefore uses it as the oldest lot, and the save step, which only
                    // touches issue rows, never writes it back. Example: 10 units at 5 give
                    // SoLuongNhap 10, DonGia 5 and ThanhTien 50.
                    Row_Frist = _DtFIFO.NewRow();
                    _DtFIFO.Rows.Add(Row_Frist);
                    Row_Frist["KhoID"] = KhoId;
                    Row_Frist["VatTuHangHoaID"] = VatTuId;
                    Row_Frist["Ngay"] = dtNgayDau.Value;
                    Row_Frist["So"] = "Đầu kỳ";
                    Row_Frist["ChungTuID"] = System.DBNull.Value;
                    Row_Frist["NhapKho"] = true;
                    Row_Frist["SoLuongNhap"] = TonDauSoLuong;
                    Row_Frist["SoLuongXuat"] = 0;
                    Row_Frist["DonGia"] = TonDauDonGia;
                    Row_Frist["ThanhTien"] = TonDauDonGia * TonDauSoLuong;
                    
                    #endregion

                    #region Lay tu Nhat ky kho
                    // The same command object is reused, so its text and parameters are replaced
                    // for each pair. Entries come back in date order, which fixes the FIFO order
                    // of receipts and issues within a pair. The LEFT JOIN keeps entries with no
                    // matching voucher, whose So stays null.
                    Command.CommandText = 
                        @"SELECT A.*, B.So FROM NhatKyKho A LEFT JOIN ChungTu B ON A.ChungTuID = B.ChungTuID WHERE KhoID = @KhoID AND VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemDau <= A.Ngay AND A.Ngay<= @ThoiDiemCuoi ORDER BY A.Ngay";
                    Command.Parameters.Clear();
                    Command.Parameters.AddWithValue("ThoiDiemDau", dtNgayDau.Value);
                    Command.Parameters.AddWithValue("ThoiDiemCuoi", dtNgayCuoi.Value);
                    Command.Parameters.AddWithValue("KhoID", KhoId);
                    Command.Parameters.AddWithValue("VatTuHangHoaID", VatTuId);

                    // The reader must be closed before the next pair reuses Command on the same
                    // connection.
                    _Reader = Command.ExecuteReader();
                    while (_Reader.Read())
                    {
                        System.Data.DataRow Row = _DtFIFO.NewRow();
                        _DtFIFO.Rows.Add(Row);
                        if (_Reader["ChungTuID"] is System.Guid) Row["ChungTuID"] = (System.Guid)_Reader["ChungTuID"];
                        Row["KhoanMucChungTuID"] = (System.Guid)_Reader["KhoanMucChungTuID"];
                        Row["KhoID"] = KhoId;
                        Row["VatTuHangHoaID"] = VatTuId;
                        Row["Ngay"] = (System.DateTime)_Reader["Ngay"];
                        if (_Reader["So"] is string) Row["So"] = (string)_Reader["So"];
                        Row["NhapKho"] = (bool)_Reader["NhapKho"];
                        // A journal entry's SoLuong goes to SoLuongNhap for a receipt and to
                        // SoLuongXuat for an issue, with the other side set to zero; a null price
                        // or amount becomes zero.
                        Row["SoLuongNhap"] = (bool)Row["NhapKho"] ? (decimal)_Reader["SoLuong"] : new decimal(0);
                        Row["SoLuongXuat"] = !(bool)Row["NhapKho"] ? (decimal)_Reader["SoLuong"] : new decimal(0);
                        Row["DonGia"] = _Reader["DonGiaQD"] is decimal ? (decimal)_Reader["DonGiaQD"] : new decimal(0);
                        Row["ThanhTien"] = _Reader["ThanhTienQD"] is decimal ? (decimal)_Reader["ThanhTienQD"] : new decimal(0);
                    }

                    _Reader.Close();
                    #endregion
                }
                // Marks every loaded row Unchanged, so afterwards only the rows repriced by the
                // FIFO pass show as Modified to btnSaveFIFO_Click and btnRefresh_Click.
                _DtFIFO.AcceptChanges();
            }
            catch (System.Exception ex)
            {
                // Only the flag is set and a message shown; the grid keeps whatever rows were
                // added before the error.
                _fillDataFailed = true;
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                connection.Close();
            }

            BasicForms.FrmProgressBar.FinishShowProgress();
        }
        #endregion

        #region Xay dung dieu kien where cho ham do du lieu vao bang tinh gia
        /// <summary>
        /// Xay dung dieu kien where cho ham do du lieu vao bang tinh gia
        /// NOTE: Trich la lay nhung mat hang trong thoi diem day du cua xuat kho
        /// </summary>
        private string BuildCondition()
        {
            // Builds a WHERE fragment over VatTuHangHoaID from the items issued in the date range.
            // The query groups issues per item with a quantity-weighted average price and keeps an
            // item only when its issued quantity sums above zero; each returned item with a Guid
            // ID then goes into the IN list, whatever its average. Example: item A issued as 2 at
            // 10 and 3 at 20 averages 80/5 = 16 and yields VatTuHangHoaID IN ('A').
            BasicForms.FrmProgressBar.StartShowProgress();
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            string SqlStatement = "";
            Lists.ThoiDiemKhoaSo ThoiDiemKhoaSoCuoi = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dtNgayCuoi.Value);
            try
            {
                connection.Open();
                System.Data.SqlClient.SqlCommand Command = connection.CreateCommand();
                Command.CommandText = 
                    "SELECT DISTINCT VatTuHangHoaID, SUM(DonGiaQD*SoLuong)/SUM(SoLuong) GiaVonXuatTB \n" +
                    "FROM NhatKyXuatKho  \n" +
                    "WHERE @ThoiDiemDau <= Ngay AND Ngay<= @ThoiDiemCuoi \n"+
                    "GROUP BY VatTuHangHoaID \n"+
                    "HAVING SUM(SoLuong) > 0 \n";

                Command.Parameters.Clear();
                Command.Parameters.AddWithValue("ThoiDiemDau", dtNgayDau.Value);
                Command.Parameters.AddWithValue("ThoiDiemCuoi", dtNgayCuoi.Value);
                System.Data.SqlClient.SqlDataAdapter _Adapter = new System.Data.SqlClient.SqlDataAdapter();
                System.Data.DataTable TempTable = new System.Data.DataTable();
                _Adapter.SelectCommand = Command;
                _Adapter.Fill(TempTable);

                int count = 0;
                if (TempTable != null && TempTable.Rows.Count > 0)
                {
                    SqlStatement = "VatTuHangHoaID IN (";
                    foreach (System.Data.DataRow Row in TempTable.Rows)
                    {
                        BasicForms.FrmProgressBar.Status = string.Format("Đang xử lý lọc những hàng sai lệch giá vốn. Đã xử lý được {0}/{1}", ++count, TempTable.Rows.Count);
                        if (!(Row["GiaVonXuatTB"] is decimal) && Row["VatTuHangHoaID"] is System.Guid)
                            SqlStatement += string.Format("'{0}', ", Row["VatTuHangHoaID"]);
                        else if (Row["GiaVonXuatTB"] is decimal && Row["VatTuHangHoaID"] is System.Guid)
                        {
                            List<decimal> giavontinhduoc = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin((System.Guid)Row["VatTuHangHoaID"], ThoiDiemKhoaSoCuoi.ID, dtNgayDau.Value, dtNgayCuoi.Value);
                            decimal Temp = (decimal)Row["GiaVonXuatTB"];
                            SqlStatement += string.Format("'{0}', ", Row["VatTuHangHoaID"]);
                        }
                    }
                    // If no row added an ID, 1=1 keeps every item. Otherwise the trailing comma
                    // and space are cut and the list closed, turning IN ('A', 'B', into IN ('A',
                    // 'B').
                    if (SqlStatement.EndsWith("VatTuHangHoaID IN ("))
                        SqlStatement = "1=1";
                    else if (SqlStatement.EndsWith(", "))
                        SqlStatement = SqlStatement.Substring(0, SqlStatement.Length - 2) + ")";
                }
                else //=> if (TempTable != null && TempTable.Rows.Count > 0)
                {
                    // Returned when the query finds no item with a positive issued quantity in the
                    // range.
                    SqlStatement = "VatTuHangHoaID = '{0}' AND VatTuHangHoaID IN (SELECT ID FROM VatTuHangHoa) ";
                }

                return SqlStatement;
            }
            catch (Exception) { throw; }
            finally
            {
                // Closes the connection and the progress display whether the query succeeded or
                // threw.
                connection.Close();
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion
        
        #region Su kien btnAutoCalculateFIFO_Click
        /// <summary>
        /// Runs the FIFO pass over _DtFIFO. For each warehouse and item pair it prices every issue
        /// from the oldest receipts still holding stock, writing ThanhTien and DonGia into the
        /// issue rows and so marking them Modified. Nothing is written to the database here.
        /// </summary>
        private void btnAutoCalculateFIFO_Click(object sender, System.EventArgs e)
        {
            // Collects one row per issue that the earlier receipts cannot cover, with voucher
            // number, warehouse and item.
            System.Data.DataTable DtLoi = new System.Data.DataTable();
            DtLoi.Columns.Add("Số", typeof(string));
            DtLoi.Columns.Add("Kho", typeof(string));
            DtLoi.Columns.Add("Mã hàng", typeof(string));
            DtLoi.Columns.Add("Tên hàng", typeof(string));

            BasicForms.FrmProgressBar.StartShowProgress();
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                connection.Open();
                System.Data.SqlClient.SqlCommand Command = connection.CreateCommand();
                System.Data.SqlClient.SqlDataAdapter _Adapter = null;
                System.Data.DataSet ds = new System.Data.DataSet();

                decimal SoLuongXuat = 0;
                decimal SoLuongNhap = 0;
                decimal ThanhTien = 0;
                decimal SoLuongNhapHienThoi = 0;
                decimal DonGiaNhapHienThoi = 0;
                System.Guid currentKhoId = System.Guid.Empty;
                System.Guid currentVatTuHangHoaID = System.Guid.Empty;
                string message = "";
                int count = 0;
                #region Lay ton cuoi tu Nhat Ky Kho dem vao tinh
                foreach (System.Data.DataRow Row in _DtFIFO.Rows)
                {
                    BasicForms.FrmProgressBar.Status = string.Format("Đang tính {0}/{1}", ++count, _DtFIFO.Rows.Count);
                    // A pair's rows are consecutive, so a change of KhoID or VatTuHangHoaID marks
                    // a new pair and each pair is priced once.
                    if ((System.Guid)Row["KhoID"] != currentKhoId || (System.Guid)Row["VatTuHangHoaID"] != currentVatTuHangHoaID)
                    {
                        currentKhoId = (System.Guid)Row["KhoID"];
                        currentVatTuHangHoaID = (System.Guid)Row["VatTuHangHoaID"];

                        System.Data.DataRow[] rows =
                            _DtFIFO.Select(string.Format("KhoID = '{0}' AND VatTuHangHoaID = '{1}'", currentKhoId, currentVatTuHangHoaID));
                        
                        // A pair with only its opening row has no entries to price.
                        if (rows.Length <= 1)
                            continue;
                        // The first lot is the opening row; SoLuongNhapHienThoi is what remains of
                        // the current lot, and j is that lot's index.
                        SoLuongNhapHienThoi = (decimal)rows[0]["SoLuongNhap"];
                        DonGiaNhapHienThoi = (decimal)rows[0]["DonGia"];
                        int j = 0;
                        for (int i = 0; i < rows.Length; i++)
                        {
                            // Only issues with a nonzero quantity are priced; receipts and zero
                            // issues keep their loaded values.
                            if (!(bool)rows[i]["NhapKho"] && (decimal)rows[i]["SoLuongXuat"] != 0)
                            {
                                SoLuongNhap = (decimal)rows[i]["SoLuongXuat"];
                                ThanhTien = 0;
                                // Takes quantity from the current lot and moves to the next
                                // receipt when the lot runs out. Example: opening 10 at 5, then a
                                // receipt of 20 at 6, then an issue of 15. The opening lot gives
                                // 10 × 5 = 50 and the receipt gives 5 × 6 = 30, so ThanhTien is 80
                                // and DonGia 80/15 ≈ 5.33, with 15 units left in the receipt lot
                                // for the next issue.
                                while (SoLuongNhap > 0)
                                {
                                    if (SoLuongNhap <= SoLuongNhapHienThoi)
                                    {
                                        ThanhTien += SoLuongNhap * DonGiaNhapHienThoi;
                                        SoLuongNhapHienThoi -= SoLuongNhap;
                                        SoLuongNhap = 0;
                                    }
                                    else
                                    {
                                        ThanhTien += SoLuongNhapHienThoi * DonGiaNhapHienThoi;
                                        SoLuongNhap -= SoLuongNhapHienThoi;
                                        // Only receipts before the issue (indexes below i) can be
                                        // used. If none is left, the issue is logged as short and
                                        // its amount set to zero. j then sits on the issue row
                                        // itself, whose SoLuongNhap is zero, so the next issue
                                        // moves straight on to later receipts.
                                        do
                                        {
                                            if (j < i)
                                                j++;
                                            else
                                            { 
                                                SoLuongNhap = 0;
                                                message += string.Format("Chứng từ {0} không đủ {1} trong kho {2} \n", (string)rows[i]["So"], Lists.DanhMucVatTuHangHoa.Instance.GetByID(currentVatTuHangHoaID).Ten, Lists.DanhMucKho.Instance.GetByID(currentKhoId).Ten);
                                                System.Data.DataRow RLoi = DtLoi.NewRow(); ;
                                                RLoi["Số"] = (string)rows[i]["So"];
                                                RLoi["Kho"] = Lists.DanhMucKho.Instance.GetByID(currentKhoId).Ten;
                                                RLoi["Mã hàng"] = Lists.DanhMucVatTuHangHoa.Instance.GetByID(currentVatTuHangHoaID).Ma;
                                                RLoi["Tên hàng"] = Lists.DanhMucVatTuHangHoa.Instance.GetByID(currentVatTuHangHoaID).Ten;

                                                DtLoi.Rows.Add(RLoi);
                                                ThanhTien = 0;
                                                break;
                                            }
                                        } while (!(bool)rows[j]["NhapKho"]);

                                        SoLuongNhapHienThoi = (decimal)rows[j]["SoLuongNhap"];
                                        DonGiaNhapHienThoi = (decimal)rows[j]["DonGia"];
                                    }
                                }

                                // The divisor SoLuongXuat is nonzero because of the check above;
                                // writing these cells marks the row Modified.
                                rows[i]["ThanhTien"] = ThanhTien;
                                rows[i]["DonGia"] = ThanhTien / (decimal)rows[i]["SoLuongXuat"];
                            }
                        }
                    }
                } 
                #endregion

            }
            catch (System.Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                connection.Close();
            }
            BasicForms.FrmProgressBar.FinishShowProgress();
        } 
        #endregion

        #region btnEditFIFO_Click
        /// <summary>
        /// Enters the editing state, enabling the FIFO pass and saving.
        /// </summary>
        private void btnEditFIFO_Click(object sender, System.EventArgs e)
        {
            SetEditStateFIFO(GeneralLibs.EditState.CreatingNew);
        }
        #endregion

        #region btnSaveFIFO_Click
        /// <summary>
        /// In one transaction, writes each repriced issue row's DonGia and ThanhTien to its voucher
        /// line, then loads every voucher touched and calls DinhKhoanButToan on it with the same
        /// command. Only issue rows in the Modified state are sent, so opening rows and receipts
        /// are skipped. On success the rows are accepted and the form returns to Saved; on failure
        /// the transaction is rolled back and the rows stay Modified.
        /// </summary>
        private void btnSaveFIFO_Click(object sender, System.EventArgs e)
        {
            BasicForms.FrmProgressBar.StartShowProgress();
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            System.Data.SqlClient.SqlTransaction transaction = null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();

                System.Data.SqlClient.SqlCommand Command = connection.CreateCommand();
                Command.Transaction = transaction;
                // Holds each ChungTuID already added to the condition, so a voucher with several
                // repriced lines appears once.
                System.Collections.Hashtable h = new System.Collections.Hashtable();
                Vouchers.DieuKienTimKiemChungTu Dk = new Vouchers.DieuKienTimKiemChungTu();
            
                Dk.DieuKienKhac = "(";
                BasicForms.FrmProgressBar.Status = "(1/2) Đang cập nhật giá vốn phiếu xuất kho";
                int count = 0;
                foreach (System.Data.DataRow Row in _DtFIFO.Rows)
                {
                    if (!(bool)Row["NhapKho"] && Row.RowState == System.Data.DataRowState.Modified)
                    {
                        BasicForms.FrmProgressBar.Status = string.Format("(1/2) Đang cập nhật giá vốn khoản mục {0}/{1}", ++count, _DtFIFO.Rows.Count);
                        if (Row["ChungTuID"] is System.Guid && !h.ContainsKey((System.Guid)Row["ChungTuID"]))
                        {
                            h.Add((System.Guid)Row["ChungTuID"], null);
                            // Builds an OR list; for example, two vouchers give "(ChungTuID = 'a'
                            // OR ChungTuID = 'b' OR " before the trim below.
                            Dk.DieuKienKhac += string.Format("ChungTuID = '{0}' OR ", (System.Guid)Row["ChungTuID"]);
                        }
                        Vouchers.KhoanMucChungTu.UpdateGiaVonPhieuXuat_ByKhoanMucChungTuID(Command, (System.Guid)Row["KhoanMucChungTuID"], (decimal)Row["DonGia"], (decimal)Row["ThanhTien"]);
                    }
                }
                count = 0;
                // If no repriced row had a voucher, the condition stays "(" and no voucher is
                // loaded.
                if (Dk.DieuKienKhac.EndsWith(" OR "))
                {
                    // Cuts the trailing " OR " and closes the parenthesis to finish the clause.
                    Dk.DieuKienKhac = Dk.DieuKienKhac.Substring(0, Dk.DieuKienKhac.Length - 4) + ")";
                    Vouchers.DanhSachChungTu TempList = new Vouchers.DanhSachChungTu();
                    TempList.LoadFromDB(Command, Dk.BuildSqlStatement(-1, 1));
                    Dk.DieuKienKhac = "(";

                    foreach (Vouchers.ChungTu ChungTu in TempList)
                    {
                        try
                        {
                            BasicForms.FrmProgressBar.Status = string.Format("[1/2]. Cập nhật giá vốn phiếu xuất kho {0}/{1}: {2}", ++count, TempList.Count, ChungTu.So);
                            // Runs on the transactional command, so a failure here also rolls back
                            // the price updates above; SQL errors are rethrown as CustomException
                            // with their message.
                            ChungTu.DinhKhoanButToan(Command);
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
                        }
                        catch (System.Exception ex)
                        {
                            if (ex is GeneralLibs.CustomException)
                                throw ex;
                            else
                                throw new System.Exception(ex.Message);
                        }
                        Dk.DieuKienKhac += string.Format("ChungTuID = '{0}' OR ", ChungTu.ChungTuGocID);
                    }
                }

                // AcceptChanges runs only after the commit, so on any failure the repriced rows
                // remain Modified.
                transaction.Commit();
                _DtFIFO.AcceptChanges();
                this.SetEditStateFIFO(GeneralLibs.EditState.Saved);
            }
            catch (System.Exception ex)
            {
                // The error is answered with a rollback and a message and is not rethrown. A
                // caller such as btnRefresh_Click checks afterwards for rows still Modified.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                try
                {
                    // If the connection failed before a transaction began, transaction is still
                    // null, and the error from this call is shown by the handler below.
                    transaction.Rollback();
                }
                catch (System.Exception ex_re)
                {
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex_re);
                }
                finally
                {
                    System.Windows.Forms.MessageBox.Show("Lỗi khi cập nhật chứng từ xuất kho");
                }
            }
            finally
            {
                connection.Close();
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        #region btnRefresh_Click
        /// <summary>
        /// Runs the whole recalculation, FillData and then Sửa, the FIFO pass and saving, by
        /// calling the button handlers directly. It stops without a message of its own if loading
        /// failed, or if rows are still Modified after saving, which means the save rolled back.
        /// Only a full success shows the elapsed time.
        /// </summary>
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            try
            {
                start = System.DateTime.Now;
                _fillDataFailed = false;
                FillData();
                if (_fillDataFailed) return;
                btnEditFIFO_Click(null, null);
                btnAutoCalculateFIFO_Click(null, null);
                btnSaveFIFO_Click(null, null);
                // btnSaveFIFO_Click accepts changes only after a commit, so rows still Modified
                // mean the save failed and has already reported it.
                if (_DtFIFO.GetChanges(System.Data.DataRowState.Modified) != null)
                    return;
                System.TimeSpan Time = System.DateTime.Now - start;
                // Minutes are rounded to one decimal; for example, 95 seconds gives 1.58, shown as
                // 1.6.
                string message = string.Format("Đã tính lại giá vốn xong!\n Tổng thời gian hết: {0} phút", System.Math.Round(Time.TotalMinutes, 1));
                System.Windows.Forms.MessageBox.Show(message);
            }
            catch (System.Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        #region btnLoad_Click
        /// <summary>
        /// Loads data without pricing or saving; FillData reports its own errors.
        /// </summary>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            try
            {
                FillData();
            }
            catch (System.Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion
    }
}
