namespace ListForms
{
    partial class FrmEditBaoGiaNhaCungCap
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditBaoGiaNhaCungCap));
            this.gridControlHangHoa = new DevExpress.XtraGrid.GridControl();
            this.tonKhoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewHangHoa = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenHang = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.colDonViTinh = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.lblTitle.Text = "BÁO GIÁ CHO NHÀ CUNG CẤP";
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
            this.colDonViTinh,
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
            // colDonViTinh
            // 
            this.colDonViTinh.Caption = "Đơn vị tính";
            this.colDonViTinh.FieldName = "DonViTinh";
            this.colDonViTinh.Name = "colDonViTinh";
            this.colDonViTinh.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDonViTinh.Visible = true;
            this.colDonViTinh.VisibleIndex = 4;
            // 
            // FrmEditBaoGiaNhaCungCap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 562);
            this.Controls.Add(this.btnXemBaoCao);
            this.Controls.Add(this.chkChooseAll);
            this.Controls.Add(this.gridControlHangHoa);
            this.Controls.Add(this.gridControlNhaCungCapThamGia);
            this.Controls.Add(this.chkFilter);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.divider1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditBaoGiaNhaCungCap";
            this.Text = "Thông tin báo giá cho nhà cung cấp";
            this.Load += new System.EventHandler(this.FrmEditBaoGia_Load);
            this.Controls.SetChildIndex(this.divider1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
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
            this.Controls.SetChildIndex(this.btnXemBaoCao, 0);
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

        private DevExpress.XtraGrid.GridControl gridControlHangHoa;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHangHoa;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpTenVatTuHangHoa;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        private System.Windows.Forms.BindingSource tonKhoBindingSource;
        private DevExpress.XtraEditors.DateEdit ngayBatDau;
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
        private DevExpress.XtraEditors.DateEdit ngayTao;
        protected DevExpress.XtraEditors.SimpleButton btnXemBaoCao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private System.Windows.Forms.CheckBox chkFilter;
        private DevExpress.XtraGrid.GridControl gridControlNhaCungCapThamGia;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewNhaCungCapThamGia;
        private DevExpress.XtraGrid.Columns.GridColumn colMaDoiTuong;
        private DevExpress.XtraGrid.Columns.GridColumn colTenDoiTuong;
        private DevExpress.XtraGrid.Columns.GridColumn colThamGiaKhuyenMai;
        private System.Windows.Forms.CheckBox chkChooseAll;
        private DevExpress.XtraGrid.Columns.GridColumn colDonViTinh;
    }
}
