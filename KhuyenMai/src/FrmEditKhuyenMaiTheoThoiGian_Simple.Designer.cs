namespace KhuyenMai
{
    partial class FrmEditKhuyenMaiTheoThoiGian_Simple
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditKhuyenMaiTheoThoiGian_Simple));
            this.gridControlHangHoaKhuyenMai = new DevExpress.XtraGrid.GridControl();
            this.tonKhoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewHangHoaKhuyenMai = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChietKhauKhuyenMai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBanKhuyenMai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemGridLookUpTenVatTuHangHoa = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpMaVatTuHangHoa = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit3View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpGiaBia = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit4View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.vatTuHangHoaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsKhuyenMai = new KhuyenMai.DsKhuyenMai();
            this.chkChooseAll = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ngayTao = new DevExpress.XtraEditors.DateEdit();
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
            this.nmrChietKhauNew = new CustomControls.NumericTextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbNhọmHang = new CustomControls.MultiSearchDropDown();
            this.label7 = new System.Windows.Forms.Label();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbNCC = new CustomControls.MultiSearchDropDown();
            this.btnXemBaoCao = new DevExpress.XtraEditors.SimpleButton();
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
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(9, 602);
            this.divBottom.Size = new System.Drawing.Size(820, 15);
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
            this.lblTitle.Size = new System.Drawing.Size(843, 22);
            this.lblTitle.Text = "CHƯƠNG TRÌNH KHUYẾN MẠI THEO THỜI GIAN";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(699, 623);
            this.toolTipShortCut.SetToolTip(this.btnSave, "");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(768, 623);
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
            this.btnEdit.Location = new System.Drawing.Point(630, 623);
            this.toolTipShortCut.SetToolTip(this.btnEdit, "");
            // 
            // gridControlHangHoaKhuyenMai
            // 
            this.gridControlHangHoaKhuyenMai.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlHangHoaKhuyenMai.DataSource = this.tonKhoBindingSource;
            this.gridControlHangHoaKhuyenMai.Location = new System.Drawing.Point(9, 195);
            this.gridControlHangHoaKhuyenMai.MainView = this.gridViewHangHoaKhuyenMai;
            this.gridControlHangHoaKhuyenMai.Name = "gridControlHangHoaKhuyenMai";
            this.gridControlHangHoaKhuyenMai.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemGridLookUpTenVatTuHangHoa,
            this.rItemGridLookUpMaVatTuHangHoa,
            this.rItemGridLookUpGiaBia});
            this.gridControlHangHoaKhuyenMai.Size = new System.Drawing.Size(509, 413);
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
            this.colGiaBanKhuyenMai});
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
            this.colMa.Width = 115;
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
            this.colTenHang.Width = 267;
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
            this.colGiaBia.Width = 70;
            // 
            // colChietKhauKhuyenMai
            // 
            this.colChietKhauKhuyenMai.Caption = "Chiết khấu khuyến mại";
            this.colChietKhauKhuyenMai.FieldName = "ChietKhauKhuyenMai";
            this.colChietKhauKhuyenMai.Name = "colChietKhauKhuyenMai";
            this.colChietKhauKhuyenMai.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colChietKhauKhuyenMai.Visible = true;
            this.colChietKhauKhuyenMai.VisibleIndex = 3;
            this.colChietKhauKhuyenMai.Width = 52;
            // 
            // colGiaBanKhuyenMai
            // 
            this.colGiaBanKhuyenMai.Caption = "Giá bán khuyến mại";
            this.colGiaBanKhuyenMai.FieldName = "GiaBanKhuyenMai";
            this.colGiaBanKhuyenMai.Name = "colGiaBanKhuyenMai";
            this.colGiaBanKhuyenMai.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaBanKhuyenMai.Visible = true;
            this.colGiaBanKhuyenMai.VisibleIndex = 4;
            this.colGiaBanKhuyenMai.Width = 73;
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
            this.ngayBatDau.Location = new System.Drawing.Point(386, 40);
            this.ngayBatDau.Name = "ngayBatDau";
            this.ngayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayBatDau.Size = new System.Drawing.Size(143, 20);
            this.ngayBatDau.TabIndex = 151;
            // 
            // ngayKetthuc
            // 
            this.ngayKetthuc.EditValue = null;
            this.ngayKetthuc.EnterMoveNextControl = true;
            this.ngayKetthuc.Location = new System.Drawing.Point(662, 40);
            this.ngayKetthuc.Name = "ngayKetthuc";
            this.ngayKetthuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayKetthuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayKetthuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayKetthuc.Size = new System.Drawing.Size(140, 20);
            this.ngayKetthuc.TabIndex = 152;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(290, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 153;
            this.label2.Text = "Thời gian bắt đầu";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(564, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 154;
            this.label3.Text = "Thời gian kết thúc";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 155;
            this.label4.Text = "Mã chương trình";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(333, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 156;
            this.label5.Text = "Diễn giải";
            // 
            // txtMa
            // 
            this.txtMa.EnterMoveNextControl = true;
            this.txtMa.Location = new System.Drawing.Point(101, 10);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(164, 20);
            this.txtMa.TabIndex = 157;
            // 
            // txtDienGiai
            // 
            this.txtDienGiai.EnterMoveNextControl = true;
            this.txtDienGiai.Location = new System.Drawing.Point(386, 10);
            this.txtDienGiai.Name = "txtDienGiai";
            this.txtDienGiai.Size = new System.Drawing.Size(416, 20);
            this.txtDienGiai.TabIndex = 158;
            // 
            // gridControlKhachHangThamGia
            // 
            this.gridControlKhachHangThamGia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlKhachHangThamGia.DataSource = this.tonKhoBindingSource;
            this.gridControlKhachHangThamGia.Location = new System.Drawing.Point(524, 195);
            this.gridControlKhachHangThamGia.MainView = this.gridViewKhachHangThamGia;
            this.gridControlKhachHangThamGia.Name = "gridControlKhachHangThamGia";
            this.gridControlKhachHangThamGia.Size = new System.Drawing.Size(302, 413);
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
            this.divider1.Location = new System.Drawing.Point(10, 101);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(821, 19);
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
            this.chkChooseAll.Location = new System.Drawing.Point(700, 167);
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
            this.panel1.Size = new System.Drawing.Size(817, 70);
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
            this.ngayTao.Location = new System.Drawing.Point(101, 40);
            this.ngayTao.Name = "ngayTao";
            this.ngayTao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayTao.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayTao.Properties.ReadOnly = true;
            this.ngayTao.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayTao.Size = new System.Drawing.Size(164, 20);
            this.ngayTao.TabIndex = 159;
            // 
            // nmrChietKhauNew
            // 
            this.nmrChietKhauNew.InputType = CustomControls.NumericTextEdit.NumEditType.Currency;
            this.nmrChietKhauNew.Location = new System.Drawing.Point(452, 164);
            this.nmrChietKhauNew.Name = "nmrChietKhauNew";
            this.nmrChietKhauNew.Size = new System.Drawing.Size(41, 21);
            this.nmrChietKhauNew.TabIndex = 2009;
            this.nmrChietKhauNew.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(12, 169);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 2028;
            this.label6.Text = "Theo nhóm";
            // 
            // cmbNhọmHang
            // 
            this.cmbNhọmHang.DataSource = null;
            this.cmbNhọmHang.DisplayColumn = null;
            this.cmbNhọmHang.EditValue = null;
            this.cmbNhọmHang.Location = new System.Drawing.Point(134, 164);
            this.cmbNhọmHang.Name = "cmbNhọmHang";
            this.cmbNhọmHang.PopupHeight = 293;
            this.cmbNhọmHang.PopupWidth = 328;
            this.cmbNhọmHang.SearchWithNumber = true;
            this.cmbNhọmHang.ShouldSkipChangingEnterToTab = false;
            this.cmbNhọmHang.ShowAddButton = false;
            this.cmbNhọmHang.Size = new System.Drawing.Size(232, 20);
            this.cmbNhọmHang.SortColumn = "";
            this.cmbNhọmHang.TabIndex = 2027;
            this.cmbNhọmHang.ValueColumn = null;
            this.cmbNhọmHang.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbNhọmHang_EditValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(379, 169);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 13);
            this.label7.TabIndex = 2029;
            this.label7.Text = "Cập nhật CK";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(506, 163);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(80, 23);
            this.btnUpdate.TabIndex = 2030;
            this.btnUpdate.Text = "Cập nhật";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(13, 143);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 13);
            this.label8.TabIndex = 2032;
            this.label8.Text = "Theo nhà cung cấp";
            // 
            // cmbNCC
            // 
            this.cmbNCC.DataSource = null;
            this.cmbNCC.DisplayColumn = null;
            this.cmbNCC.EditValue = null;
            this.cmbNCC.Location = new System.Drawing.Point(134, 138);
            this.cmbNCC.Name = "cmbNCC";
            this.cmbNCC.PopupHeight = 293;
            this.cmbNCC.PopupWidth = 328;
            this.cmbNCC.SearchWithNumber = true;
            this.cmbNCC.ShouldSkipChangingEnterToTab = false;
            this.cmbNCC.ShowAddButton = false;
            this.cmbNCC.Size = new System.Drawing.Size(232, 20);
            this.cmbNCC.SortColumn = "";
            this.cmbNCC.TabIndex = 2031;
            this.cmbNCC.ValueColumn = null;
            this.cmbNCC.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbNCC_EditValueChanged);
            // 
            // btnXemBaoCao
            // 
            this.btnXemBaoCao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnXemBaoCao.Location = new System.Drawing.Point(322, 623);
            this.btnXemBaoCao.Name = "btnXemBaoCao";
            this.btnXemBaoCao.Size = new System.Drawing.Size(156, 23);
            this.btnXemBaoCao.TabIndex = 2033;
            this.btnXemBaoCao.TabStop = false;
            this.btnXemBaoCao.Text = "Xem báo cáo phần đang hiện";
            this.toolTipShortCut.SetToolTip(this.btnXemBaoCao, "Phím tắt:  Ctrl + P");
            this.btnXemBaoCao.Click += new System.EventHandler(this.btnXemBaoCao_Click);
            // 
            // FrmEditKhuyenMaiTheoThoiGian_Simple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 658);
            this.Controls.Add(this.btnXemBaoCao);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbNCC);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbNhọmHang);
            this.Controls.Add(this.nmrChietKhauNew);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.divider1);
            this.Controls.Add(this.gridControlKhachHangThamGia);
            this.Controls.Add(this.gridControlHangHoaKhuyenMai);
            this.Controls.Add(this.chkChooseAll);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditKhuyenMaiTheoThoiGian_Simple";
            this.Text = "Thông tin chương trình khuyến mại theo thời gian";
            this.Load += new System.EventHandler(this.FrmEditKhuyenMaiTheoThoiGian_Load);
            this.Controls.SetChildIndex(this.chkChooseAll, 0);
            this.Controls.SetChildIndex(this.gridControlHangHoaKhuyenMai, 0);
            this.Controls.SetChildIndex(this.gridControlKhachHangThamGia, 0);
            this.Controls.SetChildIndex(this.divider1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.nmrChietKhauNew, 0);
            this.Controls.SetChildIndex(this.cmbNhọmHang, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.btnUpdate, 0);
            this.Controls.SetChildIndex(this.cmbNCC, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnReadFromExcelFile, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.btnXemBaoCao, 0);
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlHangHoaKhuyenMai;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHangHoaKhuyenMai;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpTenVatTuHangHoa;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        private System.Windows.Forms.BindingSource tonKhoBindingSource;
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
        private DevExpress.XtraGrid.GridControl gridControlKhachHangThamGia;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewKhachHangThamGia;
        private DevExpress.XtraGrid.Columns.GridColumn colMaDoiTuong;
        private DevExpress.XtraGrid.Columns.GridColumn colTenDoiTuong;
        private DevExpress.XtraGrid.Columns.GridColumn colThamGiaKhuyenMai;
        private DividerPanel.Divider divider1;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpMaVatTuHangHoa;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit3View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpGiaBia;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit4View;
        private System.Windows.Forms.BindingSource vatTuHangHoaBindingSource;
        protected DsKhuyenMai dsKhuyenMai;
        private System.Windows.Forms.CheckBox chkChooseAll;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.DateEdit ngayTao;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink;
        private CustomControls.NumericTextEdit nmrChietKhauNew;
        protected System.Windows.Forms.Label label6;
        private CustomControls.MultiSearchDropDown cmbNhọmHang;
        private System.Windows.Forms.Label label7;
        protected DevExpress.XtraEditors.SimpleButton btnUpdate;
        protected System.Windows.Forms.Label label8;
        private CustomControls.MultiSearchDropDown cmbNCC;
        protected DevExpress.XtraEditors.SimpleButton btnXemBaoCao;
    }
}
