namespace ClinicManagement
{
    partial class UCTraCuuLichSuKhamBenhNhan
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTraCuuLichSuKhamBenhNhan));
            this.toolTipShortCut = new System.Windows.Forms.ToolTip(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollectionToolbar = new DevExpress.Utils.ImageCollection(this.components);
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemDieuKienLocChungTu = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonExportToExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonImportFromExcel = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridDSDoiTuong = new DevExpress.XtraGrid.GridControl();
            this.gridViewDsDoiTuong = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTimBenhNhan = new DevExpress.XtraEditors.LabelControl();
            this.cmbBenhNhan = new CustomControls.MultiSearchDropDown();
            this.txtTenBN = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDSDoiTuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsDoiTuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenBN.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollectionToolbar;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemNew,
            this.barButtonItemDelete,
            this.barButtonItemOpen,
            this.barButtonItemRefresh,
            this.barButtonItemClose,
            this.barStaticItemDieuKienLocChungTu,
            this.barButtonExportToExcel,
            this.barButtonImportFromExcel});
            this.barManager1.MaxItemId = 18;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1016, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 573);
            this.barDockControlBottom.Size = new System.Drawing.Size(1016, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 573);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1016, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 573);
            // 
            // imageCollectionToolbar
            // 
            this.imageCollectionToolbar.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionToolbar.ImageStream")));
            this.imageCollectionToolbar.Images.SetKeyName(32, "1284652961_Arzo Icons Icon 96 2.png");
            this.imageCollectionToolbar.Images.SetKeyName(33, "1284652990_Microsoft Office Excel.png");
            // 
            // barButtonItemNew
            // 
            this.barButtonItemNew.Caption = "&Thêm";
            this.barButtonItemNew.Hint = "F2";
            this.barButtonItemNew.Id = 0;
            this.barButtonItemNew.ImageIndex = 0;
            this.barButtonItemNew.Name = "barButtonItemNew";
            this.barButtonItemNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "&Xóa";
            this.barButtonItemDelete.Hint = "F8";
            this.barButtonItemDelete.Id = 1;
            this.barButtonItemDelete.ImageIndex = 2;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItemOpen
            // 
            this.barButtonItemOpen.Caption = "Mở";
            this.barButtonItemOpen.Hint = "F3";
            this.barButtonItemOpen.Id = 2;
            this.barButtonItemOpen.ImageIndex = 1;
            this.barButtonItemOpen.Name = "barButtonItemOpen";
            this.barButtonItemOpen.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItemRefresh
            // 
            this.barButtonItemRefresh.Caption = "&Nạp lại";
            this.barButtonItemRefresh.Hint = "F5";
            this.barButtonItemRefresh.Id = 5;
            this.barButtonItemRefresh.ImageIndex = 5;
            this.barButtonItemRefresh.Name = "barButtonItemRefresh";
            this.barButtonItemRefresh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barStaticItemDieuKienLocChungTu
            // 
            this.barStaticItemDieuKienLocChungTu.Border = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.barStaticItemDieuKienLocChungTu.Caption = "Điều kiện lọc chứng từ";
            this.barStaticItemDieuKienLocChungTu.Id = 15;
            this.barStaticItemDieuKienLocChungTu.Name = "barStaticItemDieuKienLocChungTu";
            this.barStaticItemDieuKienLocChungTu.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonExportToExcel
            // 
            this.barButtonExportToExcel.Caption = "Xuất ra Excel";
            this.barButtonExportToExcel.Id = 16;
            this.barButtonExportToExcel.ImageIndex = 33;
            this.barButtonExportToExcel.Name = "barButtonExportToExcel";
            this.barButtonExportToExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExportToExcel_ItemClick);
            // 
            // barButtonImportFromExcel
            // 
            this.barButtonImportFromExcel.Caption = "Nhập từ Excel";
            this.barButtonImportFromExcel.Id = 17;
            this.barButtonImportFromExcel.ImageIndex = 32;
            this.barButtonImportFromExcel.Name = "barButtonImportFromExcel";
            this.barButtonImportFromExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gridDSDoiTuong
            // 
            this.gridDSDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDSDoiTuong.Location = new System.Drawing.Point(0, 43);
            this.gridDSDoiTuong.MainView = this.gridViewDsDoiTuong;
            this.gridDSDoiTuong.Name = "gridDSDoiTuong";
            this.gridDSDoiTuong.Size = new System.Drawing.Size(1016, 530);
            this.gridDSDoiTuong.TabIndex = 18;
            this.gridDSDoiTuong.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDsDoiTuong});
            this.gridDSDoiTuong.DoubleClick += new System.EventHandler(this.gridDSDoiTuong_DoubleClick);
            // 
            // gridViewDsDoiTuong
            // 
            this.gridViewDsDoiTuong.GridControl = this.gridDSDoiTuong;
            this.gridViewDsDoiTuong.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewDsDoiTuong.Name = "gridViewDsDoiTuong";
            this.gridViewDsDoiTuong.OptionsBehavior.Editable = false;
            this.gridViewDsDoiTuong.OptionsCustomization.AllowGroup = false;
            this.gridViewDsDoiTuong.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDsDoiTuong.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDsDoiTuong.OptionsView.ShowFooter = true;
            this.gridViewDsDoiTuong.OptionsView.ShowGroupPanel = false;
            this.gridViewDsDoiTuong.OptionsView.ShowIndicator = false;
            // 
            // lblTimBenhNhan
            // 
            this.lblTimBenhNhan.Location = new System.Drawing.Point(7, 16);
            this.lblTimBenhNhan.Name = "lblTimBenhNhan";
            this.lblTimBenhNhan.Size = new System.Drawing.Size(70, 13);
            this.lblTimBenhNhan.TabIndex = 10032;
            this.lblTimBenhNhan.Text = "Tìm bệnh nhân";
            // 
            // cmbBenhNhan
            // 
            this.cmbBenhNhan.DataSource = null;
            this.cmbBenhNhan.DisplayColumn = null;
            this.cmbBenhNhan.EditValue = null;
            this.cmbBenhNhan.Location = new System.Drawing.Point(81, 12);
            this.cmbBenhNhan.Name = "cmbBenhNhan";
            this.cmbBenhNhan.PopupHeight = 293;
            this.cmbBenhNhan.PopupWidth = 328;
            this.cmbBenhNhan.SearchWithNumber = true;
            this.cmbBenhNhan.ShouldSkipChangingEnterToTab = false;
            this.cmbBenhNhan.ShowAddButton = false;
            this.cmbBenhNhan.Size = new System.Drawing.Size(207, 20);
            this.cmbBenhNhan.SortColumn = "";
            this.cmbBenhNhan.TabIndex = 10033;
            this.cmbBenhNhan.TabStop = false;
            this.cmbBenhNhan.ValueColumn = null;
            this.cmbBenhNhan.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbBenhNhan_EditValueChanged);
            // 
            // txtTenBN
            // 
            this.txtTenBN.Location = new System.Drawing.Point(80, 12);
            this.txtTenBN.Name = "txtTenBN";
            this.txtTenBN.Size = new System.Drawing.Size(208, 20);
            this.txtTenBN.TabIndex = 10038;
            // 
            // UCTraCuuLichSuKhamBenhNhan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 573);
            this.Controls.Add(this.lblTimBenhNhan);
            this.Controls.Add(this.gridDSDoiTuong);
            this.Controls.Add(this.cmbBenhNhan);
            this.Controls.Add(this.txtTenBN);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "UCTraCuuLichSuKhamBenhNhan";
            this.Text = "Tra cứu lịch sử khám chữa bệnh của bệnh nhân";
            this.Load += new System.EventHandler(this.UCTraCuuLichSuKhamBenhNhan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDSDoiTuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsDoiTuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenBN.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.ToolTip toolTipShortCut;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRefresh;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
        private DevExpress.Utils.ImageCollection imageCollectionToolbar;
        private DevExpress.XtraBars.BarStaticItem barStaticItemDieuKienLocChungTu;
        private DevExpress.XtraBars.BarButtonItem barButtonExportToExcel;
        public DevExpress.XtraGrid.GridControl gridDSDoiTuong;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewDsDoiTuong;
        public DevExpress.XtraBars.BarButtonItem barButtonImportFromExcel;
        public DevExpress.XtraEditors.LabelControl lblTimBenhNhan;
        public CustomControls.MultiSearchDropDown cmbBenhNhan;
        public DevExpress.XtraEditors.TextEdit txtTenBN;
    }
}
