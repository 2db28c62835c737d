namespace KeToanTongHop
{
    partial class FrmSoDuTonKhoKhoaSo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdDanhMucKhoaSo = new DevExpress.XtraGrid.GridControl();
            this.thoiDiemKhoaSoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsSoDu = new KeToanTongHop.SoDuBanDau.DsSoDu();
            this.gridViewDanhMucKhoaSo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colThoiDiem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThucHienChotSoDu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDienGiai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdSoDuTaiKhoan = new DevExpress.XtraGrid.GridControl();
            this.gridViewSoDuTaiKhoan = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colThoiDiemKhoaSoID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaiKhoanIDForSoHieu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemGridLookUpSoHieuTaiKhoan = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTaiKhoanID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemGridLookUpTenTaiKhoan = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDuNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDuCo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.soDuTaiKhoanBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditNgay = new DevExpress.XtraEditors.SimpleButton();
            this.thoiDiemKhoaSoTableAdapter = new KeToanTongHop.SoDuBanDau.DsSoDuTableAdapters.ThoiDiemKhoaSoTableAdapter();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnKhoaSoVaChotSoDu = new DevExpress.XtraEditors.SimpleButton();
            this.btnTinhLaiSoDu = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSoLieuTonKho = new DevExpress.XtraEditors.SimpleButton();
            this.lblSoDuTitle = new DevExpress.XtraEditors.LabelControl();
            this.contextMenuStripTonKho = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hiệnToànBộCácKhoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hiệnTheoTừngKhoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.đọcTrựcTiếpTừFileExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tínhLạiTồnKhoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timSaiLệchTồnKhoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.grdDanhMucKhoaSo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thoiDiemKhoaSoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSoDu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDanhMucKhoaSo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSoDuTaiKhoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSoDuTaiKhoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpSoHieuTaiKhoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenTaiKhoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.soDuTaiKhoanBindingSource)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStripTonKho.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdDanhMucKhoaSo
            // 
            this.grdDanhMucKhoaSo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDanhMucKhoaSo.DataSource = this.thoiDiemKhoaSoBindingSource;
            this.grdDanhMucKhoaSo.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.grdDanhMucKhoaSo.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.grdDanhMucKhoaSo.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.grdDanhMucKhoaSo.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.grdDanhMucKhoaSo.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.grdDanhMucKhoaSo.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.grdDanhMucKhoaSo.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.grdDanhMucKhoaSo.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.grdDanhMucKhoaSo.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.grdDanhMucKhoaSo.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            this.grdDanhMucKhoaSo.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.grdDanhMucKhoaSo.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.None;
            this.grdDanhMucKhoaSo.Location = new System.Drawing.Point(12, 24);
            this.grdDanhMucKhoaSo.MainView = this.gridViewDanhMucKhoaSo;
            this.grdDanhMucKhoaSo.Name = "grdDanhMucKhoaSo";
            this.grdDanhMucKhoaSo.Size = new System.Drawing.Size(345, 468);
            this.grdDanhMucKhoaSo.TabIndex = 0;
            this.grdDanhMucKhoaSo.UseEmbeddedNavigator = true;
            this.grdDanhMucKhoaSo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDanhMucKhoaSo,
            this.gridView2});
            // 
            // thoiDiemKhoaSoBindingSource
            // 
            this.thoiDiemKhoaSoBindingSource.DataMember = "ThoiDiemKhoaSo";
            this.thoiDiemKhoaSoBindingSource.DataSource = this.dsSoDu;
            // 
            // dsSoDu
            // 
            this.dsSoDu.DataSetName = "DsSoDu";
            this.dsSoDu.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridViewDanhMucKhoaSo
            // 
            this.gridViewDanhMucKhoaSo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colThoiDiem,
            this.colThucHienChotSoDu,
            this.colDienGiai});
            this.gridViewDanhMucKhoaSo.GridControl = this.grdDanhMucKhoaSo;
            this.gridViewDanhMucKhoaSo.Name = "gridViewDanhMucKhoaSo";
            this.gridViewDanhMucKhoaSo.OptionsBehavior.Editable = false;
            this.gridViewDanhMucKhoaSo.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDanhMucKhoaSo.OptionsView.ShowGroupPanel = false;
            this.gridViewDanhMucKhoaSo.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewDanhMucKhoaSo_FocusedRowChanged);
            this.gridViewDanhMucKhoaSo.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridViewDanhMucKhoaSo_RowClick);
            // 
            // colThoiDiem
            // 
            this.colThoiDiem.Caption = "Thời điểm";
            this.colThoiDiem.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm";
            this.colThoiDiem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colThoiDiem.FieldName = "ThoiDiem";
            this.colThoiDiem.Name = "colThoiDiem";
            this.colThoiDiem.Visible = true;
            this.colThoiDiem.VisibleIndex = 0;
            this.colThoiDiem.Width = 97;
            // 
            // colThucHienChotSoDu
            // 
            this.colThucHienChotSoDu.Caption = "Chốt số dư";
            this.colThucHienChotSoDu.FieldName = "ThucHienChotSoDu";
            this.colThucHienChotSoDu.Name = "colThucHienChotSoDu";
            this.colThucHienChotSoDu.Visible = true;
            this.colThucHienChotSoDu.VisibleIndex = 1;
            // 
            // colDienGiai
            // 
            this.colDienGiai.Caption = "Diễn giải";
            this.colDienGiai.FieldName = "DienGiai";
            this.colDienGiai.Name = "colDienGiai";
            this.colDienGiai.Visible = true;
            this.colDienGiai.VisibleIndex = 2;
            this.colDienGiai.Width = 227;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.grdDanhMucKhoaSo;
            this.gridView2.Name = "gridView2";
            // 
            // grdSoDuTaiKhoan
            // 
            this.grdSoDuTaiKhoan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSoDuTaiKhoan.DataMember = "SoDuTaiKhoan";
            this.grdSoDuTaiKhoan.DataSource = this.dsSoDu;
            this.grdSoDuTaiKhoan.Location = new System.Drawing.Point(6, 24);
            this.grdSoDuTaiKhoan.MainView = this.gridViewSoDuTaiKhoan;
            this.grdSoDuTaiKhoan.Name = "grdSoDuTaiKhoan";
            this.grdSoDuTaiKhoan.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemGridLookUpSoHieuTaiKhoan,
            this.rItemGridLookUpTenTaiKhoan});
            this.grdSoDuTaiKhoan.Size = new System.Drawing.Size(619, 506);
            this.grdSoDuTaiKhoan.TabIndex = 1;
            this.grdSoDuTaiKhoan.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSoDuTaiKhoan,
            this.gridView4});
            this.grdSoDuTaiKhoan.DoubleClick += new System.EventHandler(this.grdSoDuTaiKhoan_DoubleClick);
            // 
            // gridViewSoDuTaiKhoan
            // 
            this.gridViewSoDuTaiKhoan.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colThoiDiemKhoaSoID,
            this.colTaiKhoanIDForSoHieu,
            this.colTaiKhoanID,
            this.colDuNo,
            this.colDuCo});
            this.gridViewSoDuTaiKhoan.GridControl = this.grdSoDuTaiKhoan;
            this.gridViewSoDuTaiKhoan.Name = "gridViewSoDuTaiKhoan";
            this.gridViewSoDuTaiKhoan.OptionsBehavior.Editable = false;
            this.gridViewSoDuTaiKhoan.OptionsMenu.EnableColumnMenu = false;
            this.gridViewSoDuTaiKhoan.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSoDuTaiKhoan.OptionsView.ShowAutoFilterRow = true;
            this.gridViewSoDuTaiKhoan.OptionsView.ShowGroupPanel = false;
            // 
            // colThoiDiemKhoaSoID
            // 
            this.colThoiDiemKhoaSoID.Caption = "ThoiDiemKhoaSoID";
            this.colThoiDiemKhoaSoID.FieldName = "ThoiDiemKhoaSoID";
            this.colThoiDiemKhoaSoID.Name = "colThoiDiemKhoaSoID";
            // 
            // colTaiKhoanIDForSoHieu
            // 
            this.colTaiKhoanIDForSoHieu.Caption = "Số hiệu TK";
            this.colTaiKhoanIDForSoHieu.ColumnEdit = this.rItemGridLookUpSoHieuTaiKhoan;
            this.colTaiKhoanIDForSoHieu.FieldName = "TaiKhoanIDForSoHieu";
            this.colTaiKhoanIDForSoHieu.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colTaiKhoanIDForSoHieu.Name = "colTaiKhoanIDForSoHieu";
            this.colTaiKhoanIDForSoHieu.Visible = true;
            this.colTaiKhoanIDForSoHieu.VisibleIndex = 0;
            this.colTaiKhoanIDForSoHieu.Width = 92;
            // 
            // rItemGridLookUpSoHieuTaiKhoan
            // 
            this.rItemGridLookUpSoHieuTaiKhoan.AutoHeight = false;
            this.rItemGridLookUpSoHieuTaiKhoan.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpSoHieuTaiKhoan.DisplayMember = "SoHieu";
            this.rItemGridLookUpSoHieuTaiKhoan.Name = "rItemGridLookUpSoHieuTaiKhoan";
            this.rItemGridLookUpSoHieuTaiKhoan.ValueMember = "ID";
            this.rItemGridLookUpSoHieuTaiKhoan.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colTaiKhoanID
            // 
            this.colTaiKhoanID.Caption = "Tên tài khoản";
            this.colTaiKhoanID.ColumnEdit = this.rItemGridLookUpTenTaiKhoan;
            this.colTaiKhoanID.FieldName = "TaiKhoanID";
            this.colTaiKhoanID.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colTaiKhoanID.Name = "colTaiKhoanID";
            this.colTaiKhoanID.Visible = true;
            this.colTaiKhoanID.VisibleIndex = 1;
            this.colTaiKhoanID.Width = 207;
            // 
            // rItemGridLookUpTenTaiKhoan
            // 
            this.rItemGridLookUpTenTaiKhoan.AutoHeight = false;
            this.rItemGridLookUpTenTaiKhoan.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpTenTaiKhoan.DisplayMember = "Ten";
            this.rItemGridLookUpTenTaiKhoan.Name = "rItemGridLookUpTenTaiKhoan";
            this.rItemGridLookUpTenTaiKhoan.ValueMember = "ID";
            this.rItemGridLookUpTenTaiKhoan.View = this.gridView5;
            // 
            // gridView5
            // 
            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // colDuNo
            // 
            this.colDuNo.Caption = "Dư nợ";
            this.colDuNo.FieldName = "DuNo";
            this.colDuNo.Name = "colDuNo";
            this.colDuNo.Visible = true;
            this.colDuNo.VisibleIndex = 2;
            this.colDuNo.Width = 59;
            // 
            // colDuCo
            // 
            this.colDuCo.Caption = "Dư có";
            this.colDuCo.FieldName = "DuCo";
            this.colDuCo.Name = "colDuCo";
            this.colDuCo.Visible = true;
            this.colDuCo.VisibleIndex = 3;
            this.colDuCo.Width = 87;
            // 
            // gridView4
            // 
            this.gridView4.GridControl = this.grdSoDuTaiKhoan;
            this.gridView4.Name = "gridView4";
            // 
            // soDuTaiKhoanBindingSource
            // 
            this.soDuTaiKhoanBindingSource.DataMember = "SoDuTaiKhoan";
            this.soDuTaiKhoanBindingSource.DataSource = this.dsSoDu;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.Location = new System.Drawing.Point(12, 536);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "&Thêm";
            this.btnAdd.ToolTip = "Thêm một thời điểm khóa sổ";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Location = new System.Drawing.Point(123, 536);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(57, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "&Xóa";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEditNgay
            // 
            this.btnEditNgay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEditNgay.Location = new System.Drawing.Point(66, 536);
            this.btnEditNgay.Name = "btnEditNgay";
            this.btnEditNgay.Size = new System.Drawing.Size(57, 23);
            this.btnEditNgay.TabIndex = 3;
            this.btnEditNgay.Text = "&Sửa ngày";
            this.btnEditNgay.Click += new System.EventHandler(this.btnEditNgay_Click);
            // 
            // thoiDiemKhoaSoTableAdapter
            // 
            this.thoiDiemKhoaSoTableAdapter.ClearBeforeFill = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.lblTitle);
            this.splitContainer1.Panel1.Controls.Add(this.btnKhoaSoVaChotSoDu);
            this.splitContainer1.Panel1.Controls.Add(this.btnEditNgay);
            this.splitContainer1.Panel1.Controls.Add(this.grdDanhMucKhoaSo);
            this.splitContainer1.Panel1.Controls.Add(this.btnAdd);
            this.splitContainer1.Panel1.Controls.Add(this.btnDelete);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnTinhLaiSoDu);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.btnSoLieuTonKho);
            this.splitContainer1.Panel2.Controls.Add(this.lblSoDuTitle);
            this.splitContainer1.Panel2.Controls.Add(this.grdSoDuTaiKhoan);
            this.splitContainer1.Size = new System.Drawing.Size(1008, 573);
            this.splitContainer1.SplitterDistance = 365;
            this.splitContainer1.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AllowDrop = true;
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(11, 495);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(346, 35);
            this.label2.TabIndex = 2007;
            this.label2.Text = "Chọn một thời điểm có chốt số dư và xem chi tiết ở khung bên phải";
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.Options.UseBackColor = true;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(363, 19);
            this.lblTitle.TabIndex = 2003;
            this.lblTitle.Text = "Các thời điểm khóa sổ";
            // 
            // btnKhoaSoVaChotSoDu
            // 
            this.btnKhoaSoVaChotSoDu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKhoaSoVaChotSoDu.Location = new System.Drawing.Point(256, 537);
            this.btnKhoaSoVaChotSoDu.Name = "btnKhoaSoVaChotSoDu";
            this.btnKhoaSoVaChotSoDu.Size = new System.Drawing.Size(101, 23);
            this.btnKhoaSoVaChotSoDu.TabIndex = 2;
            this.btnKhoaSoVaChotSoDu.Text = "&Khóa sổ chốt số dư";
            this.btnKhoaSoVaChotSoDu.ToolTip = "Tạo một thời điểm khóa sổ đồng thời tính toán số dư các tài khoản, tồn kho để làm cơ sở cho các báo cáo và tính toán về sau";
            this.btnKhoaSoVaChotSoDu.Click += new System.EventHandler(this.btnKhoaSoVaChotSoDu_Click);
            // 
            // btnTinhLaiSoDu
            // 
            this.btnTinhLaiSoDu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTinhLaiSoDu.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnTinhLaiSoDu.Location = new System.Drawing.Point(381, 540);
            this.btnTinhLaiSoDu.Name = "btnTinhLaiSoDu";
            this.btnTinhLaiSoDu.Size = new System.Drawing.Size(141, 23);
            this.btnTinhLaiSoDu.TabIndex = 2007;
            this.btnTinhLaiSoDu.Text = "&Tính lại số dư các tài khoản";
            this.btnTinhLaiSoDu.Click += new System.EventHandler(this.btnTinhLaiSoDu_Click);
            // 
            // label1
            // 
            this.label1.AllowDrop = true;
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(3, 536);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(321, 35);
            this.label1.TabIndex = 2006;
            this.label1.Text = "Ghi chú: Chỉ nhập số dư trực tiếp của tài khoản cấp thấp nhất. Nếu là tài khoản công nợ thì sẽ nhập chi tiết theo từng đối tượng.";
            // 
            // btnSoLieuTonKho
            // 
            this.btnSoLieuTonKho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSoLieuTonKho.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnSoLieuTonKho.Location = new System.Drawing.Point(528, 540);
            this.btnSoLieuTonKho.Name = "btnSoLieuTonKho";
            this.btnSoLieuTonKho.Size = new System.Drawing.Size(97, 23);
            this.btnSoLieuTonKho.TabIndex = 2005;
            this.btnSoLieuTonKho.Text = "Số liệu tồn kho";
            this.btnSoLieuTonKho.Click += new System.EventHandler(this.btnSoLieuTonKho_Click);
            // 
            // lblSoDuTitle
            // 
            this.lblSoDuTitle.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblSoDuTitle.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoDuTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSoDuTitle.Appearance.Options.UseBackColor = true;
            this.lblSoDuTitle.Appearance.Options.UseFont = true;
            this.lblSoDuTitle.Appearance.Options.UseForeColor = true;
            this.lblSoDuTitle.Appearance.Options.UseTextOptions = true;
            this.lblSoDuTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSoDuTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSoDuTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSoDuTitle.Location = new System.Drawing.Point(0, 0);
            this.lblSoDuTitle.Name = "lblSoDuTitle";
            this.lblSoDuTitle.Size = new System.Drawing.Size(637, 19);
            this.lblSoDuTitle.TabIndex = 2004;
            this.lblSoDuTitle.Text = "Số dư tài khoản và số liệu tồn kho";
            // 
            // contextMenuStripTonKho
            // 
            this.contextMenuStripTonKho.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hiệnToànBộCácKhoToolStripMenuItem,
            this.hiệnTheoTừngKhoToolStripMenuItem,
            this.đọcTrựcTiếpTừFileExcelToolStripMenuItem,
            this.tínhLạiTồnKhoToolStripMenuItem,
            this.timSaiLệchTồnKhoToolStripMenuItem});
            this.contextMenuStripTonKho.Name = "contextMenuStripTonKho";
            this.contextMenuStripTonKho.Size = new System.Drawing.Size(205, 136);
            // 
            // hiệnToànBộCácKhoToolStripMenuItem
            // 
            this.hiệnToànBộCácKhoToolStripMenuItem.Name = "hiệnToànBộCácKhoToolStripMenuItem";
            this.hiệnToànBộCácKhoToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.hiệnToànBộCácKhoToolStripMenuItem.Text = "Hiện toàn bộ các kho";
            this.hiệnToànBộCácKhoToolStripMenuItem.Click += new System.EventHandler(this.hiệnToànBộCácKhoToolStripMenuItem_Click);
            // 
            // hiệnTheoTừngKhoToolStripMenuItem
            // 
            this.hiệnTheoTừngKhoToolStripMenuItem.Name = "hiệnTheoTừngKhoToolStripMenuItem";
            this.hiệnTheoTừngKhoToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.hiệnTheoTừngKhoToolStripMenuItem.Text = "Hiện theo từng kho";
            this.hiệnTheoTừngKhoToolStripMenuItem.Click += new System.EventHandler(this.hiệnTheoTừngKhoToolStripMenuItem_Click);
            // 
            // đọcTrựcTiếpTừFileExcelToolStripMenuItem
            // 
            this.đọcTrựcTiếpTừFileExcelToolStripMenuItem.Name = "đọcTrựcTiếpTừFileExcelToolStripMenuItem";
            this.đọcTrựcTiếpTừFileExcelToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.đọcTrựcTiếpTừFileExcelToolStripMenuItem.Text = "Đọc trực tiếp từ file excel";
            this.đọcTrựcTiếpTừFileExcelToolStripMenuItem.Click += new System.EventHandler(this.đọcTrựcTiếpTừFileExcelToolStripMenuItem_Click);
            // 
            // tínhLạiTồnKhoToolStripMenuItem
            // 
            this.tínhLạiTồnKhoToolStripMenuItem.Name = "tínhLạiTồnKhoToolStripMenuItem";
            this.tínhLạiTồnKhoToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tínhLạiTồnKhoToolStripMenuItem.Text = "Tính lại tồn kho";
            this.tínhLạiTồnKhoToolStripMenuItem.Click += new System.EventHandler(this.tínhLạiTồnKhoToolStripMenuItem_Click);
            // 
            // timSaiLệchTồnKhoToolStripMenuItem
            // 
            this.timSaiLệchTồnKhoToolStripMenuItem.Name = "timSaiLệchTồnKhoToolStripMenuItem";
            this.timSaiLệchTồnKhoToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.timSaiLệchTồnKhoToolStripMenuItem.Text = "Tim sai lệch tồn kho";
            this.timSaiLệchTồnKhoToolStripMenuItem.Click += new System.EventHandler(this.timSaiLệchTồnKhoToolStripMenuItem_Click);
            // 
            // FrmSoDuTonKhoKhoaSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 573);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmSoDuTonKhoKhoaSo";
            this.Tag = "FrmSoDuTonKhoKhoaSo";
            this.Text = "Số dư tại một số thời điểm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmEditSoDu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdDanhMucKhoaSo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thoiDiemKhoaSoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSoDu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDanhMucKhoaSo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSoDuTaiKhoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSoDuTaiKhoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpSoHieuTaiKhoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenTaiKhoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.soDuTaiKhoanBindingSource)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStripTonKho.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl grdDanhMucKhoaSo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDanhMucKhoaSo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colThoiDiem;
        private DevExpress.XtraGrid.Columns.GridColumn colDienGiai;
        private DevExpress.XtraGrid.GridControl grdSoDuTaiKhoan;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSoDuTaiKhoan;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private System.Windows.Forms.BindingSource soDuTaiKhoanBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpSoHieuTaiKhoan;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpTenTaiKhoan;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraGrid.Columns.GridColumn colThoiDiemKhoaSoID;
        private DevExpress.XtraGrid.Columns.GridColumn colTaiKhoanIDForSoHieu;
        private DevExpress.XtraGrid.Columns.GridColumn colTaiKhoanID;
        private DevExpress.XtraGrid.Columns.GridColumn colDuNo;
        private DevExpress.XtraGrid.Columns.GridColumn colDuCo;
        private DevExpress.XtraEditors.SimpleButton btnEditNgay;
        private System.Windows.Forms.BindingSource thoiDiemKhoaSoBindingSource;
        private KeToanTongHop.SoDuBanDau.DsSoDuTableAdapters.ThoiDiemKhoaSoTableAdapter thoiDiemKhoaSoTableAdapter;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private KeToanTongHop.SoDuBanDau.DsSoDu dsSoDu;
        protected DevExpress.XtraEditors.LabelControl lblTitle;
        protected DevExpress.XtraEditors.LabelControl lblSoDuTitle;
        private DevExpress.XtraEditors.SimpleButton btnSoLieuTonKho;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton btnKhoaSoVaChotSoDu;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraGrid.Columns.GridColumn colThucHienChotSoDu;
        private DevExpress.XtraEditors.SimpleButton btnTinhLaiSoDu;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTonKho;
        private System.Windows.Forms.ToolStripMenuItem hiệnToànBộCácKhoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hiệnTheoTừngKhoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem đọcTrựcTiếpTừFileExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tínhLạiTồnKhoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timSaiLệchTồnKhoToolStripMenuItem;
    }
}
