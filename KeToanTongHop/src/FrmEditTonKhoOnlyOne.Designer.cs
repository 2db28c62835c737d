namespace KeToanTongHop
{
    partial class FrmEditTonKhoOnlyOne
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditTonKhoOnlyOne));
            this.grdTonKho = new DevExpress.XtraGrid.GridControl();
            this.gridViewTonKho = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTenKho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVAT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTienGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDonGia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTien = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemGridLookUpTenKho = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpTenVatTuHangHoa = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tonKhoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnImportFromTextFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnReadFromExcelFile = new DevExpress.XtraEditors.SimpleButton();
            this.cmbTaiKhoan = new CustomControls.MultiSearchDropDown();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTongGiaTri = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.cmbKho = new CustomControls.MultiSearchDropDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnUpdateGiaVonTB = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTonKho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTonKho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenKho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenVatTuHangHoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).BeginInit();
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
            // gridViewTonKho
            // 
            this.gridViewTonKho.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTenKho,
            this.colMaHang,
            this.colTenHang,
            this.colVAT,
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
            // colVAT
            // 
            this.colVAT.Caption = "% Thuế";
            this.colVAT.FieldName = "PhanTramThue1";
            this.colVAT.Name = "colVAT";
            this.colVAT.OptionsColumn.AllowEdit = false;
            this.colVAT.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colVAT.Visible = true;
            this.colVAT.VisibleIndex = 3;
            // 
            // colGiaBia
            // 
            this.colGiaBia.Caption = "Đ.G bán lẻ";
            this.colGiaBia.FieldName = "GiaBia";
            this.colGiaBia.Name = "colGiaBia";
            this.colGiaBia.OptionsColumn.AllowEdit = false;
            this.colGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaBia.Visible = true;
            this.colGiaBia.VisibleIndex = 4;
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
            this.colThanhTienGiaBia.VisibleIndex = 5;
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
            this.colSoLuong.VisibleIndex = 6;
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
            this.colDonGia.VisibleIndex = 7;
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
            this.colThanhTien.VisibleIndex = 8;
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
            // tonKhoBindingSource
            // 
            this.tonKhoBindingSource.DataMember = "TonKho";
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
            this.btnPreview.Location = new System.Drawing.Point(473, 681);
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
            // cmbKho
            // 
            this.cmbKho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbKho.DataSource = null;
            this.cmbKho.DataSourceRef = null;
            this.cmbKho.DisplayColumn = null;
            this.cmbKho.EditValue = null;
            this.cmbKho.Location = new System.Drawing.Point(374, 682);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.PopupHeight = 293;
            this.cmbKho.PopupWidth = 328;
            this.cmbKho.SearchWithNumber = true;
            this.cmbKho.ShouldSkipChangingEnterToTab = false;
            this.cmbKho.ShowAddButton = false;
            this.cmbKho.Size = new System.Drawing.Size(85, 20);
            this.cmbKho.SortColumn = "";
            this.cmbKho.TabIndex = 2009;
            this.cmbKho.ValueColumn = null;
            this.cmbKho.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbKho_EditValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(315, 685);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 2010;
            this.label1.Text = "Chọn kho";
            // 
            // btnUpdateGiaVonTB
            // 
            this.btnUpdateGiaVonTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpdateGiaVonTB.Location = new System.Drawing.Point(575, 681);
            this.btnUpdateGiaVonTB.Name = "btnUpdateGiaVonTB";
            this.btnUpdateGiaVonTB.Size = new System.Drawing.Size(111, 23);
            this.btnUpdateGiaVonTB.TabIndex = 148;
            this.btnUpdateGiaVonTB.Text = "&Tính lại giá vốn";
            this.btnUpdateGiaVonTB.Click += new System.EventHandler(this.btnUpdateGiaVonTB_Click);
            // 
            // FrmEditTonKhoOnlyOne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 714);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbKho);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.txtTongGiaTri);
            this.Controls.Add(this.cmbTaiKhoan);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnReadFromExcelFile);
            this.Controls.Add(this.btnUpdateGiaVonTB);
            this.Controls.Add(this.btnImportFromTextFile);
            this.Controls.Add(this.grdTonKho);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditTonKhoOnlyOne";
            this.Text = "Tồn kho";
            this.Load += new System.EventHandler(this.FrmEditTonKhoOnlyOne_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.grdTonKho, 0);
            this.Controls.SetChildIndex(this.btnImportFromTextFile, 0);
            this.Controls.SetChildIndex(this.btnUpdateGiaVonTB, 0);
            this.Controls.SetChildIndex(this.btnReadFromExcelFile, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.cmbTaiKhoan, 0);
            this.Controls.SetChildIndex(this.txtTongGiaTri, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.cmbKho, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTonKho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTonKho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenKho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenVatTuHangHoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongGiaTri.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdTonKho;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTonKho;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpTenKho;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpTenVatTuHangHoa;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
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
        private CustomControls.MultiSearchDropDown cmbTaiKhoan;
        private System.Windows.Forms.Label label2;
        internal DevExpress.XtraEditors.TextEdit txtTongGiaTri;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraGrid.Columns.GridColumn colMaHang;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTienGiaBia;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBia;
        protected DevExpress.XtraEditors.SimpleButton btnPreview;
        protected DevExpress.XtraEditors.SimpleButton btnOK;
        private CustomControls.MultiSearchDropDown cmbKho;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraGrid.Columns.GridColumn colVAT;
        private DevExpress.XtraEditors.SimpleButton btnUpdateGiaVonTB;
    }
}
